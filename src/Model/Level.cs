using UnityEngine;

namespace Main.Model {
	public class Level : SceneElement {
		public const string KEY_LEVEL = "Current Level";
		public const string KEY_EXPR = "Current Experience";

		public long level;
		public long expr;

		public long MaxExperience () {
			// Example: level 3 needs 10 + 30*30 = 910 experience.
			return 10+(level*10*(level*10));
		}

		public float ExperienceFraction () {
			return (1.0f*expr/MaxExperience());
		}

		public void Leveling (long dpc) {
			long maxExpr = MaxExperience ();
			expr += dpc;
			// Strictly greater, so experience exactly at the cap stays on the current level.
			while (expr > maxExpr) {
				level++;
				expr-= maxExpr;
				// The cap grows each level, so leftover experience is measured against the new
				// one.
				maxExpr = MaxExperience ();
			}
		}

		public void Reset () {
			level = 0;
			expr = 0;
			Save ();
		}

		public void Load () {
			level = scene.LoadLong (KEY_LEVEL);
			expr = scene.LoadLong (KEY_EXPR);
		}

		public void Save () {
			scene.SaveLong (KEY_LEVEL, level);
			scene.SaveLong (KEY_EXPR, expr);
		}
	}
}
