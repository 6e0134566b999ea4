using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HomeTests : SceneTest
{
	static List<Vector2> Offsets(Material material, float seconds)
	{
		List<Vector2> seen = new List<Vector2> { material.mainTextureOffset };
		for (int i = 0; i < seconds * 30; i++)
		{
			Engine.Frame();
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
		Engine.Frame();
		Assert.Equal(new Vector2(1f / 3, 0.5f), material.GetTextureScale("_MainTex"));

		// fps 2, and each step costs one frame more: a little under two cells a second.
		List<Vector2> cells = Offsets(material, 6.5f);
		Assert.Equal(new[] {
			Vector2.zero, new Vector2(1f / 3, 0), new Vector2(2f / 3, 0),
			new Vector2(0, 0.5f), new Vector2(1f / 3, 0.5f), new Vector2(2f / 3, 0.5f),
			Vector2.zero, new Vector2(1f / 3, 0), new Vector2(2f / 3, 0), new Vector2(0, 0.5f),
			new Vector2(1f / 3, 0.5f), new Vector2(2f / 3, 0.5f) }, cells.GetRange(0, 12));
		Assert.InRange(cells.Count, 12, 13);

		creature.GetComponent<FrameAnimation>().isLoop = false;
		List<Vector2> last = Offsets(material, 8);
		Assert.Equal(new Vector2(2f / 3, 0.5f), last[last.Count - 1]);
		Assert.True(last.Count <= 7);
	}
}
