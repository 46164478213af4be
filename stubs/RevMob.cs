// Stand-in for the RevMob ad SDK (RevMob, IRevMobListener): ads are not rebuilt; it keeps and prints what it was
// asked, and its popup calls the listener object back through SendMessage, as the SDK does.
using System.Collections.Generic;
using UnityEngine;

public interface IRevMobListener {
	void AdDidReceive (string revMobAdType);
	void AdDidFail (string revMobAdType);
	void AdDisplayed (string revMobAdType);
	void UserClickedInTheAd (string revMobAdType);
	void UserClosedTheAd (string revMobAdType);
}

public class RevMob {

	public static readonly Asked asked = new Asked ("RevMob");

	public readonly string listenerName;

	RevMob (string listenerName) {
		this.listenerName = listenerName;
	}

	public static RevMob Start (Dictionary<string, string> appIds, string listenerName) {
		asked.Log ("Start(" + appIds ["Android"] + ")");
		return new RevMob (listenerName);
	}

	public void ShowPopup () {
		asked.Log ("ShowPopup()");
		GameObject listener = GameObject.Find (listenerName);
		listener.SendMessage ("AdDidReceive", "popup");
		listener.SendMessage ("AdDisplayed", "popup");
	}
}
