using UnityEngine;

/// <summary>
/// This script should be attached to each inventory slot responsible for holding an equipped item.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// With no equipment assigned, the slot shows nothing. Replace then hands back the same item,
	/// so the caller keeps it.
	/// </summary>
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	// Item slots must override this property to figure out who is their parent.
	override protected InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	// Item slots must override this function and remove the item from its source.
	override protected InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
