using UnityEngine;

public static partial class Scenes
{
	// ---- S8_scene and shells4: colour mixing ----

	static void Shells8()
	{
		UiRoot();
	}

	static void Shells4()
	{
		UiRoot();
	}
}
