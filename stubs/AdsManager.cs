// Stand-in for the ad service's plug-in: no ad network is reached; each call prints what was asked for
// and shows nothing.
using UnityEngine;

public static class AdsManager
{
	public static void ShowBanner() { Host.Log("ad: banner asked for"); }

	public static void ShowAdmobInterstitial() { Host.Log("ad: interstitial asked for"); }
}
