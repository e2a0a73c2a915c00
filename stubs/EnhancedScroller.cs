// Stand-in for the EnhancedScroller list widget package: ReloadData builds a cell per row through the
// delegate and keeps them in cells; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller {
	public interface IEnhancedScrollerDelegate {
		int GetNumberOfCells (EnhancedScroller scroller);
		float GetCellViewSize (EnhancedScroller scroller, int dataIndex);
		EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex);
	}

	public class EnhancedScrollerCellView : MonoBehaviour {
	}

	public class EnhancedScroller : MonoBehaviour {
		public IEnhancedScrollerDelegate Delegate;
		public float ScrollPosition;
		public List<EnhancedScrollerCellView> cells = new List<EnhancedScrollerCellView> ();

		public void ReloadData () {
			ScrollPosition = 0;
			cells.Clear ();
			for (int i = 0; i < Delegate.GetNumberOfCells (this); i++) {
				cells.Add (Delegate.GetCellView (this, i, i));
			}
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScrollerCellView cellPrefab) {
			return Instantiate (cellPrefab);
		}
	}
}
