// A plain stand-in for the Unity engine, with the host's part (Host).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	public class SerializeField : Attribute {}

	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// The object is flagged destroyed at once and lookups skip it immediately, whereas Unity
		/// destroys it only after the current frame's update.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
		/// <summary>
		/// The copy is built by running the prefab's recipe again, and Start runs right away; Unity
		/// clones the original and delays Start until before the first Update.
		/// </summary>
		public static Object Instantiate(Object original) => Host.Awake(((GameObject)original).recipe());
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => gameObject.AddComponent<Coroutine>().Step(routine);
	}

	class Coroutine : MonoBehaviour
	{
		IEnumerator body;
		float wait;

		internal void Step(IEnumerator routine) { body = routine; Update(); }

		void Update()
		{
			if ((wait -= Time.deltaTime) > 0.001f)
				return;
			if (body.MoveNext())
				wait = (body.Current as WaitForSeconds)?.seconds ?? 0;
			else
				Destroy(this);
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal Func<GameObject> recipe;

		public GameObject(string name) { this.name = name; transform = new RectTransform { gameObject = this }; Host.all.Add(this); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
		public T[] GetComponentsInChildren<T>() => Host.Tree(this).SelectMany(g => g.GetComponents<T>()).ToArray();
		public void SetActive(bool value) => active = value;
		public static GameObject Find(string name) => Host.Live().FirstOrDefault(g => g.name == name);
	}

	public class Transform : Component
	{
		public Transform parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition, localScale;
		/// <summary>
		/// Only local positions are added up the chain; Unity also applies the parents' rotation
		/// and scale.
		/// </summary>
		public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
		public void SetParent(Transform p, bool worldPositionStays = true) { if (worldPositionStays) localPosition = position + p.position * -1; (parent = p).children.Add(this); }
	}

	public class RectTransform : Transform {}

	public class CanvasGroup : Component { public float alpha = 1; }

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(), one = new Vector3(1, 1, 1), up = new Vector3(0, 1, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Color { public float a; public static readonly Color white = new Color { a = 1 }, clear = new Color(); }

	public class TextAsset : Object { public string text; }

	public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

	/// <summary>
	/// Every frame lasts exactly 1/60 s, while Unity's deltaTime varies.
	/// </summary>
	public static class Time { public const float deltaTime = 1 / 60f, smoothDeltaTime = deltaTime; }

	public static class Application
	{
		public static string productName = "NovelGame";
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), productName);
		/// <summary>
		/// Opening a URL and loading a level only log a line here, where Unity opens a browser or
		/// changes the scene.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
		public static void LoadLevel(string name) => Debug.Log("LoadLevel " + name);
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class SystemInfo { public static readonly string operatingSystem = Environment.OSVersion.VersionString, deviceName = Environment.MachineName; }

	public static class Host
	{
		internal const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> all = new List<GameObject>();

		// Prefabs stay out of the scene.
		public static GameObject Prefab(Func<GameObject> recipe) { var prefab = recipe(); prefab.recipe = recipe; return prefab; }
		public static void Set(object target, string field, object value) => target.GetType().GetField(field, All).SetValue(target, value);
		public static List<GameObject> Roots() => all.Where(g => g.transform.parent == null && g.recipe == null).ToList();
		public static IEnumerable<GameObject> Live() => Roots().SelectMany(Tree);

		internal static IEnumerable<GameObject> Tree(GameObject g) =>
			g.destroyed || !g.active ? new GameObject[0] : g.transform.children.ToList().SelectMany(c => Tree(c.gameObject)).Prepend(g);

		public static GameObject Awake(GameObject root)
		{
			var behaviours = root.GetComponentsInChildren<MonoBehaviour>();
			foreach (var m in behaviours)
				Call(m, "Awake");
			foreach (var m in behaviours)
				if (Call(m, "Start") is IEnumerator e)
					m.StartCoroutine(e);
			return root;
		}

		public static void Frames(int count)
		{
			for (var i = 0; i < count; i++)
				foreach (var m in Live().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
					Call(m, "Update");
		}

		static object Call(MonoBehaviour m, string method) => m.GetType().GetMethod(method, All)?.Invoke(m, null);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; public Color color = Color.white; }
	public class Image : Component { public Color color = Color.white; }
	public class Button : Component { public UnityEvent onClick = new UnityEvent(); public bool interactable = true; }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action listeners;
		public void AddListener(Action call) => listeners += call;
		public void Invoke() => listeners?.Invoke();
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string name, IDictionary<string, object> data) =>
			Debug.Log("Analytics " + name + " " + string.Join(", ", data.Select(p => p.Key + "=" + p.Value)));
	}
}
