/*
 * Declares an empty MonoBehaviour with no fields, methods or behaviour.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class rtm_controller: MonoBehaviour
{
	
}
