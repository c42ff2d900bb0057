using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;

//! Class for processing and managing the gameplay.
/*! This class utilizes objects mainly from the Control and Player classes, processing user input and updating the visual appearance of gameplay objects.
 *  \sa NotePool.cs ButtonPool.cs ControlInput.cs SongPlayer.cs InGameMenu.cs
 */
public class GuitarGameplay : MonoBehaviour
{
	/// <summary>
	/// The note prefab object.
	/// </summary>
	public GameObject NotePrefab;
	/// <summary>
	/// The note prefab2 object.
	/// </summary>
	public GameObject NotePrefab2;
	/// <summary>
	/// The note prefab for low quality.
	/// </summary>
	public GameObject NotePrefab2Low;

	/// <summary>
	/// The songs array.
	/// </summary>
	public SongData[] Playlist2;
	/// <summary>
	/// The new trail object.
	/// </summary>
	public GameObject newTrail;
	/// <summary>
	/// The particle systems.
	/// </summary>
	public GameObject[] partikly;
	/// <summary>
	/// The cameras.
	/// </summary>
	public GameObject[] kamera;
	/// <summary>
	/// The lights objects.
	/// </summary>
	public GameObject[] svetla;
	/// <summary>
	/// The NGUI objects.
	/// </summary>
	public GameObject[] nguiObj;
	/// <summary>
	/// The advertisements.
	/// </summary>
	public GameObject[] reklamy;
	/// <summary>
	/// The NGUI labels.
	/// </summary>
	public GameObject[] nguiLabely;
	/// <summary>
	/// The cudliky.
	/// </summary>
	public GameObject[] cudliky;
	/// <summary>
	/// The ready label.
	/// </summary>
	public GameObject ReadyLabel;
	/// <summary>
	/// The coins label.
	/// </summary>
	public GameObject coinsLabel;
	/// <summary>
	/// A bool value. Indicates whether recording was or was not enabled.
	/// </summary>
	private bool everEnabled;
	/// <summary>
	/// The index of the played song.
	/// </summary>
	private int songIndex;
	/// <summary>
	/// The record button.
	/// </summary>
	public GameObject recordButton;

	/// <summary>
	/// The guitar neck object.
	/// </summary>
	protected GameObject GuitarNeckObject;
	/// <summary>
	/// The user input control object.
	/// </summary>
	protected ControlInput ControlInput;
	/// <summary>
	/// The player object.
	/// </summary>
	protected SongPlayer Player;
	/// <summary>
	/// The list of note objects in gameplay.
	/// </summary>
	protected List<GameObject> NoteObjects;
	/// <summary>
	/// The array container of colour values.
	/// </summary>
	protected Color[] Colors;
	/// <summary>
	/// A bool value. Indicates whether game is paused.
	/// </summary>
	private bool pausa;
	/// <summary>
	/// A value container for paused game.
	/// </summary>
	private float PHodnota;
	/// <summary>
	/// A float value. Indicates current score.
	/// </summary>
	protected float Score;
	/// <summary>
	/// A float value. Indicates current hit streak.
	/// </summary>
	protected float Streak;
	/// <summary>
	/// A float value. Indicates maximum reached hit streak.
	/// </summary>
	protected float MaxStreak;
	/// <summary>
	/// A float value. Indicates how many notes were already hit.
	/// </summary>
	protected float NumNotesHit;
	/// <summary>
	/// A float value. Indicates how many notes were already missed.
	/// </summary>
	protected float NumNotesMissed;
	/// <summary>
	/// A float value. displays the current notes multiplier.
	/// </summary>
	protected float Multiplier = 1.0f;
	/// <summary>
	/// The value used for progressive increase of game speed
	/// </summary>
	private float speedMultiplier = 1.0f;
	/// <summary>
	/// An array of bool values. Indicates whether the object is hit at the moment (used for multiple pressing protection).
	/// </summary>
	protected bool[] HasHitNoteOnStringIndexThisFrame;
	/// <summary>
	/// A float time value. Used for tachometer value updates.
	/// </summary>
	private float cas;
	/// <summary>
	/// The rtm_controller script holder.
	/// </summary>
	private rtm_controller rtmController;
	/// <summary>
	/// The tachometer objects.
	/// </summary>
	public GameObject[] tacho;
	/// <summary>
	/// The tachometer value.
	/// </summary>
	private float tachoHodnota;
	/// <summary>
	/// A bool value. Indicates whether player failed in singleplayer mode.
	/// </summary>
	private bool fail;

	//! The method that is executed when the class instance is created
	void Awake()
	{
		// This must run in Awake. Start creates the notes from NotePrefab2, so the low-quality
		// prefab has to be swapped in before that.
		if (PlayerPrefs.GetInt("shader") == 1)
		{
			NotePrefab2 = NotePrefab2Low;
			for (int x = 0; x < cudliky.Length; x++)
			{
				cudliky[x].GetComponent<Renderer>().material.shader = Shader.Find("Mobile/Specular");
			}
		}
		else
		{
			for (int i = 0; i < cudliky.Length; i++)
			{
				cudliky[i].GetComponent<Renderer>().material.shader = Shader.Find("Legacy Shaders/Reflective/Specular");
			}
		}
		if (PlayerPrefs.GetInt("multiplayerHra") == 1)
		{
			// Multiplayer needs an object tagged "RTM" in the scene. Without one,
			// FindGameObjectWithTag returns null and GetComponent throws.
			rtmController = GameObject.FindGameObjectWithTag("RTM").GetComponent<rtm_controller>();
		}
	}

	//! The method that is executed before the first call of the Update method.
	/*!
	 *\sa StartPlaying
	 */
	void Start()
	{
		if (PlayerPrefs.GetInt("tachometr") == 1)
		{
			tacho[0].SetActive(true);
		}
		else
		{
			tacho[0].SetActive(false);
		}
		if (PlayerPrefs.GetInt("multiplayerHra") == 1)
		{
			tacho[0].SetActive(false);
		}

		if (PlayerPrefs.GetInt("multiplayerHra") == 1)
		{
			if (PlayerPrefs.GetInt("playOneMP") == 0)
			{
				PlayerPrefs.SetInt("playOneMP", 1);
			}
		}
		else
		{
			int playedBefore = PlayerPrefs.GetInt("play30SP");
			int pokusenoHrat = PlayerPrefs.GetInt("playOneSP");
			if (pokusenoHrat == 0)
			{
				PlayerPrefs.SetInt("playOneSP", 1);
			}
			// The counter stops at 31, since it is raised only while it is 30 or less.
			if (playedBefore <= 30)
			{
				playedBefore++;
				PlayerPrefs.SetInt("play30SP", playedBefore);
			}
		}
		// The audio stays muted until a3 or ready raises the volume to 1.
		GetComponent<AudioSource>().volume = 0;
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep; // nastaveni screen off na nekonecno/off

        // difficulty
		if (PlayerPrefs.GetInt("multiplayerHra") == 0)
		{
		    // The time scale and the score multiplier take the same value for each difficulty, so
		    // harder levels run faster and pay more per note. A difficulty outside 0–2 leaves both
		    // unchanged, and multiplayer keeps speedMultiplier at 1.
		    int difficulty = PlayerPrefs.GetInt("difficulty");
		
		    if (difficulty == 0)
		    {
		        speedMultiplier = 0.8f;
		        Time.timeScale = 0.8f;
		    }
		    else if (difficulty == 1)
		    {
		        speedMultiplier = 1.0f;
		        Time.timeScale = 1.0f;
		    }
		    else if (difficulty == 2)
		    {
		        speedMultiplier = 1.2f;
		        Time.timeScale = 1.2f;
		    }		
		}
		else
		{
				Time.timeScale = 1.0f;
		}
		
		
	
		
		// glow
		if (PlayerPrefs.GetInt("glow") == 1)
		{
			kamera[0].GetComponent<GlowEffect> ().enabled = true;
			kamera[1].GetComponent<GlowEffect> ().enabled = true;
			
		}
		else
		{
			
			kamera[0].GetComponent<GlowEffect> ().enabled = false;
			kamera[1].GetComponent<GlowEffect> ().enabled = false;
		}

		// nazev skladby
		int song = PlayerPrefs.GetInt("song");
		songIndex = song;
		
		if (song == 0)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Night Relay - Brain Trauma";
		}
		else if (song == 1)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Orvin Kessa - Destiny and Beyond";
		}
		else if (song == 2)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Orvin Kessa - BroLights";
		}
		else if (song == 3)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Orvin Kessa - Curtain call";
		}
		else if (song == 4)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Tamrel - Come to me";
		}
		else if (song == 5)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Tamrel - Ignition";
		}
		else if (song == 6)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Tamrel - Battle on";
		}
		else if (song == 7)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Tamrel - Balistic";
		}
		else if (song == 8)
		{
			nguiLabely[0].GetComponent<UILabel> ().text = "Dana Ferro - MarioStep";
		}
		else if (song == 9)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Vorlin - Fancy Tactics";
		}
		else if (song == 10)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Autumn Sunset";
		}
		else if (song == 11)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "tin Loose";
		}
		else if (song == 12)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Canon D - eletric";
		}
		else if (song == 13)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Rock Music 23";
		}
		else if (song == 14)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Green Daze";
		}
		else if (song == 15)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Heading West";
		}
		else if (song == 16)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Keep It Real";
		}
		else if (song == 17)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Rock Music 11";
		}
		else if (song == 18)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Line Of Fire";
		}
		else if (song == 19)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "One Fine Day";
		}
		else if (song == 20)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Modern Rock";
		}
		else if (song == 21)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Pilots Of Stone";
		}
		else if (song == 22)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Pop Metal";
		}
		else if (song == 23)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Radio Rock";
		}
		else if (song == 24)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Rocker Chicks";
		}
		else if (song == 25)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Rock Tune";
		}
		else if (song == 26)
		{
			nguiLabely[0].GetComponent<UILabel>().text = "Ticket To Nowhere";
		}

		// These lookups must come before StartPlaying below, which uses Player and NoteObjects.
		// The scene needs an object named "Guitar" and a child named "Guitar Neck".
		ControlInput = GameObject.Find("Guitar").GetComponent<ControlInput>();
		GuitarNeckObject = transform.Find("Guitar Neck").gameObject;
		Player = GetComponent<SongPlayer>();
		NoteObjects = new List<GameObject>();
		HasHitNoteOnStringIndexThisFrame = new bool[5];

		// Colors must be filled before StartPlaying, because each note copies its string's colour
		// when it is instantiated.
		UpdateColorsArray();
		if (PlayerPrefs.GetInt("multiplayerHra") == 0)
		{
		    // Multiplayer does not start the song here; ready starts it instead.
		    StartPlaying(PlayerPrefs.GetInt("song"));
		}
		// This is set last so that the frame count in Update begins on the first frame after
		// setup.
		pausa = true;

	}
	
	//! The method that is executed in desired time after the appropriate function calling.
	void a2()
	{
		showPause2();
		// Invoke delays follow Time.timeScale, so at difficulty 0 (scale 0.8) the three seconds
		// last 3.75 real seconds.
		Invoke("a3", 3);
	}
	
	//! The method that is executed in desired time after the appropriate function calling.
	void a3()
	{
		if (PlayerPrefs.GetInt("multiplayerHra") == 0)
		{
			
			ReadyLabel.GetComponent<Animator>().enabled = true;
			ReadyLabel.GetComponent<UILabel>().text = "Start";
			print("a3_197");
			GetComponent<AudioSource>().volume = 1.0f;
			GetComponent<InGameMenu>().resume2();
			if (PlayerPrefs.GetInt("particle") == 1)
			{
				// Integer Random.Range excludes the upper bound, so any one of the particle
				// objects can be chosen.
				partikly[Random.Range(0, partikly.Length)].SetActive(true);
			}
		}
	}
	
	//! The method that has to be chosen as a return to the semi-pause when error was made.
	public void ready()
	{
		ReadyLabel.GetComponent<Animator>().enabled = true;
		ReadyLabel.GetComponent<UILabel>().text = "Start";
		StartPlaying(PlayerPrefs.GetInt("song"));
		GetComponent<AudioSource>().volume = 1.0f;
		
		StartPlaying(PlayerPrefs.GetInt("song"));
		GetComponent<InGameMenu>().resume2();
		
		if (PlayerPrefs.GetInt("particle") == 1)
		{
			partikly[Random.Range(0, partikly.Length)].SetActive(true);
		}
	}
	
	//! The method that starts playing song.
	/*! 
	 *  The song is also user's speed level dependent.
	 */
	void startHry()
	{
		GetComponent<SongPlayer>().Play();
		if (PlayerPrefs.GetInt("multiplayerHra") == 0)
		{
		    // This re-applies the difficulty's time scale, which showPause sets to 0.
		    int difficulty = PlayerPrefs.GetInt("difficulty");
		
		    if (difficulty == 0)
		    {
		        Time.timeScale = 0.8f;
		    }
		    else if (difficulty == 1)
		    {
		        Time.timeScale = 1.0f;
		    }
		    else if (difficulty == 2)
		    {
		        Time.timeScale = 1.2f;
		    }		
			}
		    else
		    {
		        Time.timeScale = 1.0f;
		    }
		
	}
	
	//! The method that changes value of the boolean val of recording permission.
	public void showRecording()
	{
		// Each call flips the setting and stores it as 1 or 0 under "everyplay".
		everEnabled = !everEnabled;
		if (everEnabled)
		{
			PlayerPrefs.SetInt("everyplay", 1);
		}
		else
		{
			PlayerPrefs.SetInt("everyplay", 0);
		}
	}
	
	//! The method processes advertisements cycling (Unity Ads - Applovin - Chartboost)
	public void showAd()
	{
		// Ads run only while "reklamy" is 0, which is also what GetFloat returns when the key was
		// never set.
		if (PlayerPrefs.GetFloat("reklamy") == 0)
		{
			int ad = PlayerPrefs.GetInt("ad");
		
			if (ad == 0)
			{
				reklamy[ad].GetComponent<UnityAdsPlay>().ShowUnityAd();
			}
			else if (ad == 1)
			{
				reklamy[ad].GetComponent<Applovin_example>().showAddFullScreen();
			}
			else if (ad == 2)
			{
				reklamy[ad].GetComponent<ChartBoostC>().ShowCharboostAd();
			}
		    // The next call uses the next network in the order 0, 1, 2, 0, so reklamy must hold
		    // the matching components at those indices. A stored value above 2 shows nothing and
		    // wraps to 0.
		    ad++;
				if (ad > 2)
				{
				    ad = 0;
				}
		    PlayerPrefs.SetInt("ad", ad);
		}
	}
	
	//! The method that is continuously executed.
	/*! 
	 *  Processes in-game objects functionality such as tachometer updates, user input processing and object interactions.
	 *  \sa ShowInGameMenuOnKeypress ResetHasHitNoteOnStringIndexArray UpdateNeckTextureOffset UpdateNotes UpdateGuiScore UpdateGuiMultiplier
	 */
	void Update()
	{
		// In singleplayer the song started in Start plays for two frames. Then a2 pauses it and
		// schedules a3 three seconds later.
		if (pausa == true)
		{
			PHodnota++;
			if (PHodnota >= 2)
			{
				pausa = false;
				a2();
			}
		
		}
		if (Player.IsPlaying() == true)
		{
			ShowInGameMenuOnKeypress();
			ResetHasHitNoteOnStringIndexArray();
			UpdateNeckTextureOffset();
			UpdateNotes();
			UpdateGuiScore();
			UpdateGuiMultiplier();
			
		}
	}
	
	//! The method that updates current color objects.
	public void UpdateColorsArray()
	{
		if (Colors == null || Colors.Length != 5)
		{
			Colors = new Color[5];
		}

		for (int i = 0; i < 5; ++i)
		{
			GameObject button = GameObject.Find("StringButton" + (i + 1).ToString());
			Color color = button.GetComponent<StringButton>().Color;
			
			// Colors starts with every channel at 0, so the first call updates each button whose
			// colour differs from that.
			if (color != Colors[i])
			{
				// reload LED colors
				Colors[i] = color;
				// Setting sharedMaterial changes the material for every renderer that shares it,
				// not just this button.
				button.transform.Find("Paddle").GetComponent<Renderer>().sharedMaterial.color = color;
				button.transform.Find("Socket").GetComponent<Renderer>().sharedMaterial.color = color;
				button.transform.Find("Light").GetComponent<Light>().color = color;
				button.transform.Find("KeyCode Label").GetComponent<Renderer>().enabled = false;
			}
		}
	}
	
	//! The method that starts to play respective song from playlist.
	/*! \param playlistIndex
	 *  Indicates playlist index.
	 */
	public void StartPlaying(int playlistIndex)
	{
		ResetGameStateValues();
		SetInGameUserInterfaceVisibility(true);

		Player.SetSong(Playlist2[playlistIndex]);
		CreateNoteObjects();
			
		Player.Play();
	}
	
	//! The method that stops current song.
	public void StopPlaying()
	{
		SetInGameUserInterfaceVisibility(false);
		DestroyNoteObjects();

		StopAllCoroutines();
	}
	
	//! The method that controls hiding of user interface.
	/*! \param show
	 *  Boolean value that indicates whether in game user interface should be shown.
	 */
	protected void SetInGameUserInterfaceVisibility(bool show)
	{
	}
	
	//! Method used to start audio after a set delay.
	/*! \param delay
	 *  Duration of the delay in seconds.
	 */
	protected IEnumerator StartAudio(float delay)
	{
		yield return new WaitForSeconds(delay);
		Player.Play();
	}

	
	//! The method that creates the note objects and their trails for the current song.
	/*! 
	 *  The trail imitates sliding of the player finger on the note object.
	 */
	protected void CreateNoteObjects()
	{
		DestroyNoteObjects();
		
		for (int i = 0; i < Player.Song.Notes.Count; ++i)
		{
			// The whole song is built up front, one object per note, in the same order as
			// Song.Notes. UpdateNotes relies on index i referring to the same note in both lists.
			GameObject noteObject = InstantiateNoteFromPrefab(Player.Song.Notes[i].StringIndex);

			CreateTrailObject(noteObject, Player.Song.Notes[i]);
			
			// Each note is created inactive, and UpdateNotePosition shows it six beats before its
			// time.
			noteObject.SetActive(false);
			
			noteObject.active = false;
			
			NoteObjects.Add(noteObject);
		}
	}
	
	//! The method responsible for destruction of the note objects.
	protected void DestroyNoteObjects()
	{
		for (int i = 0; i < NoteObjects.Count; ++i)
		{
			Destroy(NoteObjects[i]);
		}
		
		NoteObjects.Clear();
	}
	
	//! The method that returns instance of the playlist.
	/*!
	 * \return
	 *  The playlist.
	 */
	public SongData[] GetPlaylist()
	{
		return Playlist2;
	}

	//! The method that produces number countdown before game start.
	protected IEnumerator DisplayCountdown()
	{
		// The countdown waits half a beat, then shows 4, 3, 2 and 1 one beat apart, followed by
		// "Go".
		yield return new WaitForSeconds(MyMath.BeatsToSeconds(0.5f, Player.Song.BeatsPerMinute));
		StartCoroutine(DisplayText("4", 1.0f));
		yield return new WaitForSeconds(MyMath.BeatsToSeconds(1.0f, Player.Song.BeatsPerMinute));
		StartCoroutine(DisplayText("3", 1.0f));
		yield return new WaitForSeconds(MyMath.BeatsToSeconds(1.0f, Player.Song.BeatsPerMinute));
		StartCoroutine(DisplayText("2", 1.0f));
		yield return new WaitForSeconds(MyMath.BeatsToSeconds(1.0f, Player.Song.BeatsPerMinute));
		StartCoroutine(DisplayText("1", 1.0f));
		yield return new WaitForSeconds(MyMath.BeatsToSeconds(1.0f, Player.Song.BeatsPerMinute));
		StartCoroutine(DisplayText("Go", MyMath.BeatsToSeconds(1.5f, Player.Song.BeatsPerMinute), MyMath.BeatsToSeconds(1.0f, Player.Song.BeatsPerMinute)));
	}
	
	//! The method that stops the countdown.
	protected void StopCountdown()
	{
	}

	//! The method responsible for reset of method in-game values 
	protected void ResetHasHitNoteOnStringIndexArray()
	{
		for (int i = 0; i < 5; ++i)
		{
			HasHitNoteOnStringIndexThisFrame[i] = false;
		}
	}
	
	//! The method that called Pause menu in the gameplay.
	public void showPause()
	{
		nguiLabely[0].SetActive(false);
		kamera[1].SetActive(false);
		// This freezes scaled time, which also stops Invoke timers and WaitForSeconds; startHry
		// restores it.
		Time.timeScale = 0;
		StopCountdown();
		GetComponent<SongPlayer>().Pause();
	}
	
	//! The method real pause.
	void showPause2()
	{
		GetComponent<InGameMenu>().guiVeci[3].SetActive(false);
		nguiLabely[0].SetActive(false);
		kamera[1].SetActive(false);
		StopCountdown();
		GetComponent<SongPlayer>().Pause();
	}

	//! The method used to process game input.
	protected void ShowInGameMenuOnKeypress()
	{
	}

	//! The method responsible for management of gameplay input processing and display.
	protected void UpdateNotes()
	{
		for (int i = 0; i < NoteObjects.Count; ++i)
		{
			UpdateNotePosition(i);
			
			if (IsNoteHit(i))
			{
				HideNote(i);
				// The gauge is driven only in singleplayer with the tachometer option on.
				if (PlayerPrefs.GetInt("multiplayerHra") == 0 && PlayerPrefs.GetInt("tachometr") == 1)
				{
					rucka(true);
				}
				// A plain hit is worth 10 × Multiplier × speedMultiplier, for example 36 points at
				// x3 on difficulty 2.
				Score += 10 * Multiplier *speedMultiplier;
				Streak += 1;
				NumNotesHit += 1;
				
				if (Streak % 10 == 0)
				{
					nguiLabely[3].SetActive(true);
				}
				
				
				if (Streak > MaxStreak)
				{
					MaxStreak = Streak;
				}
				
				if (Player.Song.Notes[i].Length > 0.0f)
				{
					StartTrailHitRoutineForNote(i);
				}
				else
				{
					ShowFireParticlesForNote(i);
				}
			}
			
			if (WasNoteMissed(i))
			{
				HideNote(i);
				
				if (PlayerPrefs.GetInt("multiplayerHra") == 0 && PlayerPrefs.GetInt("tachometr") == 1)
				{
					rucka(false);
				}
				
				Streak = 0;
				Multiplier = 1;
				NumNotesMissed += 1;
			}
		}
	}
	
	
	
	//! The method that starts a coroutine responsible for the trail display.
	protected void StartTrailHitRoutineForNote(int index)
	{
		GameObject trail = NoteObjects[index].transform.Find("Trail").gameObject;
		StartCoroutine(TrailHitRoutine(index, trail));
	}
	
	//! The method responsible for display of fire particles.
	protected void ShowFireParticlesForNote(int index)
	{
		StartCoroutine(ShowFireParticles(Player.Song.Notes[index].StringIndex));
	}
	
	//! The coroutine that controls appearance of fire particles.
	protected IEnumerator ShowFireParticles(int stringIndex)
	{
		// The flame emits for exactly one frame, which gives a single burst per tap note.
		ControlInput.GetStringButton(stringIndex).transform.Find("Flame").GetComponent<ParticleEmitter>().ClearParticles();
		ControlInput.GetStringButton(stringIndex).transform.Find("Flame").GetComponent<ParticleEmitter>().emit = true;
		yield return null;
		ControlInput.GetStringButton(stringIndex).transform.Find("Flame").GetComponent<ParticleEmitter>().emit = false;
	}
	
	//! The coroutine that controls appearance of the trail and it's transformations.
	/*!
	 * The score is also updated here.
	 */
	protected IEnumerator TrailHitRoutine(int noteIndex, GameObject trail)
	{
		Note note = Player.Song.Notes[noteIndex];
		// The sparks stay on while the sustain is held and are switched off when the loop ends.
		ControlInput.GetStringButton(note.StringIndex).transform.Find("Sparks").GetComponent<ParticleEmitter>().emit = true;
		ControlInput.GetStringButton(note.StringIndex).transform.Find("Sparks").GetComponent<ParticleEmitter>().GetComponent<Renderer>().enabled = true;
		Vector3 trailScale = trail.transform.localScale;
		Vector3 trailPosition = trail.transform.localPosition;
		
		// The +1 beat lines the sustain up with the hit zone, which is reached about one beat
		// before note.Time. The hold ends as soon as the button is released or beat + 1 passes
		// note.Time + note.Length.
		while ((ControlInput.IsButtonPressed(note.StringIndex) == true)
		       && (Player.GetCurrentBeat(false) + 1.0f <= note.Time + note.Length))
		{
			// Example: note.Time 10, Length 4 and current beat 11 give (1 + 11 - 10) / 4 = 0.5.
			// Clamp01 holds early values at 0 and late ones at 1. A Length of 0 never gets here,
			// because UpdateNotes starts this routine only for positive lengths.
			float progress = Mathf.Clamp01((1.0f + Player.GetCurrentBeat(false) - note.Time) / note.Length); // progress along trail
			// The trail shrinks to zero length at progress 1 while its y offset doubles, so the
			// -0.09 set in CreateTrailObject ends at -0.18.
			trail.transform.localScale = new Vector3(trailScale.x,
			                                         trailScale.y,
			                                         trailScale.z * (1.0f - progress));
			trail.transform.localPosition = new Vector3(trailPosition.x,
			                                            trailPosition.y + (trailPosition.y * progress),
			                                            trailPosition.z);
			if (progress > 0)
			{
				// Holding scores 10 × Multiplier × speedMultiplier per second of scaled time, so
				// 1.5 s at x2 on difficulty 1 adds 30. Nothing is added while progress is still 0.
				Score += 10 * Multiplier * Time.deltaTime * speedMultiplier;
			}

			yield return null;
		}
		
		ControlInput.GetStringButton(note.StringIndex).transform.Find("Sparks").GetComponent<ParticleEmitter>().emit = false;
		ControlInput.GetStringButton(note.StringIndex).transform.Find("Sparks").GetComponent<ParticleEmitter>().GetComponent<Renderer>().enabled = false;
	}
	
	private void vypniTrail(GameObject trail)
	{
		trail.SetActive(false);
		print("vypniTrail");
	}
	
	//! The method responsible for hiding of the object note.
	protected void HideNote(int index)
	{
		NoteObjects[index].transform.Find("zeton").transform.Find("Hvezda_barva").gameObject.SetActive(false);
		NoteObjects[index].transform.Find("zeton").transform.Find("Glow").gameObject.SetActive(false);
		NoteObjects[index].transform.Find("zeton").transform.Find("flare_blue").gameObject.SetActive(false);
		NoteObjects[index].GetComponent<Renderer>().enabled = false;
	}

	//! The method responsible for hit detection
	/*!
	 *  \param index
	 *  Value indicating the position of the object in the note array.
	 *  \return
	 *  Returns true when the note was hit, false otherwise.
	 */
	protected bool IsNoteHit(int index)
	{
		Note note = Player.Song.Notes[index];
		
		if (ControlInput.WasButtonJustPressed(note.StringIndex) == false)
		{
			return false;
		}
		
		// One tap hits at most one note per string per frame, even when two notes on that string
		// are inside the zone. The flags are cleared at the start of each playing frame, before
		// UpdateNotes runs.
		if (HasHitNoteOnStringIndexThisFrame[note.StringIndex] == true)
		{
			return false;
		}
		
		// A disabled renderer marks a note that was already hit or missed. Notes stay in
		// NoteObjects until DestroyNoteObjects.
		if (NoteObjects[index].GetComponent<Renderer>().enabled == false)
		{
			return false;
		}
		
		if (IsInHitZone(NoteObjects[index]))
		{
			HasHitNoteOnStringIndexThisFrame[note.StringIndex] = true;
			
			return true;
		}
		
		return false;
	}
	
	//! The method that controls whether the note object was already missed. 
	/*! 
	 *  \param index
	 *  Value indicating the position of the object in the note array.
	 *  \return
	 *  Returns true on positive, returns false on the negative case.
	 */
	protected bool WasNoteMissed(int index)
	{
		// A note counts as missed once it reaches z 0, which is half a beat before note.Time.
		if (NoteObjects[index].transform.position.z > 0.0f)
		{
			return false;
		}
		
		// Hidden notes are skipped so that each note counts as missed only once.
		if (NoteObjects[index].GetComponent<Renderer>().enabled == false)
		{
			return false;
		}
		
		return true;
	}
	
	//! The method that contains default values.
	/*!
	 * Also called for default value assigning.
	 */
	protected void ResetGameStateValues()
	{
		Score = 0;
		Streak = 0;
		MaxStreak = 0;
		Multiplier = 1;
		NumNotesMissed = 0;
		NumNotesHit = 0;
	}
	
	//! The method responsible for management of note positions.
	/*!
	 *  \param index
	 *  Value indicating the position of the object in the note array.
	 */	 
	protected void UpdateNotePosition(int index)
	{
		
		
		Note note = Player.Song.Notes[index];
		// Notes are activated six beats ahead of their time. Until then they wait inactive at the
		// start position.
		if (note.Time < Player.GetCurrentBeat(false) + 6.0f)
		{
			if (NoteObjects[index].active == false)
			{
				NoteObjects[index].active = true;
				NoteObjects[index].SetActive(true);
				if (Player.Song.Notes[index].Length > 0.0f)
				{
				}
			}
			
			// Maps the beats left until the note to a distance along the neck: z = (note.Time -
			// beat - 0.5) / 6 * 20. A note at beat 16 sits at z 18.33 when it is activated at beat
			// 10. It enters the hit zone near beat 14.78 and reaches z 0 at beat 15.5.
			float position = (note.Time - Player.GetCurrentBeat(false) - 0.5f) / 6.0f;
			Vector3 notePosition = NoteObjects[index].transform.position;
			notePosition.z = position * GetGuitarNeckLength();
			NoteObjects[index].transform.position = notePosition;
		}
	}
	
	//! The method responsible for score updates in the NGUI label
	protected void UpdateGuiScore()
	{


		if (PlayerPrefs.GetInt("multiplayerHra") == 1)
		{
			if (Time.time - cas > 1.0F)
			{
				cas = Time.time;
			}
		}
		// Score collects fractions from sustains and from speedMultiplier, and only the whole part
		// is shown.
		nguiLabely[2].GetComponent<UILabel>().text = Mathf.Floor(Score).ToString();
	}
	
	//! The method responsible for updating multiplier displayed in the user interface.
	protected void UpdateGuiMultiplier()
	{
		// The multiplier steps up every ten hits: streak 0–10 gives x1, 11–20 gives x2, 21–30
		// gives x3, and it is capped at x10 from 91 on. This runs after UpdateNotes, so hits in a
		// frame use the previous frame's multiplier. A miss earlier in the same loop drops it to 1
		// for the notes after it.
		Multiplier = Mathf.Ceil(Streak / 10);
		Multiplier = Mathf.Clamp(Multiplier, 1, 10);
		nguiLabely[1].GetComponent<UILabel>().text = "x" + Mathf.Floor(Multiplier).ToString();
	}
	
	//! The method that disables message for reached score
	public void disableGood()
	{
		// Integer Random.Range excludes the upper bound, so this picks one of the two texts with
		// equal chance.
		if (Random.Range(0, 2) == 0)
		{
			nguiLabely[3].GetComponent<UILabel>().text = "Good !!";
		}
		else
		{
			nguiLabely[3].GetComponent<UILabel>().text = "Super !!";
		}
		
		// The tween is re-armed and the label hidden so the tween plays again the next time the
		// label is shown at a streak multiple of ten.
		nguiLabely[3].GetComponent<TweenScale>().enabled = true;
		nguiLabely[3].GetComponent<TweenScale>().ResetToBeginning();
		nguiLabely[3].SetActive(false);
	}
	
	//!The method responsible for moving the neck texture portions.
	protected void UpdateNeckTextureOffset()
	{
		Vector2 offset = GuitarNeckObject.GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
		
		if (Player != null)
		{
			// The offset changes by 1 per beat, so the neck texture scrolls one full repeat per
			// beat. It uses the same 0.5 beat shift as the note positions.
			offset.y = 1.0f - (Player.GetCurrentBeat(false) - 0.5f);
		}
		
		GuitarNeckObject.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
	}
	
	//! The method that returns offset.
	protected float GetNeckMoveOffset()
	{
		// This is the fraction of the six-beat neck covered in one frame. At 120 BPM and 1/60 s
		// per frame it is 1/60 × 2 × 1/6 ≈ 0.0056.
		return Time.deltaTime * Player.Song.BeatsPerMinute / 60.0f * (1.0f / 6.0f);
	}
	
	//! The method that detects whether the appropriate object is in defined hit zone.
	protected bool IsInHitZone(GameObject note)
	{
		// Both bounds are exclusive: 0.95 < z < 2.4. With the mapping in UpdateNotePosition this
		// is roughly beat note.Time - 1.22 to note.Time - 0.785. A note tapped between z 0.95 and
		// z 0 is neither hit nor missed yet, and it counts as missed once z reaches 0.
		return ((note.transform.position.z < GetHitZoneBeginning())
		        && (note.transform.position.z > GetHitZoneEnd()));
	}
	
	//! The method that returns length of the guitar neck.
	protected float GetGuitarNeckLength()
	{
		return 20;
	}

	//! The method that returns color of the respective button.
	public Color GetColor(int index)
	{
		// Callers may ask for a colour before Start has filled the array. The index must be from 0
		// to 4.
		if (Colors == null || Colors.Length != 5)
		{
			UpdateColorsArray();
		}
		
		return Colors[index];
	}

	//! The method that returns the score.
	public float GetScore()
	{
		return Score;
	}
	
	//! The method that returns the highest reached streak.
	public float GetMaximumStreak()
	{
		return MaxStreak;
	}
	
	//! The method that returns the number of the hit notes.
	public float GetNumNotesHit()
	{
		return NumNotesHit;
	}
	
	//! The method that returns the number of the missed notes.
	public float GetNumNotesMissed()
	{
		return NumNotesMissed;
	}
	
	//! The method that returns start position.
	protected Vector3 GetStartPosition(int stringIndex)
	{
		// Strings 0 to 4 become x -2 to 2, centred on the neck.
		return new Vector3(stringIndex - 2, 0.0f, GetGuitarNeckLength());
	}
	
	//! The method responsible for note instantiation.
	protected GameObject InstantiateNoteFromPrefab(int stringIndex)
	{

		GameObject noteObject = (GameObject)Instantiate(NotePrefab2, GetStartPosition(stringIndex), Quaternion.identity);
		noteObject.transform.Find("zeton").transform.Find("Hvezda_barva").GetComponent<Renderer>().material.color = Colors[stringIndex];
		noteObject.transform.Rotate(new Vector3(0, 0, 0));
		
		return noteObject;
	}
	
	//! The method responsible for object instantiation and trail creation
	/*!
	 *  Method creates an object called trail which is further manipulated.
	 *  \sa TrailHitRoutine
	 */
	protected GameObject CreateTrailObject(GameObject noteObject, Note note)
	{
		// Tap notes of length 0 get no trail. StartTrailHitRoutineForNote is called only for notes
		// with a positive length, so its "Trail" lookup finds a child.
		if (note.Length == 0)
		{
			return null;
		}
		
		GameObject trail = (GameObject)Instantiate(newTrail, transform.position, Quaternion.identity);
		
		// The trail's z scale grows by 0.33 per beat of note length, so a 3-beat note gets 0.99.
		float newZScale = 0.33f * note.Length;
		trail.transform.localScale = new Vector3(0.55f, 1.0f, newZScale);
		trail.transform.parent = noteObject.transform;
		trail.transform.localPosition = new Vector3(0, -0.09f, 0.01f);
		trail.transform.rotation = new Quaternion(90, 0, 0, 0);
		trail.name = "Trail";
		
		return trail;
	}
	
	//! The method that returns the hit zone beginning.
	protected float GetHitZoneBeginning()
	{
		return 2.4f;
	}
	
	//! The method that returns the hit zone end.
	protected float GetHitZoneEnd()
	{
		return 0.95f;
	}
	
	//! The method responsible for game end and display of respective final information.
	/*!
	 *  Method is also responsible for calling of the advertisement display method.
	 */
	public void OnSongFinished()
	{
		float numNotesHit = GetNumNotesHit();
		// The total is the number of note objects, which is one per song note.
		float numNotesTotal = NoteObjects.Count;
		// The hit percentage is rounded down: 87 of 120 notes gives 72.5, which is stored and
		// shown as 72. With no notes this is 0/0, a NaN, and no best percentage is written because
		// any comparison with NaN is false.
		float Procenta = Mathf.Floor(numNotesHit / numNotesTotal * 100);
		
		nguiLabely[4].SetActive(false);
		kamera[0].SetActive(false);
		kamera[1].GetComponent<AudioListener>().enabled = true;
		nguiObj[0].SetActive(false);
		nguiObj[3].SetActive(false);
		nguiObj[4].SetActive(true);
		nguiObj[5].SetActive(true);
		
		if (fail == true)
		{
			nguiObj[6].SetActive(true);
			nguiObj[6].GetComponent<UILabel>().text = "Game Over";
		}
		if (PlayerPrefs.GetInt("multiplayerHra") == 1)
		{
			// Coins are paid only for a round that did not fail, and only with the tachometer
			// option set. Multiplayer pays 500 and singleplayer pays 100.
			if (fail == false && PlayerPrefs.GetInt("tachometr") == 1)
			{
				coinsLabel.gameObject.SetActive(true);
				int coins = PlayerPrefs.GetInt("coins");
				coins = coins + 500;
				PlayerPrefs.SetInt("coins", coins);
				coinsLabel.GetComponent<UILabel>().text = "You earned 500 coins";
			}
			// In multiplayer this label shows the other player's score as it currently reads in
			// nguiLabely[5].
			nguiObj[6].SetActive(true);
			nguiObj[6].GetComponent<UILabel>().text = "Friend's Score: " + nguiLabely[5].GetComponent<UILabel>().text;
		}
		else if (fail == false && PlayerPrefs.GetInt("tachometr") == 1)
		{
			coinsLabel.gameObject.SetActive(true);
			int coins = PlayerPrefs.GetInt("coins");
			coins = coins + 100;
			PlayerPrefs.SetInt("coins", coins);
			coinsLabel.GetComponent<UILabel>().text = "You earned 100 coins";
		}
		nguiObj[2].GetComponent<UILabel>().text = "Your Score: " + Mathf.Floor(Score);
		
		nguiObj[4].GetComponent<UILabel>().text = "Your Best Streak: " + GetMaximumStreak().ToString("0");
		nguiObj[5].GetComponent<UILabel>().text = "Notes: " + numNotesHit.ToString("0") + " / " + NoteObjects.Count.ToString() + " (" + Procenta.ToString("0") + "%)";
		nguiObj[2].SetActive(true);
		GetComponent<MainMenu>().ukazPauzuProRTM2();
		
		// Each song index from 0 to 29 keeps two best values under its own keys, with N = index +
		// 1: "songN" holds the percentage and "_songN" the floored score. Both are only ever
		// raised. An index outside 0–29 saves nothing.
		if (songIndex == 0)
		{
			if (PlayerPrefs.GetFloat("song1") < Procenta)
			{
				PlayerPrefs.SetFloat("song1", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song1"))
			{
				PlayerPrefs.SetFloat("_song1", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 1)
		{
			if (PlayerPrefs.GetFloat("song2") < Procenta)
			{
				PlayerPrefs.SetFloat("song2", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song2"))
			{
				PlayerPrefs.SetFloat("_song2", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 2)
		{
			if (PlayerPrefs.GetFloat("song3") < Procenta)
			{
				PlayerPrefs.SetFloat("song3", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song3"))
			{
				PlayerPrefs.SetFloat("_song3", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 3)
		{
			if (PlayerPrefs.GetFloat("song4") < Procenta)
			{
				PlayerPrefs.SetFloat("song4", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song4"))
			{
				PlayerPrefs.SetFloat("_song4", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 4)
		{
			if (PlayerPrefs.GetFloat("song5") < Procenta)
			{
				PlayerPrefs.SetFloat("song5", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song5"))
			{
				PlayerPrefs.SetFloat("_song5", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 5)
		{
			if (PlayerPrefs.GetFloat("song6") < Procenta)
			{
				PlayerPrefs.SetFloat("song6", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song6"))
			{
				PlayerPrefs.SetFloat("_song6", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 6)
		{
			if (PlayerPrefs.GetFloat("song7") < Procenta)
			{
				PlayerPrefs.SetFloat("song7", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song7"))
			{
				PlayerPrefs.SetFloat("_song7", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 7)
		{
			if (PlayerPrefs.GetFloat("song8") < Procenta)
			{
				PlayerPrefs.SetFloat("song8", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song8"))
			{
				PlayerPrefs.SetFloat("_song8", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 8)
		{
			if (PlayerPrefs.GetFloat("song9") < Procenta)
			{
				PlayerPrefs.SetFloat("song9", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song9"))
			{
				PlayerPrefs.SetFloat("_song9", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 9)
		{
			if (PlayerPrefs.GetFloat("song10") < Procenta)
			{
				PlayerPrefs.SetFloat("song10", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song10"))
			{
				PlayerPrefs.SetFloat("_song10", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 10)
		{
			if (PlayerPrefs.GetFloat("song11") < Procenta)
			{
				PlayerPrefs.SetFloat("song11", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song11"))
			{
				PlayerPrefs.SetFloat("_song11", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 11)
		{
			if (PlayerPrefs.GetFloat("song12") < Procenta)
			{
				PlayerPrefs.SetFloat("song12", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song12"))
			{
				PlayerPrefs.SetFloat("_song12", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 12)
		{
			if (PlayerPrefs.GetFloat("song13") < Procenta)
			{
				PlayerPrefs.SetFloat("song13", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song13"))
			{
				PlayerPrefs.SetFloat("_song13", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 13)
		{
			if (PlayerPrefs.GetFloat("song14") < Procenta)
			{
				PlayerPrefs.SetFloat("song14", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song14"))
			{
				PlayerPrefs.SetFloat("_song14", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 14)
		{
			if (PlayerPrefs.GetFloat("song15") < Procenta)
			{
				PlayerPrefs.SetFloat("song15", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song15"))
			{
				PlayerPrefs.SetFloat("_song15", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 15)
		{
			if (PlayerPrefs.GetFloat("song16") < Procenta)
			{
				PlayerPrefs.SetFloat("song16", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song16"))
			{
				PlayerPrefs.SetFloat("_song16", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 16)
		{
			if (PlayerPrefs.GetFloat("song17") < Procenta)
			{
				PlayerPrefs.SetFloat("song17", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song17"))
			{
				PlayerPrefs.SetFloat("_song17", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 17)
		{
			if (PlayerPrefs.GetFloat("song18") < Procenta)
			{
				PlayerPrefs.SetFloat("song18", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song18"))
			{
				PlayerPrefs.SetFloat("_song18", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 18)
		{
			if (PlayerPrefs.GetFloat("song19") < Procenta)
			{
				PlayerPrefs.SetFloat("song19", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song19"))
			{
				PlayerPrefs.SetFloat("_song19", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 19)
		{
			if (PlayerPrefs.GetFloat("song20") < Procenta)
			{
				PlayerPrefs.SetFloat("song20", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song20"))
			{
				PlayerPrefs.SetFloat("_song20", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 20)
		{
			if (PlayerPrefs.GetFloat("song21") < Procenta)
			{
				PlayerPrefs.SetFloat("song21", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song21"))
			{
				PlayerPrefs.SetFloat("_song21", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 21)
		{
			if (PlayerPrefs.GetFloat("song22") < Procenta)
			{
				PlayerPrefs.SetFloat("song22", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song22"))
			{
				PlayerPrefs.SetFloat("_song22", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 22)
		{
			if (PlayerPrefs.GetFloat("song23") < Procenta)
			{
				PlayerPrefs.SetFloat("song23", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song23"))
			{
				PlayerPrefs.SetFloat("_song23", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 23)
		{
			if (PlayerPrefs.GetFloat("song24") < Procenta)
			{
				PlayerPrefs.SetFloat("song24", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song24"))
			{
				PlayerPrefs.SetFloat("_song24", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 24)
		{
			if (PlayerPrefs.GetFloat("song25") < Procenta)
			{
				PlayerPrefs.SetFloat("song25", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song25"))
			{
				PlayerPrefs.SetFloat("_song25", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 25)
		{
			if (PlayerPrefs.GetFloat("song26") < Procenta)
			{
				PlayerPrefs.SetFloat("song26", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song26"))
			{
				PlayerPrefs.SetFloat("_song26", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 26)
		{
			if (PlayerPrefs.GetFloat("song27") < Procenta)
			{
				PlayerPrefs.SetFloat("song27", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song27"))
			{
				PlayerPrefs.SetFloat("_song27", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 27)
		{
			if (PlayerPrefs.GetFloat("song28") < Procenta)
			{
				PlayerPrefs.SetFloat("song28", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song28"))
			{
				PlayerPrefs.SetFloat("_song28", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 28)
		{
			if (PlayerPrefs.GetFloat("song29") < Procenta)
			{
				PlayerPrefs.SetFloat("song29", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song29"))
			{
				PlayerPrefs.SetFloat("_song29", Mathf.Floor(Score));
			}
		}
		else if (songIndex == 29)
		{
			if (PlayerPrefs.GetFloat("song30") < Procenta)
			{
				PlayerPrefs.SetFloat("song30", Procenta);
			}
			if (Mathf.Floor(Score) > PlayerPrefs.GetFloat("_song30"))
			{
				PlayerPrefs.SetFloat("_song30", Mathf.Floor(Score));
			}
		}
		
		
		

		int adCount = PlayerPrefs.GetInt("adCount");


		if (PlayerPrefs.GetInt("multiplayerHra") == 0)
		{
			// In singleplayer an ad is shown after every second finished round. adCount goes from
			// 0 to 1 with no ad, then from 1 it shows an ad and goes back to 0. Multiplayer rounds
			// neither show an ad nor change the count.
			if (adCount >= 1)
			{
				adCount = 0;
				showAd();
		    }
			else
			{
				adCount++;
		    }
		    PlayerPrefs.SetInt("adCount", adCount);
		}
		
		}
	
	//! The coroutine that controls the display of text that is clearing itself after a set time.
	/*! \param text
	 *  The text to display.
	 *  \param duration
	 *  The time in seconds for which the text is displayed.
	 *  \param fade
	 *  The text fade time in seconds.
	 */
	protected IEnumerator DisplayText(string text, float duration, float fade = 0.0f)
	{
		GameObject guiTextObject = GameObject.Find("GUI Text");
		guiTextObject.GetComponent<GUIText>().text = text;
		Color newColor = guiTextObject.GetComponent<GUIText>().material.color;
		newColor.a = 1.0f;
		guiTextObject.GetComponent<GUIText>().material.color = newColor;
		yield return new WaitForSeconds(MyMath.BeatsToSeconds(duration - fade, Player.Song.BeatsPerMinute));
		float fadeTime = MyMath.BeatsToSeconds(fade, Player.Song.BeatsPerMinute);
		float totalFadeTime = fadeTime;
		
		// The fade stops early if another DisplayText call has replaced the text. Only the call
		// that still owns the text clears it.
		while ((fadeTime > 0.0f)
		       && (guiTextObject.GetComponent<GUIText>().text == text))
		{
			newColor = guiTextObject.GetComponent<GUIText>().material.color;
			// Alpha falls linearly from 1 to 0 over the fade time.
			newColor.a = fadeTime / totalFadeTime;
			guiTextObject.GetComponent<GUIText>().material.color = newColor;
			fadeTime -= Time.deltaTime;
			yield return null;
		}
		
		if (guiTextObject.GetComponent<GUIText>().text == text)
		{
			guiTextObject.GetComponent<GUIText>().text = string.Empty;
		}
	}

	//! The method that controls movement of tachometer indicator.
	/*! \param hodnota
	 *  The boolean value indicates whether player tries to hit the object.
	 */
	private void rucka(bool hodnota)
	{
		
		if (hodnota == true)
		{
			// A hit moves the gauge one step back, never below -35.
			tachoHodnota--;
			if (tachoHodnota <= -35)
			{
				tachoHodnota = -35;
			}
		}
		else
		{
			
			// A miss moves the gauge forward by 3 on difficulty 0, 1.7 on difficulty 1 and 1.3 on
			// difficulty 2. Any other difficulty value leaves it where it is. Starting from 0 on
			// difficulty 1, the player fails after 21 misses in a row (21 × 1.7 = 35.7).
			int difficulty = PlayerPrefs.GetInt("difficulty");
			if (difficulty == 0)
			{
				tachoHodnota = tachoHodnota + 3;
			}
			else if (difficulty == 1)
			{
				tachoHodnota = tachoHodnota + 1.7f;
			}
			else if (difficulty == 2)
			{
				tachoHodnota = tachoHodnota + 1.3f;
			}
			// Reaching 35 marks the round as failed and ends it at once, which also withholds the
			// coin reward.
			if (tachoHodnota >= 35)
			{
				tachoHodnota = 35;
				fail = true;
				OnSongFinished();
			}
		
		}
		// The gauge value is used directly as the needle's z angle in degrees.
		tacho[1].transform.rotation = Quaternion.Euler(0, 0, tachoHodnota);
	}
	
}
