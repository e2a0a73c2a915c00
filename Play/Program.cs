// The start: builds the main scene, then reads one command a line from standard input (see README)
// and does what the engine would do with it: a tap on a button, a key, time passing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

// Ends at the end of input, or once Application.Quit has set Engine.quit.
Play.MainScene.Build ();
string line;
while (!Engine.quit && (line = Console.ReadLine ()) != null) {
	try {
		Run (line);
	} catch (Exception e) {
		// A method run through reflection throws TargetInvocationException, so the inner
		// exception's message is printed. A failing line only prints an error and the loop reads
		// on.
		Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
	}
}

static void Run (string line) {
	int space = line.IndexOf (' ');
	string command = space < 0 ? line : line.Substring (0, space);
	// A line without a space gives null text, which picks the parameterless method in the default
	// case: "Controller.Player.Mine" calls Mine (), and "Controller.Accessory.Buy Octono" calls
	// Buy (string).
	string text = space < 0 ? null : line.Substring (space + 1);
	switch (command) {
	case "open":
		// Showing a panel fires OnEnable on its components. An unknown panel name makes First
		// throw.
		UnityEngine.Object.FindObjectOfType<Main.Controller.Canvas> ().panels.First (panel => panel.name == text).SetActive (true);
		break;
	case "type":
		UnityEngine.Object.FindObjectOfType<Main.View.Tournament> ().nameInput.text = text ?? string.Empty;
		break;
	case "key":
		Engine.Press (Enum.Parse<KeyCode> (text));
		// A zero-second frame runs Update while the key is down, without moving the clock.
		Engine.Frame (0);
		break;
	case "wait":
		// Each second is its own frame, so an InvokeRepeating at a 1 s rate runs once per frame.
		for (int i = 0; i < int.Parse (text); i++) {
			Engine.Frame (1);
		}
		break;
	case "show":
		object shown = Find (text);
		foreach (string part in Parts (shown)) {
			Console.WriteLine (part);
		}
		foreach (FieldInfo field in shown.GetType ().GetFields ()) {
			if (field.GetValue (shown) is EnhancedScroller scroller) {
				for (int i = 0; i < scroller.cells.Count; i++) {
					Console.WriteLine ((i + 1) + ". " + string.Join (" | ", Parts (scroller.cells [i])));
				}
			}
		}
		break;
	default:
		// A command with no dot gives -1 here, and Substring then throws.
		int dot = command.LastIndexOf ('.');
		object component = Find (command.Substring (0, dot));
		MethodInfo method = component.GetType ().GetMethod (command.Substring (dot + 1), text == null ? Type.EmptyTypes : new[] { typeof (string) });
		method.Invoke (component, text == null ? null : new object[] { text });
		break;
	}
}

// The scene's component of class Main.<className>.
static object Find (string className) {
	// With throwOnError set to true, an unknown class name throws instead of giving null.
	return UnityEngine.Object.FindObjectOfType (typeof (Main.Root).Assembly.GetType ("Main." + className, true));
}

// A component's texts, images and objects, each as "field: value".
static IEnumerable<string> Parts (object component) {
	// DeclaredOnly skips inherited fields such as name and gameObject.
	foreach (FieldInfo field in component.GetType ().GetFields (BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance)) {
		object value = field.GetValue (component);
		if (value is Text text) {
			yield return field.Name + ": " + text.text;
		} else if (value is InputField input) {
			yield return field.Name + ": " + input.text;
		} else if (value is Image image && image.sprite != null) {
			yield return field.Name + ": " + image.sprite.name;
		} else if (value is GameObject gameObject) {
			yield return field.Name + ": " + (gameObject.activeSelf ? "shown" : "hidden");
		} else if (value is GameObject[] objects) {
			yield return field.Name + ": " + string.Join (", ", objects.Where (o => o.activeSelf).Select (o => o.name));
		}
	}
}
