/*
 * Shows the model's adventures in a scroller; a cell's play button calls Buy (string), which
 * matches the first adventure by name. Start fills the cache and reloads, and the scroller builds
 * one row per entry through GetCellView. What a successful buy does happens inside the
 * Adventurable itself; this controller only plays the error sound when Buy returns false.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using Main.View;

namespace Main.Controller {
	/// <summary>
	/// Adventure list; buying an entry launches its scene.
	/// </summary>
	public class Adventure : SceneElement, IEnhancedScrollerDelegate {
		private Adventurable[] adventureItems;

		public EnhancedScroller myScroller;
		public AdventureCell adventureCellViewPrefab;

		private void Start () {
			adventureItems = scene.model.adventure.AllAdventures ();
			myScroller.Delegate = this;
			myScroller.ReloadData ();
		}

		public int GetNumberOfCells (EnhancedScroller scroller) {
			return adventureItems.Length;
		}

		public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
			return 200f;
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
			AdventureCell cellView = scroller.GetCellView (adventureCellViewPrefab) as AdventureCell;
			cellView.adventureName.text = adventureItems [dataIndex].AdventureName ();
			cellView.description.text = adventureItems [dataIndex].AdventureDescription ();
			cellView.image.sprite = scene.model.sprites.sprites [adventureItems [dataIndex].SpriteIndex ()];
			return cellView;
		}

		/// <summary>
		/// If no adventure has that name, nothing happens and no sound plays.
		/// </summary>
		public void Buy (string adventureName) {
			foreach (Adventurable adventurable in adventureItems) {
				if (adventurable.AdventureName ().Equals (adventureName)) {
					Buy (adventurable);
					break;
				}
			}
		}

		public void Buy (Adventurable adventurable) {
			if (!adventurable.Buy ()) {
				scene.controller.sound.PlayErrorSound ();
			}
		}
	}
}
