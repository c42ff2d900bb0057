using UnityEngine;

//! Class of the main menu's script; Applovin_example keeps a reference to it.
public class menuskript : MonoBehaviour
{
}
