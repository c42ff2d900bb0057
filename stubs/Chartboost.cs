// Stand-in for the Chartboost SDK (ChartboostSDK): no ad network is reached; it prints what it is asked
// to show.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string jmeno;

		CBLocation(string name)
		{
			jmeno = name;
		}

		public override string ToString()
		{
			return jmeno;
		}
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("Chartboost: showInterstitial " + location);
		}
	}
}
