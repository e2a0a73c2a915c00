/*
 * Tracks level and experience. Leveling adds experience and rolls the overflow into levels, and
 * Load and Save persist both values.
 */
using UnityEngine;

namespace Main.Model {
	public class Level : SceneElement {
		public const string KEY_LEVEL = "Current Level";
		public const string KEY_EXPERIENCE = "Current Experience";

		public long level;
		public long experience;

		public long MaxExperience () {
			return 10+(level*10*(level*10));
		}

		public float ExperienceFraction () {
			return (1.0f*experience/MaxExperience());
		}

		public void Leveling (long dpc) {
			long maxExperience = MaxExperience ();
			experience += dpc;
			// The test is strictly greater, so reaching exactly the maximum doesn't level up.
			// Example: at level 0 the maximum is 10, so adding 25 gives level 1 with 15 left,
			// which is below the new maximum of 110.
			while (experience > maxExperience) {
				level++;
				experience-= maxExperience;
				maxExperience = MaxExperience ();
			}
		}

		public void Reset () {
			level = 0;
			experience = 0;
			Save ();
		}

		public void Load () {
			level = scene.LoadLong (KEY_LEVEL);
			experience = scene.LoadLong (KEY_EXPERIENCE);
		}

		public void Save () {
			scene.SaveLong (KEY_LEVEL, level);
			scene.SaveLong (KEY_EXPERIENCE, experience);
		}
	}
}
