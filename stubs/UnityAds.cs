// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad network is reached; it prints what
// it is asked to show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Debug.Log("Unity Ads: Show video ad");
		}
	}
}
