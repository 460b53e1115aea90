// The start: plays the engine's part for the game's scenes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game from the console. Each input line is one frame, and the scene is rebuilt
/// whenever a frame changes Application.loadedLevel.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Contains("--android"))
		{
			Application.platform = RuntimePlatform.Android;
		}
		GameObject scene = Build();
		string line;
		while (scene != null && (line = Console.ReadLine()) != null)
		{
			// The level is read before the frame so that a LoadLevel made during the frame is
			// caught and the new scene is built.
			int level = Application.loadedLevel;
			Frame(scene, line);
			if (Application.loadedLevel != level)
			{
				scene = Build();
			}
		}
	}

	public static GameObject Build()
	{
		// BoxColliders add themselves to this static list when constructed, so it is cleared to
		// drop the last scene's boxes.
		Physics.colliders.Clear();
		var scene = new GameObject();
		if (Application.loadedLevel == 0)
		{
			scene.AddComponent<MainMenu>();
			Draw(new GameObject().AddComponent<Gradient>());
		}
		else if (Application.loadedLevel == 2)
		{
			var menu = scene.AddComponent<LevelSelection1>();
			scene.AddComponent<AudioSource>();
			menu.levels = new GameObject[20];
			for (int i = 0; i < menu.levels.Length; i++)
			{
				var level = menu.levels[i] = new GameObject();
				level.AddComponent<Button>().enabled = false;
				level.AddComponent<Image>();
				new GameObject().transform.SetParent(level.transform);
				var box = level.AddComponent<BoxCollider>();
				// Five boxes to a row, 100 apart: i = 7 gives centre (200, 100). Size 80 reaches
				// 40 from a centre, so a click at x = 50 hits nothing.
				box.center = new Vector3(i % 5 * 100, i / 5 * 100);
				box.size = new Vector3(80, 80);
			}
			menu.loading = new GameObject();
			menu.loading.SetActive(false);
			menu.backBtn = new GameObject();
			menu.bsound = new AudioClip { name = "bsound" };
		}
		else
		{
			Debug.Log("Scene " + Application.loadedLevel + " is not in this code");
			// A null scene ends the loop in Main.
			return null;
		}
		scene.SendMessage("Awake");
		scene.SendMessage("Start");
		return scene;
	}

	/// <summary>
	/// Runs the effect on a 200 by 100 quad and returns the mesh so tests can read the vertex
	/// colours.
	/// </summary>
	public static VertexHelper Draw(Gradient effect)
	{
		var mesh = new VertexHelper();
		foreach (var corner in new[] { (-100, -50), (-100, 50), (100, 50), (100, -50) })
		{
			mesh.AddVert(new UIVertex { position = new Vector3(corner.Item1, corner.Item2) });
		}
		effect.ModifyMesh(mesh);
		var vertex = new UIVertex();
		for (int i = 0; i < mesh.currentVertCount; i++)
		{
			mesh.PopulateUIVertex(ref vertex, i);
			Debug.Log("Title vertex " + vertex.position.x + "," + vertex.position.y + ": " + vertex.color);
		}
		return mesh;
	}

	public static void Frame(GameObject scene, string line)
	{
		string[] word = line.Split(' ');
		Input.keyUp = word[0] == "escape" ? KeyCode.Escape : KeyCode.None;
		Input.mouseButtonDown = word[0] == "click";
		if (Input.mouseButtonDown)
		{
			Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]));
		}
		scene.SendMessage("Update");
		var menu = scene.GetComponent<LevelSelection1>();
		// button2 indexes levels[2] and is logged as Level 3. A locked level gets no message; an
		// open one is sent button2.
		if (menu != null && word[0].StartsWith("button") && int.TryParse(word[0].Substring(6), out int i) && i < menu.levels.Length && !menu.levels[i].GetComponent<Button>().enabled)
		{
			Debug.Log("Level " + (i + 1) + " is locked: its button doesn't answer");
		}
		else if (!Input.mouseButtonDown && Input.keyUp == KeyCode.None)
		{
			scene.SendMessage(word[0]);
		}
	}
}
