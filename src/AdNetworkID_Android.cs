// Google's published AdMob test ids: the game's own replace them before release.
public static class AdNetworkID_Android {

	public const string appId = "ca-app-pub-3940256099942544~3347511713";
	public const string interstitialId = "ca-app-pub-3940256099942544/1033173712";
}
