using UnityEngine;
using ChartboostSDK;

//! Class that shows Chartboost ads.
public class ChartBoostC : MonoBehaviour
{
	//! The method that shows a full-screen interstitial ad.
	public void ShowCharboostAd()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
}
