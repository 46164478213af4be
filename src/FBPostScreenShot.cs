using UnityEngine;
using System.Collections;

public class FBPostScreenShot : MonoBehaviour
{

	/// <summary>
	/// Reading pixels before the frame ends would capture an incomplete image.
	/// </summary>
	IEnumerator TakeScreenshotAndShare()
	{     
		// Wait for the end of the frame
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		// RGB24 drops alpha; the texture matches the screen size.
		Texture2D tex = new Texture2D(width,height, TextureFormat.RGB24, false);
		// Read screen contents into the texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		// Encode texture into PNG
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		
		
		/* *** SHARE ON FACEBOOK *** */
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "MyScore.png");
		// Posts the PNG as a photo on the user's own feed.
		FB.API("me/photos", Facebook.HttpMethod.POST, CallbackPicture, wwwForm);

	}
	
	
	/// <summary>
	/// Starts sharing only after a successful login.
	/// </summary>
	void LoginCallback(FBResult result)
	{
		if (result.Error != null)
		{
			Debug.Log("Error Response:\n" + result.Error);
		}
		else if (!FB.IsLoggedIn)
		{
			Debug.Log("Login cancelled by Player");
		}
		else
		{
			StartCoroutine(TakeScreenshotAndShare());
		}
	}
	
	void CallbackPicture(FBResult res)
	{
		if(res != null && res.Error == null)
			Debug.Log("Picture Posted");
	}
	
	
	
	
	
	void OnClick(){
		if (!FB.IsLoggedIn)
		{
			FB.Login("email,publish_actions", LoginCallback);
		}
		else
		{
			StartCoroutine(TakeScreenshotAndShare());
		}
	}
}
