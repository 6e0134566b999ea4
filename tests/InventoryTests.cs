/*
 * Checks the inventory scene. The character starts with equipment drawn from its item list, and
 * the random-equip button adds an item. An item moves between an equipment slot and a storage slot
 * by way of the held item. A viewport camera's rect follows two corner objects. AssertAttached
 * ties equipment to the scene graph: a slot's attachment point has one child, the clone of the
 * item's attachment, when the slot is filled, and none when it is empty.
 */
using UnityEngine;
using Xunit;

public class InventoryTests : SceneTest
{
	static InvGameItem Equipped(InvBaseItem.Slot slot) { return Find("Character").GetComponent<InvEquipment>().GetItem(slot); }

	static void AssertAttached(InvBaseItem.Slot slot)
	{
		Transform point = Find(slot + "Point").transform;
		InvGameItem item = Equipped(slot);
		Assert.Equal(item == null ? 0 : 1, point.childCount);
		if (item != null) Assert.Equal(item.baseItem.attachment.name + "(Clone)", point.GetChild(0).name);
	}

	[Fact]
	public void ListedItemsAreEquippedAndSlotsSwapWithTheHeldItem()
	{
		Load("inventory");
		Engine.Frame();
		// An unresolved item ID is reported as a warning, and the remaining listed items are still
		// equipped.
		Assert.Contains("Warning: Can't resolve the item ID of 7", output.ToString());
		// After the first frame the Character carries no EquipItems component.
		Assert.Null(Find("Character").GetComponent<EquipItems>());
		InvGameItem sword = Equipped(InvBaseItem.Slot.Weapon), shield = Equipped(InvBaseItem.Slot.Shield);
		Assert.Equal("Sword", sword.baseItem.name);
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.InRange(shield.itemLevel, 5, 15);
		Assert.True(shield.quality < InvGameItem.Quality.Invalid);
		Assert.Null(Equipped(InvBaseItem.Slot.Body));
		AssertAttached(InvBaseItem.Slot.Weapon);
		Assert.Equal(sword.name, Find("WeaponSlotLabel").GetComponent<UILabel>().text);

		Engine.Tap(Find("EquipRandomButton"));
		InvGameItem[] now = { Equipped(InvBaseItem.Slot.Weapon), Equipped(InvBaseItem.Slot.Shield), Equipped(InvBaseItem.Slot.Body) };
		// Exactly one of the three slots holds an item that is neither the original sword nor the
		// original shield.
		Assert.Single(System.Array.FindAll(now, i => i != sword && i != shield && i != null));
		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body }) AssertAttached(slot);

		InvGameItem shieldNow = Equipped(InvBaseItem.Slot.Shield);
		// Tapping a filled slot takes its item into hand, leaving the slot empty and its
		// attachment point without a child.
		Engine.Tap(Find("ShieldSlot"));
		Assert.Null(Equipped(InvBaseItem.Slot.Shield));
		AssertAttached(InvBaseItem.Slot.Shield);
		// Tapping the empty storage slot drops the held item there; tapping it again picks the
		// item up, and tapping the shield slot puts the same instance back.
		Engine.Tap(Find("StorageSlot0"));
		Assert.Same(shieldNow, Find("Storage").GetComponent<UIItemStorage>().GetItem(0));
		Engine.Tap(Find("StorageSlot0"));
		Engine.Tap(Find("ShieldSlot"));
		Assert.Same(shieldNow, Equipped(InvBaseItem.Slot.Shield));
		AssertAttached(InvBaseItem.Slot.Shield);
	}

	/// <summary>The rect in screen pixels.</summary>
	static void AssertRect(float x, float y, float width, float height, Rect rect)
	{
		// Scales the normalized rect by the screen size and compares each of the four values
		// within 0.01 pixel.
		Assert.Equal(new[] { x, y, width, height }, new[] { rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height }, (a, b) => System.Math.Abs(a - b) < 0.01f);
	}

	[Fact]
	public void ViewportCameraFollowsItsCorners()
	{
		Load("inventory");
		Engine.Frame();
		Camera cam = Find("ViewportCamera").GetComponent<Camera>();
		AssertRect(760, 440, 800, 600, cam.rect);
		Find("TopLeft").transform.localPosition = new Vector3(-400, 520, 0);
		Engine.Frame();
		// Moving TopLeft keeps the right edge at 1560 and the bottom at 440, while the left edge
		// goes from 760 to 560 and the top from 1040 to 1160.
		AssertRect(560, 440, 1000, 720, cam.rect);
		// The orthographic size equals the rect's pixel height over the screen height, to four
		// decimal places.
		Assert.Equal(720f / Screen.height, cam.orthographicSize, 4);
	}
}
