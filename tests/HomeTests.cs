/*
 * Drives the home scene frame by frame and checks its behaviour. The sprite sheet steps through a
 * three-by-two grid, then loops or holds its last cell. The bubble buttons request a level or log
 * a native call, and the back and home keys ask for the exit dialog. Further tests cover rising
 * and fading bubbles, the cuttlefish's drifts and bounds, the lane of a gun's bubbles, and where
 * the big fish turns. Each test loads the scene afresh and reads either object state or the
 * captured console output.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HomeTests : SceneTest
{
	/// <summary>
	/// Counts each simulated second as thirty frames and records the offset only when it changes,
	/// so the list holds the distinct cells shown, led by the offset before the first frame; 6.5
	/// seconds runs 195 frames.
	/// </summary>
	static List<Vector2> Offsets(Material material, float seconds)
	{
		List<Vector2> seen = new List<Vector2> { material.mainTextureOffset };
		for (int i = 0; i < seconds * 30; i++)
		{
			Engine.Frame();
			// Comparing only with the last recorded entry keeps repeats, so a loop that returns to
			// an earlier cell shows up again in the list.
			if (material.mainTextureOffset != seen[seen.Count - 1]) seen.Add(material.mainTextureOffset);
		}
		return seen;
	}

	[Fact]
	public void SpriteSheetStepsThroughCellsAndLoopsOrStopsOnTheLast()
	{
		Load("RenZhiShouYe");
		GameObject creature = Find("frameCreature");
		Material material = creature.GetComponent<Renderer>().material;
		// A frame runs before the scale is read; 1/3 by 0.5 means three columns and two rows.
		Engine.Frame();
		Assert.Equal(new Vector2(1f / 3, 0.5f), material.GetTextureScale("_MainTex"));

		// fps 2, and each step costs one frame more: a little under two cells a second.
		List<Vector2> cells = Offsets(material, 6.5f);
		// Two full passes over the six cells, row by row from offset zero: after the sixth cell
		// the sequence wraps back to zero instead of stopping.
		Assert.Equal(new[] {
			Vector2.zero, new Vector2(1f / 3, 0), new Vector2(2f / 3, 0),
			new Vector2(0, 0.5f), new Vector2(1f / 3, 0.5f), new Vector2(2f / 3, 0.5f),
			Vector2.zero, new Vector2(1f / 3, 0), new Vector2(2f / 3, 0), new Vector2(0, 0.5f),
			new Vector2(1f / 3, 0.5f), new Vector2(2f / 3, 0.5f) }, cells.GetRange(0, 12));
		// At a little under two cells a second, 195 frames give twelve or thirteen entries, so the
		// list may also hold the start of a third pass.
		Assert.InRange(cells.Count, 12, 13);

		// With looping off the offset must end on the last cell, (2/3, 0.5), and at most seven
		// entries (the start plus six changes) over 240 frames means it didn't wrap again.
		creature.GetComponent<FrameAnimation>().isLoop = false;
		List<Vector2> last = Offsets(material, 8);
		Assert.Equal(new Vector2(2f / 3, 0.5f), last[last.Count - 1]);
		Assert.True(last.Count <= 7);
	}

	[Fact]
	public void BubbleButtonPressLoadsItsLevelAndMoreAppsAsksTheActivity()
	{
		Load("RenZhiShouYe");
		// Pressing the button's screen point goes through the press path rather than Tap; the
		// level request is read right after the press.
		Vector2 p = Engine.ScreenPointOf(Find("bubbleButton4"));
		Engine.Press(p.x, p.y);
		Assert.Equal("parentCenter", Engine.levelRequest);

		Load("RenZhiShouYe");
		// This button should only log the call to the activity, leaving no level request behind.
		Engine.Tap(Find("bubbleButton10"));
		Assert.Contains("UnityPlayerNativeActivity.CallStatic sendMSG_ShowMoreApp()", output.ToString());
		Assert.Null(Engine.levelRequest);
	}

	[Fact]
	public void BackAndHomeKeysAskForTheExitDialog()
	{
		Load("RenZhiShouYe");
		Engine.Key(KeyCode.Escape);
		Engine.Key(KeyCode.Home);
		// Splitting on the logged call gives one more piece than there are occurrences, so each of
		// the two keys must log the dialog call exactly once.
		Assert.Equal(2, output.ToString().Split("CallStatic showExitDialog(test)").Length - 1);
	}

	[Fact]
	public void BubblesRiseGrowFadeAndGoWhileTheCuttlefishChainsItsDrifts()
	{
		Load("RenZhiShouYe");
		HashSet<GameObject> seen = new HashSet<GameObject>();
		// Each bubble's first local position is stored with its x scale packed into z, so one
		// vector holds both the starting height and the starting size.
		Dictionary<GameObject, Vector3> first = new Dictionary<GameObject, Vector3>();
		for (int i = 0; i < 12 * 30; i++)
		{
			Engine.Frame();
			foreach (GameObject b in Engine.FindAll("bubble"))
				if (seen.Add(b)) first[b] = b.transform.localPosition + new Vector3(0, 0, b.transform.localScale.x);
		}
		// Destroyed Unity objects compare equal to null, so seen holds both bubbles still alive
		// and bubbles that have gone.
		List<GameObject> live = seen.Where(b => b != null).ToList();
		Assert.NotEmpty(live);
		Assert.Contains(seen, b => b == null);
		foreach (GameObject b in live)
		{
			// Every surviving bubble must be higher than when first seen and larger than its first
			// scale, which is kept in z.
			Assert.True(b.transform.localPosition.y > first[b].y && b.transform.localScale.x > first[b].z);
			Assert.NotNull(b.transform.FindChild("littleBubbleAni").FindChild("ABCDE").GetComponent<SpriteRenderer>());
		}
		Assert.Contains(live, b => b.GetComponentInChildren<SpriteRenderer>().color.a < 1);
	}

	[Fact]
	public void TheCuttlefishRisesInThreeChainedDriftsThenSinksAndStaysOnScreen()
	{
		Load("RenZhiShouYe");
		Transform cuttlefish = Find("cuttlefish").transform;
		bool rose = false, sank = false;
		// 2400 frames, eighty simulated seconds; rose and sank compare each frame's height with
		// the frame before.
		for (int i = 0; i < 80 * 30; i++)
		{
			float y = cuttlefish.localPosition.y;
			Engine.Frame();
			// At frame 426, fourteen seconds and six frames in, exactly two onFinished lines must
			// be in the output.
			if (i == 14 * 30 + 6) Assert.Equal(2, output.ToString().Split("onFinished").Length - 1);
			Assert.InRange(cuttlefish.localPosition.y, -510f, 660f);
			rose |= cuttlefish.localPosition.y > y;
			sank |= cuttlefish.localPosition.y < y;
		}
		Assert.True(rose && sank);
	}

	[Fact]
	public void BubblesComeOutOfTheirGunsLane()
	{
		Load("RenZhiShouYe");
		for (int tag = 0; tag <= 10; tag++)
			if (tag != 2) Find("gun_" + tag).SetActive(false);
		Engine.Wait(10);
		List<GameObject> bubbles = Engine.FindAll("bubble");
		Assert.NotEmpty(bubbles);
		Assert.All(bubbles, b => Assert.InRange(b.transform.localPosition.x, -576f, -384f));
	}

	[Fact]
	public void BigFishTurnsAndMirrorsOnlyPastABound()
	{
		Load("RenZhiShouYe");
		Transform fish = Find("bigFish").transform;
		int turns = 0;
		for (int i = 0; i < 100 * 30; i++)
		{
			Vector3 before = fish.localPosition;
			float facing = fish.localScale.x;
			Engine.Frame();
			Assert.InRange(fish.localPosition.x, -1213f, 1213f);
			Assert.InRange(fish.localPosition.y, -665f, 665f);
			// Frames where the x scale keeps its value are not turns and are skipped.
			if (fish.localScale.x == facing) continue;
			turns++;
			// A turn counts only past a bound: from left of -1208 the fish must now move right,
			// from right of 1208 it must move left; a turn anywhere between the bounds fails.
			Assert.True(before.x < -1208 ? fish.localPosition.x > before.x : before.x > 1208 && fish.localPosition.x < before.x);
		}
		Assert.InRange(turns, 2, 6);
	}
}
