using UnityEngine;

/// <summary>
/// Inventory slot specifically designed to work with an item storage.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Storage script that's managing this slot.
	/// </summary>

	public UIItemStorage storage;

	/// <summary>
	/// Slot index reported to the parent storage game item when the item is replaced.
	/// </summary>

	public int slot = 0;

	/// <summary>
	/// Item is determined by the storage pointed to by this slot.
	/// </summary>

	override protected InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// Override the Replace function to have the storage handle this instead.
	/// </summary>

    override protected InvGameItem Replace(InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
