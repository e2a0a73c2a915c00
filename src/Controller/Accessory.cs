/*
 * Shows the model's accessories in a scroller and buys them. Start caches the model's array, makes
 * this the scroller's delegate and reloads; the scroller then asks for the row count and builds
 * each row through GetCellView. A cell's buy button passes its shown name to Buy (string), which
 * hands the first entry with that name to Buy (Accessoriable). A successful buy rebuilds the rows
 * at the same scroll position, refreshes the bottom bar and the accessory objects, and plays the
 * ching sound; a refused buy only plays the error sound.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using Main.View;

namespace Main.Controller {
	/// <summary>
	/// Accessory list: skins and decorations, in the model's order.
	/// </summary>
	public class Accessory : SceneElement, IEnhancedScrollerDelegate {
		private Accessoriable[] accessoryItems;

		public EnhancedScroller myScroller;
		public AccessoryCell accessoryCellViewPrefab;

		private void Start () {
			accessoryItems = scene.model.accessories.accessories;
			myScroller.Delegate = this;
			myScroller.ReloadData ();
		}

		public int GetNumberOfCells (EnhancedScroller scroller) {
			return accessoryItems.Length;
		}

		public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
			return 200f;
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
			AccessoryCell cellView = scroller.GetCellView (accessoryCellViewPrefab) as AccessoryCell;
			cellView.accessoryName.text = accessoryItems [dataIndex].AccessoryName ();
			cellView.cost.text = accessoryItems [dataIndex].AccessoryCost ();
			// The row's sprite index selects from the shared sprite array.
			cellView.image.sprite = scene.model.sprites.sprites [accessoryItems [dataIndex].SpriteIndex ()];
			return cellView;
		}

		public void Buy (string accessoryName) {
			foreach (Accessoriable accessoriable in accessoryItems) {
				// If no accessory has that name, nothing happens and no sound plays.
				if (accessoriable.AccessoryName ().Equals (accessoryName)) {
					Buy (accessoriable);
					break;
				}
			}
		}

		public void Buy (Accessoriable accessoriable) {
			if (accessoriable.Buy ()) {
				// ReloadData resets the scroll position in the stub scroller, so it is saved first
				// and restored afterwards.
				float scrollPos = myScroller.ScrollPosition;
				myScroller.ReloadData ();
				myScroller.ScrollPosition = scrollPos;
				scene.view.bottomCanvas.RefreshAll ();
				scene.view.accessories.RefreshAll ();
				scene.controller.sound.PlayChingSound ();
			} else {
				scene.controller.sound.PlayErrorSound ();
			}
		}
	}
}
