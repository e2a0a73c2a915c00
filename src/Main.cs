/*
 * Holds the scene's model, view and controller roots and wraps PlayerPrefs for saving. Longs are
 * stored as strings because PlayerPrefs has no long type, and bools are stored as 1 or 0. A
 * missing or empty long loads as 0, and a non-numeric one makes long.Parse throw.
 */
using UnityEngine;

namespace Main {
	public class Root : MonoBehaviour {
		public Model.Root model;
		public View.Root view;
		public Controller.Root controller;

		public void Start () {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}

		public void ResetAll () {
			PlayerPrefs.DeleteAll ();
		}

		public void SaveString (string key, string value) {
			PlayerPrefs.SetString (key, value);
		}

		public void SaveLong (string key, long value) {
			PlayerPrefs.SetString (key, "" + value);
		}

		public void SaveBool (string key, bool value) {
			PlayerPrefs.SetInt (key, value ? 1 : 0);
		}

		public string LoadString (string key) {
			string s = PlayerPrefs.GetString (key);
			if (s == null) {
				s = string.Empty;
			}
			return s;
		}

		public long LoadLong (string key) {
			string v = PlayerPrefs.GetString (key);
			if (v == null || v.Equals (string.Empty)) {
				return 0;
			}
			return long.Parse(v);
		}

		public bool LoadBool (string key) {
			int v = PlayerPrefs.GetInt (key);
			return v == 1;
		}
	}

	public class SceneElement : MonoBehaviour {
		/// <summary>
		/// Each access runs a fresh scene search for the first Main.Root component, which is this
		/// namespace's Root and not the Model or Controller one.
		/// </summary>
		public Root scene {
			get {
				return FindObjectOfType<Root>();
			}
		}
	}
}
