/*
 * Plays whole rounds of the game level from a text chart and a list of timed inputs, then checks
 * labels, stored settings, the song player and Time.timeScale. Each test's constructor clears
 * PlayerPrefs, sets difficulty 1 and captures console output, where the stubs print ad calls.
 * PlayerPrefs, the console, Time and GameObject's object list are static and shared, so the
 * assembly turns off parallel tests to keep rounds from mixing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//! Rounds played through the example's game level, as the start plays them.
public class RoundTests
{
	readonly StringWriter vystup = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, so each test starts from these prefs unless it
	/// sets its own before building its level.
	/// </summary>
	public RoundTests()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("difficulty", 1);
		Console.SetOut(vystup);
	}

	/// <summary>
	/// The chart text is split into lines for Chart.Parse; the round strings go to the level as its
	/// scripted inputs.
	/// </summary>
	static GameLevel Level(string chart, params string[] round)
	{
		return new GameLevel(Chart.Parse(chart.Split('\n')), round);
	}

	/// <summary>
	/// Plays to the end and fails unless the level reports Ended, so later checks read a finished
	/// round.
	/// </summary>
	static GameLevel Kolo(string chart, params string[] round)
	{
		GameLevel level = Level(chart, round);
		level.Play();
		Assert.True(level.Ended);
		return level;
	}

	static string Text(GameObject go)
	{
		return go.GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Four notes; the tests hit each by pressing the key in its second column 0.9 before its first
	/// number, e.g. "3.1 press 0" for "4 0 0".
	/// </summary>
	const string ChtyriNoty = "120 5\n4 0 0\n5 1 0\n6 2 0\n7 3 0";

	[Fact]
	public void StartAppliesTheMenusSettingsThenStartsAfterThreeSeconds()
	{
		PlayerPrefs.SetInt("song", 2);
		PlayerPrefs.SetInt("difficulty", 2);
		PlayerPrefs.SetInt("glow", 1);
		PlayerPrefs.SetInt("shader", 1);
		GameLevel level = Level(ChtyriNoty);
		level.Run(0.5f);
		GuitarGameplay g = level.Gameplay;
		Assert.Equal("Orvin Kessa - BroLights", Text(g.nguiLabely[0]));
		Assert.Equal(1.2f, Time.timeScale);
		Assert.True(g.kamera[0].GetComponent<GlowEffect>().enabled && g.kamera[1].GetComponent<GlowEffect>().enabled);
		Assert.False(g.tacho[0].activeSelf);
		Assert.NotNull(GameObject.Find("Note Low(Clone)"));
		Assert.Null(GameObject.Find("Note(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("playOneSP"));
		Assert.Equal(1, PlayerPrefs.GetInt("play30SP"));
		Assert.False(level.Player.IsPlaying());
		Assert.NotEqual("Start", Text(g.ReadyLabel));
		level.Run(2.2f);
		Assert.Equal("Start", Text(g.ReadyLabel));
		Assert.True(level.Player.IsPlaying());
		Assert.Equal(1.0f, g.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void RoundScoresHitsAndMissesAndKeepsOnlyBetterBests()
	{
		// The first round hits three of four notes: 75 percent and a score of 30, 10 per hit at
		// difficulty 1.
		Kolo(ChtyriNoty, "3.1 press 0", "4.1 press 1", "6.1 press 3");
		GuitarGameplay g = Kolo(ChtyriNoty).Gameplay;
		Assert.Equal("Your Score: 0", Text(g.nguiObj[2]));
		// The second round scored 0, yet the stored bests keep the first round's 75 and 30.
		Assert.Equal(75, PlayerPrefs.GetFloat("song1"));
		Assert.Equal(30, PlayerPrefs.GetFloat("_song1"));
		g = Kolo(ChtyriNoty, "3.1 press 0", "4.1 press 1", "6.1 press 3").Gameplay;
		Assert.Equal("Your Score: 30", Text(g.nguiObj[2]));
		// Hits on the notes at 4 and 5, a miss at 6, then a hit at 7 give a best streak of 2.
		Assert.Equal("Your Best Streak: 2", Text(g.nguiObj[4]));
		Assert.Equal("Notes: 3 / 4 (75%)", Text(g.nguiObj[5]));
		Assert.False(g.coinsLabel.activeSelf);
	}

	[Fact]
	public void OnlyAKeyPressedInTheHitZoneHitsItsNote()
	{
		// Every input misses: two come without the 0.9 lead, one presses key 3 for a key-2 note,
		// and the last holds a key instead of pressing it.
		GuitarGameplay g = Kolo("120 5\n4 0 0\n6 1 0\n8 2 0\n9 4 0", "2.5 press 0", "5.4 press 1", "6.9 press 3", "7.5 down 4").Gameplay;
		Assert.Equal("Notes: 0 / 4 (0%)", Text(g.nguiObj[5]));
	}

	[Fact]
	public void EveryTenthHitShowsPraiseAndRaisesTheMultiplier()
	{
		string chart = "120 8";
		string[] round = new string[12];
		for (int i = 0; i < 12; i++)
		{
			chart += "\n" + (4 + i) + " 0 0";
			round[i] = (3.1 + i) + " press 0";
		}
		GuitarGameplay g = Kolo(chart, round).Gameplay;
		// 130 is more than twelve hits at 10 each, so hits after the tenth pay more, as the x2
		// label shows.
		Assert.Equal("Your Score: 130", Text(g.nguiObj[2]));
		Assert.Equal("x2", Text(g.nguiLabely[1]));
		Assert.True(g.nguiLabely[3].activeSelf);
		// The tween is left as if finished and disabled; disableGood must set a praise text,
		// rewind and re-enable the tween, and hide the label.
		TweenScale tween = g.nguiLabely[3].GetComponent<TweenScale>();
		tween.enabled = false;
		tween.tweenFactor = 1;
		g.gameObject.SendMessage("disableGood");
		Assert.Contains(Text(g.nguiLabely[3]), new[] { "Good !!", "Super !!" });
		Assert.True(tween.enabled);
		Assert.Equal(0, tween.tweenFactor);
		Assert.False(g.nguiLabely[3].activeSelf);
	}

	[Fact]
	public void HarderDifficultyRunsFasterAndPaysMorePerNote()
	{
		PlayerPrefs.SetInt("difficulty", 2);
		GameLevel level = Level("120 3\n4 0 0", "3.1 press 0");
		level.Run(4.5f);
		// At difficulty 2 the song runs faster: 4.5 of run time already passes beat 4.6.
		Assert.InRange(level.Player.GetCurrentBeat(false), 4.6f, 5);
		level.Play();
		Assert.InRange(level.Player.GetCurrentBeat(false), 6, 6.1f);
		// One hit pays 12 here, against 10 at difficulty 1.
		Assert.Equal("Your Score: 12", Text(level.Gameplay.nguiObj[2]));
	}

	[Fact]
	public void SustainScoresOnlyWhileHeld()
	{
		GuitarGameplay g = Kolo("120 4\n3 0 2\n5 1 2", "2.1 down 0", "4.1 press 1", "5 up 0").Gameplay;
		// Key 0 is held from 2.1 to 5 across the two-long note at 3; 29 is 9 above what two plain
		// hits pay at difficulty 1.
		Assert.Equal("Your Score: 29", Text(g.nguiObj[2]));
	}

	[Fact]
	public void TachometerFailsTheRoundWithoutCoins()
	{
		PlayerPrefs.SetInt("tachometr", 1);
		PlayerPrefs.SetInt("difficulty", 0);
		string chart = "120 20";
		for (int i = 0; i < 14; i++)
		{
			chart += "\n" + (4 + i) + " 0 0";
		}
		// At difficulty 0 with no input every note is missed, and the tachometer ends the round
		// between beats 14 and 15, before the last note at 17.
		GameLevel level = Kolo(chart);
		Assert.Equal("Game Over", Text(level.Gameplay.nguiObj[6]));
		Assert.False(level.Gameplay.coinsLabel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.False(level.Player.IsPlaying());
		Assert.Equal(0, Time.timeScale);
		Assert.InRange(level.Player.GetCurrentBeat(false), 14, 15);
	}

	[Fact]
	public void TachometerNeedleGoesBackOnHitsAndForwardOnMisses()
	{
		PlayerPrefs.SetInt("tachometr", 1);
		GameLevel level = Level("120 5\n4 0 0\n5 1 0", "3.1 press 0");
		level.Run(4.6f);
		// A hit swings the needle to negative z; missing the note at 5 swings it to positive z.
		Assert.True(level.Gameplay.tacho[1].transform.rotation.z < 0);
		level.Run(1);
		Assert.True(level.Gameplay.tacho[1].transform.rotation.z > 0);
	}

	[Fact]
	public void FinishedRoundWithTachometerEarnsCoins()
	{
		PlayerPrefs.SetInt("tachometr", 1);
		GameLevel level = Kolo("120 3\n4 0 0", "3.1 press 0");
		// A finished tachometer round with one hit earns 100 coins, also added to the stored
		// total.
		Assert.Equal("You earned 100 coins", Text(level.Gameplay.coinsLabel));
		Assert.Equal(100, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void EverySecondRoundShowsAnAdFromTheNextNetwork()
	{
		string[] site = { "Unity Ads: Show", "AppLovin: ShowInterstitial", "Chartboost: showInterstitial" };
		string[] cekane = { "", site[0], "", site[1], "", site[2], "", "" };
		int[] ad = { 0, 1, 1, 2, 2, 0, 0, 0 };
		// Eight one-note rounds: rounds 1, 3 and 5 show an ad from each network in turn and ad
		// holds the next network's index; from round 6 reklamy is 1 and no ad shows, not even in
		// round 7.
		for (int i = 0; i < cekane.Length; i++)
		{
			if (i == 6)
			{
				PlayerPrefs.SetFloat("reklamy", 1);
			}
			vystup.GetStringBuilder().Clear();
			Kolo("120 1\n1 0 0");
			// Joins the network names found in the output in site order; an empty string means no
			// ad was shown.
			Assert.Equal(cekane[i], string.Join("", Array.FindAll(site, vystup.ToString().Contains)));
			Assert.Equal(ad[i], PlayerPrefs.GetInt("ad"));
		}
	}

	[Fact]
	public void PauseFreezesTheSongAndResumeContinuesIt()
	{
		PlayerPrefs.SetInt("difficulty", 2);
		// The resume2 tap marked 10s falls between the 9 and 11 of run time the checks below use.
		GameLevel level = Level(ChtyriNoty, "2 tap showPause", "10s tap resume2");
		GuitarGameplay g = level.Gameplay;
		level.Run(6);
		Assert.Equal(0, Time.timeScale);
		Assert.False(level.Player.IsPlaying());
		Assert.False(g.nguiLabely[0].activeSelf || g.kamera[1].activeSelf);
		float doba = level.Player.GetCurrentBeat(false);
		level.Run(3);
		// While paused the beat does not move.
		Assert.Equal(doba, level.Player.GetCurrentBeat(false));
		level.Run(2);
		Assert.Equal(1.2f, Time.timeScale);
		Assert.True(level.Player.IsPlaying());
		Assert.True(g.nguiLabely[0].activeSelf && g.kamera[1].activeSelf && g.GetComponent<InGameMenu>().guiVeci[3].activeSelf);
		Assert.True(level.Player.GetCurrentBeat(false) > doba);
	}

	[Fact]
	public void MultiplayerStartsOnReadyAndEndsWithFriendsScore()
	{
		PlayerPrefs.SetInt("multiplayerHra", 1);
		PlayerPrefs.SetInt("tachometr", 1);
		PlayerPrefs.SetInt("adCount", 1);
		GameLevel level = Level("120 3\n3 0 0", "2s tap ready", "2.1 press 0");
		level.Run(1.5f);
		// No song is loaded before ready is tapped at 2s.
		Assert.Null(level.Player.Song);
		// The friend's score shown at the end is read from this label.
		level.Gameplay.nguiLabely[5].GetComponent<UILabel>().text = "345";
		level.Play();
		Assert.Equal("Friend's Score: 345", Text(level.Gameplay.nguiObj[6]));
		Assert.Equal("Your Score: 10", Text(level.Gameplay.nguiObj[2]));
		Assert.Equal("You earned 500 coins", Text(level.Gameplay.coinsLabel));
		Assert.Equal(500, PlayerPrefs.GetInt("coins"));
		// Reads GameObject's private static list named level so every Note clone is counted, which
		// Find alone cannot do.
		List<GameObject> objekty = (List<GameObject>)typeof(GameObject).GetField("level", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.Single(objekty, go => go.name == "Note(Clone)");
		// A multiplayer round leaves adCount unchanged and shows no Unity ad.
		Assert.Equal(1, PlayerPrefs.GetInt("adCount"));
		Assert.DoesNotContain("Unity Ads", vystup.ToString());
	}

	[Fact]
	public void ShowRecordingFlipsTheSetting()
	{
		GameLevel level = Level(ChtyriNoty, "1s tap showRecording", "2s tap showRecording");
		level.Run(1.5f);
		// Each showRecording tap flips everyplay, 0 to 1 and back to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("everyplay"));
		level.Run(1);
		Assert.Equal(0, PlayerPrefs.GetInt("everyplay"));
	}

	[Fact]
	public void StopPlayingDestroysTheNotes()
	{
		GameLevel level = Level(ChtyriNoty, "1s tap StopPlaying");
		level.Run(0.5f);
		Assert.NotNull(GameObject.Find("Note(Clone)"));
		level.Run(1);
		Assert.Null(GameObject.Find("Note(Clone)"));
	}
}
