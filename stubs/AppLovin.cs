// Stand-in for the AppLovin SDK: no ad network is reached. It prints each call and delivers its events
// to the listener object through SendMessage("onAppLovinEventReceived", event), as the plug-in does.
using UnityEngine;

public static class AppLovin
{
	static string posluchac;

	public static void InitializeSdk()
	{
		Debug.Log("AppLovin: InitializeSdk");
	}

	public static void PreloadInterstitial()
	{
		Debug.Log("AppLovin: PreloadInterstitial");
	}

	//! Names the object that receives the events.
	public static void SetUnityAdListener(string gameObjectName)
	{
		Debug.Log("AppLovin: SetUnityAdListener " + gameObjectName);
		posluchac = gameObjectName;
	}

	public static void LoadRewardedInterstitial()
	{
		Debug.Log("AppLovin: LoadRewardedInterstitial");
		Udalost("LOADEDREWARDED");
	}

	public static void ShowRewardedInterstitial()
	{
		Debug.Log("AppLovin: ShowRewardedInterstitial");
		Udalost("REWARDAPPROVEDINFO");
		Udalost("HIDDENREWARDED");
	}

	public static void ShowInterstitial()
	{
		Debug.Log("AppLovin: ShowInterstitial");
	}

	static void Udalost(string ev)
	{
		GameObject go = posluchac == null ? null : GameObject.Find(posluchac);
		if (go != null)
		{
			go.SendMessage("onAppLovinEventReceived", ev);
		}
	}
}
