/*
 * Loads the AI opponents from a text asset and gives each player a diamond total. Each line holds
 * an id, a fraction and a name, separated by single spaces. AI totals grow linearly over the local
 * day, while the user's total is the live diamond count.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using Main.View;

namespace Main.Model {
	public class Tournament : SceneElement {
		public static readonly int MODE_NOT_IN = 0;
		public static readonly int MODE_ACTIVE = 1;
		public static readonly int MODE_EXPIRE = 2;

		public TextAsset playerTexts;
		public Player[] players;

		public void Awake () {
			LoadAIPlayers ();
		}

		public int CurrentMode () {
			string name = scene.LoadString (Global.DB_TOURNAMENT_NAME_KEY);
			string date = scene.LoadString (Global.DB_TOURNAMENT_DATE_KEY);
			string bots = scene.LoadString (Global.DB_TOURNAMENT_BOTS_KEY);

			return -1;
		}

		private void LoadAIPlayers () {
			string[] lines = playerTexts.text.Split ('\n');
			players = new Player[lines.Length];
			for (int i = 0; i < lines.Length; i++) {
				players [i] = new Player (this, true, lines [i]);
			}
		}

		public Player[] GetAIPlayers () {
			// Takes the first 99 parsed players, so the asset must hold at least that many lines.
			Player[] ret = new Player[99];
			for (int i = 0; i < 99; i++) {
				ret [i] = players [i];
			}
			return ret;
		}

		public class Player {
			
			public Tournament parent;
			public string name;
			public int id;
			public double percent;
			public bool ai;

			public Player (Tournament parent, bool ai, string line) {
				this.ai = ai;
				this.parent = parent;
				if (this.ai) {
					string[] splitLine = line.Split(' ');
					this.id = int.Parse(splitLine[0]);
					this.percent = double.Parse (splitLine[1], System.Globalization.CultureInfo.InvariantCulture);
					// Only the third token is kept, so a name with spaces keeps just its first
					// word.
					this.name = splitLine[2];
				} else {
					this.name = line;
				}
			}

			public long GetDiamonds () {
				if (ai) {
					long maxDiamondsForAI = 5000000000000L;
					long dailyTotal = (long)(maxDiamondsForAI * percent);
					System.DateTime dateTime = System.DateTime.Now;
					int currentTimeInSec = dateTime.Second + dateTime.Minute*60 + dateTime.Hour*3600;
					int day = 24*60*60;
					// Integer division first gives a per-second rate. Example: a fraction of 0.5
					// gives 2500000000000 a day, which is 28935185 a second, or 1249999992000 at
					// noon.
					return ((dailyTotal / day) * currentTimeInSec);
				} else {
					return parent.scene.model.diamond.count;
				}
			}

		}
	}
}
