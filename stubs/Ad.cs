// Stand-in for the banner-ad service: showing a banner is printed as one line.
using System;
using UnityEngine;

namespace Main.Controller {
	public class Ad : MonoBehaviour {
		public void ShowBanner () {
			Console.WriteLine ("ad: banner");
		}
	}
}
