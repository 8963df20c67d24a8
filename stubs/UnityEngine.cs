// Stand-in for the Unity engine, which no registry serves: not a rebuild, only the members that the
// level scripts and the start call. What a player would see or hear (an object shown or hidden, a
// sound, an animation, a scene loaded, a link opened, a value saved, a log line) is printed as one
// line each. Engine does the engine's calling of scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public static void print (object message) { Debug.Log (message); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public void SetActive (bool value)
		{
			if (value != activeSelf)
				Debug.Log (name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);

		public Transform GetChild (int index) { return children[index]; }
		public void SetParent (Transform parent) { parent.children.Add (this); }

		// Space.Self turns about the object's own axes, Space.World about the fixed world axes.
		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler (eulers) : Quaternion.Euler (eulers) * rotation;
		}
	}

	public enum Space { World, Self }

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator * (Vector3 v, float d) { return new Vector3 (v.x * d, v.y * d, v.z * d); }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		// Turns about z, then x, then y, as Unity does.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		public static Quaternion Euler (Vector3 euler) { return Euler (euler.x, euler.y, euler.z); }

		static Quaternion Axis (float x, float y, float z, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (x * s, y * s, z * s, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.frameStep * timeScale; } }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value)
		{
			Debug.Log ("Saved " + key + " = " + value);
			ints[key] = value;
		}
		public static void DeleteAll () { ints.Clear (); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		// This machine has no internet; a test may say otherwise.
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		public static void OpenURL (string url) { Debug.Log ("Link opened: " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class AudioClip : Object { }

	public class Material : Object { }

	public class ScriptableObject : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play () { Debug.Log ("Sound: " + (clip ? clip.name : name)); }
		public void PlayOneShot (AudioClip clip) { Debug.Log ("Sound: " + clip.name); }
	}

	public class Animator : Component
	{
		public void Play (string stateName) { Debug.Log ("Animation: " + stateName); }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds) { }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}

	public class CreateAssetMenuAttribute : Attribute { }

	/// <summary>
	/// The engine's calling of scripts: Awake once the scene's fields are set, Start before an
	/// object's first frame, Update each frame on active objects. A scene asked for by name is
	/// handed to sceneLoader at the start of the next frame.
	/// </summary>
	public static class Engine
	{
		public const float frameStep = 0.02f;
		public static readonly List<GameObject> scene = new List<GameObject> ();
		public static Action<string> sceneLoader;
		internal static string pendingScene;

		public static void Awake ()
		{
			foreach (MonoBehaviour behaviour in Behaviours ())
				Call (behaviour, "Awake");
		}

		public static void Frame ()
		{
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				sceneLoader?.Invoke (name);
			}
			List<MonoBehaviour> behaviours = Behaviours ();
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				Call (behaviour, "Update");
		}

		public static void Wait (float seconds)
		{
			for (int frame = (int)Math.Round (seconds / frameStep); frame > 0; frame--)
				Frame ();
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return scene.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Call (MonoBehaviour behaviour, string method)
		{
			behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (behaviour, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public float fillAmount = 1;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Debug.Log ("Scene loaded: " + sceneName);
			Engine.pendingScene = sceneName;
		}

		public static void LoadScene (int sceneBuildIndex) { Debug.Log ("Scene loaded: build index " + sceneBuildIndex); }
	}
}
