/*
 * Drags pieces onto their boxes across eight boards, in the order 1 to 5, then 11 to 13. Each
 * board's container shows until its last piece is placed, and then the next board shows. About
 * three seconds after the last board, level 0 is requested. Drop imitates a finger: a press, a
 * 40-pixel move, a move onto the box, then a release.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests : SceneTest
{
	static readonly int[] boards = { 1, 2, 3, 4, 5, 11, 12, 13 };
	static readonly int[] pieces = { 5, 6, 6, 6, 5, 7, 7, 7 };

	static void Drop(string piece, string box)
	{
		Vector2 from = Engine.ScreenPointOf(Find(piece)), to = Engine.ScreenPointOf(Find(box));
		Engine.Press(from.x, from.y);
		// The short first move starts the drag close to the piece before it jumps to the box.
		Engine.Move(from.x + 40, from.y);
		Engine.Move(to.x, to.y);
		Engine.Release(to.x, to.y);
	}

	/// <summary>
	/// Board 1's container has no suffix and the others end in "_N"; FindAll is used so an inactive
	/// container can be checked too.
	/// </summary>
	static bool Shows(int set) { return Engine.FindAll("PuzzleContainer" + (set == 1 ? "" : "_" + set))[0].activeSelf; }

	[Fact]
	public void PiecesOnTheirBoxesFinishEachBoardThenTheMenuLoads()
	{
		Load("puzzle");
		for (int k = 1; k <= 4; k++) Drop("fish1_" + k, "fish1_box" + k);
		// Pieces placed before the scene was opened again don't count.
		Load("puzzle");
		Assert.True(Shows(1));
		Assert.False(Shows(2) || Shows(11));
		Vector3 start = Find("fish1_1").transform.position;
		// A piece dropped on the wrong box snaps back to its start; once on its own box it stays
		// there even when dragged to another.
		Drop("fish1_1", "fish1_box2");
		Assert.Equal(start, Find("fish1_1").transform.position);
		Drop("fish1_1", "fish1_box1");
		Drop("fish1_1", "fish1_box2");
		Assert.Equal(Find("fish1_box1").transform.position, Find("fish1_1").transform.position);
		for (int b = 0; b < 8; b++)
		{
			// A placed piece dragged again neither moves nor counts twice: each board waits for its last piece.
			for (int k = 1; k <= pieces[b]; k++)
			{
				Assert.True(Shows(boards[b]));
				Drop("fish" + boards[b] + "_" + k, "fish" + boards[b] + "_box" + k);
			}
			Assert.False(Shows(boards[b]));
			if (b < 7) Assert.True(Shows(boards[b + 1]));
		}
		// No request at 2.9 s, then level 0 by 3.1 s.
		Engine.Wait(2.9f);
		Assert.Null(Engine.levelRequest);
		Engine.Wait(0.2f);
		Assert.Equal(0, Engine.levelRequest);
		Load("puzzle");
		// The home sprite requests level 0 directly as well.
		Engine.Tap(Find("HomeSprite"));
		Assert.Equal(0, Engine.levelRequest);
	}
}
