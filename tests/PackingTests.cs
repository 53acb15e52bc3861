/*
 * Covers Scene6 to Scene8 and the end buttons. The seasoning theory presses Oil, Salt and Chilly
 * in turn, each after its bottle has reached 4, 1.5. The jar theory works the plunger ten times.
 * The van test opens the door, loads six boxes and checks the final layout. Button handlers are
 * reached with send and a method name plus argument, while click commands press an object.
 */
using UnityEngine;
using Xunit;

/// <summary>Season, fill the jars, load the van.</summary>
public class PackingTests : Play
{
	[Theory]
	[InlineData(1, "Mn_P_")]
	[InlineData(2, "L_P_")]
	[InlineData(3, "C_P_")]
	public void OilSaltAndChilliLeadToNextAndScene7(int flavour, string juice)
	{
		Game.i_isFlavor_Select = flavour;
		Load("Scene6");
		Run("wait 2.5");
		At("Oil", 4f, 1.5f);
		Run("send Oil_Btn", "wait 0.8");
		Assert.True(Obj("Oil_Anim").GetComponent<tk2dSpriteAnimator>().Playing);
		Run("wait 3.7");
		At("Salt", 4f, 1.5f);
		Run("send Salt_Btn", "wait 0.8");
		Assert.True(Obj("Salt_Particals").GetComponent<ParticleSystem>().isPlaying);
		Run("wait 3.7");
		At("Chilly", 4f, 1.5f);
		Run("send Chilly_Btn", "wait 18");
		At(juice + "10", 3f, -2.5f);
		At("Next_Btn", 2.344378f, 2.240513f);
		Run("send Next_Btn_Fun", "wait 1.6");
		Assert.Equal(7, Application.loadedLevel);
		NoFaults();
	}

	[Theory]
	[InlineData(1, "mangos-in-jar")]
	[InlineData(2, "lemon-in-jar")]
	[InlineData(3, "cerrots-in-jar")]
	public void TenPressesFillTenJarsAndNextLoadsScene8(int flavour, string sprite)
	{
		Game.i_isFlavor_Select = flavour;
		Load("Scene7");
		tk2dButton plunger = Obj("Rod_Presser").GetComponent<tk2dButton>();
		// The first press comes before any jar is ready, so it fills nothing, and the plunger's
		// ActionUp is then expected to be Jarr_1_Btn.
		Run("click Rod_Presser", "wait 1");
		Assert.Null(Obj("Fill_Jarr_1"));
		Assert.Equal("Jarr_1_Btn", plunger.ActionUp);

		Run("wait 4");
		Assert.Equal(sprite, Obj("L_Jarr_10").GetComponent<tk2dSprite>().spriteName);
		for (int k = 1; k <= 10; k++)
		{
			// Each press turns the plunger off: 2.4 s after the click it is disabled, and 0.6 s
			// later jar k shows the flavour's sprite. It must be on again by the next round, but
			// it stays off after the tenth press.
			Assert.True(plunger.enabled);
			Run("click Rod_Presser", "wait 2.4");
			Assert.False(plunger.enabled);
			Run("wait 0.6");
			Assert.Equal(sprite, Obj("Fill_Jarr_" + k).GetComponent<tk2dSprite>().spriteName);
		}
		Assert.False(plunger.enabled);
		At("Next_Btn", -1.11f, 1.38f);
		Run("send Next_Btn_Fun");
		Assert.Contains("AdMob: show interstitial requested", log);
		Run("wait 1.6");
		Assert.Equal(8, Application.loadedLevel);
		NoFaults();
	}

	[Fact]
	public void TheDoorAndSixBoxesFillTheVanThatDrivesOff()
	{
		Load("Scene8");
		Assert.Contains("Chartboost: interstitial requested", log);
		Vector3 door = Obj("Truck_Dor").transform.localPosition;
		// A click on the door 0.05 s after loading leaves it in place and Box_1 without a parent;
		// only the second click, 4 s later, lets the boxes be loaded.
		Run("click Truck_Dor", "wait 1.5");
		Assert.Equal(door, Obj("Truck_Dor").transform.localPosition);
		Assert.Null(Obj("Box_1").transform.parent);

		Run("wait 2.5", "click Truck_Dor", "wait 1.5");
		for (int k = 1; k <= 6; k++)
			Run("click Box_" + k, "wait 1.5");
		Run("wait 5");
		for (int k = 1; k <= 6; k++)
			Assert.Equal("Truck", ParentOf("Box_" + k));
		At("Truck", 10f, 0.7f);
		At("Home_Btn", 1.26338f, -1f);
		At("Replay_Btn", 2.57f, -1f);
		At("Rate_Btn", 3.89f, -1f);
		NoFaults();
	}

	[Theory]
	[InlineData(1, 0)]
	[InlineData(2, 1)]
	public void HomeAndReplayLoadTheirScenes(int button, int level)
	{
		Load("Scene8");
		// Button 1 is expected to load level 0 and button 2 level 1; at 1.9 s the level is still
		// 8, so the load comes about 2 s after the press.
		Run("send OnClickBtn " + button, "wait 1.9");
		Assert.Equal(8, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		Load("Scene8");
		Run("send OnClickBtn 3", "wait 2.1");
		Assert.Contains(log, l => l.StartsWith("OpenURL https://"));
		Assert.Equal(8, Application.loadedLevel);
	}
}
