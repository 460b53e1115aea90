/*
 * Keeps one interstitial between calls. Show does nothing until Request has created the ad and the
 * ad reports that it has loaded.
 */
using GoogleMobileAds.Api;

public static class GoogleMobileAdsDemoScript {

	static InterstitialAd interstitial;

	public static void RequestInterstitial()
	{
		interstitial = new InterstitialAd(AdNetworkID_Android.interstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}
