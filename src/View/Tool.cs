using UnityEngine;

namespace Main.View {
	public class Tool : SceneElement {
		/// <summary>
		/// One object per tool, in the model's order.
		/// </summary>
		public GameObject[] tools;

		public void RefreshAll () {
			for (int i = 0; i < tools.Length; i++) {
				tools [i].SetActive (scene.model.tools.tools [i].level > 0);
			}
		}
	}
}
