// The scenes the start can load: what each Unity scene file would hold (named objects, components,
// inspector values, prefabs, placeholder atlases and audio clips, paths and tween events). Art is a
// blank placeholder: a sprite name, no image.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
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
}
