using UnityEngine;

public static partial class Scenes
{
	// ---- pearls: count the fish, pick the bubble ----

	static void Pearls()
	{
		UiRoot();
	}
}
