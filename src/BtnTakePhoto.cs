/*
 * Captures the screen to a PNG file and passes it to an Android Java method for saving as a
 * picture. OnClick hides the final buttons, requests the capture and schedules savingImage.
 * savingImage checks that the file exists, calls Java's takePicture with the current activity and
 * the path, and then shows the buttons again.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.IO;

public class BtnTakePhoto : MonoBehaviour
{
	public GameObject finalButtons;
	
	[DllImport ("__Internal")]
	private static extern void savePictureToGallery(string path);
	
	string filePath;
	string fileName;
	
	
	// Use this for initialization
	void Start ()
	{   
        filePath = null;
		// Built once in Start from unpadded date and time parts, so repeated clicks on this object
		// reuse the same file name.
		fileName = "PDR" + System.DateTime.Now.Day
						 + System.DateTime.Now.Month
		                 + System.DateTime.Now.Year 
						 + System.DateTime.Now.Hour 
		                 + System.DateTime.Now.Minute 
		                 + System.DateTime.Now.Second +
		                 ".png";
	}

	void OnClick(){
		// Every platform except the macOS editor takes the capture path.
		if(Application.platform != RuntimePlatform.OSXEditor){
			// Hidden first so the buttons are left out of the captured image.
			finalButtons.SetActive(false);
			Application.CaptureScreenshot(fileName);
			// The capture uses a bare name, so the file is expected under the persistent data
			// path.
			filePath = Application.persistentDataPath + "/" + fileName;
			Debug.Log("Saving");
			// Waits 3 seconds so the screenshot can be written before its existence is checked.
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
			AndroidJavaClass customClass = new AndroidJavaClass("com.velvario.externalfunctions.MainActivity");
			// Unlike the email button, no subject is passed, only the activity and the path.
			customClass.CallStatic("takePicture", activity, filePath);
		}
		else {
			Debug.Log("File Not Saved");
		}
		// The buttons are restored even when no file was found.
		finalButtons.SetActive(true);
	}
}
