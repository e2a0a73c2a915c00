/*
 * The label of the sound toggle, switched between "Sound On" and "Sound Off".
 */
using UnityEngine;
using UnityEngine.UI;

namespace Main.View {
	public class Setting : SceneElement {
		public Text audioText;

		public void SetAudioTextOn () {
			audioText.text = "Sound On";
		}

		public void SetAudioTextOff () {
			audioText.text = "Sound Off";
		}
	}
}
