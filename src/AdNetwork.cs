using UnityEngine;

public static class AdNetwork {

	// The publisher's settings: its page in the store and its feedback address.
	public static string storeLink = "market://search?q=pub:Publisher";
	public static string feedbackAddress = "feedback@example.com";

	public static void moreAppsLink()
	{
		Application.OpenURL(storeLink);
	}

	public static void SendFeedbackMail()
	{
		Application.OpenURL("mailto:" + feedbackAddress + "?subject=Feedback");
	}
}
