using System.Collections.Generic;
using UnityEngine;

//! The host's part for a round: builds the game level as its scene would, with every object the scripts
//! look up or index, then runs its frames and the player's keys and buttons.
public class GameLevel
{
	public const float SnimkuZaSekundu = 60.0f;

	/// <summary>
	/// The gameplay object: GuitarGameplay, SongPlayer, InGameMenu, MainMenu and the song's AudioSource.
	/// </summary>
	public GameObject Hra;
	public GuitarGameplay Gameplay;
	public SongPlayer Player;
	/// <summary>
	/// The round's actions not yet done, in order.
	/// </summary>
	Queue<string[]> akce = new Queue<string[]>();
	int snimek;

	//! Builds a fresh game level with the song at Playlist2["song"] and the round's actions.
	/*! An action line is "WHEN press|down|up STRING" or "WHEN tap METHOD"; WHEN is a song beat or "Ns",
	 *  seconds since the level started.
	 */
	public GameLevel(SongData song, string[] round)
	{
		foreach (string line in round)
		{
			if (line.Trim().Length > 0)
			{
				akce.Enqueue(line.Trim().Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries));
			}
		}
		PlayerLoop.NewLevel("game");
		Hra = new GameObject("Gameplay");
		Hra.AddComponent<AudioSource>();
		Player = Hra.AddComponent<SongPlayer>();
		InGameMenu menu = Hra.AddComponent<InGameMenu>();
		MainMenu konec = Hra.AddComponent<MainMenu>();
		Gameplay = Hra.AddComponent<GuitarGameplay>();
		Obj("Guitar Neck", Hra).AddComponent<Renderer>();
		Obj("Guitar", null).AddComponent<ControlInput>();
		for (int i = 0; i < 5; i++)
		{
			GameObject tlacitko = Obj("StringButton" + (i + 1), null);
			StringButton sb = tlacitko.AddComponent<StringButton>();
			sb.Color = new Color(i == 0 || i == 3 ? 1 : 0, i == 1 || i == 3 ? 1 : 0, i == 2 || i == 4 ? 1 : 0);
			sb.Key = KeyCode.Alpha1 + i;
			Obj("Paddle", tlacitko).AddComponent<Renderer>();
			Obj("Socket", tlacitko).AddComponent<Renderer>();
			Obj("Light", tlacitko).AddComponent<Light>();
			Obj("KeyCode Label", tlacitko).AddComponent<Renderer>();
			Obj("Flame", tlacitko).AddComponent<ParticleEmitter>();
			GameObject jiskry = Obj("Sparks", tlacitko);
			jiskry.AddComponent<ParticleEmitter>();
			jiskry.AddComponent<Renderer>();
		}
		Gameplay.NotePrefab2 = Nota("Note");
		Gameplay.NotePrefab = Gameplay.NotePrefab2;
		Gameplay.NotePrefab2Low = Nota("Note Low");
		Gameplay.newTrail = Obj("Trail", null);
		Gameplay.newTrail.AddComponent<Renderer>();
		Gameplay.Playlist2 = new SongData[PlayerPrefs.GetInt("song") + 1];
		Gameplay.Playlist2[PlayerPrefs.GetInt("song")] = song;
		Gameplay.partikly = new GameObject[] { Obj("Particles 1", null, false), Obj("Particles 2", null, false) };
		Gameplay.kamera = new GameObject[] { Obj("Camera", null), Obj("GUI Camera", null) };
		foreach (GameObject k in Gameplay.kamera)
		{
			k.AddComponent<GlowEffect>();
		}
		Gameplay.kamera[1].AddComponent<AudioListener>().enabled = false;
		Gameplay.svetla = new GameObject[0];
		Gameplay.nguiObj = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			Gameplay.nguiObj[i] = Label("GUI " + i, i < 2 || i == 3);
		}
		Gameplay.reklamy = new GameObject[] { Obj("UnityAds", null), Obj("Applovin", null), Obj("Chartboost", null) };
		Gameplay.reklamy[0].AddComponent<UnityAdsPlay>();
		Gameplay.reklamy[1].AddComponent<Applovin_example>();
		Gameplay.reklamy[2].AddComponent<ChartBoostC>();
		Gameplay.nguiLabely = new GameObject[] { Label("Song Title", true), Label("Multiplier", true), Label("Score", true),
			Label("Praise", false), Label("Hud", true), Label("Friend Score", true) };
		Gameplay.nguiLabely[3].AddComponent<TweenScale>();
		Gameplay.nguiLabely[5].GetComponent<UILabel>().text = "0";
		Gameplay.cudliky = new GameObject[] { Obj("Knob 1", null), Obj("Knob 2", null) };
		foreach (GameObject c in Gameplay.cudliky)
		{
			c.AddComponent<Renderer>();
		}
		Gameplay.ReadyLabel = Label("Ready", true);
		Gameplay.ReadyLabel.AddComponent<Animator>().enabled = false;
		Gameplay.coinsLabel = Label("Coins", false);
		Gameplay.recordButton = Obj("Record", null);
		Gameplay.tacho = new GameObject[] { Obj("Tachometer", null), Obj("Needle", null) };
		Obj("RTM", null).AddComponent<rtm_controller>().gameObject.tag = "RTM";
		Obj("GUI Text", null).AddComponent<GUIText>();
		menu.guiVeci = new GameObject[] { Obj("Menu 0", null), Obj("Menu 1", null), Obj("Menu 2", null), Obj("Pause Button", null) };
		konec.menuKonec = Obj("End Menu", null, false);
	}

	static GameObject Obj(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static GameObject Label(string name, bool active)
	{
		GameObject go = Obj(name, null, active);
		go.AddComponent<UILabel>();
		return go;
	}

	//! A note prefab: its renderer, and under "zeton" the star, the glow and the flare.
	static GameObject Nota(string name)
	{
		GameObject nota = Obj(name, null);
		nota.AddComponent<Renderer>();
		GameObject zeton = Obj("zeton", nota);
		Obj("Hvezda_barva", zeton).AddComponent<Renderer>();
		Obj("Glow", zeton);
		Obj("flare_blue", zeton);
		return nota;
	}

	//! The results show once a round has ended.
	public bool Ended
	{
		get { return Gameplay.nguiObj[2].activeSelf; }
	}

	//! Runs frames for the given seconds or until the round ends, doing each action when its time comes.
	public void Run(float seconds)
	{
		for (int n = 0; n < seconds * SnimkuZaSekundu && !Ended; n++)
		{
			List<KeyCode> pustit = new List<KeyCode>();
			List<string> hotove = new List<string>();
			while (akce.Count > 0 && Nastala(akce.Peek()[0]))
			{
				string[] a = akce.Dequeue();
				hotove.Add(string.Join(" ", a));
				if (a[1] == "tap")
				{
					Hra.SendMessage(a[2]);
					continue;
				}
				KeyCode klavesa = KeyCode.Alpha1 + int.Parse(a[2]);
				if (a[1] == "up")
				{
					Input.Release(klavesa);
					continue;
				}
				Input.Press(klavesa);
				if (a[1] == "press")
				{
					pustit.Add(klavesa);
				}
			}
			PlayerLoop.Frame();
			snimek++;
			foreach (KeyCode k in pustit)
			{
				Input.Release(k);
			}
			foreach (string h in hotove)
			{
				System.Console.WriteLine("{0,-16} beat {1,6:0.00}  score {2}", h,
					Player.Song == null ? 0 : Player.GetCurrentBeat(false), Gameplay.nguiLabely[2].GetComponent<UILabel>().text);
			}
		}
	}

	//! Plays the round until its results show, for ten minutes at most.
	public void Play()
	{
		Run(600);
	}

	bool Nastala(string kdy)
	{
		if (kdy.EndsWith("s"))
		{
			return snimek / SnimkuZaSekundu >= float.Parse(kdy.TrimEnd('s'), System.Globalization.CultureInfo.InvariantCulture);
		}
		return Player.Song != null && Player.GetCurrentBeat(false) >= float.Parse(kdy, System.Globalization.CultureInfo.InvariantCulture);
	}
}
