using UnityEngine;

/// <summary>
/// Example script that generates a random set of items and assigns them to the equipment.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	// List of item IDs that will be equipped
	public int[] itemIDs;

	/// <summary>
	/// One-shot setup. Valid IDs are equipped with random quality and level, and unknown IDs are
	/// logged and skipped.
	/// </summary>
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			//Get the equipment
			InvEquipment eq = GetComponent<InvEquipment>();
			
			//If this script doesn't have an InvEquipment on it, add one
			if(eq == null)
			{
				eq = gameObject.AddComponent<InvEquipment>();
			}
			
			// Invalid is the last enum value and serves as the count. Random.Range with ints
			// excludes max, so Invalid is never picked.
			int max = (int) InvGameItem.Quality.Invalid;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];

				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					// This item is a good one
					InvGameItem item = new InvGameItem(id, bi);

					// Determine item properties -- random quality and a level around monster's area
					item.quality = (InvGameItem.Quality)Random.Range(0, max);
					
					//Determine item level
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel,bi.maxItemLevel);

					// Equip this item
					eq.Equip(item);
				}
				else
				{
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}
		// Removes only this component, so the script never runs again while the equipment stays.
		Destroy(this);
	}
}
