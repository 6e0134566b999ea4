using UnityEngine;

public static partial class Scenes
{
	// ---- RenZhiShouYe: the home scene ----

	static void Home()
	{
		GameObject root = UiRoot();
		GameObject creature = Add(root, "frameCreature", 600, -400);
		creature.AddComponent<MeshRenderer>();
		FrameAnimation frames = creature.AddComponent<FrameAnimation>();
		frames.colCount = 3;
		frames.rowCount = 2;
	}
}
