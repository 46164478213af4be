// Stand-in for NGUI's inventory (InvBaseItem, InvDatabase, InvGameItem, InvEquipment, NGUITools.RandomRange):
// a small working replacement written from EquipItems' and EquipRandomItem's calls.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem {

	public enum Slot { None, Weapon, Shield, Head }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvDatabase : MonoBehaviour {

	// The databases in the scene.
	public static readonly List<InvDatabase> list = new List<InvDatabase> ();

	public List<InvBaseItem> items = new List<InvBaseItem> ();

	void OnEnable () {
		list.Add (this);
	}

	void OnDisable () {
		list.Remove (this);
	}

	public static InvBaseItem FindByID (int id) {
		foreach (InvDatabase database in list)
			foreach (InvBaseItem item in database.items)
				if (item.id == id)
					return item;
		return null;
	}
}

public class InvGameItem {

	public enum Quality { Broken, Poor, Worn, Plain, Sound, Fine, Good, Keen, Rare, Choice, Grand, Perfect }

	public readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem) {
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvEquipment : MonoBehaviour {

	// One item per slot.
	public readonly Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem> ();

	public void Equip (InvGameItem item) {
		equipped [item.baseItem.slot] = item;
		Debug.Log ("Equipped " + item.baseItem.name + " (" + item.quality + ", level " + item.itemLevel + ") in " + item.baseItem.slot);
	}
}

public static class NGUITools {

	// From min to max, both included.
	public static int RandomRange (int min, int max) {
		return Random.Range (min, max + 1);
	}
}
