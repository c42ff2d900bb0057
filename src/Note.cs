using UnityEngine;

//! A note of a song's chart.
public class Note
{
	/// <summary>
	/// The beat at which the note is to be hit.
	/// </summary>
	public float Time;
	/// <summary>
	/// The string of the note, 0 to 4.
	/// </summary>
	public int StringIndex;
	/// <summary>
	/// The length in beats; 0 is a tap note, more is a sustain held for that long.
	/// </summary>
	public float Length;
}
