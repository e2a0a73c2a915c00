/*
 * Holds the shared sprite array that items index by SpriteIndex.
 */
using UnityEngine;

namespace Main.Model {
	public class SpriteBook : SceneElement {
		public Sprite[] sprites;
	}
}
