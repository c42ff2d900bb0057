using System.Globalization;
using UnityEngine;

//! Reads a song's chart: the first line is the tempo and the track's length in seconds, then a note a
//! line: beat, string (0-4) and length in beats.
public static class Chart
{
	public static SongData Parse(string[] lines)
	{
		SongData song = null;
		foreach (string line in lines)
		{
			string[] c = line.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
			if (c.Length == 0)
			{
				continue;
			}
			if (song == null)
			{
				song = new SongData();
				song.BeatsPerMinute = Cislo(c[0]);
				song.Track = new AudioClip("track", Cislo(c[1]));
				continue;
			}
			Note note = new Note();
			note.Time = Cislo(c[0]);
			note.StringIndex = int.Parse(c[1]);
			note.Length = Cislo(c[2]);
			song.Notes.Add(note);
		}
		return song;
	}

	static float Cislo(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}
