using UnityEngine;

namespace Main.Controller {
	/// <summary>
	/// The menu panels and the splash shown while an adventure loads.
	/// </summary>
	public class Canvas : SceneElement {
		public GameObject[] panels;
		public GameObject splash;

		public bool AnyOpened () {
			foreach (GameObject panel in panels) {
				if (panel.activeSelf) {
					return true;
				}
			}
			return false;
		}

		public void HideAll () {
			foreach (GameObject panel in panels) {
				panel.SetActive (false);
			}
		}

		public void ShowSplash () {
			splash.SetActive (true);
		}
	}
}
