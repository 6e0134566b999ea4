using UnityEngine;

public static partial class Scenes
{
	// ---- S2: tap the bubble with the asked number ----

	static void BubbleCount()
	{
		UiRoot();
	}
}
