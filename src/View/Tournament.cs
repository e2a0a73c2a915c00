/*
 * The tournament panel: a name input, a countdown, an info line, and two parts of which exactly
 * one is shown, registration or the ladder.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Main.View {
	public class Tournament : SceneElement {
		public InputField nameInput;
		public Text timeLeftText;
		public Text infoText;
		public GameObject registration;
		public GameObject ladder;

		public void SyncTimeLeft (int hourLeft, int minLeft, int secLeft) {
			// Each part is padded to two digits, so 5, 3, 9 gives "05:03:09".
			timeLeftText.text = string.Format ("{0:00}:{1:00}:{2:00}", hourLeft, minLeft, secLeft);
		}

		public void ShowInfoError (string message) {
			infoText.text = message;
		}

		public void EnterRegistrationMode () {
			registration.SetActive (true);
			ladder.SetActive (false);
		}

		public void EnterLadderMode () {
			registration.SetActive (false);
			ladder.SetActive (true);
		}
	}
}
