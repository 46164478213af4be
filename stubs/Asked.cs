// Part of the stand-ins in stubs/: what a stand-in was asked, kept in order and printed as it comes.
using System.Collections.Generic;
using UnityEngine;

public class Asked : List<string> {

	readonly string who;

	public Asked (string who) {
		this.who = who;
	}

	public void Log (string what) {
		Add (what);
		Debug.Log (who + "." + what);
	}
}
