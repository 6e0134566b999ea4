using UnityEngine;

public static partial class Scenes
{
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
}
