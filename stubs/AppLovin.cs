// Stand-in for the AppLovin ad SDK: ads are not rebuilt; it keeps and prints what it was asked.
public class AppLovin {

	public static readonly Asked asked = new Asked ("AppLovin");

	public static void SetSdkKey (string sdkKey) {
		asked.Log ("SetSdkKey(" + sdkKey + ")");
	}

	public static void InitializeSdk () {
		asked.Log ("InitializeSdk()");
	}

	public static void PreloadInterstitial () {
		asked.Log ("PreloadInterstitial()");
	}

	public static void ShowInterstitial () {
		asked.Log ("ShowInterstitial()");
	}
}
