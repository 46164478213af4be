/*
 * Buys or restores packs through the store screen, with IABAndroid.approved deciding which product
 * IDs succeed, then checks the GameIDs flags, the locks still active, the GA events and the log.
 * The flags change only through StoreListner, as the disabled-listener test shows, and ActiveLocks
 * counts lock objects by their path ending.
 */
using System.Linq;
using Xunit;

// The store's purchases and restore through billing, the listener's unlocks, and the alert.
public class StoreTests : GameTest {

	string[] ActiveLocks () {
		// activeSelf ignores parents, so locks under closed screens still count.
		return game.objects.Keys.Where (path => path.EndsWith ("/Lock") && game [path].activeSelf).ToArray ();
	}

	[Fact]
	public void ABoughtSticksPackUnlocksTheSticksAloneAndTheStickMovesOn () {
		IABAndroid.approved.Add ("com.iconic.cotton.candy.maker.sticks");
		Send ("Platform0/BtnStore", "OnClick");
		Send ("StoreScreen", "buySticks");
		Assert.Contains ("IABAndroid.init(" + GameIDs.ANDROID_INAPP_PURCHASE_KEY + ")", output.ToString ());
		Assert.Contains ("GA.GAEventStore(SticksUnlock)", output.ToString ());
		GameIDs ids = GameIDs.Instance;
		Assert.Equal (new[] { true, false, false, false, false }, new[] { ids.Sticks, ids.All, ids.Addons, ids.Backgrounds, ids.Wrappers });
		// Four of the sixteen locks go off, among them every one under Platform3, and stick 3,
		// locked before, now selects and moves on.
		Assert.Equal (12, ActiveLocks ().Length);
		Assert.DoesNotContain (ActiveLocks (), path => path.StartsWith ("Platform3"));

		Open ("Platform3");
		Send ("Platform3/Sticks/3", "OnClick");
		Assert.Equal (3, GameManager.Instance.stickSelected);
		Assert.True (Active ("Platform4"));
	}

	[Fact]
	public void TheAllPackUnlocksAllFourPacks () {
		IABAndroid.approved.Add ("com.iconic.cotton.candy.maker.all");
		Open ("StoreScreen");
		Send ("StoreScreen", "buyEverything");
		GameIDs ids = GameIDs.Instance;
		Assert.True (ids.All && ids.Sticks && ids.Addons && ids.Backgrounds && ids.Wrappers);
		Assert.Empty (ActiveLocks ());
		Assert.Contains ("GA.GAEventStore(UnlockEverything)", output.ToString ());
	}

	[Fact]
	public void UnpaidPurchasesLeaveEverythingLocked () {
		Open ("StoreScreen");
		// Nothing is approved, so each of the five purchases fails and logs its product, and no GA
		// event is sent for any.
		foreach (string button in new[] { "buyEverything", "buySticks", "buyWrappers", "buyAdons", "buyBackgrounds" })
			Send ("StoreScreen", button);
		foreach (string pack in new[] { "all", "sticks", "wrappers", "addons", "backgrounds" })
			Assert.Contains ("purchaseFailedEvent: com.iconic.cotton.candy.maker." + pack, output.ToString ());
		GameIDs ids = GameIDs.Instance;
		Assert.False (ids.All || ids.Sticks || ids.Addons || ids.Backgrounds || ids.Wrappers);
		Assert.Equal (16, ActiveLocks ().Length);
		Assert.DoesNotContain ("GA.", output.ToString ());
	}

	[Fact]
	public void RestoreBringsBackWhatWasApproved () {
		IABAndroid.approved.Add ("com.iconic.cotton.candy.maker.wrappers");
		Open ("StoreScreen");
		// Only the approved wrappers product comes back.
		Send ("StoreScreen", "restorePurchases");
		Assert.True (GameIDs.Instance.Wrappers);
		Assert.False (GameIDs.Instance.Sticks);
		Assert.Contains ("transactionsRestoredEvent", output.ToString ());
	}

	[Fact]
	public void ADisabledListenerUnlocksNothing () {
		IABAndroid.approved.Add ("com.iconic.cotton.candy.maker.addons");
		// With the listener off, the approved purchase changes no flag.
		game ["StoreListner"].GetComponent<StoreListner> ().enabled = false;
		Open ("StoreScreen");
		Send ("StoreScreen", "buyAdons");
		Assert.False (GameIDs.Instance.Addons);
	}

	[Fact]
	public void TheAlertReachesTheNativeAlertViewDialog () {
		// There is no assertion; the test passes as long as the call does not throw.
		DialogScript.Instance.AlertView ("Purchase Successfull");
	}
}
