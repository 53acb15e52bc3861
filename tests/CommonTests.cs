using System;
using UnityEngine;
using Xunit;

/// <summary>Jobs 9 to 12: go back, the ad countdown, the drifting cloud, the drag hooks.</summary>
public class CommonTests : Play
{
	[Fact]
	public void EscapeLoadsTheSceneOneBuildIndexBefore()
	{
		for (int level = 1; level <= 7; level++)
		{
			Load("Scene" + level);
			Run("key escape", "wait 0.05");
			Assert.Equal(level - 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheCountdownPreparesAnInterstitialThatTheNextShowShows()
	{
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
		Load("Scene2");
		Assert.Equal(new[] { 1, 8, 1 }, Hooked<Drag>("Carrot_1"));
		Load("Scene3");
		Assert.Equal(new[] { 1, 8, 1 }, Hooked<Drag1>("Carrot_11"));
		Load("Scene4");
		Assert.Equal(new[] { 1, 8, 1 }, Hooked<Drag2>("Carrot_1"));
		Load("Scene5");
		Assert.Equal(new[] { 1, 8, 1 }, Hooked<Drag3>("Carrot_1"));
	}

	/// <summary>Counts the hooks' calls over one drag that lands outside every zone.</summary>
	static int[] Hooked<T>(string piece) where T : Component
	{
		int[] calls = new int[3];
		string[] hooks = { "ActionDownEvent", "ActionMoveEvent", "ActionUpEvent" };
		T drag = Obj(piece).GetComponent<T>();
		for (int i = 0; i < hooks.Length; i++)
		{
			int hook = i;
			typeof(T).GetEvent(hooks[i]).AddEventHandler(drag, new Action(() => calls[hook]++));
		}
		Run("drag " + piece + " 3 -3");
		return calls;
	}
}
