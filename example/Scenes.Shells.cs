using UnityEngine;

public static partial class Scenes
{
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
}
