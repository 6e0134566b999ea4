using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// ---- aquarium: the tray and the aquarium ----

	static void Aquarium()
	{
		GameObject root = UiRoot();
		// Created before the tray, so its Awake fills the counters before the tray reads them.
		PublicDateClass date = Add(root, "PublicDate").AddComponent<PublicDateClass>();
		date.button = Button(root, "backButton", -840, 540, 160, 120, 10);
		GameObject smoke = Template("dieSmoke");
		UISprite smokeSprite = smoke.AddComponent<UISprite>();
		smokeSprite.atlas = Atlas("smoke atlas", "smoke_1", "smoke_2", "smoke_3");
		smokeSprite.spriteName = "smoke_1";
		smokeSprite.depth = 2;
		smoke.AddComponent<UISpriteAnimation>().framesPerSecond = 6;
		date.GetDieCircle = smoke;
		date.DistanceTime = 3;

		// The aquarium: fish live above local y -286, walls stand at both sides.
		Widget<UISprite>(root, "aquariumBackground", 0, 0, 1920, 1280, -10).spriteName = "aquarium";
		GameObject container = Add(root, "Container-fishs");
		foreach (float x in new[] { -960f, 960f })
		{
			GameObject wall = Add(container, x < 0 ? "leftWall" : "rightWall", x, 0);
			wall.tag = "wall";
			Collide(wall, 200, 1000);
		}

		List<GameObject> fishes = new List<GameObject>();
		string[] shadows = new string[20];
		for (int i = 1; i <= 20; i++)
		{
			GameObject fish = Template("fish_" + i);
			UISprite sprite = fish.AddComponent<UISprite>();
			sprite.atlas = Atlas("fish_" + i + " atlas", "fish_" + i + "_1", "fish_" + i + "_2", "fish_" + i + "_3");
			sprite.spriteName = "fish_" + i + "_1";
			sprite.width = 200;
			sprite.height = 140;
			fish.AddComponent<UISpriteAnimation>().framesPerSecond = 8;
			fishes.Add(fish);
			shadows[i - 1] = "s_10_fish_" + i;
		}

		// The slot: an invisible widget over its fish and label, taking the press and the drop.
		GameObject slot = Template("item");
		slot.AddComponent<UIWidget>().depth = 8;
		Collide(slot, 300, 260);
		slot.AddComponent<ClickFishhook>();
		GameObject label = Template("amountLabel");
		label.AddComponent<UILabel>().depth = 3;
		label.AddComponent<HookAmountLabel>();

		// The tray: a clipped scroll view along the bottom, the slots in a row inside it.
		GameObject scrollView = Add(root, "ScrollView", 0, -460);
		scrollView.AddComponent<UIPanel>();
		scrollView.AddComponent<ScrollViewMoveAction>();
		InitScrollView tray = Add(scrollView, "Grid", -600, 0).AddComponent<InitScrollView>();
		tray.prefabItem = slot;
		tray.prefabLabel = label;
		tray.prefabList = fishes;
		tray.fish_shadow_Atlas = Atlas("fish shadow atlas", shadows);
		tray.distans = 330;
		tray.ScrollPanel = scrollView;
		tray.scrollView = scrollView;
	}
}
