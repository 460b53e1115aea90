/*
 * Checks the game through Program's Build, Frame and Draw and through the console log, since every
 * Debug.Log goes to Console. The constructor captures output, resets the platform and deletes the
 * prefs file, so saved progress and Android mode start fresh in each test.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests
{
	readonly StringWriter output = new StringWriter();

	public Tests()
	{
		Console.SetOut(output);
		Application.platform = RuntimePlatform.LinuxPlayer;
		File.Delete("PlayerPrefs.txt");
	}

	static GameObject Load(int scene)
	{
		Application.LoadLevel(scene);
		return Program.Build();
	}

	static Color32 Colour(Gradient effect, int vertex)
	{
		var v = new UIVertex();
		Program.Draw(effect).PopulateUIVertex(ref v, vertex);
		return v.color;
	}

	/// <summary>
	/// The implicit operator turns Color into Color32 so the results compare with vertex colours.
	/// </summary>
	static readonly Color32 black = Color.black, white = Color.white;

	[Fact]
	public void GradientRunsFromEndColorToStartColor()
	{
		var effect = new GameObject().AddComponent<Gradient>();
		// Vertex 0 is the bottom-left corner and vertex 1 the top-left. By default, colour runs
		// from black at the bottom to white at the top; Horizontal compares left with right.
		Assert.Equal(black, Colour(effect, 0));
		Assert.Equal(white, Colour(effect, 1));
		effect.GradientType = Gradient.Type.Horizontal;
		Assert.Equal(black, Colour(effect, 1));
		Assert.Equal(white, Colour(effect, 2));
	}

	[Fact]
	public void GradientOffsetIsClampedAndIdleMeshesStay()
	{
		var effect = new GameObject().AddComponent<Gradient>();
		effect.Offset = 0.5f;
		Assert.Equal(black, Colour(effect, 0));
		// The result is 127, not 128, because half of 255 is cut to a whole byte.
		Assert.Equal(new Color32(127, 127, 127, 255), Colour(effect, 1));
		// An empty mesh must not throw. Once disabled, the effect leaves the quad's default colour
		// of all zeros.
		effect.ModifyMesh(new VertexHelper());
		effect.enabled = false;
		Assert.Equal(new Color32(), Colour(effect, 0));
	}

	[Fact]
	public void MenuStartsAdsAndBackKeyShowsThemOnAndroid()
	{
		Application.platform = RuntimePlatform.Android;
		Program.Frame(Load(0), "escape");
		string log = output.ToString();
		Assert.Contains("Chartboost interstitial shown", log);
		Assert.Contains("initialised for " + AdNetworkID_Android.appId, log);
		Assert.Contains("com.unity.exitdialog.MainActivity.CreateExitDialog()", log);
		Assert.Contains("AdMob interstitial " + AdNetworkID_Android.interstitialId + " shown", log);
		Assert.Contains("MainActivity.ShowExitDialog()", log);
	}

	[Fact]
	public void BackKeyDoesNothingOffAndroid()
	{
		Program.Frame(Load(0), "escape");
		// Off Android, escape changes nothing in either scene, so the level 2 set by Load stays.
		Program.Frame(Load(2), "escape");
		Assert.Equal(2, Application.loadedLevel);
		Assert.DoesNotContain("Java", output.ToString());
	}

	[Fact]
	public void InterstitialIsNotShownUnlessLoaded()
	{
		// A null app id leaves the stub ad unloaded, so ShowInterstitial must not show it.
		MobileAds.Initialize(null);
		GoogleMobileAdsDemoScript.RequestInterstitial();
		GoogleMobileAdsDemoScript.ShowInterstitial();
		Assert.DoesNotContain("AdMob", output.ToString());
	}

	[Fact]
	public void MenuButtonsPlayAndOpenLinks()
	{
		var scene = Load(0);
		Program.Frame(scene, "MoreGames");
		Program.Frame(scene, "FeedBack");
		Program.Frame(scene, "Play");
		string log = output.ToString();
		Assert.Contains("Opening " + AdNetwork.storeLink + "\nMore Games", log);
		Assert.Contains("Opening mailto:" + AdNetwork.feedbackAddress + "?subject=Feedback\nFeed Back", log);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(21, 20)]
	public void SavedProgressIsReadAndKeptInRange(int saved, int open)
	{
		PlayerPrefs.SetInt("LevelOpen", saved);
		Assert.Equal(open, Load(2).GetComponent<LevelSelection1>().levelOpen);
		Assert.Equal(open, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Contains("levelOPn..... = " + open, output.ToString());
	}

	[Fact]
	public void OpenLevelsUnlockAndTheirButtonsLoadTheirScene()
	{
		// With two levels open, levels[1] is unlocked and its first child hidden. button2 hits the
		// locked levels[2] and loads nothing, while button1 shows the loading object and loads
		// scene 4.
		PlayerPrefs.SetInt("LevelOpen", 2);
		var scene = Load(2);
		var levels = scene.GetComponent<LevelSelection1>().levels;
		Program.Frame(scene, "button2");
		Assert.True(levels[1].GetComponent<Button>().enabled);
		Assert.False(levels[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(levels[2].GetComponent<Button>().enabled);
		Assert.True(levels[2].transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
		Program.Frame(scene, "button1");
		Assert.True(scene.GetComponent<LevelSelection1>().loading.activeSelf);
		Assert.False(levels[1].GetComponent<Image>().enabled);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void ClickSoundPlaysOnlyOnAPressOverACollider()
	{
		var scene = Load(2);
		Program.Frame(scene, "click 50 0");
		Program.Frame(scene, "click 100 0");
		Program.Frame(scene, "escape");
		// Two parts means exactly one sound: the click at 50 misses box 0, the click at 100 hits
		// box 1, and escape plays none.
		Assert.Equal(2, output.ToString().Split("Playing bsound").Length);
	}

	[Fact]
	public void BackFromLevelSelectionLoadsTheMenu()
	{
		Application.platform = RuntimePlatform.Android;
		// backbuttton, spelled so, is the message that leads to scene 0; on Android, escape does
		// the same.
		Program.Frame(Load(2), "backbuttton");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("CreateExitDialog", output.ToString());
		Program.Frame(Load(2), "escape");
		Assert.Equal(0, Application.loadedLevel);
	}
}
