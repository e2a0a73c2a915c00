// Stand-in for the game engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members the scripts call, plus Engine, the loop the host (Play/) drives. What the engine would show
// or play (sound, URL, quit, scene load) is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal static List<Component> all = new List<Component> ();

		public string name;

		public static T FindObjectOfType<T> () where T : Object {
			return (T)FindObjectOfType (typeof (T));
		}

		public static Object FindObjectOfType (Type type) {
			// Unity skips inactive objects, but this finds the first registered component even on
			// a hidden object, in creation order.
			return all.Find (type.IsInstanceOfType);
		}

		/// <summary>
		/// Copies the object and the parts its fields hold (texts, images, objects), as a prefab copy.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			// Unity clones the whole GameObject and registers the clone. Here the component and
			// the non-behaviour objects its fields hold are shallow-copied, and the copy is never
			// added to the scene list.
			Object copy = (Object)((Object)original).MemberwiseClone ();
			foreach (FieldInfo field in copy.GetType ().GetFields ()) {
				if (field.GetValue (copy) is Object part && !(part is MonoBehaviour)) {
					field.SetValue (copy, part.MemberwiseClone ());
				}
			}
			return (T)copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class GameObject : Object {
		private List<Component> components = new List<Component> ();

		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
		}

		/// <summary>
		/// Unity calls Awake at once on a component added to an active object. Here nothing is
		/// called, and Engine.Run calls Awake and Start later.
		/// </summary>
		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			all.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// Unlike Unity, hiding an object calls no OnDisable.
		/// </summary>
		public void SetActive (bool value) {
			bool shown = value && !activeSelf;
			activeSelf = value;
			if (shown) {
				components.ForEach (component => Engine.Call (component, "OnEnable"));
			}
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invoke { target = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}
	}

	/// <summary>
	/// The engine's loop, for the host: Awake on every behaviour, then Start, then per frame Update and
	/// the due InvokeRepeating calls on a game clock. A pressed key is down for one frame.
	/// </summary>
	public static class Engine {
		internal class Invoke {
			public MonoBehaviour target;
			public string method;
			public float due;
			public float rate;
		}

		internal static List<Invoke> invokes = new List<Invoke> ();
		internal static List<KeyCode> keys = new List<KeyCode> ();

		public static float time;
		public static bool quit;

		/// <summary>
		/// Unloads the scene, so a new one can be built.
		/// </summary>
		public static void Reset () {
			Object.all.Clear ();
			invokes.Clear ();
			keys.Clear ();
			time = 0;
			quit = false;
		}

		public static void Run () {
			Component[] loaded = Object.all.ToArray ();
			Array.ForEach (loaded, component => Call (component, "Awake"));
			Array.ForEach (loaded, component => Call (component, "Start"));
		}

		public static void Press (KeyCode key) {
			keys.Add (key);
		}

		public static void Frame (float seconds) {
			time += seconds;
			Array.ForEach (Object.all.ToArray (), component => Call (component, "Update"));
			foreach (Invoke invoke in invokes.ToArray ()) {
				for (; invoke.due <= time; invoke.due += invoke.rate) {
					Call (invoke.target, invoke.method);
				}
			}
			keys.Clear ();
		}

		internal static void Call (object target, string method) {
			target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (target, null);
		}
	}

	/// <summary>
	/// Kept in a plain text file, a key and its value a line, so progress survives a restart.
	/// </summary>
	public static class PlayerPrefs {
		public static string path = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		private static Dictionary<string, string> values;
		private static string loadedPath;

		private static Dictionary<string, string> Values () {
			if (loadedPath != path) {
				loadedPath = path;
				values = new Dictionary<string, string> ();
				if (File.Exists (path)) {
					foreach (string line in File.ReadAllLines (path)) {
						string[] keyValue = line.Split ('\t', 2);
						values [keyValue [0]] = keyValue [1];
					}
				}
			}
			return values;
		}

		/// <summary>
		/// Each set rewrites the whole file at once, where Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		private static void Set (string key, string value) {
			Values () [key] = value;
			File.WriteAllLines (path, values.Select (pair => pair.Key + "\t" + pair.Value));
		}

		public static string GetString (string key) {
			return Values ().TryGetValue (key, out string value) ? value : string.Empty;
		}

		public static int GetInt (string key) {
			int.TryParse (GetString (key), out int value);
			return value;
		}

		public static void SetString (string key, string value) {
			Set (key, value);
		}

		public static void SetInt (string key, int value) {
			Set (key, "" + value);
		}

		public static void DeleteAll () {
			Values ().Clear ();
			File.Delete (path);
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.keys.Contains (key);
		}
	}

	public static class Application {
		/// <summary>
		/// Unity ends the application; here a line is printed and Engine.quit is set for the host
		/// loop.
		/// </summary>
		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open url: " + url);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			if (AudioListener.volume > 0) {
				Console.WriteLine ("sound: " + clip.name);
			}
		}
	}

	public class Sprite : Object {
	}

	public class TextAsset : Object {
		public string text;

		public TextAsset (string text) {
			this.text = text;
		}
	}

	public struct Color {
		public static readonly Color white = new Color (1f, 1f, 1f, 1f);
		public static readonly Color yellow = new Color (1f, 0.92f, 0.016f, 1f);
		public static readonly Color gray = new Color (0.5f, 0.5f, 0.5f, 1f);

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class InputField : Component {
		public string text = string.Empty;
	}

	public class Image : Component {
		public Sprite sprite;
		public Color color;
	}
}

namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single }

	public static class SceneManager {
		public static void LoadScene (string sceneName, LoadSceneMode mode) {
			Console.WriteLine ("load scene: " + sceneName);
		}
	}
}
