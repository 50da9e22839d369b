// Stand-in for the Unity engine, its UI and Unity Ads: the members this project calls, and a player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool dead;
		public static implicit operator bool(Object o) => o != null && !o.dead;
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new();
		internal List<Component> components = new();
		public Transform transform = new();
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; all.Add(this); }
		public T AddComponent<T>() where T : Component, new() {
			T c = new() { gameObject = this };
			components.Add(c);
			(c as MonoBehaviour)?.Send("Awake");
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal List<IEnumerator> coroutines = new();
		internal object Send(string message) {
			try { return GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
			return null;
		}
		public void StartCoroutine(string methodName) {
			IEnumerator e = (IEnumerator)Send(methodName);
			if (e.MoveNext()) coroutines.Add(e);
		}
	}

	public class WaitForSeconds {
		internal double due;
		public WaitForSeconds(float seconds) => due = Time.now + seconds;
	}

	public class Transform {
		public Vector3 position, eulerAngles, localScale = new(1, 1, 1);
	}

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z = 0) {
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}

	public record struct Color(float r, float g, float b, float a = 1);

	public static class Mathf {
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
	}

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogFormat(string format, params object[] args) => Console.WriteLine(format, args);
	}

	public static class Time {
		public static float timeScale = 1;
		internal static double now;
	}

	public static class Screen {
		public static int width;
		/// <summary>
		/// Only stores width and ignores the height, fullscreen and refresh arguments, whereas
		/// Unity changes the actual resolution.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen, int refreshRate) => Screen.width = width;
	}

	public class Sprite : Object {}
	public class AudioClip : Object {}
	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color;
	}
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public static class AudioSource {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Console.WriteLine("SE " + clip.name + " " + volume);
	}

	public static class Resources {
		/// <summary>
		/// Always returns a new object named after the path, where Unity returns null for a path
		/// with no asset.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() => new() { name = path };
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, string> prefs;
		static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();
		public static string GetString(string key, string defaultValue) => Prefs.GetValueOrDefault(key, defaultValue);
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static float GetFloat(string key, float defaultValue) => float.Parse(GetString(key, defaultValue.ToString()));
		public static void SetFloat(string key, float value) => SetString(key, value.ToString());
		public static void Save() => File.WriteAllText(file, JsonSerializer.Serialize(Prefs));
	}

	public static class Application {
		static string path = Environment.GetEnvironmentVariable("HOME") + "/.castle";
		internal static string next;
		public static string loadedLevelName;
		public static string persistentDataPath {
			get => Directory.CreateDirectory(path).FullName;
			// Unity's persistentDataPath is read-only. Here, setting it moves storage and drops
			// cached prefs, so they are read again from the new folder.
			set { path = value; PlayerPrefs.prefs = null; }
		}
		public static void LoadLevel(string name) => next = name;
	}

	// Frame() runs one frame; scenes lays out each scene by name.
	public static class PlayerLoop {
		public static Dictionary<string, Action> scenes = new();

		static IEnumerable<MonoBehaviour> Behaviours() =>
			GameObject.all.ToArray().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

		static void Send(string message) {
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started) b.Send("Start");
				b.started = true;
				b.Send(message);
			}
		}

		public static void Frame() {
			Send("FixedUpdate");
			// Moves each active Rigidbody2D by velocity times 0.02 per frame, with no gravity,
			// drag or collisions, unlike Unity's default Rigidbody2D, which falls under gravity.
			foreach (Rigidbody2D r in GameObject.all.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r))
				r.transform.position = new(r.transform.position.x + r.velocity.x * 0.02f, r.transform.position.y + r.velocity.y * 0.02f);
			Send("Update");
			foreach (MonoBehaviour b in Behaviours())
				foreach (IEnumerator e in b.coroutines.ToArray())
					if (!(e.Current is WaitForSeconds w && w.due > Time.now) && !e.MoveNext()) b.coroutines.Remove(e);
			Time.now = Math.Round(Time.now + 0.02 * Time.timeScale, 6);
			if (Application.next == null) return;
			foreach (GameObject o in GameObject.all)
				foreach (Object c in o.components.Append<Object>(o)) c.dead = true;
			GameObject.all.Clear();
			Application.loadedLevelName = Application.next;
			Application.next = null;
			scenes[Application.loadedLevelName]();
		}
	}
}

namespace UnityEngine.UI {
	public class Slider : Component {
		public float value;
	}
	public class Toggle : Component {
		public bool isOn;
	}
}

namespace UnityEngine.Advertisements {
	public enum ShowResult { Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	// No ad network: no ad is ready unless a test sets ready.
	public static class Advertisement {
		public static bool isSupported = true, isInitialized, ready;
		public static void Initialize(string gameId) => isInitialized = true;
		public static bool IsReady() => ready;
		/// <summary>
		/// Calls resultCallback at once with Finished, whereas Unity Ads shows an ad and reports
		/// the result later.
		/// </summary>
		public static void Show(string placementId, ShowOptions options) {
			ready = false;
			options.resultCallback(ShowResult.Finished);
		}
	}
}
