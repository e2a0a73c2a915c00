/*
 * Lists the items you can buy in a recycling scroller and sends purchases to them. Start fixes the
 * display order as the pickaxe, then each tool, then rebirth. The scroller calls back for the cell
 * count, cell sizes and cell contents. A successful buy reloads the list and refreshes the other
 * views so the new prices and levels show.
 */
using UnityEngine;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using Main.View;
using Main.Model;

namespace Main.Controller {
	public class Shop : SceneElement, IEnhancedScrollerDelegate {
		private List<Shopable> shopItems;

		public EnhancedScroller myScroller;
		public ShopCell shopCellViewPrefab;

		private void Start () {
			shopItems = new List<Shopable> ();
			shopItems.Add (scene.model.pickaxe);
			foreach (Model.Tool.Data data in scene.model.tools.tools) {
				shopItems.Add (data);
			}
			shopItems.Add (scene.model.rebirth);
		
			myScroller.Delegate = this;
			myScroller.ReloadData ();
		}

		public int GetNumberOfCells (EnhancedScroller scroller) {
			return shopItems.Count;
		}

		public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
			return 200f;
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
            ShopCell cellView = scroller.GetCellView (shopCellViewPrefab) as ShopCell;
			// SpriteIndex indexes the shared SpriteBook array, so each item's index must lie
			// within that array.
			Sprite sprite = scene.model.sprites.sprites [shopItems [dataIndex].SpriteIndex ()];

			cellView.SetTextNameInShop (shopItems [dataIndex].NameInShop ());
			cellView.SetTextTopRight (shopItems [dataIndex].TopRightText ());
			cellView.SetTextBottomLeft (shopItems [dataIndex].BottomLeftText ());
			cellView.SetTextBottomRight (shopItems [dataIndex].BottomRightText ());
			cellView.SetItemImage (sprite);
			return cellView;
		}

		/// <summary>
		/// Matches on the displayed name and buys only the first match; an unknown name does
		/// nothing.
		/// </summary>
		public void Buy (string nameInShop) {
			foreach (Shopable shopable in shopItems) {
				if (shopable.NameInShop ().Equals (nameInShop)) {
					Buy (shopable);
					break;
				}
			}
		}

		public void Buy (Shopable shopable) {
			bool success = shopable.Buy ();

			if (success) {
				// ReloadData resets the scroll, so the position is saved before it and restored
				// after it.
				float scrollPos = myScroller.ScrollPosition;
				myScroller.ReloadData	();
				myScroller.ScrollPosition = scrollPos;
				scene.view.bottomCanvas.RefreshAll ();
				scene.view.tools.RefreshAll ();
				scene.view.accessories.RefreshAll ();
				scene.controller.sound.PlayChingSound ();

			} else {
				scene.controller.sound.PlayErrorSound ();
			}
		}
	}
}
