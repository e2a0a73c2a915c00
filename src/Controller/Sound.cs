/*
 * Plays one of four fixed clips through a single AudioSource; PlayOneShot lets a new clip overlap
 * any clip still playing instead of cutting it off.
 */
using UnityEngine;

namespace Main.Controller {
	public class Sound : SceneElement {
		public AudioSource audioSource;

		public AudioClip miningClip;
		public AudioClip chingClip;
		public AudioClip errorClip;
		public AudioClip clickClip;

		public void PlayMiningSound () {
			audioSource.PlayOneShot(miningClip);
		}

		public void PlayChingSound () {
			audioSource.PlayOneShot(chingClip);
		}

		public void PlayErrorSound () {
			audioSource.PlayOneShot(errorClip);
		}

		public void PlayClickSound () {
			audioSource.PlayOneShot(clickClip);
		}
	}
}
