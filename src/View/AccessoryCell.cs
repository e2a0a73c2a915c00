/*
 * A row of the accessory list. Its buy button passes the shown name to the accessory controller,
 * which looks the entry up by that name.
 */
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace Main.View {
	public class AccessoryCell : EnhancedScrollerCellView {
		public Text accessoryName;
		public Text cost;
		public Image image;

		/// <summary>
		/// The cell's buy button.
		/// </summary>
		public void Buy () {
			FindObjectOfType<Main.Root> ().controller.accessory.Buy (accessoryName.text);
		}
	}
}
