// Stand-in for the Unity engine: only the members that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject() { transform = AddComponent<Transform>(); }
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A missing receiver is only printed here, where Unity logs it as an error. Only
		/// parameterless methods are found.
		/// </summary>
		public void SendMessage(string methodName)
		{
			var receivers = components.Select(c => (c, m: c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes))).Where(r => r.m != null).ToList();
			if (receivers.Count == 0)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
			receivers.ForEach(r => r.m.Invoke(r.c, null));
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// The child is not removed from a former parent, unlike Unity's SetParent, which moves it.
		/// </summary>
		public void SetParent(Transform parent) { parent.children.Add(this); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Load() => File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		public static int GetInt(string key) => Load().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			var prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel { get; private set; }

		public static void LoadLevel(int index)
		{
			// Only the index changes and no scene loads, where Unity loads the scene itself. Here
			// Program's loop rebuilds it.
			loadedLevel = index;
			Debug.Log("Loading scene " + index);
		}

		public static void OpenURL(string url) { Debug.Log("Opening " + url); }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static KeyCode keyUp;
		public static bool mouseButtonDown;
		public static Vector3 mousePosition;
		public static bool GetKeyUp(KeyCode key) => key == keyUp;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
	}

	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { }

	public class Camera
	{
		public static Camera main { get; } = new Camera();
		/// <summary>
		/// The ray origin is the screen point itself, and Raycast tests only its x and y against
		/// each active box, ignoring direction. Unity projects through the camera and casts along
		/// the ray.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
	}

	public class BoxCollider : Component
	{
		public Vector3 center, size;
		public BoxCollider() { Physics.colliders.Add(this); }
	}

	public static class Physics
	{
		internal static readonly List<BoxCollider> colliders = new List<BoxCollider>();

		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			return colliders.Any(c => c.gameObject.activeSelf && Math.Abs(ray.origin.x - c.center.x) <= c.size.x / 2 && Math.Abs(ray.origin.y - c.center.y) <= c.size.y / 2);
		}
	}

	public class AudioClip { public string name; }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("Playing " + clip.name); }
	}

	public struct Vector3
	{
		public float x, y;
		public Vector3(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Color
	{
		Color32 value;
		public static Color white => new Color { value = new Color32(255, 255, 255, 255) };
		public static Color black => new Color { value = new Color32(0, 0, 0, 255) };
		public static implicit operator Color32(Color c) => c.value;
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color32 Lerp(Color32 a, Color32 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			byte L(byte x, byte y) => (byte)(x + (y - x) * t);
			return new Color32(L(a.r, b.r), L(a.g, b.g), L(a.b, b.b), L(a.a, b.a));
		}

		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}

	public class SerializeField : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
		public bool IsActive() => enabled && gameObject.activeSelf;
	}
}

namespace UnityEngine.UI
{
	public abstract class BaseMeshEffect : EventSystems.UIBehaviour
	{
		public abstract void ModifyMesh(VertexHelper vh);
	}

	public class VertexHelper
	{
		readonly List<UIVertex> vertices = new List<UIVertex>();
		public int currentVertCount => vertices.Count;
		public void AddVert(UIVertex v) { vertices.Add(v); }
		public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); stream.AddRange(vertices); }
		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = vertices[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }
	}

	public class Button : Behaviour { }
	public class Image : Behaviour { }
}
