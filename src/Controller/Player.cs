using UnityEngine;

namespace Main.Controller {
	/// <summary>
	/// Tapping the mine, and the tools' income every second; both save the balance and the level.
	/// </summary>
	public class Player : SceneElement {
		private void Start () {
			InvokeRepeating ("CollectIdleIncome", 1f, 1f);
		}

		public void Mine () {
			long gain = (long)(scene.model.pickaxe.CurrentDPC () * scene.model.rebirth.DecimalBonus ());
			scene.model.level.Leveling (gain);
			Collect (gain);
			scene.controller.sound.PlayMiningSound ();
		}

		public void CollectIdleIncome () {
			Collect ((long)(scene.model.tools.Dps () * scene.model.rebirth.DecimalBonus ()));
		}

		private void Collect (long diamonds) {
			scene.model.diamond.Add (diamonds);
			scene.model.diamond.Save ();
			scene.model.level.Save ();
			scene.view.bottomCanvas.RefreshAll ();
		}
	}
}
