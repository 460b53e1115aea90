/*
 * Drives a level-select screen from the count of unlocked levels stored under the PlayerPrefs key
 * "LevelOpen". Awake normalizes that count, and every frame Update unlocks that many buttons and
 * plays a click sound when a press lands on a collider. Each buttonN handler shows the loading
 * object and loads a scene by build index. On Android, Start creates a native exit dialog, and the
 * Escape key steps back two scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection1 : MonoBehaviour {


	public bool check;
	public GameObject backBtn;
	public GameObject loading;
	public GameObject left;
	public GameObject rite;
	public GameObject secpart1;
	public GameObject secpart2;


	public GameObject lev;

	RaycastHit hit;
	public GameObject button01;
	public GameObject[] levels;

	GameObject lockicon;
	/// <summary>
	/// Read once in Awake, so later changes to "LevelOpen" take effect only when the scene loads
	/// again.
	/// </summary>
	public int levelOpen;
	public AudioClip bsound;

	void Awake()
	{
		Debug.Log(PlayerPrefs.GetInt ("LevelOpen"));
		// An unset key reads as 0, so a first run starts with level one unlocked.
		if (PlayerPrefs.GetInt("LevelOpen") == 0) 
		{
			PlayerPrefs.SetInt ("LevelOpen", 1);
		}
		// Caps the count at 20, the number of button handlers below.
		if (PlayerPrefs.GetInt("LevelOpen") == 21) 
		{
			PlayerPrefs.SetInt ("LevelOpen", 20);
		}
		levelOpen = PlayerPrefs.GetInt ("LevelOpen");
		print ("levelOPn..... = "+levelOpen);


	}

	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;

	void Start () 
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// AndroidJavaClass needs the Java runtime, hence the platform check; the Java object
			// comes from its static instance method and is then asked to create the dialog.
			exitClass = new AndroidJavaClass( "com.unity.exitdialog.MainActivity" );
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
		}
	}

	void Update()
	{

		if(Input.GetKeyUp(KeyCode.Escape)&&Application.platform == RuntimePlatform.Android)
		{
			// Escape is the Android back key; this goes two build indices back, as backbuttton
			// does.
			Application.LoadLevel (Application.loadedLevel - 2);
		}


		// Enables the Button on the first levelOpen entries and hides their child 0. levels must
		// hold at least levelOpen elements, and each must have a child.
		for (int i = 0; i < levelOpen; i++)
		{

			levels [i].GetComponent<Button> ().enabled = true;
			lockicon = levels [i].transform.GetChild (0).gameObject;
			lockicon.SetActive (false);
		}
		// Casts a 3D physics ray from the mouse position, so only colliders count. The sound plays
		// on the frame the left button goes down over a hit, using the AudioSource on this object.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);

		if (check) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				GetComponent<AudioSource> ().PlayOneShot (bsound);
			}
		}

	}

	/// <summary>
	/// Each buttonN shows the loading object, hides levels[N]'s Image and loads build index N + 3,
	/// so button0 loads 3 and button19 loads 22.
	/// </summary>
	public void button0() 
	{
		loading.SetActive (true);
		levels [0].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (3);
	}

	public void button1() 
	{
		loading.SetActive (true);
		levels [1].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (4);
	}
	public void button2() 
	{
		loading.SetActive (true);
		levels [2].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (5);
	}
	public void button3() 
	{
		loading.SetActive (true);
		levels [3].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (6);
	}
	public void button4() 
	{
		loading.SetActive (true);
		levels [4].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (7);
	}
	public void button5() 
	{
		loading.SetActive (true);
		levels [5].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (8);
	}
	public void button6() 
	{
		loading.SetActive (true);
		levels [6].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (9);
	}
	public void button7() 
	{
		loading.SetActive (true);
		levels [7].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (10);
	}
	public void button8() 
	{
		loading.SetActive (true);
		levels [8].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (11);
	}
	public void button9() 
	{
		loading.SetActive (true);
		levels [9].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (12);
	}
	public void button10() 
	{
		loading.SetActive (true);
		levels [10].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (13);
	}
	public void button11() 
	{
		loading.SetActive (true);
		levels [11].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (14);
	}
	public void button12() 
	{
		loading.SetActive (true);
		levels [12].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (15);
	}
	public void button13() 
	{
		loading.SetActive (true);
		levels [13].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (16);
	}
	public void button14() 
	{
		loading.SetActive (true);
		levels [14].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (17);
	}
	public void button15() 
	{
		loading.SetActive (true);
		levels [15].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (18);
	}
	public void button16() 
	{
		loading.SetActive (true);
		levels [16].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (19);
	}
	public void button17() 
	{
		loading.SetActive (true);
		levels [17].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (20);
	}
	public void button18() 
	{
		loading.SetActive (true);
		levels [18].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (21);
	}
	public void button19() 
	{
		loading.SetActive (true);
		levels [19].GetComponent<Image> ().enabled = false;
		Application.LoadLevel (22);
	}



	/// <summary>
	/// The current build index must be at least 2 for this target to exist.
	/// </summary>
	public void backbuttton()
	{
		Application.LoadLevel (Application.loadedLevel - 2);
	}

}
