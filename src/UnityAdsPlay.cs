using UnityEngine;
using UnityEngine.Advertisements;

//! Class that shows Unity Ads.
public class UnityAdsPlay : MonoBehaviour
{
	//! The method that shows a full-screen video ad.
	public void ShowUnityAd()
	{
		Advertisement.Show();
	}
}
