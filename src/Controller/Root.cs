/*
 * Runs the main scene's lifecycle. Awake loads every saved model value from storage, and Start
 * then refreshes the views from those values and reports analytics. Update handles the back key,
 * and the launch methods switch to an adventure scene. Unity runs all Awake calls in a scene
 * before any Start, so the views read models that are already loaded.
 */
using UnityEngine;

namespace Main.Controller {
	public class Root : SceneElement {
		public Player player;
		public Sound sound;
		public Shop shop;
		public Accessory accessory;

		public Canvas canvas;
		public Ad ad;
		public Rating rating;
		
		public Adventure adventure;

		/// <summary>
		/// Because this is static, it keeps its value across scene loads, so tracking starts once
		/// per app run while a view is still sent on every Start.
		/// </summary>
		public static bool firstTime = true;

		public void Awake () {
			scene.model.level.Load ();
			scene.model.rebirth.Load ();
			scene.model.diamond.Load ();
			scene.model.pickaxe.Load ();
			scene.model.tools.LoadAll ();
			scene.model.accessories.LoadAll ();
		}

		public void Start () {
			scene.view.bottomCanvas.RefreshAll ();
			scene.view.tools.RefreshAll ();
			scene.view.accessories.RefreshAll ();

			if (firstTime) {
				SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking ();
				firstTime = false;
				print ("First time. Start tracking.");
			}
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView ("Game View");
		}

		public void Update () {
			// Android's back key also reports as Escape. It closes any open panels first and quits
			// only when none is open.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if (canvas.AnyOpened ())  {
					canvas.HideAll ();
				} else {
					Application.Quit ();
				}
			}
		}

		public void LaunchAdventure1 () {
			canvas.ShowSplash ();
			sound.PlayClickSound ();
			ad.ShowBanner ();
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView ("Adventure 1 View");
			UnityEngine.SceneManagement.SceneManager.LoadScene ("Adventure_1", UnityEngine.SceneManagement.LoadSceneMode.Single);
		}

		public void LaunchAdventure2 () {
			canvas.ShowSplash ();
			sound.PlayClickSound ();
			ad.ShowBanner ();
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendView ("Adventure 2 View");

			UnityEngine.SceneManagement.SceneManager.LoadScene ("Adventure_2", UnityEngine.SceneManagement.LoadSceneMode.Single);
		}
	}
}
