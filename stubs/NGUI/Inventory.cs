// Stand-in for NGUI's inventory example classes (InvBaseItem, InvGameItem, InvDatabase,
// InvEquipment, UIItemStorage, UIItemSlot): what EquipItems, EquipRandomItem, the two slots and
// InvAttachmentPoint need of them.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body }

	public int id16;
	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	public GameObject attachment;
	public string iconName = "";
}

[System.Serializable]
public class InvGameItem
{
	public enum Quality { Broken, Cursed, Damaged, Worn, Sturdy, Polished, Improved, Crafted, Superior, Enchanted, Magical, Legendary, Epic, Invalid }

	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;
	readonly InvBaseItem mBaseItem;

	/// <summary>
	/// The id is ignored here; NGUI's InvGameItem keeps it and, when no base item was given, looks
	/// one up in the databases by that id.
	/// </summary>
	public InvGameItem(int id, InvBaseItem bi) { mBaseItem = bi; }

	public InvBaseItem baseItem { get { return mBaseItem; } }
	public string name { get { return mBaseItem == null ? null : quality + " " + mBaseItem.name + " (level " + itemLevel + ")"; } }
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>Every database in the loaded scene.</summary>
	public static InvDatabase[] list
	{
		get
		{
			List<InvDatabase> all = new List<InvDatabase>();
			foreach (GameObject o in Engine.objects) all.AddRange(o.GetComponents<InvDatabase>());
			return all.ToArray();
		}
	}

	/// <summary>
	/// Compares the id directly with id16 in every database, whereas NGUI's FindByID takes the
	/// database id from the upper 16 bits and the item id from the lower 16.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id16 == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item in its slot and hands back the one that was there.</summary>
	public InvGameItem Equip(InvGameItem item) { return item == null ? null : Replace(item.baseItem.slot, item); }

	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
			if (point.slot == slot) point.Attach(item == null ? null : item.baseItem.attachment);
		return prev;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	readonly Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}

	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		return prev;
	}
}

/// <summary>Shows the item it observes; a click swaps that item with the one held.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UISprite icon;
	public UILabel label;

	/// <summary>The item the pointer holds between clicks.</summary>
	public static InvGameItem heldItem;

	abstract protected InvGameItem observedItem { get; }
	abstract protected InvGameItem Replace(InvGameItem item);

	void OnClick() { heldItem = Replace(heldItem); }

	void Update()
	{
		InvGameItem item = observedItem;
		if (icon != null)
		{
			icon.enabled = item != null;
			if (item != null) icon.spriteName = item.baseItem.iconName;
		}
		if (label != null) label.text = item == null ? "" : item.name;
	}

	public override string Show()
	{
		InvGameItem item = observedItem;
		return GetType().Name + " holds " + (item == null ? "nothing" : item.name);
	}
}
