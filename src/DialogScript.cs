using UnityEngine;
using System.Runtime.InteropServices;


/// <summary>
/// Dialog script.
/// Script for showing AlertBox for iOS
/// </summary>
public class DialogScript : MonoBehaviour {

	/// <summary>
	/// __Internal binds to a native function linked into the iOS build, so AlertView only works
	/// there.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void AlertViewDialog(string messageToShow);

	private static DialogScript instance;

	#region Singleton Instance of the class
	/// <summary>
	/// Gets the instance of the DialogScript
	/// </summary>
	/// <value>The instance.</value>
	public static DialogScript Instance {
		get {
			// Created on first use on a new GameObject, so callers never need one placed in the
			// scene.
			if (instance == null) {
				instance = new GameObject("DialogScript").AddComponent<DialogScript>();
			}
			return instance;
		}
	}
	#endregion

	#region Alert Box for IOS
	/// <summary>
	/// Displays an AlertBox in iOS
	/// </summary>
	/// <param name="message">Message.</param>
	public void AlertView(string message){
		AlertViewDialog (message);
	}

	#endregion

}
