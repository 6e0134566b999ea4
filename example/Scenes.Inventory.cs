using UnityEngine;

public static partial class Scenes
{
	// ---- inventory: the inventory example and the viewport camera ----

	static void Inventory()
	{
		UiRoot();
	}
}
