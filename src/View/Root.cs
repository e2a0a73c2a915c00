using UnityEngine;

namespace Main.View {
	/// <summary>
	/// Holds the views, wired up in the scene.
	/// </summary>
	public class Root : SceneElement {
		public BottomCanvas bottomCanvas;
		public Tool tools;
		public Accessory accessories;
		public Setting settings;
		public Tournament tournament;
	}
}
