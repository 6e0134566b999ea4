// The scenes the start can load: what each Unity scene file would hold (named objects, components,
// inspector values, prefabs, placeholder atlases and audio clips, paths and tween events). Art is a
// blank placeholder: a sprite name, no image.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>Build settings: the level index of each scene the games load by number.</summary>
	public static readonly Dictionary<int, string> buildList = new Dictionary<int, string>
	{
		{ 0, "RenZhiShouYe" }, { 1, "pattern1" }, { 2, "fishnet" }, { 3, "pearls" },
		{ 4, "shells4" }, { 5, "aquarium" }, { 7, "puzzle" },
	};

	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
	{
		{ "RenZhiShouYe", Home },
		{ "parentCenter", ParentCenter },
		{ "GameMenu", GameMenuScene },
		{ "Untitled", Untitled },
		{ "pattern1", () => Pattern(1) }, { "pattern2", () => Pattern(2) }, { "pattern3", () => Pattern(3) },
		{ "pattern4", () => Pattern(4) }, { "pattern5", () => Pattern(5) }, { "pattern6", () => Pattern(6) },
		{ "fishnet", Fishnet },
		{ "aquarium", Aquarium },
		{ "pearls", Pearls },
		{ "S2", BubbleCount }, { "s2", BubbleCount },
		{ "S8_scene", Shells8 }, { "shells4", Shells4 },
		{ "puzzle", Puzzle },
		{ "inventory", Inventory },
	};

	public static string NameOf(object level)
	{
		string name;
		if (level is int) return buildList.TryGetValue((int)level, out name) ? name : null;
		return level as string;
	}

	/// <summary>Loads the scene the level names; false when it is not built here.</summary>
	public static bool Load(object level)
	{
		string name = NameOf(level);
		Action build;
		if (name == null || !builders.TryGetValue(name, out build)) return false;
		Engine.Load(build);
		return true;
	}

	// ---- what every scene file holds: camera, UI root, widgets, prefabs ----

	/// <summary>The main camera with NGUI's event camera, and a UI root that makes screen pixel (x, y) UI point (x-960, y-640).</summary>
	public static GameObject UiRoot()
	{
		GameObject cam = new GameObject("Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		GameObject root = new GameObject("UI Root");
		root.transform.localScale = new Vector3(2f / 1280, 2f / 1280, 2f / 1280);
		return root;
	}

	public static GameObject Add(GameObject parent, string name, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.transform.localScale = Vector3.one;
		return go;
	}

	public static T Widget<T>(GameObject parent, string name, float x, float y, int width, int height, int depth) where T : UIWidget
	{
		T w = Add(parent, name, x, y).AddComponent<T>();
		w.width = width;
		w.height = height;
		w.depth = depth;
		return w;
	}

	/// <summary>A sprite with a box collider of its size, so NGUI's events reach it.</summary>
	public static GameObject Button(GameObject parent, string name, float x, float y, int width = 120, int height = 120, int depth = 1)
	{
		UISprite sprite = Widget<UISprite>(parent, name, x, y, width, height, depth);
		sprite.spriteName = name;
		Collide(sprite.gameObject, width, height);
		return sprite.gameObject;
	}

	public static BoxCollider Collide(GameObject go, float width, float height)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 0);
		return box;
	}

	/// <summary>An inactive object that serves as a prefab: its copies come out active.</summary>
	public static GameObject Template(string name)
	{
		GameObject go = new GameObject(name);
		go.template = true;
		go.SetActive(false);
		return go;
	}

	public static UIAtlas Atlas(string name, params string[] sprites)
	{
		UIAtlas atlas = Template(name).AddComponent<UIAtlas>();
		atlas.spriteNames.AddRange(sprites);
		return atlas;
	}

	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>A sound object: an AudioSource holding a placeholder clip.</summary>
	public static GameObject Sound(GameObject parent, string name, string clip)
	{
		GameObject go = Add(parent, name);
		go.AddComponent<AudioSource>().clip = Clip(clip);
		return go;
	}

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

	// ---- parentCenter: about and communication tabs ----

	static void ParentCenter()
	{
		GameObject root = UiRoot();
		UITexture about = Widget<UITexture>(root, "about", 0, -60, 1600, 900, 5);
		UITexture communication = Widget<UITexture>(root, "communication", 0, -60, 1600, 900, 3);
		string[] buttons = { "aboutButton", "communicationButton", "backButton" };
		for (int tag = 0; tag < 3; tag++)
		{
			parentCenter button = Button(root, buttons[tag], -600 + 600 * tag, 520, 300, 140, 10).AddComponent<parentCenter>();
			button.in_ButtonTag = tag;
			button.gobj_about = about.gameObject;
			button.gobj_communication = communication.gameObject;
		}
	}

	// ---- GameMenu: the game menu and its start button ----

	static void GameMenuScene()
	{
		GameObject root = UiRoot();
		GameMenu menu = Add(root, "GameMenu").AddComponent<GameMenu>();
		menu.goToS1Btn = Button(root, "S1Button", -600, 200, 300, 300);
		menu.goToS2Btn = Button(root, "S2Button", -200, 200, 300, 300);
		menu.goToS4Btn = Button(root, "S4Button", 200, 200, 300, 300);
		menu.goToS8Btn = Button(root, "S8Button", 600, 200, 300, 300);
		GameController controller = Add(root, "GameController").AddComponent<GameController>();
		controller._startBtn = Button(root, "startButton", 0, -350, 400, 200);
	}

	// ---- Untitled: shape tracing ----

	static UISprite Sprite(GameObject parent, string name, int size, int depth, bool active = true)
	{
		UISprite sprite = Widget<UISprite>(parent, name, 0, 0, size, size, depth);
		sprite.spriteName = name;
		sprite.gameObject.SetActive(active);
		return sprite;
	}

	/// <summary>A shape's fill: a sprite whose fill starts empty.</summary>
	static UISprite Fill(GameObject parent, string name)
	{
		UISprite fill = Sprite(parent, name, 600, 3);
		fill.fillAmount = 0;
		return fill;
	}

	static void Untitled()
	{
		GameObject root = UiRoot();
		GameCoreController core = Add(root, "GameCoreController").AddComponent<GameCoreController>();

		// the screen starts on the circle: the square and triangle containers are hidden
		core.shapeContainer = Sprite(root, "squareContainer", 600, 1, false);
		GameObject square = core.shapeContainer.gameObject;
		core.topBorder = Add(square, "topBorder", 0, 290).AddComponent<UISlider>();
		core.rightBorder = Add(square, "rightBorder", 290, 0).AddComponent<UISlider>();
		core.bottomBoder = Add(square, "bottomBorder", 0, -290).AddComponent<UISlider>();
		core.leftBoder = Add(square, "leftBorder", -290, 0).AddComponent<UISlider>();
		core.heTunSprite = Sprite(root, "heTunSprite", 500, 5, false).gameObject;

		core.triangleContainer = Widget<UIWidget>(root, "triangleContainer", 0, 0, 600, 600, 1);
		core.triangleContainer.gameObject.SetActive(false);
		core.triangleBg = Sprite(core.triangleContainer.gameObject, "triangleBg", 600, 2);
		core.triangleFg = Fill(core.triangleContainer.gameObject, "triangleFg");
		core.triangle_fish_1 = Sprite(root, "triangleFish", 500, 5, false).gameObject;

		core.circleShapeContainer = Widget<UIWidget>(root, "circleShapeContainer", 0, 0, 600, 600, 1);
		core.circleBg = Sprite(core.circleShapeContainer.gameObject, "circleBg", 600, 2);
		core.circleFg = Fill(core.circleShapeContainer.gameObject, "circleFg");
		core.circleBlink = Sprite(root, "circleBlink", 640, 4, false).gameObject;
		core.circle_fish_1 = Sprite(root, "circleFish", 500, 5, false).gameObject;

		core.handSprite = Button(root, "handSprite", 300, -300, 200, 200, 6);
		core.handSprite.SetActive(false);
		core.backHome = Button(root, "backHome", -840, 520, 160, 160, 10);
	}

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

		Sound(null, "correctSound", "correct");
		Sound(null, "wrongSound", "wrong");
		Sound(null, "bubbleBreak", "bubbleBreak");
		// The donut: its clips "right" and "wrong" are played by name.
		Add(root, "AnimatedSprite", 700, -450).AddComponent<tk2dSpriteAnimator>().defaultClipName = "idle";
		game.homeBtn = Button(root, "homeBtn", -840, 520, 160, 160, 5);
	}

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

	// ---- pearls: count the fish, pick the bubble ----

	static void Pearls()
	{
		GameObject root = UiRoot();
		S2_GameController_New game = Add(root, "S2_GameController_New").AddComponent<S2_GameController_New>();
		game._typeFish1 = Add(root, "typeFish1", -1005, -600);
		game._shotAnimatedSprite = Add(root, "shotAnimatedSprite", 720, -520);
		game._shotAnimatedSprite.AddComponent<tk2dSpriteAnimator>().defaultClipName = "shot";
		game._homeBtn = Button(root, "homeButton", -860, 540, 160, 160, 10);

		// One to ten pearls, each a prefab; every bubble starts at the shell and has its own name and tag.
		GameObject[] pearls = new GameObject[10];
		for (int n = 1; n <= 10; n++)
			(pearls[n - 1] = Template("pearl_" + n)).AddComponent<UISprite>().spriteName = "pearl_" + n;
		for (int i = 1; i <= 15; i++)
		{
			GameObject pao = Button(root, "pao" + i, 720, -520, 240, 240, 5);
			pao.tag = "pao" + i;
			GameObject sprite = Add(pao, "AnimatedSprite0");
			sprite.AddComponent<tk2dSpriteAnimator>().defaultClipName = "undone";
			PaoObject paoObject = sprite.AddComponent<PaoObject>();
			paoObject.onePearl = pearls[0]; paoObject.twoPearl = pearls[1]; paoObject.threePearl = pearls[2];
			paoObject.fourPearl = pearls[3]; paoObject.fivePearl = pearls[4]; paoObject.sixPearl = pearls[5];
			paoObject.sevenPearl = pearls[6]; paoObject.eightPearl = pearls[7]; paoObject.ninePearl = pearls[8];
			paoObject.tenPearl = pearls[9];
			if (i == 1) game._upPaoEntity = pao;
			else if (i == 2) game._midPaoEntity = pao;
			else if (i == 3) game._3PaoEntity = pao;
			else game._foreverList.Add(pao);
			if (i <= 3) pao.SetActive(false);
		}
		// The paths end at the three bubble places on the right, in world points (UI point / 640).
		Path("pao_path_up2", new Vector3(1.3f, -0.3f, 0), new Vector3(1.125f, 0.59375f, 0));
		Path("pao_path_middle", new Vector3(0.95f, -0.4f, 0), new Vector3(1.125f, 0.125f, 0));
		Path("pao_path_down", new Vector3(1.25f, -0.6f, 0), new Vector3(1.125f, -0.34375f, 0));

		for (int n = 1; n <= 5; n++)
		{
			GameObject fish = Template("fish_" + n);
			GameObject swimmer = Add(fish, "fish_" + n + "_AnimatedSprite");
			swimmer.AddComponent<tk2dSpriteAnimator>().defaultClipName = "swim";
			Collide(swimmer, 150, 60).isTrigger = true;
			swimmer.AddComponent<NormalFish>().fish = fish;
			game._fishTypeList.Add(fish);
		}
		foreach (GameObject side in new[] { Add(root, "left_RigibodyContainer", -1100, -200), Add(root, "right_RigibodyContainer", 480, -200) })
		{
			Collide(side, 100, 1000);
			side.AddComponent<Rigidbody>();
		}

		// The code puts the small particles 640 right and 134 up of the bubble's place: their parent is offset back.
		GameObject particles = Add(root, "particles", -640, -134);
		game.smail_paraticle = Add(particles, "smail_paraticle");
		game.larger_paraticle = Add(particles, "larger_paraticle");
		game.smail_paraticle.SetActive(false);
		game.larger_paraticle.SetActive(false);
		game.right_noti_object = Sound(root, "right_noti", "right");
		game.wring_noti_object = Sound(root, "wrong_noti", "wrong");
		game.helper_noti_music = Sound(root, "helper_noti", "hint");

		void Path(string name, params Vector3[] nodes)
		{
			iTweenPath path = Add(null, name).AddComponent<iTweenPath>();
			path.pathName = name;
			path.nodes.AddRange(nodes);
		}
	}

	// ---- S2: tap the bubble with the asked number ----

	static void BubbleCount()
	{
		GameObject root = UiRoot();
		GameObject zifish = Creature("ZiFishSprite");
		GameObject zhangyu = Creature("ZhangyuSprite");
		zhangyu.AddComponent<Zhangyu>();
		GameObject haidan = Creature("HaidanSprite");
		haidan.AddComponent<Haidan>();

		S2GameController controller = Add(root, "S2GameController").AddComponent<S2GameController>();
		controller.prefab_zifish = zifish;
		controller.prefab_zhangyu = zhangyu;
		controller.haidan = haidan.GetComponent<Haidan>();
		controller.game = Add(root, "game");
		controller.backHome = Button(root, "backHome", -840, 520, 160, 160, 10);
		GameObject[] paos = new GameObject[3];
		string[] names = { "paopaoSprite", "midPaoSprite", "rightPaoSprite" };
		for (int i = 0; i < 3; i++)
		{
			paos[i] = Add(controller.gameObject, names[i], -600 + 600 * i, 0);
			Collide(paos[i], 300, 300);
			PaoEntity pao = paos[i].AddComponent<PaoEntity>();
			pao.prefab_zifish = zifish;
			pao.prefab_zhangfish = zhangyu;
			pao.prefab_haidan = haidan;
			Add(paos[i], "s2_pao_Sprite").AddComponent<tk2dSpriteAnimator>().defaultClipName = "s2_pao";
		}
		controller.paopaoSprite = paos[0];
		controller.midPaoSprite = paos[1];
		controller.rightPaoSprite = paos[2];
		UISprite curtain = Widget<UISprite>(root, "_guochang", 0, 0, 1920, 4, 20);
		curtain.spriteName = "guochang";
		curtain.transform.localScale = new Vector3(1, 0, 1);
		controller._guochang = curtain.gameObject;
	}

	/// <summary>A creature prefab: NormalFish turning its sprite child.</summary>
	static GameObject Creature(string name)
	{
		GameObject prefab = Template(name);
		prefab.AddComponent<NormalFish>().fish = Add(prefab, name + "_body");
		return prefab;
	}

	// ---- S8_scene and shells4: colour mixing ----

	static void Shells8()
	{
		GameObject root = UiRoot();
		S8GameController controller = Add(null, "S8GameController").AddComponent<S8GameController>();
		string[] colours = { "red", "green", "black", "yellow", "orienger", "blue", "white", "purple" };
		for (int i = 0; i < 8; i++)
		{
			GameObject shell = Shell(root, colours[i] + "_bk_Sprite", -700 + 200 * i, -300);
			shell.AddComponent<tk2dSpriteAnimator>();
			Add(shell, "light_Sprite").SetActive(false);
			controller._bkArray[i] = shell;
		}
		for (int i = 0; i < 3; i++)
			controller._jellyArray[i] = Add(null, "Jelly_" + (i + 1), -0.5f + 0.5f * i, 0.3f);
		Jelly(controller._jellyArray[1], "Jelly_path");
		controller._saveBtn = Button(root, "saveButton", 800, 500);
	}

	static void Shells4()
	{
		GameObject root = UiRoot();
		S8_GameController controller = Add(null, "S8_GameController").AddComponent<S8_GameController>();
		string[] colours = { "red", "yellow", "blue", "white" };
		for (int i = 0; i < 4; i++)
		{
			GameObject shell = Shell(root, colours[i] + "_bk_Container", -600 + 400 * i, -300);
			Add(shell, "bk_AnimatedSprite").AddComponent<tk2dSpriteAnimator>();
			controller._bkArray[i] = shell;
		}
		// The jelly's size as the scene sets it: small enough that the shrink hides it within 3 s.
		controller._jellyObject = Add(null, "jelly", 0, 0.3f);
		controller._jellyObject.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Jelly(controller._jellyObject, "jelly_path");
		controller._homeBtn = Button(root, "homeButton", -800, 500);
		controller._goToShuizuBtn = Button(root, "goToWaterButton", 600, 500);
		controller._saveToBtn = Button(root, "saveButton", 800, 500);
	}

	static GameObject Shell(GameObject root, string name, float x, float y)
	{
		GameObject shell = Add(root, name, x, y);
		shell.AddComponent<LightEntity>();
		Collide(shell, 160, 160);
		return shell;
	}

	/// <summary>The jelly's animator and its tween event along a path upwards.</summary>
	static void Jelly(GameObject jelly, string tweenName)
	{
		jelly.AddComponent<tk2dSpriteAnimator>();
		iTweenPath path = jelly.AddComponent<iTweenPath>();
		path.pathName = tweenName;
		path.nodes.AddRange(new[] { new Vector3(0.3f, 0.5f, 0), new Vector3(0, 0.8f, 0), new Vector3(0, 1.2f, 0) });
		iTweenEvent tween = jelly.AddComponent<iTweenEvent>();
		tween.tweenName = tweenName;
		tween.values = iTween.Hash("path", tweenName, "time", 3f);
	}

	// ---- puzzle: jigsaw boards ----

	static void Puzzle()
	{
		GameObject root = UiRoot();
		Add(root, "GameController").AddComponent<S11GameController>();
		Button(root, "HomeSprite", -850, 550);
		// Pieces of each set, as many as fishCollect lists: the pieces on the left, their boxes on the right.
		int[] pieces = { 5, 6, 6, 6, 5, 6, 6, 7, 7, 10, 7, 7, 7 };
		for (int n = 1; n <= 13; n++)
		{
			string suffix = n == 1 ? "" : "_" + n;
			GameObject board = Add(root, "PuzzleContainer" + suffix);
			GameObject shadow = Add(root, "ShadowContainer" + suffix);
			for (int k = 1; k <= pieces[n - 1]; k++)
			{
				float x = 150 * ((k - 1) % 5), y = 300 - 200 * ((k - 1) / 5);
				GameObject box = Widget<UISprite>(shadow, "fish" + n + "_box" + k, 100 + x, y, 120, 120, 1).gameObject;
				Collide(box, 120, 120);
				GameObject piece = Widget<UISprite>(board, "fish" + n + "_" + k, -800 + x, y, 120, 120, 5).gameObject;
				Collide(piece, 120, 120);
				piece.AddComponent<PuzzleFishDrag>();
			}
		}
	}

	// ---- inventory: the inventory example and the viewport camera ----

	static void Inventory()
	{
		GameObject root = UiRoot();
		InvDatabase db = Add(null, "ItemDatabase").AddComponent<InvDatabase>();
		db.items.Add(Item(1, "Sword", InvBaseItem.Slot.Weapon, 1, 10));
		db.items.Add(Item(2, "Shield", InvBaseItem.Slot.Shield, 5, 15));
		db.items.Add(Item(3, "Armor", InvBaseItem.Slot.Body, 10, 20));
		db.items.Add(Item(4, "Axe", InvBaseItem.Slot.Weapon, 20, 30));

		GameObject character = Add(null, "Character", 10, 0);
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 7 };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body };
		for (int i = 0; i < slots.Length; i++)
		{
			Add(character, slots[i] + "Point", 0.5f * i - 0.5f, 0).AddComponent<InvAttachmentPoint>().slot = slots[i];
			UIEquipmentSlot slot = ItemSlot<UIEquipmentSlot>(root, slots[i] + "Slot", -700, 300 - 200 * i);
			slot.equipment = equipment;
			slot.slot = slots[i];
		}
		UIItemStorage storage = Add(root, "Storage", 300, 300).AddComponent<UIItemStorage>();
		storage.maxItemCount = 4;
		for (int i = 0; i < storage.maxItemCount; i++)
		{
			UIStorageSlot slot = ItemSlot<UIStorageSlot>(storage.gameObject, "StorageSlot" + i, 200 * i, 0);
			slot.storage = storage;
			slot.slot = i;
		}
		Button(root, "EquipRandomButton", -700, -400, 300, 120).AddComponent<EquipRandomItem>().equipment = equipment;

		GameObject viewport = Add(null, "ViewportCamera", 10, 0);
		viewport.AddComponent<Camera>();
		UIViewport view = viewport.AddComponent<UIViewport>();
		view.topLeft = Add(root, "TopLeft", -200, 400).transform;
		view.bottomRight = Add(root, "BottomRight", 600, -200).transform;
	}

	static InvBaseItem Item(int id, string name, InvBaseItem.Slot slot, int minLevel, int maxLevel)
	{
		return new InvBaseItem { id16 = id, name = name, slot = slot, minItemLevel = minLevel, maxItemLevel = maxLevel, attachment = Template(name + "Model"), iconName = name };
	}

	/// <summary>A slot button with its icon and label.</summary>
	static T ItemSlot<T>(GameObject parent, string name, float x, float y) where T : UIItemSlot
	{
		T slot = Button(parent, name, x, y, 160, 160, 2).AddComponent<T>();
		slot.icon = Widget<UISprite>(slot.gameObject, name + "Icon", 0, 0, 140, 140, 3);
		slot.label = Widget<UILabel>(slot.gameObject, name + "Label", 0, -100, 200, 30, 3);
		return slot;
	}
}
