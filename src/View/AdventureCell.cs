/*
 * A row of the adventure list. Its play button passes the shown name to the adventure controller,
 * which looks the entry up by that name.
 */
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace Main.View {
	public class AdventureCell : EnhancedScrollerCellView {
		public Text adventureName;
		public Text description;
		public Image image;

		/// <summary>
		/// The cell's play button.
		/// </summary>
		public void Buy () {
			FindObjectOfType<Main.Root> ().controller.adventure.Buy (adventureName.text);
		}
	}
}
