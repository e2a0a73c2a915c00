/*
 * Groups references to each model component so other code can reach them as scene.model members.
 */
using UnityEngine;

namespace Main.Model {
	public class Root : SceneElement {
		public Level level;
		public Rebirth rebirth;
		public Diamond diamond;
		public PickAxe pickaxe;
		public Tool tools;
		public Quest quests;
		public Accessory accessories;
		public SpriteBook sprites;
		public Tournament tournament;
		public Adventure adventure;
	}
}
