/*
 * Drives the ad calls by name and checks the call log the game writes to output: AppLovin is set
 * up with the Android key and then shown, the RevMob popup runs with its callbacks and GA event,
 * and Chartboost handles the interstitial and more-apps flows. Contains checks that the setup
 * calls appear back to back, and EndsWith checks that the show call comes last.
 */
using Xunit;

// AppLovin, RevMob's popup, Chartboost's interstitial and more games.
public class AdsTests : GameTest {

	[Fact]
	public void AppLovinStartsWithTheGamesKeyAndShowsAnInterstitial () {
		Send ("Ads", "applovinShowInterstitial");
		Assert.Contains ("AppLovin.SetSdkKey(" + GameIDs.APPLOVIN_APP_ID_ANDROID + ")", output.ToString ());
		Assert.Contains ("AppLovin.InitializeSdk()\nAppLovin.PreloadInterstitial()", output.ToString ());
		Assert.EndsWith ("AppLovin.ShowInterstitial()\n", output.ToString ());
	}

	[Fact]
	public void ThePopupCallsDialogAdBackAndGAGetsTheDialogAdEvent () {
		Send ("DialogAd", "ShowDialogAd");
		// The whole tail is matched, so the order is fixed: receive, then the GA event, then
		// displayed.
		Assert.EndsWith ("RevMob.ShowPopup()\nAd did receive.\nGA.GAEventDialogAdServed()\nAd displayed.\n", output.ToString ());
	}

	[Fact]
	public void TheFullScreenAdIsCachedAndShown () {
		Send ("Ads", "ShowFullScreenAd");
		Assert.Contains ("ChartBoostCustom.Init()\nChartBoostCustom.CacheUpdate()", output.ToString ());
		Assert.EndsWith ("ChartBoostCustom.ShowInterstitial()\n", output.ToString ());
	}

	[Fact]
	public void MoreGamesSendsGAsEventAndShowsMoreApps () {
		Send ("Ads", "ShowMoreGames");
		Assert.Contains ("ChartBoostCustom.CacheMoreApps()", output.ToString ());
		Assert.EndsWith ("GA.GAEventMoreGames()\nChartBoostCustom.ShowMoreApps()\n", output.ToString ());
	}
}
