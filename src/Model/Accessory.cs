/*
 * Keeps the catalogue of ten accessories, each either a skin or a decoration, along with their
 * owned state. All skins share one stored value, the key of the active skin, so at most one skin
 * loads as active. Each decoration is stored as its own bool under its key. LoadAll rebuilds the
 * catalogue and reads this state, Buy on an entry spends diamonds and saves it, and Reset clears
 * both kinds.
 */
using UnityEngine;
using Main.View;

namespace Main.Model {
	public class Accessory : SceneElement {
		public static readonly int T_SKIN = 0;
		public static readonly int T_DEC = 1;

		public static readonly string PLAYER_SKIN = "Player Skin";

		public Data[] accessories;

		public void Reset () {
			if (accessories == null) {
				accessories = AllAccessories ();
			}
			scene.SaveString (PLAYER_SKIN, string.Empty);
			foreach (Data accs in accessories) {
				accs.active = false;
				if (accs.type == T_DEC) {
					scene.SaveBool (accs.key, false);
				}
			}
		}

		public void LoadAll () {
			accessories = AllAccessories ();
			foreach (Data accs in accessories) {
				Load (accs);
			}
		}

		/// <summary>
		/// This only ever sets a skin active; a skin that doesn't match keeps the false its
		/// constructor gave it.
		/// </summary>
		public void Load (Data data) {
			if (data.type == T_SKIN) {
				if (scene.LoadString (PLAYER_SKIN) == data.key) {
					data.active = true;
				}
			} else if (data.type == T_DEC) {
				data.active = scene.LoadBool (data.key);
			}
		}

		public void Save (Data data) {
			if (data.type == T_SKIN) {
				if (data.active) {
					scene.SaveString (PLAYER_SKIN, data.key);
					// This turns the other skins off in memory only; on disk they are already
					// covered, because PLAYER_SKIN now holds this key.
					DeactivateSkinsExcept (data);
				}
			} else if (data.type == T_DEC) {
				scene.SaveBool (data.key, data.active);
			}
		}

		public void DeactivateSkinsExcept (Data data) {
			foreach (Data accs in accessories) {
				if ((accs.type == T_SKIN) && (accs.key != data.key)) {
					accs.active = false;
				}
			}
		}

		/// <summary>
		/// Returns the key of the last active skin in array order, or an empty string if no skin is
		/// active.
		/// </summary>
		public string GetActiveSkin () {
			string s = string.Empty;
			foreach (Data accs in accessories) {
				if ((accs.type == T_SKIN) && (accs.active)) {
					s = accs.key;	
				}
			}
			return s;
		}

		public class Data : Accessoriable {
			private Accessory parent;

			public int spriteIndex;
			public string key;
			public long cost;
			public int type;
			public bool active;

			public Data (Accessory parent, int type, int index, string key, long cost) {
				this.parent = parent;
				this.spriteIndex = index;
				this.key = key;
				this.cost = cost;
				this.type = type;
				this.active = false;
			}

			public int SpriteIndex () {
				return spriteIndex;
			}

			public string AccessoryName () {
				return key;
			}

			public string AccessoryCost () {
				return Util.NumberFormatter.format (cost);
			}

			/// <summary>
			/// Buying needs at least cost in diamonds. Example: with 150000 diamonds, the Gangster
			/// Suit at 100000 succeeds and leaves 50000 in memory.
			/// </summary>
			public bool Buy () {
				long moneyInBank = parent.scene.model.diamond.count;
				if (cost > moneyInBank) {
					return false;
				}
				parent.scene.model.diamond.Deduct (cost);

				this.active = true;

				parent.Save (this);

				return true;
			}
		}
		
		private Data[] AllAccessories () {
			Data[] accessoriesTmp = new Data[10];

			accessoriesTmp[0] = new Data (this, Accessory.T_SKIN, 21, "Gangster Suit", 100000L);	
			accessoriesTmp[1] = new Data (this, Accessory.T_SKIN, 22, "Sheriff Outfit", 10000000L);
			accessoriesTmp[2] = new Data (this, Accessory.T_DEC, 23, "Octono", 100000000L);	
			accessoriesTmp[3] = new Data (this, Accessory.T_SKIN, 24, "Police Armor", 1000000000L);
			accessoriesTmp[4] = new Data (this, Accessory.T_SKIN, 25, "Stripe Armor", 100000000000L);	
			accessoriesTmp[5] = new Data (this, Accessory.T_DEC, 26, "Crabby", 1000000000000L);
			accessoriesTmp[6] = new Data (this, Accessory.T_SKIN, 27, "Golden Armor", 50000000000000L);	
			accessoriesTmp[7] = new Data (this, Accessory.T_SKIN, 28, "Spark Armor", 100000000000000L);
			accessoriesTmp[8] = new Data (this, Accessory.T_SKIN, 29, "X Armor", 500000000000000L);	
			accessoriesTmp[9] = new Data (this, Accessory.T_DEC, 30, "Castle", 1000000000000000L);

			return accessoriesTmp;
		}
	}
}
