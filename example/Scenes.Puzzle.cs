using UnityEngine;

public static partial class Scenes
{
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
}
