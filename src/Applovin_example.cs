using System;
using UnityEngine;
using UnityEngine.Advertisements;
public class Applovin_example : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// The SDK is initialized before any interstitial is preloaded or the listener is set.
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();

		//** Ad events to be Recieved from AppLovin.cs
		AppLovin.SetUnityAdListener ("Applovin");
		
		//** It is mandatory to load reward videos before starting game 
		if (Application.loadedLevelName == "menu") {
			AppLovin.LoadRewardedInterstitial ();
		} 


	}

	public menuskript skript;
	public void OnLevelWasLoaded (int level)
	{
	}

	//** Reward video ad display
	public void rewardVideo ()
	{
		AppLovin.ShowRewardedInterstitial ();
		Debug.Log ("rewardVideo");
	}

	public void showAddFullScreen ()
	{
		AppLovin.ShowInterstitial ();
		Debug.Log ("ApplovinMobile");
		Debug.Log ("Applovin");
	}

	private void onAppLovinEventReceived (string ev)
	{
		MonoBehaviour.print (ev);

		// Reward approval, load failure and hiding each request a fresh reward video, so one is
		// ready for the next rewardVideo call. A successful load needs no action.
		if (ev.Contains("REWARDAPPROVEDINFO"))
		{
			AppLovin.LoadRewardedInterstitial ();
		}
		else if (ev.Contains("LOADEDREWARDED"))
		{
			
		}
		else if (ev.Contains("LOADREWARDEDFAILED"))
		{
			AppLovin.LoadRewardedInterstitial ();
				
		}
		else if (ev.Contains("HIDDENREWARDED"))
		{
			AppLovin.LoadRewardedInterstitial ();
		}
	}

}
