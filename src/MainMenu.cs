/*
 * Runs the main menu: it caches and shows a Chartboost interstitial, starts Google Mobile Ads and
 * requests an interstitial, and on Android sets up a native exit dialog that Escape later shows
 * along with the ad. Buttons load scene 2 or call AdNetwork helpers.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

public class MainMenu : MonoBehaviour {
	
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;

	void Awake(){
		
		// Awake runs before Start, so the interstitial shown there has already been requested.
		Chartboost.cacheInterstitial(CBLocation.Default);
		
	}
	
	// Use this for initialization
	void Start () {
		Chartboost.showInterstitial(CBLocation.Default);

		GoogleMobileAds.Api.MobileAds.Initialize(AdNetworkID_Android.appId);
		GoogleMobileAdsDemoScript.RequestInterstitial();

		if (Application.platform == RuntimePlatform.Android){
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			// exitClassObject is assigned only on Android, which is why Update checks the same
			// platform before calling it.
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");			
			}

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android){
			
			GoogleMobileAdsDemoScript.ShowInterstitial();
			exitClassObject.Call("ShowExitDialog");		
			
			}
		
	}
	
	public void Play(){
		// Scene 2 is looked up by its index in the build settings.
		Application.LoadLevel(2);
	}
	
	public void MoreGames()
	{
		AdNetwork.moreAppsLink();
		print("More Games");
		
	}
	
	public void FeedBack()
	{
		AdNetwork.SendFeedbackMail ();
		print("Feed Back");
		
	}
	
}
