/*
 * Checks that each parent centre tab brings its texture to depth 5 and sends the other to 3, that
 * back requests the home scene, and that each menu button requests its level.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void ParentCentreTabsBringTheirTextureToTheFrontAndBackGoesHome()
	{
		Load("parentCenter");
		UITexture about = Find("about").GetComponent<UITexture>();
		UITexture communication = Find("communication").GetComponent<UITexture>();
		Engine.Tap(Find("communicationButton"));
		Assert.Equal(3, about.depth);
		Assert.Equal(5, communication.depth);
		Engine.Tap(Find("aboutButton"));
		Assert.Equal(5, about.depth);
		Assert.Equal(3, communication.depth);
		Engine.Tap(Find("backButton"));
		Assert.Equal("RenZhiShouYe", Engine.levelRequest);
	}

	/// <summary>
	/// S4Button maps to null, so tapping it must leave no level request even after a further frame.
	/// </summary>
	[Theory]
	[InlineData("S1Button", "Untitled")]
	[InlineData("S2Button", "s2")]
	[InlineData("S8Button", "S8_scene")]
	[InlineData("startButton", "Untitled")]
	[InlineData("S4Button", null)]
	public void MenuButtonsLoadTheirGame(string button, string level)
	{
		Load("GameMenu");
		Engine.Tap(Find(button));
		Engine.Frame();
		Assert.Equal(level, Engine.levelRequest);
	}

}
