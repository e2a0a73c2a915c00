using UnityEngine;

namespace Main.View {
	public class Accessory : SceneElement {
		/// <summary>
		/// One object per accessory, in the model's order.
		/// </summary>
		public GameObject[] accessories;

		public void RefreshAll () {
			for (int i = 0; i < accessories.Length; i++) {
				accessories [i].SetActive (scene.model.accessories.accessories [i].active);
			}
		}
	}
}
