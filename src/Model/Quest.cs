/*
 * Defines twenty fixed quests and judges their completion from live game state. AllQuests builds
 * five tiers in each of four groups: diamonds, level, rebirths and the first adventure's score.
 * Each group has its own sprite, and its tiers are colored white, yellow, green, blue and brown.
 * Each quest sets one condition field, and Data checks on every call whether all of its conditions
 * hold against the current models and storage.
 */
using UnityEngine;
using Main.View;

namespace Main.Model {
	public class Quest : SceneElement {

		public Data[] AllQuests () {
			Data[] quests = new Data[20];

			Color white = Color.white;
			Color gold = Color.yellow;
			Color green = new Color (81f / 255f, 195f / 255f, 87f / 255f, 255f / 255f);
			Color blue = new Color (52f / 255f, 146f / 255f, 193f / 255f, 255f / 255f);
			Color brown = new Color (183f / 255f, 117f / 255f, 4f / 255f, 255f / 255f);

			quests[0] = new Data (this, 17, white, "Novice of Mining", "Mine at least 1000 diamonds");
			// Unset conditions stay 0, so they pass whenever the compared value is at least 0. In
			// effect, each quest tests only the one condition it sets.
			quests[0].conditionDiamond = 1000;

			quests[1] = new Data (this, 17, gold, "Pro of Mining", "Mine at least 1M diamonds");
			quests[1].conditionDiamond = 1000000;

			quests[2] = new Data (this, 17, green, "Expert of Mining", "Mine at least 1B diamonds");
			quests[2].conditionDiamond = 1000000000;

			quests[3] = new Data (this, 17, blue, "Master of Mining", "Mine at least 1T diamonds");
			quests[3].conditionDiamond = 1000000000000L;

			quests[4] = new Data (this, 17, brown, "Grand Master of Mining", "Mine at least 100T diamonds");
			quests[4].conditionDiamond = 100000000000000L;

			quests[5] = new Data (this, 18, white, "Novice Leveling", "Reach level 10");
			quests[5].conditionLevel = 10;

			quests[6] = new Data (this, 18, gold, "Pro Leveling", "Reach level 50");
			quests[6].conditionLevel = 50;

			quests[7] = new Data (this, 18, green, "Expert Leveling", "Reach level 100");
			quests[7].conditionLevel = 100;

			quests[8] = new Data (this, 18, blue, "Master Leveling", "Reach level 300");
			quests[8].conditionLevel = 300;

			quests[9] = new Data (this, 18, brown, "Grand Master Leveling", "Reach level 500");
			quests[9].conditionLevel = 500;

			quests[10] = new Data (this, 19, white, "Novice Rebirth", "Rebirth 1 time");
			quests[10].conditionRebirth = 1;

			quests[11] = new Data (this, 19, gold, "Pro Rebirth", "Rebirth 5 time");
			quests[11].conditionRebirth = 5;

			quests[12] = new Data (this, 19, green, "Expert Rebirth", "Rebirth 20 time");
			quests[12].conditionRebirth = 20;

			quests[13] = new Data (this, 19, blue, "Master Rebirth", "Rebirth 50 time");
			quests[13].conditionRebirth = 50;

			quests[14] = new Data (this, 19, brown, "Grand Master Rebirth", "Rebirth 100 time");
			quests[14].conditionRebirth = 100;

			quests[15] = new Data (this, 20, white, "Novice of Infinite Cave", "Reach 20% in Infinite Cave");
			quests[15].conditionAdventure1 = 20;

			quests[16] = new Data (this, 20, gold, "Pro of Infinite Cave", "Reach 60% in Infinite Cave");
			quests[16].conditionAdventure1 = 60;

			quests[17] = new Data (this, 20, green, "Expert of Infinite Cave", "Reach 100% in Infinite Cave");
			quests[17].conditionAdventure1 = 100;

			quests[18] = new Data (this, 20, blue, "Master of Infinite Cave", "Reach 140% in Infinite Cave");
			quests[18].conditionAdventure1 = 140;

			quests[19] = new Data (this, 20, brown, "Grand Master of Infinite Cave", "Reach 200% in Infinite Cave");
			quests[19].conditionAdventure1 = 200;

			return quests;
		}
	}

	/// <summary>
	/// This type sits directly in Main.Model, so it is this namespace's plain Data, while the other
	/// models' Data types are nested inside them.
	/// </summary>
	public class Data : Questable {

		public Data (Quest parent, int spriteIndex, Color color, string name, string description) {
			this.parent = parent;
			this.spriteIndex = spriteIndex;
			this.name = name;
			this.description = description;
			this.color = color;
		}

		public Quest parent;

		public int spriteIndex;
		public string name;
		public string description;
		public Color color;

		public long conditionDiamond;
		public long conditionLevel;
		public long conditionRebirth;
		public long conditionAdventure1;

		public int SpriteIndex () {
			return spriteIndex;
		}

		public string QuestName () {
			return name;
		}

		public string QuestDescription () {
			return description;
		}

		public Color QuestColor () {
			return color;
		}

		/// <summary>
		/// A completed quest gets the same green as the green tier; an open quest gets gray.
		/// </summary>
		public Color BgColor () {
			if (Completed ()) {
				return new Color (81f / 255f, 195f / 255f, 87f / 255f, 255f / 255f);
			} else {
				return Color.gray;
			}
		}

		public bool ShowCompleted () {
			return Completed ();
		}

		private bool Completed () {
			// This compares the current diamond count, not a lifetime total. A rebirth resets
			// diamonds to 0, so it can make a diamond quest show as not completed again.
			bool diamond = parent.scene.model.diamond.count >= conditionDiamond;
			bool level = parent.scene.model.level.level >= conditionLevel;
			bool rebirth = parent.scene.model.rebirth.count >= conditionRebirth;
			// The adventure score is read from storage on each call, not from a model. Example:
			// quest 15 needs 20 here, so a stored 25 passes, and because its other conditions are
			// 0 the quest completes.
			bool adventure1 = parent.scene.LoadLong (Global.DB_ADV1_SCORE_KEY) >= conditionAdventure1;
			return diamond && level && rebirth && adventure1;
		}
	}
}
