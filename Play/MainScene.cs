using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Play {
	/// <summary>
	/// The main scene, built as its scene file would build it: a GameObject per component and every
	/// field wired; then the engine loop starts (Awake, Start).
	/// </summary>
	public static class MainScene {
		public static Main.Root Build () {
			Engine.Reset ();
			Main.Root root = Wire (new GameObject ("Main").AddComponent<Main.Root> ());
			root.model.sprites.sprites = Enumerable.Range (0, 32).Select (i => new Sprite { name = "Sprite " + i }).ToArray ();
			root.model.tournament.playerTexts = new TextAsset (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "Bots.txt")));
			root.view.tools.tools = Hidden (Enumerable.Range (1, 15).Select (i => "Tool " + i));
			root.view.accessories.accessories = Hidden (Enumerable.Range (1, 10).Select (i => "Accessory " + i));
			root.view.settings.audioText.text = "Sound Off";
			root.view.tournament.registration.SetActive (false);
			Main.Controller.Canvas canvas = root.controller.canvas;
			canvas.panels = Hidden (new[] { "Shop", "Accessories", "Adventures", "Quests", "Tournament", "Settings" });
			canvas.splash.SetActive (false);
			Wire (canvas.panels [3].AddComponent<Main.Controller.Quest> ());
			Wire (canvas.panels [4].AddComponent<Main.Controller.Tournament> ());
			Wire (canvas.panels [5].AddComponent<Main.Controller.Setting> ());
			Engine.Run ();
			return root;
		}

		private static GameObject[] Hidden (IEnumerable<string> names) {
			GameObject[] objects = names.Select (name => new GameObject (name)).ToArray ();
			Array.ForEach (objects, gameObject => gameObject.SetActive (false));
			return objects;
		}

		/// <summary>
		/// Fills each empty field with a new part named after it; a component gets its own object and
		/// is wired in turn.
		/// </summary>
		private static T Wire<T> (T component) where T : Component {
			foreach (FieldInfo field in component.GetType ().GetFields ()) {
				Type type = field.FieldType;
				if (field.GetValue (component) != null) {
					continue;
				} else if (type.IsSubclassOf (typeof (Component))) {
					field.SetValue (component, Wire (new GameObject (field.Name).AddComponent (type)));
				} else if (type == typeof (GameObject)) {
					field.SetValue (component, new GameObject (field.Name));
				} else if (type == typeof (AudioClip)) {
					field.SetValue (component, new AudioClip { name = field.Name });
				}
			}
			return component;
		}
	}
}
