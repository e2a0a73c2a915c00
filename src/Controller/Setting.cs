using UnityEngine;

namespace Main.Controller {
	public class Setting : SceneElement {

		public void Rate () {
			scene.controller.sound.PlayClickSound ();
			#if ((UNITY_ANDROID) || (UNITY_IOS))
			Application.OpenURL("market://details?id=com.zenrelor.mineclick");
			#endif	
		}

		public void ToggleSound () {
			scene.controller.sound.PlayClickSound ();
			if (AudioListener.volume != 0) {
				AudioListener.volume = 0;
				scene.view.settings.SetAudioTextOn();
			} else {
				AudioListener.volume = 1;
				scene.view.settings.SetAudioTextOff();
			}
		}
	}
}
