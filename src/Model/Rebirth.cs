/*
 * Models rebirth as a shop item. With at least the cost in diamonds, Buy adds one to the saved
 * count, resets diamonds, pickaxe, tools and level, and then hides all panels. Accessories are
 * left as they are.
 */
using UnityEngine;
using Main.View;

namespace Main.Model {
	public class Rebirth : SceneElement, Shopable {
		public const string KEY = "Reborn Count";

		public long count;
		private long cost = 6000000000000L;
		public int spriteIndex = 16;
		public string nameInShop = "Rebirth";

		public void Load () {
			count = scene.LoadLong (KEY);
		}

		public void Save () {
			scene.SaveLong (KEY, count);
		}

		/// <summary>
		/// Both bonuses grow by 10% per rebirth; for example, three rebirths give 30 here and 1.3
		/// below.
		/// </summary>
		public long PercentBonus () {
			return count*10;
		}

		public double DecimalBonus () {
			return 1.0+(0.1*count);
		}

		public int SpriteIndex () {
			return spriteIndex;
		}

		public string NameInShop () {
			return nameInShop;
		}

		public string TopRightText () {
			return "Bonus";
		}

		public string BottomLeftText () {
			return Util.NumberFormatter.format (cost);
		}

		public string BottomRightText () {
			return "+ DPC / DPS 10%";
		}

		public bool Buy () {
			long moneyInBank = scene.model.diamond.count;
			if (cost > moneyInBank) {
				return false;
			}
			count += 1;
			Save ();

			scene.model.diamond.Reset ();
			scene.model.pickaxe.Reset ();
			scene.model.tools.Reset ();
			scene.model.level.Reset ();

			scene.controller.canvas.HideAll ();

			return true;
		}
	}
}
