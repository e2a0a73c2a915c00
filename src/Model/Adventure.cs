/*
 * Lists the two adventures and launches one by name. Data.Buy forwards its key to Launch, which
 * matches it against the same literal names and asks the controller to load that adventure's
 * scene. Any other name returns false, so the keys here and the names in Launch must stay
 * identical.
 */
using UnityEngine;
using Main.View;

namespace Main.Model {
	public class Adventure : SceneElement {
		public class Data : Adventurable {
			private Adventure parent;
			public int spriteIndex;
			public string key;
			public string description;

			public Data (Adventure parent, int index, string key, string description) {
				this.parent = parent;
				this.spriteIndex = index;
				this.key = key;
				this.description = description;
			}

			public int SpriteIndex () {
				return spriteIndex;
			}

			public string AdventureName () {
				return key;
			}

			public string AdventureDescription () {
				return description;
			}

			public bool Buy () {
				return parent.Launch (key);
			}
		}

		public Data[] AllAdventures () {
			Data[] adventuresTmp = new Data[2];

			adventuresTmp[0] = new Data (this, 31, "Infinite Cave", "Click to Play");	
			adventuresTmp[1] = new Data (this, 30, "Spiky Maze", "Click to Play");	

			return adventuresTmp;
		}

		public bool Launch (string name) {
			if (name == "Infinite Cave") {
				scene.controller.LaunchAdventure1 ();
				return true;
			} else if (name == "Spiky Maze") {
				scene.controller.LaunchAdventure2 ();
				return true;
			}
			return false;
		}
	}
}
