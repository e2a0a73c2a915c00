/*
 * Keeps the catalogue of fifteen tools, each a shop item whose level adds diamonds per second.
 * LoadAll rebuilds the catalogue and reads each level from storage under the tool's name. Buy on
 * an entry spends diamonds and saves its new level, and Dps sums the current output of every tool.
 * Reset sets every level back to 0 and saves it.
 */
using UnityEngine;
using Main.View;

namespace Main.Model {
	public class Tool : SceneElement {

		public Data[] tools;

		public Sprite[] sprites;

		public void Reset () {
			// If the catalogue hasn't been built yet, it is built first so that there are entries
			// to clear.
			if (tools == null) {
				tools = AllTools ();
			}
			foreach (Data t in tools) {
				t.level = 0;
				Save (t);
			}
		}

		public void LoadAll () {
			tools = AllTools ();
			foreach (Data t in tools) {
				Load (t);
			}
		}

		public void Load (Data toolData) {
			toolData.level = scene.LoadLong (toolData.key);
		}

		public void Save (Data toolData) {
			scene.SaveLong (toolData.key, toolData.level);
		}

		public long Dps () {
			long s = 0;
			foreach (Data d in tools) {
				s += d.CurrentDPS ();
			}
			return s;
		}

		public class Data : Shopable {
			private Tool parent;

			/// <summary>
			/// The key serves as both the display name and the storage key, so renaming a tool
			/// loses its saved level.
			/// </summary>
			public string key;
			public int spriteIndex;
			public long level;
			public long dpsPerLv;
			public long priceFactor;

			public Data (Tool parent, int index, string key, long dpsPerLv, long priceFactor) {
				this.parent = parent;
				this.level = 0;
				this.spriteIndex = index;
				this.key = key;
				this.dpsPerLv = dpsPerLv;
				this.priceFactor = priceFactor;
			}

			public long NextLevel () {
				return level+1;
			}

			public long CurrentPrice () {
				return Price (level);
			}

			public long NextLevelPrice () {
				return Price (level+1);
			}

			/// <summary>
			/// The multiplication comes before the division, so the tenth is taken of the full
			/// product. Example: the Wood Extractor, with factor 300, costs 330 for level 1 and 420
			/// for level 2.
			/// </summary>
			public long Price (long lv) {
				return priceFactor+((priceFactor*(lv*lv))/10);
			}

			public long CurrentDPS () {
				return DPS (level);
			}

			public long NextLevelDPS () {
				return DPS (level+1);
			}

			/// <summary>
			/// Output is linear in level. Example: the Wood Extractor gives 100 per level, so the
			/// shop shows + 100 DPS at any level.
			/// </summary>
			public long DPS (long lv) {
				return lv * dpsPerLv;
			}

			public int SpriteIndex () {
				return spriteIndex;
			}

			public string NameInShop () {
				return key;
			}

			public string TopRightText () {
				return "LV " + NextLevel ();
			}

			public string BottomLeftText () {
				return Util.NumberFormatter.format (NextLevelPrice());
			}

			public string BottomRightText () {
				long dpsChange = NextLevelDPS() - CurrentDPS();
				return "+ " + Util.NumberFormatter.format (dpsChange) + " DPS";
			}

			public bool Buy () {
				long cost = NextLevelPrice ();
				long moneyInBank = parent.scene.model.diamond.count;
				if (cost > moneyInBank) {
					return false;
				}
				parent.scene.model.diamond.Deduct (cost);
				level+=1;
				parent.Save (this);

				return true;
			}
		}

		private Data[] AllTools () {
			Data[] toolsTmp = new Data[15];

			toolsTmp[0] = new Data (this, 0, "Wood Extractor", 100, 300);
			toolsTmp[1] = new Data (this, 1, "Stone Extractor", 500, 1000);
			toolsTmp[2] = new Data (this, 2, "Iron Extractor", 1500, 5000);
			toolsTmp[3] = new Data (this, 3, "Gold Extractor", 6000, 25000);
			toolsTmp[4] = new Data (this, 4, "Diamond Extractor", 20000, 100000);

			toolsTmp[5] = new Data (this, 5, "Wood Tank", 100000, 750000);
			toolsTmp[6] = new Data (this, 6, "Stone Tank", 350000, 4000000);
			toolsTmp[7] = new Data (this, 7, "Iron Tank", 1000000, 17000000);
			toolsTmp[8] = new Data (this, 8, "Gold Tank", 5000000, 100000000);
			toolsTmp[9] = new Data (this, 9, "Diamond Tank", 30000000, 1000000000);

			toolsTmp[10] = new Data (this, 10, "Wood Radiator", 175000000, 7500000000L);
			toolsTmp[11] = new Data (this, 11, "Stone Radiator", 750000000, 50000000000L);
			toolsTmp[12] = new Data (this, 12, "Iron Radiator", 3750000000L, 400000000000L);
			toolsTmp[13] = new Data (this, 13, "Gold Radiator", 10000000000L, 1000000000000L);
			toolsTmp[14] = new Data (this, 14, "Diamond Radiator", 17500000000L, 5000000000000L);

			return toolsTmp;
		}
	}
}
