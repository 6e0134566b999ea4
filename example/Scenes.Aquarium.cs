using UnityEngine;

public static partial class Scenes
{
	// ---- aquarium: the tray and the aquarium ----

	static void Aquarium()
	{
		UiRoot();
	}
}
