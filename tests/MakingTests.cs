/*
 * Walks the candy-making screens Platform0 to Platform4 and then Final by sending taps and trigger
 * events, then checks GameManager's selections, which children are active, and the physics and
 * animation state. Several effects are delayed, so tests advance frames with wait before looking.
 * Locked sticks and picker items are checked against the IABAndroid purchase call logged in
 * output, and the lock test buys the all pack first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The making flow, sugar, the candy on the machine, sticks, decorating and the locks.
public class MakingTests : GameTest {

	[Fact]
	public void NextOpensEachPlatformInTurnAndSilencesTheMachineAndTopView () {
		Send ("Platform0/Next", "OnClick");
		Send ("Platform1/Next", "OnClick");
		// 1100 grows the candy past full size, which is what brings Platform2's Next button up;
		// 500 alone gives about 0.5.
		Send ("Platform2/Trigger", "OnTriggerStay", 1100);
		Send ("Platform2/Next", "OnClick");
		Send ("Platform3/Sticks/0", "OnClick");
		Send ("Platform4/Next", "OnClick");
		Assert.True (Active ("Final"));
		Assert.All (Enumerable.Range (0, 5), i => Assert.True (game ["Platform" + i].animation.isPlaying));
		Assert.False (game ["Platform2"].audio.enabled);
		Assert.False (game ["Platform4"].audio.enabled);
	}

	[Fact]
	public void TheChosenSugarShowsOnTheMachineAfterItsTime () {
		Send ("Platform0/Next", "OnClick");
		Send ("Platform1/Sugars/2", "OnClick");
		Send ("Platform1/Next", "OnClick");
		Assert.Equal (2, GameManager.Instance.sugarSelected);
		Assert.False (Active ("Platform2/Sugars/2"));
		// The sugar on Platform2 only appears after this delay, so it is still inactive just
		// before.
		game.Run ("wait 0.5");
		Assert.Equal (new[] { 2 }, Enumerable.Range (0, 6).Where (i => Active ("Platform2/Sugars/" + i)));
	}

	[Fact]
	public void TheCandyGrowsAndSpinsWhileTheConeStaysAndNextShowsAtFullSize () {
		Send ("Platform0/Next", "OnClick");
		Send ("Platform1/Sugars/3", "OnClick");
		Send ("Platform1/Next", "OnClick");
		game.Run ("wait 0.5");
		GameObject candy = game ["Platform2/Sugars/3/Candy"];
		// Starts at zero scale and grows while the trigger is held: 500 gives about 0.5, another
		// 600 reaches at least 1, and only then does Next show.
		Assert.Equal (0, candy.transform.localScale.x);

		Send ("Platform2/Trigger", "OnTriggerEnter");
		Assert.Equal (new Vector3 (0, 0, -1), candy.constantForce.torque);
		Send ("Platform2/Trigger", "OnTriggerStay", 500);
		Assert.InRange (candy.transform.localScale.x, 0.49f, 0.51f);
		Assert.False (Active ("Platform2/Next"));
		Send ("Platform2/Trigger", "OnTriggerStay", 600);
		Assert.True (candy.transform.localScale.x >= 1);
		Assert.True (Active ("Platform2/Next"));

		// Gives the candy spin so the exit can be seen stopping both the velocity and the torque.
		candy.rigidbody.angularVelocity = new Vector3 (0, 0, 5);
		Send ("Platform2/Trigger", "OnTriggerExit");
		Assert.Equal (new Vector3 (), candy.rigidbody.angularVelocity);
		Assert.Equal (new Vector3 (), candy.constantForce.torque);

		game ["Platform2/Cone"].transform.position = new Vector3 (2, 3, 0);
		game.Run ("wait 0.1");
		// The candy follows the cone one unit above it: cone y 3 puts the candy at y 4.
		Assert.Equal (new Vector3 (2, 4, 0), candy.transform.position);
	}

	[Fact]
	public void AFreeStickIsChosenMovesOnAndShowsAfterItsTime () {
		Open ("Platform3");
		Send ("Platform3/Sticks/6", "OnClick");
		Assert.Equal (6, GameManager.Instance.stickSelected);
		Assert.True (Active ("Platform4"));
		game.Run ("wait 0.5");
		Assert.Equal (new[] { 6 }, Enumerable.Range (0, 8).Where (i => Active ("Platform4/Sticks/" + i)));
	}

	[Fact]
	public void ALockedStickAsksTheStoreAndNeitherSelectsNorMovesOn () {
		Open ("Platform3");
		Send ("Platform3/Sticks/3", "OnClick");
		Assert.Contains ("IABAndroid.purchaseProduct(com.iconic.cotton.candy.maker.sticks)", output.ToString ());
		// Stays at its starting 0, since the locked stick neither selects nor opens Platform4.
		Assert.Equal (0, GameManager.Instance.stickSelected);
		Assert.False (Active ("Platform4"));
	}

	[Fact]
	public void BtnRightPlaysBothSticksBackwardsAndWrapsFromZeroToSeven () {
		Open ("Platform3");
		Send ("Platform3/BtnRight", "OnClick");
		// Moving right from stick 0 wraps to 7, the last of eight; stick 0's StickRight and stick
		// 7's StickLeft are both enabled and played backwards from time 1.
		Assert.Equal (7, GameManager.Instance.stickSelected);
		foreach (AnimationState state in new[] { game ["Platform3/Sticks/0"].animation ["StickRight"], game ["Platform3/Sticks/7"].animation ["StickLeft"] }) {
			Assert.Equal (-1, state.speed);
			Assert.Equal (1, state.time);
			Assert.True (state.enabled);
		}
		Send ("Platform3/BtnRight", "OnClick");
		Assert.Equal (6, GameManager.Instance.stickSelected);
	}

	[Theory]
	[InlineData ("BtnAddOns", "Platform4/AddOnPicker", "Platform4/AddOns")]
	[InlineData ("BtnBackgrounds", "Platform4/BGPicker", "Platform4/Backgrounds")]
	[InlineData ("BtnWrappers", "Platform4/WrapperPicker", "Platform4/Wrappers")]
	public void EachTabOpensItsPickerAndAFreeItemIsChosenAndShownAlone (string tab, string picker, string shown) {
		Open ("Platform4");
		Send ("Platform4/" + tab, "OnClick");
		// Active is used as the predicate, so exactly one of the three pickers may be open: the
		// one for the tab.
		Assert.Equal (new[] { picker }, new[] { "Platform4/AddOnPicker", "Platform4/BGPicker", "Platform4/WrapperPicker" }.Where (Active));
		Send (picker + "/4", "OnClick");
		Assert.False (Active (picker));
		// Item 4 is free; only it is shown among the eight on the platform, and the picker closes.
		Assert.Equal (new[] { 4 }, Enumerable.Range (0, 8).Where (i => Active (shown + "/" + i)));
	}

	[Fact]
	public void ALockedAddOnBackgroundOrWrapperAsksForItsPackAndThePickerStaysOpen () {
		Open ("Platform4");
		foreach (string picker in new[] { "AddOnPicker", "BGPicker", "WrapperPicker" }) {
			Open ("Platform4/" + picker);
			// Item 7 is locked in every picker, so each tap logs a purchase request for its pack
			// and the picker stays open.
			Send ("Platform4/" + picker + "/7", "OnClick");
			Assert.True (Active ("Platform4/" + picker));
		}
		foreach (string pack in new[] { "addons", "backgrounds", "wrappers" })
			Assert.Contains ("IABAndroid.purchaseProduct(com.iconic.cotton.candy.maker." + pack + ")", output.ToString ());
		GameManager selections = GameManager.Instance;
		// All three selections stay at -1, meaning nothing is chosen.
		Assert.Equal (new[] { -1, -1, -1 }, new[] { selections.AddOnSelected, selections.BGSelected, selections.WrapperSelected });
	}

	[Fact]
	public void NothingChosenLeavesAddOnsAndWrappersAsTheyAreAndHidesTheBackgrounds () {
		// Forces item 2 visible everywhere; opening Platform4 with no choices then hides only the
		// background.
		foreach (string shown in new[] { "AddOns", "Wrappers", "Backgrounds" })
			game ["Platform4/" + shown + "/2"].SetActive (true);
		Open ("Platform4");
		Assert.True (Active ("Platform4/AddOns/2"));
		Assert.True (Active ("Platform4/Wrappers/2"));
		Assert.False (Active ("Platform4/Backgrounds/2"));
	}

	[Fact]
	public void TheUnlockScriptsHideTheirLocksOnceEverythingIsBought () {
		IABAndroid.approved.Add ("com.iconic.cotton.candy.maker.all");
		Send ("Platform0/BtnStore", "OnClick");
		Send ("StoreScreen", "buyEverything");
		// Every lock is found by path and forced on after the purchase, so hiding them must come
		// from opening the screens and pickers that hold them; the scene has sixteen.
		string[] locks = game.objects.Keys.Where (path => path.EndsWith ("/Lock")).ToArray ();
		foreach (string path in locks)
			game [path].SetActive (true);
		foreach (string path in new[] { "Platform3", "Platform4", "Platform4/AddOnPicker", "Platform4/BGPicker", "Platform4/WrapperPicker" })
			Open (path);
		Assert.Equal (16, locks.Length);
		Assert.DoesNotContain (locks, path => game [path].activeSelf);
	}
}
