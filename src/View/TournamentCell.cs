/*
 * A display-only ladder row: rank, player name and diamonds.
 */
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace Main.View {
	public class TournamentCell : EnhancedScrollerCellView {
		public Text rank;
		public Text playerName;
		public Text diamond;
	}
}
