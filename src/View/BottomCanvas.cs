/*
 * Copies the model's current diamonds, DPC, DPS, level, experience and rebirth bonus into six
 * bottom-bar texts on each RefreshAll call, such as after every collect in the player controller;
 * large counts are shortened by NumberFormatter.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Main.View {
	/// <summary>
	/// Diamonds, DPC, DPS, level, experience and rebirth bonus along the bottom of the screen.
	/// </summary>
	public class BottomCanvas : SceneElement {
		public Text diamondText;
		public Text dpcText;
		public Text dpsText;
		public Text levelText;
		public Text experienceText;
		public Text bonusText;

		public void RefreshAll () {
			diamondText.text = Util.NumberFormatter.format (scene.model.diamond.count);
			dpcText.text = "DPC " + Util.NumberFormatter.format (scene.model.pickaxe.CurrentDPC ());
			dpsText.text = "DPS " + Util.NumberFormatter.format (scene.model.tools.Dps ());
			levelText.text = "Lv " + scene.model.level.level;
			// The cast to int truncates instead of rounding, so a fraction of 0.999 shows 99% and
			// not 100%.
			experienceText.text = (int)(scene.model.level.ExperienceFraction () * 100) + "%";
			bonusText.text = "Bonus " + scene.model.rebirth.PercentBonus () + "%";
		}
	}
}
