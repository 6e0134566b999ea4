/*
 * Plays the tracing scene. A demo fills the circle and blinks it, and then the hand appears.
 * Dragging fills the circle, and tapping the hand shows the fish, after which S2 is requested
 * between 6.8 and 7.2 seconds later. backHome requests GameMenu.
 */
using UnityEngine;
using Xunit;

public class TracingTests : SceneTest
{
	UISprite circleFill;

	static void Drag(int moves)
	{
		// Presses at (900, 600), moves one pixel right per step and releases where the last move
		// ended.
		Engine.Press(900, 600);
		for (int i = 1; i <= moves; i++) Engine.Move(900 + i, 600);
		Engine.Release(900 + moves, 600);
	}

	void LoadAndWatchDemo()
	{
		Load("Untitled");
		circleFill = Find("circleFg").GetComponent<UISprite>();
		Engine.Wait(2.1f);
		Assert.True(Find("circleBlink").activeSelf);
		Assert.Equal(0f, circleFill.fillAmount);
		Engine.Wait(3.1f);
		Assert.False(Engine.FindAll("circleBlink")[0].activeSelf);
		// Find fails unless the hand is active after the demo.
		Find("handSprite");
		Assert.False(Engine.FindAll("circleShapeContainer")[0].activeSelf);
	}

	[Fact]
	public void DemoThenHandThenTapShowsFishAndLoadsS2AndBackGoesHome()
	{
		LoadAndWatchDemo();
		Drag(5);
		// Five one-pixel moves fill three to four percent of the circle.
		Assert.InRange(circleFill.fillAmount, 0.03f, 0.04f);
		// A full trace by the player stays full: the demo's end (clear, blink) doesn't run again.
		Drag(150);
		Engine.Frame();
		Assert.Equal(1f, circleFill.fillAmount);
		Assert.False(Engine.FindAll("circleBlink")[0].activeSelf);
		Engine.Tap(Find("handSprite"));
		Find("circleFish");
		Engine.Wait(6.8f);
		Assert.Null(Engine.levelRequest);
		Engine.Wait(0.4f);
		Assert.Equal("S2", Engine.levelRequest);

		Load("Untitled");
		Engine.Tap(Find("backHome"));
		Assert.Equal("GameMenu", Engine.levelRequest);
	}
}
