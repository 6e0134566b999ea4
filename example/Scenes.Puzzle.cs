using UnityEngine;

public static partial class Scenes
{
	// ---- puzzle: jigsaw boards ----

	static void Puzzle()
	{
		UiRoot();
	}
}
