using UnityEngine;

public static partial class Scenes
{
	// ---- Untitled: shape tracing ----

	static UISprite Sprite(GameObject parent, string name, int size, int depth, bool active = true)
	{
		UISprite sprite = Widget<UISprite>(parent, name, 0, 0, size, size, depth);
		sprite.spriteName = name;
		sprite.gameObject.SetActive(active);
		return sprite;
	}

	/// <summary>A shape's fill: a filled sprite that starts empty.</summary>
	static UISprite Fill(GameObject parent, string name)
	{
		UISprite fill = Sprite(parent, name, 600, 3);
		fill.type = UIBasicSprite.Type.Filled;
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
}
