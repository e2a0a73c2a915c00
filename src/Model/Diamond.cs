/*
 * Holds the diamond count in memory. Add and Deduct change it without saving, while Reset and Save
 * write it to storage.
 */
using UnityEngine;

namespace Main.Model {
	public class Diamond : SceneElement {
		public long count;

		public void Deduct (long diamonds) {
			count -= diamonds;
		}

		public void Add (long diamonds) {
			count += diamonds;
		}

		public void Reset () {
			count = 0;
			Save ();
		}

		public void Load () {
			count = scene.LoadLong (Global.DB_DIAMOND_KEY);
		}

		public void Save () {
			scene.SaveLong (Global.DB_DIAMOND_KEY, count);
		}
	}
}
