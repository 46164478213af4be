/*
 * Checks the Knight's equipment after startup and after taps on the random-item button, reading
 * the equipped dictionary and the first database's item list.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// EquipItems and EquipRandomItem.
public class InventoryTests : GameTest {

	/// <summary>
	/// Looked up on each use, so every read sees the current component.
	/// </summary>
	InvEquipment Knight {
		get { return game ["Inventory/Knight"].GetComponent<InvEquipment> (); }
	}

	[Fact]
	public void TheListedItemsAreEquippedInTheirLevelRangeAndEquipItemsIsGone () {
		// Runs with no input, so it covers what startup equipped, in insertion order; ID 42 does
		// not resolve, logs a warning and adds nothing.
		Assert.Equal (new[] { "Sword", "Helmet" }, Knight.equipped.Values.Select (item => item.baseItem.name));
		Assert.All (Knight.equipped.Values, item => Assert.InRange (item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel));
		Assert.Contains ("Warning: Can't resolve the item ID of 42", output.ToString ());
		Assert.Null (game ["Inventory/Knight"].GetComponent<EquipItems> ());
	}

	[Fact]
	public void ATapEquipsAnItemOfTheFirstDatabase () {
		// Copied so the tap's changes to equipped don't reach the snapshot; Single then requires
		// exactly one item instance that was not there before.
		Dictionary<InvBaseItem.Slot, InvGameItem> before = new Dictionary<InvBaseItem.Slot, InvGameItem> (Knight.equipped);
		Send ("Inventory/BtnRandomItem", "OnClick");
		InvGameItem item = Knight.equipped.Values.Except (before.Values).Single ();
		Assert.Contains (item.baseItem, InvDatabase.list [0].items);
		Assert.InRange (item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
	}

	[Fact]
	public void ATapOnAnEmptyDatabaseEquipsNothing () {
		InvDatabase.list [0].items.Clear ();
		int equipped = Knight.equipped.Count;
		Send ("Inventory/BtnRandomItem", "OnClick");
		Assert.Equal (equipped, Knight.equipped.Count);
	}
}
