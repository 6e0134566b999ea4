/*
 * Reloads S2 with successive seeds until the right-hand bubble holds the target count, which is
 * parsed from the output. It then taps the wrong bubbles, which neither animate nor open the
 * curtain. Tapping the right bubble plays its animation, and OrderScene is requested between 4 and
 * 4.3 seconds later.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class S2Tests : SceneTest
{
	[Fact]
	public void OnlyTheBubbleWithTheTargetCountStartsTheCurtainAndLoadsOrderScene()
	{
		string[] names = { "paopaoSprite", "midPaoSprite", "rightPaoSprite" };
		// The fish counts each bubble may hold, in the same order as names.
		int[][] counts = { new[] { 4, 9, 7 }, new[] { 10, 6 }, new[] { 5, 8 } };
		GameObject right = null;
		// Any of the three bubbles may hold the target: load until the right-hand one does.
		for (int seed = 0; right == null || right.name != "rightPaoSprite"; seed++)
		{
			Assert.True(seed < 20, "the right-hand bubble never holds the target");
			UnityEngine.Random.InitState(seed);
			// Clearing the output makes the match below read this load's target and not an earlier
			// one.
			output.GetStringBuilder().Clear();
			Load("S2");
			Engine.Frame();
			// Reads the digits after "select value is", a run of dashes and a colon.
			int target = int.Parse(Regex.Match(output.ToString(), @"select value is -+:(\d+)").Groups[1].Value);
			right = null;
			for (int i = 0; i < 3; i++)
			{
				GameObject pao = Find(names[i]);
				int count = pao.GetComponent<PaoEntity>().GetFishCount();
				Assert.Contains(count, counts[i]);
				// Each bubble has one child per fish plus one more.
				Assert.Equal(count + 1, pao.transform.childCount);
				if (count == target) right = pao;
			}
		}
		Transform curtain = Find("_guochang").transform;
		foreach (string name in names)
		{
			GameObject pao = Find(name);
			if (pao == right) continue;
			Engine.Tap(pao);
			Assert.False(pao.transform.FindChild("s2_pao_Sprite").GetComponent<tk2dSpriteAnimator>().Playing);
			Assert.Equal(0f, curtain.localScale.y);
		}
		// The bubbles grow one step of 0.01 each three seconds, not one step a frame.
		Engine.Wait(4);
		// After four seconds the right bubble's scale is still within 1 to 1.03.
		Assert.InRange(right.transform.localScale.x, 1f, 1.03f);
		Engine.Tap(right);
		Assert.True(right.transform.FindChild("s2_pao_Sprite").GetComponent<tk2dSpriteAnimator>().Playing);
		Engine.Wait(4);
		Assert.Null(Engine.levelRequest);
		Engine.Wait(0.3f);
		Assert.Equal("OrderScene", Engine.levelRequest);
	}
}
