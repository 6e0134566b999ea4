using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// ---- fishnet: catch the fish of the spoken shape ----

	static void Fishnet()
	{
		GameObject root = UiRoot();
		GameObject back = Button(root, "backButton", -840, -560, 160, 120, 10);

		// Answer slots along the top; the four question clips say "square", "triangle", "ellipse", "circle".
		// Built before Container_Fishes, whose Awake asks it for the first question.
		GameObject answers = Add(root, "Answer_Container", 0, 540);
		answers.AddComponent<AudioSource>();
		DountAnswer dount = answers.AddComponent<DountAnswer>();
		dount.AnswerList = new List<GameObject>();
		for (int i = 0; i < 5; i++)
			dount.AnswerList.Add(Widget<UISprite>(answers, "answer" + (i + 1), -400 + 200 * i, 0, 100, 100, 3).gameObject);
		foreach (GameObject slot in dount.AnswerList) slot.GetComponent<UISprite>().spriteName = "s1_dount_1";
		dount.audioList = new List<AudioClip> { Clip("question_square"), Clip("question_triangle"), Clip("question_ellipse"), Clip("question_circle") };

		// Fish prefabs, two of each shape, each swimming through its own frames.
		UIAtlas fishAtlas = Atlas("FishAtlas");
		GameObject fishPanel = Add(root, "Container_Fishes");
		fishPanel.AddComponent<UIPanel>();
		InstanceFishes fishes = fishPanel.AddComponent<InstanceFishes>();
		fishes.fishSquarePrefabs = FishPrefabs(fishAtlas, "square");
		fishes.fishCirclePrefabs = FishPrefabs(fishAtlas, "circle");
		fishes.fishTrianglePrefabs = FishPrefabs(fishAtlas, "triangle");
		fishes.fishEllipsePrefabs = FishPrefabs(fishAtlas, "ellipse");
		// Four rows above the gun line (UI y -256), a fish on each side of a row: they cross in the middle.
		fishes.initPositions = new List<Vector3>();
		for (int i = 0; i < 8; i++)
			fishes.initPositions.Add(new Vector3((i % 2 == 0 ? -1 : 1) * (250 + 100 * (i / 2)), -180 + 160 * (i / 2), 0));
		// World units a second: slow enough that a net fired at a fish still finds it there.
		fishes.fishMoveSpeed = new List<float> { 0.04f, 0.05f, 0.06f, 0.07f, 0.08f, 0.09f, 0.1f, 0.05f };
		fishes.fishesNumber = 8;
		fishes.button = back;
		fishes.AnswerContainer = answers;

		// The gun at the bottom and the layer its nets fly in.
		GameObject gun = Add(root, "gun", 0, -520);
		gun.AddComponent<tk2dSpriteAnimator>().defaultClipName = "gun";
		GameObject nets = Add(root, "Container_Fishnet");
		InstanceFishnet fishnet = nets.AddComponent<InstanceFishnet>();
		fishnet.gunObject = gun;
		fishnet.netSpeed = 6;
		fishnet.concrolObject = nets;
		UISprite net = Template("FishnetPrefab").AddComponent<UISprite>();
		net.atlas = Atlas("FishnetAtlas", "net_1", "net_2", "net_3", "net_4");
		net.spriteName = "net_1";
		net.width = net.height = 400;
		net.gameObject.AddComponent<UISpriteAnimation>().namePrefix = "net_";
		fishnet.fishnetPrefab = net.gameObject;
	}

	static List<GameObject> FishPrefabs(UIAtlas atlas, string shape)
	{
		List<GameObject> prefabs = new List<GameObject>();
		for (int i = 1; i <= 2; i++)
		{
			string name = shape + "Fish" + i;
			atlas.spriteNames.AddRange(new[] { name + "_1", name + "_2", name + "_3" });
			UISprite sprite = Template(name).AddComponent<UISprite>();
			sprite.atlas = atlas;
			sprite.spriteName = name + "_1";
			sprite.width = sprite.height = 120;
			sprite.gameObject.AddComponent<UISpriteAnimation>().namePrefix = name;
			prefabs.Add(sprite.gameObject);
		}
		return prefabs;
	}
}
