using UnityEngine;

//! Class of a string's button on the guitar: its colour and the key that plays the string.
/*! Its child "KeyCode Label" shows the key.
 */
public class StringButton : MonoBehaviour
{
	/// <summary>
	/// The colour of the string.
	/// </summary>
	public Color Color;
	/// <summary>
	/// The key of the string.
	/// </summary>
	public KeyCode Key;
}
