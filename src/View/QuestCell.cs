/*
 * A display-only quest row: name, description, tinted icon, tinted background and a completed
 * marker.
 */
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace Main.View {
	public class QuestCell : EnhancedScrollerCellView {
		public Text questName;
		public Text description;
		public Image image;
		public Image background;
		public GameObject completed;
	}
}
