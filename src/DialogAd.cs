/*
 * Starts a RevMob session in Awake, marks this object DontDestroyOnLoad and shows the RevMob popup
 * when ShowDialogAd is called. It also receives the ad lifecycle callbacks; only the displayed
 * callback does more than log.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogAd : MonoBehaviour, IRevMobListener
{
	/// <summary>
	/// Per-platform app IDs passed to RevMob.Start, keyed by platform name.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string> {
		{ "Android", "YOUR_REVMOB_ANDROID_APP_ID"},
		{ "IOS", "YOUR_REVMOB_IOS_APP_ID"}
	};

	public RevMob revmob;

	public static DialogAd instance;

	void Awake(){
		instance = this;
		revmob = RevMob.Start(REVMOB_APP_IDS, "Yummy Froyo Maker");
		DontDestroyOnLoad(this);
	}
	
	void Update () {}

	public void ShowDialogAd(){
		revmob.ShowPopup();
	}

	/* RevMob interface implementations
	 * Similar methods implemented to track creative callbacks
	 */

	public void AdDidReceive(string revMobAdType) {
		Debug.Log("Ad did receive.");
	}
	
	public void AdDidFail(string revMobAdType) {
		Debug.Log("Ad did fail.");
	}
	
	public void AdDisplayed(string revMobAdType) {
		// A served dialog ad is counted when the popup actually appears, not when ShowDialogAd
		// requests it.
		GA.Instance.GAEventDialogAdServed ();
		Debug.Log("Ad displayed.");
	}

	public void UserClickedInTheAd(string revMobAdType) {
		Debug.Log("Ad clicked.");
	}

	public void UserClosedTheAd(string revMobAdType) {
		Debug.Log("Ad closed.");
	}
}
