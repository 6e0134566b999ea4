using UnityEngine;

public static partial class Scenes
{
	// ---- Untitled: shape tracing ----

	static void Untitled()
	{
		UiRoot();
	}
}
