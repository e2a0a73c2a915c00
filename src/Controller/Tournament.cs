/*
 * Runs the tournament ladder. Start gathers 99 AI players plus the local user, sorts them by
 * diamonds and hands the list to a recycling scroller. Two repeating timers keep the ladder live:
 * one updates the countdown to local midnight each second, and one re-sorts and reloads every five
 * seconds, since AI totals rise with the time of day. Registering only renames the user's entry in
 * the list.
 */
using UnityEngine;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using Main.View;

namespace Main.Controller {
	public class Tournament : SceneElement, IEnhancedScrollerDelegate {
		private List<Model.Tournament.Player> players;
		private Model.Tournament.Player thisPlayer;

		public EnhancedScroller myScroller;
		public TournamentCell tournamentCellViewPrefab;

		private void Start () {
			players = new List<Model.Tournament.Player> ();
			Model.Tournament.Player[] aiPlayers = scene.model.tournament.GetAIPlayers ();

			for (int i = 0; i < aiPlayers.Length; i++) {
				players.Add (aiPlayers[i]);
			}

			thisPlayer = new Model.Tournament.Player (scene.model.tournament, false, "User");
			players.Add (thisPlayer);

			// Sorted here and again on each refresh, as diamond totals change.
			SortPlayerList ();

			myScroller.Delegate = this;
			myScroller.ReloadData ();

			// InvokeRepeating finds these methods by their name strings, so renaming either method
			// stops its timer without any compile error.
			InvokeRepeating ("SyncTimeLeft", 1f, 1f);
			InvokeRepeating ("UpdatePlayersDiamonds", 5f, 5f);
		}

		public void SortPlayerList () {
			// Returning 1 when b has more puts b first, which gives a descending order; ties
			// compare as equal.
			players.Sort (delegate(Model.Tournament.Player a, Model.Tournament.Player b) { 
				if (b.GetDiamonds () > a.GetDiamonds ()) {
					return 1;
				} else if (b.GetDiamonds () < a.GetDiamonds ()) {
					return -1;
				} else {
					return 0;
				}
			});
		}

		public void UpdatePlayersDiamonds () {
			SortPlayerList ();
			float scrollPos = myScroller.ScrollPosition;
			myScroller.ReloadData ();
			myScroller.ScrollPosition = scrollPos;
		}

		public void SyncTimeLeft () {
			System.DateTime dateTime = System.DateTime.Now;
			// Example: at 18:30:15 this is 66615 seconds, which leaves 19785, and that splits into
			// 5 hours, 29 minutes and 45 seconds.
			int currentTimeInSec = dateTime.Second + dateTime.Minute*60 + dateTime.Hour*3600;

			int timeLeft = (24*60*60) - currentTimeInSec;

			int hourLeft = timeLeft / 3600;
			int minLeft = (timeLeft - hourLeft*60*60) / 60;
			int secLeft = timeLeft - hourLeft*60*60 - minLeft*60;

			scene.view.tournament.SyncTimeLeft (hourLeft, minLeft, secLeft);
		}

		public int GetNumberOfCells (EnhancedScroller scroller) {
			return players.Count;
		}

		public float GetCellViewSize (EnhancedScroller scroller, int dataIndex) {
			return 100f;
		}

		public EnhancedScrollerCellView GetCellView (EnhancedScroller scroller, int dataIndex, int cellIndex) {
			TournamentCell cellView = scroller.GetCellView (tournamentCellViewPrefab) as TournamentCell;

			// Rank comes from list position; the list is sorted before each reload.
			cellView.rank.text = "#" + (dataIndex+1);
			cellView.playerName.text = players [dataIndex].name;
			cellView.diamond.text = Util.NumberFormatter.format (players [dataIndex].GetDiamonds());

			return cellView;
		}

		public void EnterRegistration () {
			scene.controller.sound.PlayClickSound ();
			scene.view.tournament.EnterRegistrationMode ();
		}

		public void Register () {
			string name = scene.view.tournament.nameInput.text;
			name = name.Trim ();

			// The trimmed length must be 1 to 16. On success the ladder is re-sorted so the
			// renamed user shows at the right rank.
			if (name.Length < 1) {
				scene.controller.sound.PlayErrorSound ();
				scene.view.tournament.ShowInfoError ("Name can't be empty");
			} else if (name.Length > 16) {
				scene.controller.sound.PlayErrorSound ();
				scene.view.tournament.ShowInfoError ("Name is too long");
			} else {
				scene.controller.sound.PlayClickSound ();
				thisPlayer.name = name;
				UpdatePlayersDiamonds ();
				scene.view.tournament.EnterLadderMode ();
			}
		}
	}
}
