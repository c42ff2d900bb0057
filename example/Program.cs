/*
 * Dispatches on the first argument. "play" parses one chart and runs each round file in a fresh
 * GameLevel, for ten minutes at most, then prints the visible result labels and stored
 * PlayerPrefs. "preview" taps song list entries, and "ads" sends named messages to the AppLovin
 * object. Anything else prints usage and returns 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

//! The start: plays rounds, taps the song preview list, or presses the AppLovin buttons.
public static class Program
{
	//! The menu's settings that a round reads; "reklamy", the paid ad removal, is not one of them.
	static readonly string[] Nastaveni = { "song", "difficulty", "tachometr", "glow", "particle", "shader", "multiplayerHra" };

	/// <summary>
	/// These stored values are printed after each round; PlayerPrefs outlive NewLevel, so they
	/// carry from one round into the next.
	/// </summary>
	static readonly string[] Ulozene = { "coins", "adCount", "ad", "everyplay", "playOneSP", "play30SP", "playOneMP" };

	public static int Main(string[] args)
	{
		if (args.Length >= 2 && args[0] == "play")
		{
			return Play(args);
		}
		if (args.Length >= 2 && args[0] == "preview")
		{
			playSong p = MenuLevels.SongList();
			for (int i = 1; i < args.Length; i++)
			{
				Console.WriteLine(MenuLevels.Tap(p, int.Parse(args[i])));
			}
			return 0;
		}
		if (args.Length >= 2 && args[0] == "ads")
		{
			GameObject applovin = MenuLevels.Ads(args[1]);
			for (int i = 2; i < args.Length; i++)
			{
				Console.WriteLine("-- " + args[i]);
				applovin.SendMessage(args[i]);
			}
			return 0;
		}
		Console.Error.WriteLine("usage: play CHART ROUND... [setting=value...]   (settings: " + string.Join(", ", Nastaveni) + ")");
		Console.Error.WriteLine("       preview N...");
		Console.Error.WriteLine("       ads LEVEL [rewardVideo|showAddFullScreen...]");
		return 2;
	}

	static int Play(string[] args)
	{
		SongData song = Chart.Parse(File.ReadAllLines(args[1]));
		List<string> kola = new List<string>();
		for (int i = 2; i < args.Length; i++)
		{
			// An argument without '=' is a round file; one with '=' must name a menu setting, or
			// the run returns 2 before any round plays.
			string[] s = args[i].Split('=');
			if (s.Length == 1)
			{
				kola.Add(args[i]);
			}
			else if (Array.IndexOf(Nastaveni, s[0]) >= 0)
			{
				PlayerPrefs.SetInt(s[0], int.Parse(s[1]));
			}
			else
			{
				Console.Error.WriteLine("not a menu setting: " + s[0]);
				return 2;
			}
		}
		// Settings are applied before the first round, so every round reads them wherever they
		// stood among the files.
		for (int k = 0; k < kola.Count; k++)
		{
			Console.WriteLine("== round " + (k + 1) + ": " + kola[k]);
			GameLevel level = new GameLevel(song, File.ReadAllLines(kola[k]));
			level.Play();
			if (!level.Ended)
			{
				Console.WriteLine("the round did not end");
			}
			foreach (GameObject go in new GameObject[] { level.Gameplay.nguiObj[2], level.Gameplay.nguiObj[4],
				level.Gameplay.nguiObj[5], level.Gameplay.nguiObj[6], level.Gameplay.coinsLabel })
			{
				if (go.activeSelf)
				{
					Console.WriteLine(go.GetComponent<UILabel>().text);
				}
			}
			// The per-song keys are one-based: song=0 gives song1 and _song1.
			string n = (PlayerPrefs.GetInt("song") + 1).ToString();
			Console.Write("song{0}={1} _song{0}={2}", n, PlayerPrefs.GetFloat("song" + n), PlayerPrefs.GetFloat("_song" + n));
			foreach (string u in Ulozene)
			{
				Console.Write(" {0}={1}", u, PlayerPrefs.GetInt(u));
			}
			Console.WriteLine();
		}
		return 0;
	}
}
