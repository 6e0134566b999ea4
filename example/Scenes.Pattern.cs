using UnityEngine;

public static partial class Scenes
{
	// ---- pattern1 ... pattern6: find the missing animal ----

	static void Pattern(int level)
	{
		UiRoot();
	}
}
