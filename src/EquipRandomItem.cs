using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sample script showing how you can implement a randomly-generating equipment generator.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick()
	{
		if (equipment == null) return;

		// Get a list of the available items
		List<InvBaseItem> items = InvDatabase.list[0].items;

		// With an empty list Random.Range(0, 0) returns 0 and items[0] would throw, so stop here.
		if (items.Count == 0) return;

		// As in EquipItems, quality is drawn from 0 to 11 because the int upper bound is
		// exclusive.
		int maxQuality = 12;

		// Pick a random item
		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];

		// Create a random item
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip it
		equipment.Equip(item);
	}
}
