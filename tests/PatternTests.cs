/*
 * Plays each pattern level through three puzzles. In each puzzle one animal of the row is hidden
 * behind a question sprite and three choices are offered. A wrong choice springs back with the
 * wrong clip and sound, and the matching one moves into the gap. Animals splits row animals
 * (closeTouch true) from choices, and Revealed advances frames until the choices show. After the
 * third puzzle the scene requests level 0 and the stock grows by one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PatternTests : SceneTest
{
	/// <summary>The row's animals (closed to taps) or the three choices.</summary>
	static List<GameObject> Animals(bool row)
	{
		return Engine.objects.FindAll(o => o.activeInHierarchy && o.GetComponent<AnimalScript>() != null && o.GetComponent<AnimalScript>().closeTouch == row);
	}

	/// <summary>Runs frames until the three choices are shown; false when a level was asked for first.</summary>
	static bool Revealed()
	{
		// Runs at most 900 frames, thirty seconds, and stops early on a level request; the check
		// runs before each frame, so choices already showing return without advancing.
		for (int i = 0; i < 900 && Engine.levelRequest == null; i++)
		{
			List<GameObject> choices = Animals(false);
			if (choices.Count == 3 && choices.All(c => c.GetComponent<UISprite>().enabled)) return true;
			Engine.Frame();
		}
		return false;
	}

	[Theory]
	[InlineData(1, "ABABAB")]
	[InlineData(2, "ABCABC")]
	[InlineData(3, "AABAAB")]
	[InlineData(4, "ABBABB")]
	[InlineData(5, "ABBBABBAB")]
	[InlineData(6, "AAABAABAB")]
	public void ThreePuzzlesOfTheLevelsPatternThenARewardAndHome(int level, string pattern)
	{
		Load("pattern" + level);
		Engine.Wait(3.5f);
		Assert.Equal(3, Animals(true).Count(a => a.GetComponent<UISprite>().enabled));
		for (int puzzle = 0; puzzle < 3; puzzle++)
		{
			Assert.True(Revealed());
			Transform ques = Find("QuesSprite").transform;
			Assert.True(ques.GetComponent<UISprite>().enabled);
			// The hidden animal is parked at x 2000, so the row is ordered by the question
			// sprite's x in its place.
			GameObject hidden = Animals(true).Single(a => a.transform.localPosition.x == 2000);
			List<string> kinds = new List<string>();
			// Letters go by first appearance of each tag: tags in the order X, Y, X, Y, X, Y give
			// "ABABAB".
			string row = string.Concat(Animals(true).OrderBy(a => a == hidden ? ques.localPosition.x : a.transform.localPosition.x)
				.Select(a => { if (!kinds.Contains(a.tag)) kinds.Add(a.tag); return (char)('A' + kinds.IndexOf(a.tag)); }));
			Assert.Equal(pattern, row);

			List<GameObject> choices = Animals(false);
			if (puzzle == 0)
			{
				// Only the first puzzle tries a wrong choice: it must move away, then be back in
				// place 0.2 s later.
				GameObject wrong = choices.First(c => c.tag != hidden.tag);
				Vector3 before = wrong.transform.localPosition;
				Engine.Tap(wrong);
				Assert.NotEqual(before, wrong.transform.localPosition);
				Assert.Equal("wrong", Find("AnimatedSprite").GetComponent<tk2dSpriteAnimator>().CurrentClip.name);
				Assert.Contains("wrongSound plays", output.ToString());
				Engine.Wait(0.2f);
				Assert.Equal(before, wrong.transform.localPosition);
			}
			Vector3 slot = ques.localPosition;
			Engine.Tap(choices.Single(c => c.tag == hidden.tag));
			Assert.Equal("right", Find("AnimatedSprite").GetComponent<tk2dSpriteAnimator>().CurrentClip.name);
			Engine.Wait(0.5f);
			// Half a second after the right tap the hidden animal stands where the question sprite
			// was, and no choices remain.
			Assert.Equal(slot, hidden.transform.localPosition);
			Assert.Empty(Animals(false));
		}
		// Revealed returns false only because the level request has arrived.
		Assert.False(Revealed());
		Assert.Equal(0, Engine.levelRequest);
		Assert.Equal(1, Stock());
	}
}
