using UnityEngine;

public static partial class Scenes
{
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
			side.AddComponent<Rigidbody>().useGravity = false;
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

		GameObject Sound(GameObject parent, string name, string clip)
		{
			GameObject go = Add(parent, name);
			go.AddComponent<AudioSource>().clip = Clip(clip);
			return go;
		}
	}
}
