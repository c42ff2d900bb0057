/*
 * Builds the menu's levels through MenuLevels and checks the song list's previews and when the
 * AppLovin object loads and shows ads, read from captured console output.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

//! The menu's levels, built as the start builds them.
public class MenuTests
{
	[Fact]
	public void SongListPlaysAndStopsPreviews()
	{
		playSong p = MenuLevels.SongList();
		Assert.Equal("tap 3: playing clip3; ticked 3", MenuLevels.Tap(p, 3));
		Assert.Equal("tap 5: playing clip5; ticked 5", MenuLevels.Tap(p, 5));
		// A second tap on the song already playing stops it and clears the tick.
		Assert.Equal("tap 5: playing nothing; ticked none", MenuLevels.Tap(p, 5));
	}

	[Fact]
	public void AppLovinLoadsARewardVideoInTheMenuAndAfterEachEvent()
	{
		StringWriter vystup = new StringWriter();
		Console.SetOut(vystup);
		GameObject applovin = MenuLevels.Ads("menu");
		Assert.Single(Regex.Matches(vystup.ToString(), "LoadRewardedInterstitial"));
		applovin.SendMessage("rewardVideo");
		applovin.SendMessage("onAppLovinEventReceived", "LOADREWARDEDFAILED");
		Assert.Contains("ShowRewardedInterstitial", vystup.ToString());
		// Four loads in all: the menu's first load plus three more after the rewardVideo and
		// failed-load messages.
		Assert.Equal(4, Regex.Matches(vystup.ToString(), "LoadRewardedInterstitial").Count);
		applovin.SendMessage("showAddFullScreen");
		Assert.Contains("AppLovin: ShowInterstitial", vystup.ToString());
		// Cleared so the game-level checks see only what building "game" prints.
		vystup.GetStringBuilder().Clear();
		MenuLevels.Ads("game");
		Assert.Contains("InitializeSdk", vystup.ToString());
		Assert.DoesNotContain("LoadRewardedInterstitial", vystup.ToString());
	}
}
