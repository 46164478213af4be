/*
 * Captures the screen to a PNG file and hands it to an Android Java method that emails it. OnClick
 * hides the final buttons, requests the capture and schedules savingImage. savingImage checks that
 * the file exists, passes the current activity, the path and emailSubject to Java, and then shows
 * the buttons again.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.IO;

public class BtnSendEmail : MonoBehaviour
{
	public GameObject finalButtons;
	
	[DllImport ("__Internal")]
	private static extern void emailImage(string path);
	
	string filePath;
	string fileName;
	/// <summary>
	/// Passed unchanged to the Java emailImage call.
	/// </summary>
	public string emailSubject;

	
	
	// Use this for initialization
	void Start ()
	{   
        filePath = null;
		// Built once in Start by joining date and time parts with no padding or separators, so
		// every click on this object writes to the same file name.
		fileName = "PDR" + System.DateTime.Now.Day
						 + System.DateTime.Now.Month
		                 + System.DateTime.Now.Year 
						 + System.DateTime.Now.Hour 
		                 + System.DateTime.Now.Minute 
		                 + System.DateTime.Now.Second +
		                 ".png";
	}

	void OnClick(){
		// Only the macOS editor is excluded; every other platform takes the capture path.
		if(Application.platform != RuntimePlatform.OSXEditor){
			// Hidden before the capture so the buttons do not appear in the image.
			finalButtons.SetActive(false);
			Application.CaptureScreenshot(fileName);
			// The capture is given a bare file name, so the expected location is built here under
			// the persistent data path.
			filePath = Application.persistentDataPath + "/" + fileName;
			Debug.Log("Saving");
			// The 3-second delay gives the capture time to be written before savingImage looks for
			// the file.
			Invoke("savingImage",3);
			Debug.Log("Back to Screen");
		}
		else {
			Debug.Log("Can not capture Screenshot from editor");
		} 
	}
	
	void savingImage ()
	{
		if(File.Exists(filePath)){
			Debug.Log("Saved");
			AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
			// A custom Android class; its static emailImage receives the activity, the file path
			// and the subject.
			AndroidJavaClass customClass = new AndroidJavaClass("com.velvario.externalfunctions.MainActivity");
			customClass.CallStatic("emailImage", activity, filePath, emailSubject);
		}
		else {
			Debug.Log("File Not Saved");
		}
		// The buttons come back whether or not the file was found.
		finalButtons.SetActive(true);
	}
}
