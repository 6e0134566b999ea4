using UnityEngine;

public static partial class Scenes
{
	// ---- inventory: the inventory example and the viewport camera ----

	static void Inventory()
	{
		GameObject root = UiRoot();
		InvDatabase db = Add(null, "ItemDatabase").AddComponent<InvDatabase>();
		db.items.Add(Item(1, "Sword", InvBaseItem.Slot.Weapon, 1, 10));
		db.items.Add(Item(2, "Shield", InvBaseItem.Slot.Shield, 5, 15));
		db.items.Add(Item(3, "Armor", InvBaseItem.Slot.Body, 10, 20));
		db.items.Add(Item(4, "Axe", InvBaseItem.Slot.Weapon, 20, 30));

		GameObject character = Add(null, "Character", 10, 0);
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 7 };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body };
		for (int i = 0; i < slots.Length; i++)
		{
			Add(character, slots[i] + "Point", 0.5f * i - 0.5f, 0).AddComponent<InvAttachmentPoint>().slot = slots[i];
			UIEquipmentSlot slot = ItemSlot<UIEquipmentSlot>(root, slots[i] + "Slot", -700, 300 - 200 * i);
			slot.equipment = equipment;
			slot.slot = slots[i];
		}
		UIItemStorage storage = Add(root, "Storage", 300, 300).AddComponent<UIItemStorage>();
		storage.maxItemCount = 4;
		for (int i = 0; i < storage.maxItemCount; i++)
		{
			UIStorageSlot slot = ItemSlot<UIStorageSlot>(storage.gameObject, "StorageSlot" + i, 200 * i, 0);
			slot.storage = storage;
			slot.slot = i;
		}
		Button(root, "EquipRandomButton", -700, -400, 300, 120).AddComponent<EquipRandomItem>().equipment = equipment;

		GameObject viewport = Add(null, "ViewportCamera", 10, 0);
		viewport.AddComponent<Camera>();
		UIViewport view = viewport.AddComponent<UIViewport>();
		view.topLeft = Add(root, "TopLeft", -200, 400).transform;
		view.bottomRight = Add(root, "BottomRight", 600, -200).transform;
	}

	static InvBaseItem Item(int id, string name, InvBaseItem.Slot slot, int minLevel, int maxLevel)
	{
		return new InvBaseItem { id16 = id, name = name, slot = slot, minItemLevel = minLevel, maxItemLevel = maxLevel, attachment = Template(name + "Model"), iconName = name };
	}

	/// <summary>A slot button with its icon and label.</summary>
	static T ItemSlot<T>(GameObject parent, string name, float x, float y) where T : UIItemSlot
	{
		T slot = Button(parent, name, x, y, 160, 160, 2).AddComponent<T>();
		slot.icon = Widget<UISprite>(slot.gameObject, name + "Icon", 0, 0, 140, 140, 3);
		slot.label = Widget<UILabel>(slot.gameObject, name + "Label", 0, -100, 200, 30, 3);
		return slot;
	}
}
