// Stand-in for the analytics plug-in (SA_Singleton, AndroidGoogleAnalytics): each call is printed as
// one line, nothing is sent.
using System;
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	private static T _instance;

	public static T instance {
		get {
			if (_instance == null) {
				_instance = new GameObject (typeof (T).Name).AddComponent<T> ();
			}
			return _instance;
		}
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics> {
	public void StartTracking () {
		Console.WriteLine ("analytics: start tracking");
	}

	public void SendView (string view) {
		Console.WriteLine ("analytics: view " + view);
	}
}
