using UnityEngine;

public static partial class Scenes
{
	// ---- fishnet: catch the fish of the spoken shape ----

	static void Fishnet()
	{
		UiRoot();
	}
}
