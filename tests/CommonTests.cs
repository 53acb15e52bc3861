/*
 * Checks behaviour shared across scenes: Escape going back, the interstitial countdown kept on the
 * GameManager, the cloud's drift and the three drag hooks. Each test starts from Play's fresh
 * world, drives it with Run command lines, and reads results from the GameManager, the loaded
 * level, object positions and the captured log. Hooked counts a drag component's hook calls over
 * one drag, and Collected builds on it for pieces that lose that component mid-drag.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Go back, the ad countdown, the drifting cloud, the drag hooks.</summary>
public class CommonTests : Play
{
	[Fact]
	public void EscapeLoadsTheSceneOneBuildIndexBefore()
	{
		// Escape from SceneN is expected to load build index N-1, so Scene4 ends at 3.
		for (int level = 1; level <= 7; level++)
		{
			Load("Scene" + level);
			Run("key escape", "wait 0.05");
			Assert.Equal(level - 1, Application.loadedLevel);
		}
		Load("Scene4");
		// Holding Escape for 0.2 s must still step back only once, from 4 to 3.
		Input.keysHeld.Add(KeyCode.Escape);
		Run("wait 0.2");
		Input.keysHeld.Remove(KeyCode.Escape);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TheCountdownPreparesAnInterstitialThatTheNextShowShows()
	{
		// The ad is not ready at 59 s but is at 60.1 s, and TimerObject then stays frozen while it
		// waits.
		Run("wait 59");
		Assert.False(Game.isAdReady);
		Run("wait 1.1");
		Assert.True(Game.isAdReady);
		Assert.Contains("AdMob: interstitial requested", log);
		float stopped = Game.TimerObject;
		Run("wait 1");
		Assert.Equal(stopped, Game.TimerObject);

		Run("send Flavor_Selection 1", "wait 2");
		Assert.Contains("AdMob: interstitial shown", log);
		Assert.False(Game.isAdReady);
		Assert.Equal(2, Application.loadedLevel);
		// After the show, 2 s of waiting leave the timer between 57.5 and 58.5, which fits a
		// restart near 60.
		Assert.InRange(Game.TimerObject, 57.5f, 58.5f);
	}

	[Fact]
	public void AShowWithNoInterstitialPreparedShowsNothing()
	{
		Run("send Flavor_Selection 1");
		Assert.Contains("AdMob: show interstitial requested", log);
		Assert.DoesNotContain("AdMob: interstitial shown", log);
	}

	[Fact]
	public void TheCloudDriftsHalfwayToPointBThenStartsAgain()
	{
		Run("wait 5");
		At("Cloud_1", -3f, 3f);
		Run("wait 5");
		At("Cloud_1", 0f, 3f);
		Run("wait 5");
		At("Cloud_1", -3f, 3f);
	}

	[Fact]
	public void TheDragHooksAreRaisedOnPressEachDragFrameAndRelease()
	{
		Game.i_isFlavor_Select = 3;
		Load("Scene2");
		Assert.Equal(new[] { 1, Host.DragFrames, 1 }, Hooked<Drag>("Carrot_1", 3, -3));
		Run("wait 4.5");
		Collected<Drag>("Carrot_2", 0.7f, -0.4f);
		Load("Scene3");
		Assert.Equal(new[] { 1, Host.DragFrames, 1 }, Hooked<Drag1>("Carrot_11", 3, -3));
		Collected<Drag1>("Carrot_12", -3.7f, 0.3f);
		Load("Scene4");
		Assert.Equal(new[] { 1, Host.DragFrames, 1 }, Hooked<Drag2>("Carrot_1", 3, -3));
		Collected<Drag2>("Carrot_2", -3.2f, 0.5f);
		Load("Scene5");
		Assert.Equal(new[] { 1, Host.DragFrames, 1 }, Hooked<Drag3>("Carrot_1", 3, -3));
		Collected<Drag3>("Carrot_2", -0.8f, 2.6f);
	}

	/// <summary>A piece taken mid-drag loses its drag component, and is released all the same.</summary>
	static void Collected<T>(string piece, float x, float y) where T : Component
	{
		int[] calls = Hooked<T>(piece, x, y);
		Assert.Null(Obj(piece).GetComponent<T>());
		Assert.Equal(1, calls[2]);
		Assert.True(Cursor.visible);
	}

	/// <summary>Counts the hooks' calls over one drag to x, y.</summary>
	static int[] Hooked<T>(string piece, float x, float y) where T : Component
	{
		int[] calls = new int[3];
		string[] hooks = { "ActionDownEvent", "ActionMoveEvent", "ActionUpEvent" };
		T drag = Obj(piece).GetComponent<T>();
		for (int i = 0; i < hooks.Length; i++)
		{
			// The for loop's i is one shared variable, so each lambda takes this per-iteration
			// copy; capturing i itself would have every handler index calls[3].
			int hook = i;
			typeof(T).GetEvent(hooks[i]).AddEventHandler(drag, new Action(() => calls[hook]++));
		}
		Run(FormattableString.Invariant($"drag {piece} {x} {y}"));
		return calls;
	}
}
