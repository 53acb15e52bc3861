/*
 * Drives Scene4 and Scene5 for each flavour, chosen by the number stored in i_isFlavor_Select
 * before loading. Each theory first drops a piece in the wrong place and checks that it returns to
 * its start. It then drops a piece of another flavour and checks that nothing happens. Finally it
 * drags all ten pieces of the chosen flavour to the target, checks where they end, and checks that
 * Next appears and loads the following scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Cut the pieces, crush them into juice.</summary>
public class FactoryTests : Play
{
	[Theory]
	[InlineData(1, "Mango", "Lemon", -1.94f, -0.51f)]
	[InlineData(2, "Lemon", "Carrot", -4.72f, -0.69f)]
	[InlineData(3, "Carrot", "Mango", -3.51f, -0.26f)]
	public void TenCutPiecesLeaveUnderBgAndNextLoadsScene5(int flavour, string piece, string other, float x, float y)
	{
		Game.i_isFlavor_Select = flavour;
		Load("Scene4");
		Run("wait 3.1");
		At(piece + "_Objects", x, y);

		Vector3 start = Obj(piece + "_1").transform.position;
		Run("drag " + piece + "_1 3 -2");
		At(piece + "_1", start.x, start.y);
		Run("drag " + other + "_1 -3.2 0.5");
		Assert.NotEqual("Bg", ParentOf(other + "_1"));
		Assert.False(Obj("Particle_1").GetComponent<ParticleSystem>().isPlaying);

		for (int k = 1; k <= 10; k++)
			Run("drag " + piece + "_" + k + " -3.2 0.5");
		Run("wait 2");
		for (int k = 1; k <= 10; k++)
		{
			Assert.Equal("Bg", ParentOf(piece + "_" + k));
			At(piece + "_" + k, -10f, 0.9f);
		}
		At("Next_Btn", 2.789302f, 1f);
		Game.TimerObject = 10;
		Run("send Next_Btn_Fun");
		Assert.Contains("AdMob: show interstitial requested", log);
		// Pressing Next must lift TimerObject from 10 to above 59.
		Assert.True(Game.TimerObject > 59);
		Run("wait 1.6");
		Assert.Equal(5, Application.loadedLevel);
		NoFaults();
	}

	[Theory]
	[InlineData(1, "Mango", "Mn_P_", "mangos")]
	[InlineData(2, "Lemon", "L_P_", "lemon 1")]
	[InlineData(3, "Carrot", "C_P_", "carrots")]
	public void TenCrushedPiecesSendTheirJuiceAndNextLoadsScene6(int flavour, string piece, string juice, string basket)
	{
		Game.i_isFlavor_Select = flavour;
		Load("Scene5");
		foreach (string other in new[] { "Mango", "Lemon", "Carrot" })
			Assert.Equal(other == piece, Obj(other + "_1").activeSelf);
		Assert.Equal(basket, Obj("Fruits_In_Basket").GetComponent<tk2dSprite>().spriteName);

		Vector3 start = Obj(piece + "_1").transform.position;
		Run("drag " + piece + "_1 3 -2");
		At(piece + "_1", start.x, start.y);

		for (int k = 1; k <= 9; k++)
			Run("drag " + piece + "_" + k + " -0.8 2.6");
		// Nine crushed pieces are not enough: only the tenth brings out the Next button.
		Assert.Null(Obj("Next_Btn"));
		Run("drag " + piece + "_10 -0.8 2.6", "wait 5");
		Assert.Equal("Bg", ParentOf(piece + "_1"));
		At(piece + "_1", -0.7859771f, 1.941835f);
		At(juice + "1", -3.3f, -2.5f);
		Assert.True(Obj("Next_Btn").transform.localScale.x < 1f);
		Run("send Next_Btn_Fun", "wait 1.6");
		Assert.Equal(6, Application.loadedLevel);
		NoFaults();
	}
}
