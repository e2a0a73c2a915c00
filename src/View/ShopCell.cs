/*
 * A row of the shop list. The shop controller fills its four texts and its icon through the
 * setters. The buy button sends the shown name text to the shop controller's Buy (string), so the
 * name shown in the row is the key the purchase is looked up by.
 */
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace Main.View {
	public class ShopCell : EnhancedScrollerCellView {
		public Text nameInShopText;
		public Text topRightText;
		public Text bottomLeftText;
		public Text bottomRightText;
		public Image itemImage;

		public void SetTextNameInShop (string text) {
			nameInShopText.text = text;
		}

		public void SetTextTopRight (string text) {
			topRightText.text = text;
		}

		public void SetTextBottomLeft (string text) {
			bottomLeftText.text = text;
		}

		public void SetTextBottomRight (string text) {
			bottomRightText.text = text;
		}

		public void SetItemImage (Sprite sprite) {
			itemImage.sprite = sprite;
		}

		/// <summary>
		/// The cell's buy button.
		/// </summary>
		public void Buy () {
			FindObjectOfType<Main.Root> ().controller.shop.Buy (nameInShopText.text);
		}
	}
}
