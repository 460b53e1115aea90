// Stand-in for the Google Mobile Ads SDK: no network; a call says what it would show.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		internal static string appId;

		public static void Initialize(string appId)
		{
			MobileAds.appId = appId;
			Debug.Log("Google Mobile Ads initialised for " + appId);
		}
	}

	public class AdRequest
	{
		public class Builder { public AdRequest Build() => new AdRequest(); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = MobileAds.appId != null; }
		public bool IsLoaded() => loaded;
		public void Show() { Debug.Log("AdMob interstitial " + adUnitId + " shown"); }
	}
}
