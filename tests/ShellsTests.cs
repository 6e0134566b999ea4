/*
 * Checks jelly colour mixing in the eight-shell and four-shell scenes. Tapping a shell toggles its
 * light, and the jelly's clip shows the colour of the lit shells. In the eight-shell scene a third
 * shell closes the oldest; in the four-shell scene it resets all shells. Clip reads the current
 * clip of the first object with a name, Lit tells whether a shell's light is on, and Tap taps
 * shells in turn and then waits a second.
 */
using UnityEngine;
using Xunit;

public class ShellsTests : SceneTest
{
	static string Clip(string jelly) { return Engine.FindAll(jelly)[0].GetComponent<tk2dSpriteAnimator>().CurrentClip.name; }

	static bool Lit(string shell) { return Find(shell).transform.FindChild("light_Sprite").gameObject.activeSelf; }

	static void Tap(params string[] shells)
	{
		foreach (string shell in shells) Engine.Tap(Find(shell));
		Engine.Wait(1);
	}

	[Fact]
	public void EightShellsMixTwoCloseTheOldestAndSaveShrinksTheJelly()
	{
		Load("S8_scene");
		Engine.Tap(Find("red_bk_Sprite"));
		Engine.Tap(Find("yellow_bk_Sprite"));
		// The second shell's light comes on only after a short delay, not at the tap.
		Assert.False(Lit("yellow_bk_Sprite"));
		Engine.Wait(0.5f);
		Assert.True(Lit("red_bk_Sprite") && Lit("yellow_bk_Sprite"));
		Assert.Equal("orienage_jelly", Clip("Jelly_2"));
		Tap("blue_bk_Sprite");
		// A third shell closes red, the oldest, leaving yellow and blue, which mix to green.
		Assert.False(Lit("red_bk_Sprite"));
		Assert.Equal("green_jelly", Clip("Jelly_2"));
		// Tapping yellow and blue again closes them, leaving no colour.
		Tap("yellow_bk_Sprite", "blue_bk_Sprite");
		Assert.Equal("none_jelly", Clip("Jelly_2"));
		Engine.Tap(Find("saveButton"));
		Engine.Wait(1);
		// Saving shrinks the jelly and moves it away from (0, 0.3, 0); thirteen seconds later
		// Main_scene is requested.
		Assert.InRange(Find("Jelly_2").transform.localScale.x, 0.5f, 0.99f);
		Assert.NotEqual(new Vector3(0, 0.3f, 0), Find("Jelly_2").transform.position);
		Engine.Wait(13);
		Assert.Equal("Main_scene", Engine.levelRequest);
	}

	[Fact]
	public void ClosingTheNewerOfTwoShellsLeavesTheOlderColour()
	{
		Load("S8_scene");
		Tap("yellow_bk_Sprite", "red_bk_Sprite");
		Assert.Equal("orienage_jelly", Clip("Jelly_2"));
		// Closing red, the newer of the two, leaves yellow; green then joins yellow instead of
		// replacing it.
		Tap("red_bk_Sprite");
		Assert.Equal("yellow_jelly", Clip("Jelly_2"));
		Tap("green_bk_Sprite");
		Assert.True(Lit("yellow_bk_Sprite"));
		Assert.Equal("yellow_green_jelly", Clip("Jelly_2"));

		// Yellow and orange mix too, so closing either leaves the other's colour and then none.
		Load("S8_scene");
		Tap("orienger_bk_Sprite", "yellow_bk_Sprite");
		Assert.Equal("orienage_jelly", Clip("Jelly_2"));
		Tap("yellow_bk_Sprite");
		Assert.Equal("orienage_jelly", Clip("Jelly_2"));
		Tap("orienger_bk_Sprite");
		Assert.Equal("none_jelly", Clip("Jelly_2"));
		// None of these taps may log an exception.
		Assert.DoesNotContain("Exception", output.ToString());
	}

	[Fact]
	public void FourShellsMixAThirdResetsAndGoingToWaterKeepsTheJelly()
	{
		Load("shells4");
		Tap("red_bk_Container");
		Assert.Equal("red_jelly", Clip("jelly"));
		Tap("yellow_bk_Container");
		Assert.Equal("orienage_jelly", Clip("jelly"));
		// A third shell here resets them all: the jelly shows none and red is no longer lit.
		Tap("blue_bk_Container");
		Assert.Equal("none_jelly", Clip("jelly"));
		Assert.False(Find("red_bk_Container").GetComponent<LightEntity>().getStatue());
		Tap("saveButton");
		// Saving stores "Ture" under "Jun" and requests no level.
		Assert.Equal("Ture", PlayerPrefs.GetString("Jun"));
		Assert.Null(Engine.levelRequest);
		// Preferences are cleared so the go-to-water tap must store the value itself.
		PlayerPrefs.DeleteAll();
		Engine.Tap(Find("goToWaterButton"));
		Assert.Equal("Ture", PlayerPrefs.GetString("Jun"));
		Engine.Wait(2.8f);
		// By 2.8 s the jelly is hidden, and level 5 follows by 3.1 s.
		Assert.False(Engine.FindAll("jelly")[0].activeSelf);
		Assert.Null(Engine.levelRequest);
		Engine.Wait(0.3f);
		Assert.Equal(5, Engine.levelRequest);
	}

	[Fact]
	public void ClosingOneOfTwoOfFourLeavesTheOtherAndAResetStartsAfresh()
	{
		Load("shells4");
		// Yellow is tapped twice, so it toggles off and leaves only white.
		Tap("yellow_bk_Container", "white_bk_Container", "yellow_bk_Container");
		Assert.Equal("white_jelly", Clip("jelly"));
		Tap("red_bk_Container", "blue_bk_Container", "red_bk_Container");
		Assert.Equal("red_jelly", Clip("jelly"));
		// With white and red lit, blue is a third shell and resets all, so the later red stands
		// alone; blue then mixes with it to purple.
		Assert.False(Find("white_bk_Container").GetComponent<LightEntity>().getStatue());
		Tap("blue_bk_Container");
		Assert.Equal("purple_jelly", Clip("jelly"));
	}
}
