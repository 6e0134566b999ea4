using UnityEngine;

public static partial class Scenes
{
	// ---- pattern1 ... pattern6: find the missing animal ----

	static void Pattern(int level)
	{
		GameObject root = UiRoot();
		GameControlScript game = GameObject.Find("Camera").AddComponent<GameControlScript>();
		game.Level = level;

		// The six animal prefabs: slope, end (a y, or an x for animal6 that leaves sideways) and speed.
		float[] slopes = { 2f, -2f, 3f, 0f, -3f, 0f };
		float[] ends = { 800f, 800f, 800f, 800f, 800f, -1200f };
		UIAtlas animals = Atlas("animalAtlas");
		GameObject[] prefabs = new GameObject[6];
		for (int n = 1; n <= 6; n++)
		{
			animals.spriteNames.AddRange(new[] { "animal" + n + "_0", "animal" + n + "_1", "animal" + n + "_2" });
			GameObject animal = Template("animal" + n);
			animal.tag = "animal" + n;
			UISprite sprite = animal.AddComponent<UISprite>();
			sprite.atlas = animals;
			sprite.spriteName = "animal" + n + "_0";
			sprite.width = sprite.height = 200;
			sprite.depth = 2;
			sprite.enabled = false;
			UISpriteAnimation frames = animal.AddComponent<UISpriteAnimation>();
			frames.namePrefix = "animal" + n + "_";
			frames.framesPerSecond = 6;
			frames.loop = false;
			AnimalScript script = animal.AddComponent<AnimalScript>();
			script.closeTouch = true;
			script.KValue = slopes[n - 1];
			script.EndPositonY = ends[n - 1];
			script.Speed = 600f;
			Collide(animal, 200, 200);
			prefabs[n - 1] = animal;
		}
		game.animal1 = prefabs[0]; game.animal2 = prefabs[1]; game.animal3 = prefabs[2];
		game.animal4 = prefabs[3]; game.animal5 = prefabs[4]; game.animal6 = prefabs[5];

		GameObject panel = Add(root, "Panel");
		panel.AddComponent<UIPanel>();
		Widget<UISprite>(panel, "QuesSprite", 2000, 1, 200, 200, 2).spriteName = "question";
		UIAtlas paopao = Atlas("paopaoAtlas", "s_3_paopao_0000", "s_3_paopao_0001", "s_3_paopao_0002", "s_3_paopao_0003", "s_3_paopao_0004");
		for (int n = 1; n <= 3; n++)
		{
			UISprite bubble = Widget<UISprite>(panel, "Bubble" + n, -2072, 0, 300, 300, 3);
			bubble.atlas = paopao;
			bubble.spriteName = "s_3_paopao_0000";
			bubble.gameObject.AddComponent<BubbleAnimation>();
		}

		Add(null, "correctSound").AddComponent<AudioSource>().clip = Clip("correct");
		Add(null, "wrongSound").AddComponent<AudioSource>().clip = Clip("wrong");
		Add(null, "bubbleBreak").AddComponent<AudioSource>().clip = Clip("bubbleBreak");
		// The donut: its clips "right" and "wrong" are played by name.
		Add(root, "AnimatedSprite", 700, -450).AddComponent<tk2dSpriteAnimator>().defaultClipName = "idle";
		game.homeBtn = Button(root, "homeBtn", -840, 520, 160, 160, 5);
	}
}
