/*
 * Taps the Final screen's photo, email and share buttons and inspects the results: the Java call
 * logged to output, and the PNG written under persistentDataPath, which BigGustave reads back so
 * its size can be compared with the screen. It also checks the Facebook requests and forms
 * recorded on the IOSFacebook component.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BigGustave;
using Facebook;
using UnityEngine;
using Xunit;

// The photo, the email and the Facebook share of the final screen.
public class ShareTests : GameTest {

	// Taps the button, checks the buttons hide, runs three seconds of frames, and returns what the Java side got.
	string TapAndWait (string button) {
		Open ("Final");
		Send ("Final/FinalButtons/" + button, "OnClick");
		Assert.False (Active ("Final/FinalButtons"));
		game.Run ("wait 3");
		Assert.True (Active ("Final/FinalButtons"));
		// Takes the rest of the first logged Java line after the class name, or an empty string
		// when there is none.
		return Regex.Match (output.ToString (), "Java: com.velvario.externalfunctions.MainActivity.(.*)").Groups [1].Value;
	}

	[Fact]
	public void ThePhotoIsSavedAndHandedToTakePicture () {
		string call = TapAndWait ("BtnTakePhoto");
		Match path = Regex.Match (call, @"^takePicture\(currentActivity, (.*/PDR\d+\.png)\)$");
		Assert.True (path.Success, call);
		Png photo = Png.Open (File.ReadAllBytes (path.Groups [1].Value));
		Assert.Equal (Screen.width, photo.Width);
		Assert.Equal (Screen.height, photo.Height);
	}

	[Fact]
	public void TheEmailGetsThePhotoAndTheSubject () {
		string call = TapAndWait ("BtnSendEmail");
		Assert.Matches (@"^emailImage\(currentActivity, " + Regex.Escape (Application.persistentDataPath) + @"/PDR\d+\.png, My cotton candy\)$", call);
	}

	[Fact]
	public void AMissingPhotoIsNotHandedOnAndTheButtonsComeBack () {
		Open ("Final");
		Send ("Final/FinalButtons/BtnTakePhoto", "OnClick");
		// Deleting the files during the wait leaves the photo missing when the game looks for it,
		// so the Java call is never made.
		foreach (string file in Directory.GetFiles (Application.persistentDataPath))
			File.Delete (file);
		game.Run ("wait 3");
		Assert.Contains ("File Not Saved", output.ToString ());
		Assert.DoesNotContain ("Java:", output.ToString ());
		Assert.True (Active ("Final/FinalButtons"));
	}

	[Fact]
	public void ShareLogsInWhenNeededAndPostsOnePngPerTap () {
		Assert.False (FB.IsLoggedIn);
		IOSFacebook facebook = FBComponentFactory.GetComponent<IOSFacebook> (IfNotExist.AddNew);
		Open ("Final");
		Send ("Final/FinalButtons/BtnShare", "OnClick");
		Send ("Final/FinalButtons/BtnShare", "OnClick");
		// Two taps log in once and then post twice, so the second tap does not log in again.
		Assert.Equal (new[] { "Login(email,publish_actions)", "API(me/photos, POST)", "API(me/photos, POST)" }, facebook.asked);
		Assert.Equal (Screen.width, Png.Open (facebook.forms.Last ().files ["image"]).Width);
	}
}
