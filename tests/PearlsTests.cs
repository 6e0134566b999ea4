/*
 * Plays the pearls scene. Each round shows fish_N clones and three bubbles, each holding a pearl
 * group whose count is read from its child's name. The bubble whose count equals the fish count is
 * the right one. Bubbles maps each active object with a tag starting "pao" to that count, or 0
 * when its sprite has no child, and Bubble picks a right or a wrong one. Five right taps add one
 * reward and request level 0.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PearlsTests : SceneTest
{
	static List<GameObject> Active(System.Predicate<GameObject> match)
	{
		return Engine.objects.FindAll(o => o.activeInHierarchy && match(o));
	}

	// What the round shows: its fish, and each bubble's pearl group (the count in the prefab's name).
	static List<GameObject> Fish() { return Active(o => o.name.StartsWith("fish_") && o.name.EndsWith("(Clone)")); }

	static Dictionary<GameObject, int> Bubbles()
	{
		Dictionary<GameObject, int> shown = new Dictionary<GameObject, int>();
		foreach (GameObject pao in Active(o => o.tag.StartsWith("pao")))
		{
			Transform sprite = pao.transform.FindChild("AnimatedSprite0");
			// The name is split on '_' and '(' and the second piece parsed, so a name of the form
			// prefix_4(Clone) yields 4.
			shown[pao] = sprite.childCount == 1 ? int.Parse(sprite.GetChild(0).name.Split('_', '(')[1]) : 0;
		}
		return shown;
	}

	static GameObject Bubble(bool right)
	{
		int answer = Fish().Count;
		// Returns the first bubble whose match with the fish count equals right, or null when none
		// does.
		foreach (KeyValuePair<GameObject, int> b in Bubbles()) if ((b.Value == answer) == right) return b.Key;
		return null;
	}

	[Fact]
	public void FiveRightBubblesAddARewardAndGoHomeAndAWrongOneHides()
	{
		Load("pearls");
		Engine.Wait(6.5f);
		// The bubbles grow one step of 0.01 each half second, not one step a frame.
		Assert.All(Bubbles().Keys, b => Assert.InRange(b.transform.FindChild("AnimatedSprite0").localScale.x, 1.05f, 1.2f));
		GameObject wrong = Bubble(false);
		Engine.Tap(wrong);
		Assert.True(Find("wrong_noti").GetComponent<AudioSource>().isPlaying);
		Assert.True(wrong.transform.FindChild("AnimatedSprite0").GetComponent<tk2dSpriteAnimator>().Playing);
		Engine.Wait(1);
		// The wrong bubble is deactivated within a second of the tap.
		Assert.False(wrong.activeSelf);
		for (int round = 1; round <= 5; round++)
		{
			Assert.True(Fish().TrueForAll(f => f.name == "fish_" + round + "(Clone)"));
			Engine.Tap(Bubble(true));
			Assert.True(Find("right_noti").GetComponent<AudioSource>().isPlaying);
			// After a right tap every active bubble's collider is off, so no further tap can count
			// in that round.
			Assert.True(Active(o => o.GetComponent<BoxCollider>() != null && o.tag.StartsWith("pao")).TrueForAll(o => !o.GetComponent<BoxCollider>().enabled));
			// Eleven seconds bring the next round; after the fifth the test waits three seconds
			// for the request instead.
			if (round < 5) Engine.Wait(11);
		}
		Engine.Wait(3);
		Assert.Equal(0, Engine.levelRequest);
		Assert.Equal(1, Stock());
	}

	// Round one draws its three counts afresh for each seed.
	[Fact]
	public void TheThreeBubblesHoldDistinctPearlGroupsOneOfThemTheFishCount()
	{
		// Forty seeds, each with a fresh load: the three counts must be distinct, lie from 1 to
		// 10, and include the fish count.
		for (int seed = 0; seed < 40; seed++)
		{
			UnityEngine.Random.InitState(seed);
			Load("pearls");
			Engine.Wait(1);
			List<int> shown = new List<int>(Bubbles().Values);
			Assert.Equal(3, new HashSet<int>(shown).Count);
			Assert.All(shown, n => Assert.InRange(n, 1, 10));
			Assert.Contains(Fish().Count, shown);
		}
	}
}
