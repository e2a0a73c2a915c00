/*
 * Rebuilds the quest list from the model every time the component is enabled, so each row shows
 * completion as it stands at that moment. For each quest, GetCellView fills the row's name,
 * description, icon with its tint, background tint and completed marker from one Questable.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using Main.View;

namespace Main.Controller {
	/// <summary>
	/// Quest list, reloaded each time its panel opens, so completion follows the live state.
	/// </summary>
	public class Quest : SceneElement, IEnhancedScrollerDelegate {
		private Questable[] quests;

		public EnhancedScroller myScroller;
		public QuestCell questCellViewPrefab;

		/// <summary>
		/// In the stub engine, OnEnable runs only when the panel turns from hidden to shown;
		/// Engine.Run does not call it.
		/// </summary>
		private void OnEnable () {
			quests = scene.model.quests.AllQuests ();
			myScroller.Delegate = this;
			myScroller.ReloadData ();
		}

		public int GetNumberOfCells (EnhancedScroller scroller) {
			return quests.Length;
		}

		public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
			return 200f;
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
			QuestCell cellView = scroller.GetCellView (questCellViewPrefab) as QuestCell;
			cellView.questName.text = quests [dataIndex].QuestName ();
			cellView.description.text = quests [dataIndex].QuestDescription ();
			cellView.image.sprite = scene.model.sprites.sprites [quests [dataIndex].SpriteIndex ()];
			cellView.image.color = quests [dataIndex].QuestColor ();
			cellView.background.color = quests [dataIndex].BgColor ();
			cellView.completed.SetActive (quests [dataIndex].ShowCompleted ());
			return cellView;
		}
	}
}
