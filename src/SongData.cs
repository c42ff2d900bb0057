using UnityEngine;
using System.Collections.Generic;

//! A song of the playlist: its tempo, its chart and its track.
public class SongData
{
	/// <summary>
	/// The tempo in beats per minute.
	/// </summary>
	public float BeatsPerMinute;
	/// <summary>
	/// The notes, in the order of their time.
	/// </summary>
	public List<Note> Notes = new List<Note>();
	/// <summary>
	/// The track that SongPlayer plays; the song ends when its length has played.
	/// </summary>
	public AudioClip Track;
}
