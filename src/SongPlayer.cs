using UnityEngine;

//! Class that plays the song of the gameplay object and tells where in the song it is.
/*! The song's time runs in scaled time while it plays, so the difficulty's time scale makes it run
 *  faster or slower.
 */
public class SongPlayer : MonoBehaviour
{
	/// <summary>
	/// The song being played.
	/// </summary>
	public SongData Song;
	/// <summary>
	/// The played time of the song in seconds.
	/// </summary>
	private float casPisne;
	/// <summary>
	/// A bool value. Indicates whether the song plays.
	/// </summary>
	private bool hraje;

	//! The method that sets the song to be played from its beginning.
	public void SetSong(SongData song)
	{
		Song = song;
		casPisne = 0;
		hraje = false;
		GetComponent<AudioSource>().clip = song.Track;
	}

	//! The method that plays or resumes the song.
	public void Play()
	{
		hraje = true;
		GetComponent<AudioSource>().Play();
	}

	//! The method that pauses the song; without a song it only pauses the audio.
	public void Pause()
	{
		hraje = false;
		GetComponent<AudioSource>().Pause();
	}

	//! The method that returns whether the song plays.
	public bool IsPlaying()
	{
		return hraje;
	}

	//! The method that returns the current beat of the song.
	/*! \param celeDoby
	 *  Whether the beat is rounded down to a whole beat.
	 */
	public float GetCurrentBeat(bool celeDoby)
	{
		float doba = casPisne * Song.BeatsPerMinute / 60.0f;
		return celeDoby ? Mathf.Floor(doba) : doba;
	}

	//! The method that counts the song's time and ends the song when its track has played.
	void Update()
	{
		if (hraje == false)
		{
			return;
		}
		casPisne += Time.deltaTime;
		if (casPisne >= Song.Track.length)
		{
			Pause();
			GetComponent<GuitarGameplay>().OnSongFinished();
		}
	}
}
