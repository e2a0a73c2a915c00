/*
 * Models the pickaxe upgrade as a shop item. Its saved level sets the diamonds gained per click,
 * and Buy pays the next level's price, raises the level and saves it.
 */
using UnityEngine;
using Main.View;

namespace Main.Model {
	public class PickAxe : SceneElement, Shopable {
		public const string KEY = "PickAxe Level";

		public long lv;
		public int spriteIndex = 15;
		public string nameInShop = "Pick Axe";

		public void Reset () {
			lv = 0;
			Save ();
		}

		public void Load () {
			lv = scene.LoadLong (KEY);
		}

		public void Save () {
			scene.SaveLong (KEY, lv);
		}

		public long CurrentDPC () {
			return DPC (lv);
		}

		public long NextLevelPrice () {
			return Price (lv+1);
		}

		/// <summary>
		/// Example: level 0 gives 1 per click and level 1 gives 34, so the shop shows + 33 DPC. The
		/// first upgrade costs Price(1) = 25.
		/// </summary>
		public static long DPC (long lv) {
			return 1+(30*lv) + (3*lv*lv);
		}

		public static long Price (long lv) {
			return 25*(lv*lv);
		}

		public int SpriteIndex () {
			return spriteIndex;
		}

		public string NameInShop () {
			return nameInShop;
		}

		public string TopRightText () {
			// Shows the level the next purchase reaches, not the current level.
			return string.Format("Lv {0}", lv+1);
		}

		public string BottomLeftText () {
			return Util.NumberFormatter.format (NextLevelPrice());
		}

		public string BottomRightText () {
			long dpcChange = DPC(lv+1) - DPC(lv);
			return string.Format("+ {0} DPC", Util.NumberFormatter.format (dpcChange));
		}

		public bool Buy () {
			long cost = NextLevelPrice ();
			long moneyInBank = scene.model.diamond.count;
			if (cost > moneyInBank) {
				return false;
			}
			scene.model.diamond.Deduct (cost);
			lv += 1;
			Save ();

			return true;
		}
	}
}
