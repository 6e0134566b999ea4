using UnityEngine;

public static partial class Scenes
{
	// ---- RenZhiShouYe: the home scene ----

	static void Home()
	{
		GameObject root = UiRoot();

		// The sea behind the page: the bubble container, its guns and the creatures.
		GameObject bubbles = Add(root, "bubbleContainer");
		GameObject littleBubble = Template("littleBubble_Pra");
		Add(littleBubble, "ABCDE").AddComponent<SpriteRenderer>();
		Resources.Register("littleBubble_Pra", littleBubble);
		for (int tag = 0; tag <= 10; tag++)
		{
			gun_0 gun = Add(root, "gun_" + tag, tag == 10 ? -325 : -864 + 192 * tag, tag == 10 ? 275 : -640).AddComponent<gun_0>();
			gun.in_gunTag = tag;
			gun.gobj_bubbleContainer = bubbles;
		}
		Add(root, "bigFish", 300, -200).AddComponent<BigfishSwim>();
		GameObject cuttlefish = Add(root, "cuttlefish", 700, -500);
		cuttlefish.AddComponent<TweenPosition>();
		cuttlefish.AddComponent<Cuttlefish>();
		Add(root, "leftFish", 500, 300).AddComponent<left_fish_Animation>();
		Add(root, "rightFish", -500, 100).AddComponent<right_fish_Animation>();
		Add(root, "haidan", -800, -500).AddComponent<Haidan>();
		Add(root, "ToolsEngine").AddComponent<ToolsEngine>();

		// The page: bubble buttons that open the games, and the key watcher.
		GameObject page = Add(root, "MainPageContainer");
		page.AddComponent<MainPageContainer>();
		int[] tags = { 0, 1, 2, 3, 4, 5, 6, 10 };
		for (int i = 0; i < tags.Length; i++)
			Button(page, "bubbleButton" + tags[i], -630 + 180 * i, i % 2 == 0 ? 150 : -50, 160, 160, 10)
				.AddComponent<BubbleButton>().in_ButtonTag = tags[i];

		GameObject creature = Add(root, "frameCreature", 600, -400);
		creature.AddComponent<MeshRenderer>();
		FrameAnimation frames = creature.AddComponent<FrameAnimation>();
		frames.colCount = 3;
		frames.rowCount = 2;
	}
}
