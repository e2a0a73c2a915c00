using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine keeps static state (the scene, the clock, the save file), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {
	/// <summary>
	/// Each test starts the main scene as the game does, with a save file of its own, and reads what
	/// the engine printed (sounds, scenes, analytics).
	/// </summary>
	public abstract class GameTest : IDisposable {
		private readonly StringWriter output = new StringWriter ();
		protected Main.Root scene;

		protected GameTest () {
			PlayerPrefs.path = Path.GetTempFileName ();
			AudioListener.volume = 1;
			Console.SetOut (output);
			scene = Play.MainScene.Build ();
			Printed ();
		}

		/// <summary>
		/// What was printed since the last call.
		/// </summary>
		protected string Printed () {
			string printed = output.ToString ();
			output.GetStringBuilder ().Clear ();
			return printed;
		}

		protected static T Find<T> () where T : UnityEngine.Object {
			return UnityEngine.Object.FindObjectOfType<T> ();
		}

		public void Dispose () {
			File.Delete (PlayerPrefs.path);
		}
	}
}
