using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how to equip a randomly generated item onto an existing InvEquipment item when the attached button gets clicked on.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	// The equipment the item will end up in
	public InvEquipment equipment;

	/// <summary>
	/// Equips a random item from the first database only. Clicks do nothing without equipment or
	/// when that database is empty.
	/// </summary>
	void OnClick ()
	{
		if (equipment == null) return;

		// Get the database of items and make sure that there are items to play with
		List<InvBaseItem> itemList = InvDatabase.list[0].items;
		if (itemList.Count == 0) return;

		// Max is determined by the number of quality levels
		int max = (int) InvGameItem.Quality.Invalid;

		// Get a random item and extract its properties
		int index = Random.Range(0, itemList.Count);
		InvBaseItem baseItem = itemList[index];
		// The list index is passed as the item's ID.
		InvGameItem item = new InvGameItem(index, baseItem);

		// Determine item properties -- random quality and a level around monster's area
		item.quality = (InvGameItem.Quality)Random.Range(0, max);

		//Determine item level
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel,baseItem.maxItemLevel);

		// Equip this item
		equipment.Equip(item);
	}
}
