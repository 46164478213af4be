using UnityEngine;

/// <summary>
/// This script makes it possible to assign inventory items to be worn by model's children.
/// This isn't used when the paper doll is shown, but it may be convenient if you wanted to
/// quickly assign certain inventory items to certain characters.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	/// <summary>
	/// Equips each listed item once with a random quality and level, then removes itself; IDs not
	/// found in the database are logged and skipped.
	/// </summary>
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			// Adds the equipment component when it is missing, so every resolved item has
			// somewhere to be equipped.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// Random.Range with ints excludes the upper bound, so quality is drawn from 0 to 11.
			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					// Create a random item
					InvGameItem item = new InvGameItem(id, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					
					// This script just equips items -- it doesn't handle unequipping.
					eq.Equip(item);
				}
				else
				{
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}

		// Remove this script, since it's now no longer needed.
		Destroy(this);
	}
}
