using System.Collections.Generic;
using UnityEngine;

//! The host's part for the menu's levels: the song preview list and a level with the AppLovin object.
public static class MenuLevels
{
	//! Builds the song list level: playSong with its AudioSource, 20 clips and 20 toggles.
	public static playSong SongList()
	{
		PlayerLoop.NewLevel("songs");
		GameObject seznam = new GameObject("Song List");
		seznam.AddComponent<AudioSource>();
		playSong p = seznam.AddComponent<playSong>();
		p.pisnicky = new AudioClip[20];
		p.checkboxi = new GameObject[20];
		for (int i = 0; i < 20; i++)
		{
			p.pisnicky[i] = new AudioClip("clip" + i, 60);
			p.checkboxi[i] = new GameObject("Toggle " + i);
			p.checkboxi[i].AddComponent<UIToggle>();
		}
		PlayerLoop.Frame();
		return p;
	}

	//! Taps song N as NGUI does: the toggle flips itself, then bN runs. Returns what plays and what is ticked.
	public static string Tap(playSong p, int n)
	{
		UIToggle t = p.checkboxi[n].GetComponent<UIToggle>();
		t.value = !t.value;
		p.gameObject.SendMessage("b" + n);
		List<string> hraje = new List<string>();
		foreach (AudioClip c in p.GetComponent<AudioSource>().oneShots)
		{
			hraje.Add(c.name);
		}
		List<string> zaskrtnute = new List<string>();
		for (int i = 0; i < p.checkboxi.Length; i++)
		{
			if (p.checkboxi[i].GetComponent<UIToggle>().value)
			{
				zaskrtnute.Add(i.ToString());
			}
		}
		return "tap " + n + ": playing " + (hraje.Count == 0 ? "nothing" : string.Join(", ", hraje))
			+ "; ticked " + (zaskrtnute.Count == 0 ? "none" : string.Join(", ", zaskrtnute));
	}

	//! Builds a level of that name with the "Applovin" object and runs its Start.
	public static GameObject Ads(string levelName)
	{
		PlayerLoop.NewLevel(levelName);
		GameObject applovin = new GameObject("Applovin");
		applovin.AddComponent<Applovin_example>();
		PlayerLoop.Frame();
		return applovin;
	}
}
