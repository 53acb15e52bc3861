/*
 * Covers Scene1 to Scene3: choosing the flavour, putting pieces in the sack, and sorting pieces
 * into the bin. In every theory flavours 1, 2 and 3 go with Mango, Lemon and Carrot pieces, and
 * the inline data also gives the particle or title sprite expected for each. Pieces are moved with
 * drag commands, and where they landed is read from their parent's name.
 */
using UnityEngine;
using Xunit;

/// <summary>Choose a flavour, harvest into the sack, sort into the bin.</summary>
public class HarvestTests : Play
{
	[Theory]
	[InlineData(1, "Particle_1")]
	[InlineData(2, "Particle_3")]
	[InlineData(3, "Particle_2")]
	public void ChoosingAFlavourStoresItPlaysItsParticleAndLoadsScene2(int flavour, string particle)
	{
		Game.TimerObject = 10;
		Run("send Flavor_Selection " + flavour);
		Assert.Equal(flavour, Game.i_isFlavor_Select);
		foreach (string p in new[] { "Particle_1", "Particle_2", "Particle_3" })
			Assert.Equal(p == particle, Obj(p).GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Obj("Btn_S_1").GetComponent<AudioSource>().isPlaying);
		Assert.Contains("AdMob: show interstitial requested", log);
		Assert.True(Game.TimerObject > 59);
		// The load passes through build index 1 first: at 1.4 s the level is 1, and 0.2 s later it
		// is 2.
		Run("wait 1.4");
		Assert.Equal(1, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
		NoFaults();
	}

	[Fact]
	public void AFlavourOutsideOneToThreeIsStoredButLoadsNothing()
	{
		// Flavour 4 is still stored and still asks for an ad, but after 3 s the level stays at 1.
		Run("send Flavor_Selection 4", "wait 3");
		Assert.Equal(4, Game.i_isFlavor_Select);
		Assert.Contains("AdMob: show interstitial requested", log);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(1, "Mango", "Lemon")]
	[InlineData(2, "Lemon", "Carrot")]
	[InlineData(3, "Carrot", "Mango")]
	public void AfterTheHorseStopsTenPiecesInTheSackBringNext(int flavour, string piece, string other)
	{
		Game.i_isFlavor_Select = flavour;
		Load("Scene2");
		Assert.True(Obj("Hours").GetComponent<tk2dSpriteAnimator>().Playing);
		// A drop on the sack is refused while the horse is still moving.
		Run("drag " + piece + "_1 0.7 -0.4");
		Assert.NotEqual("Sack", ParentOf(piece + "_1"));

		// After 4.5 s the horse stands at -2.5, -2.2 with its animation stopped, and pieces of
		// other flavours have lost their Drag component.
		Run("wait 4.5");
		At("Hours", -2.5f, -2.2f);
		Assert.False(Obj("Hours").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.Null(Obj(other + "_1").GetComponent<Drag>());
		Run("drag " + piece + "_2 3 2.5");
		Assert.NotEqual("Sack", ParentOf(piece + "_2"));

		for (int k = 1; k <= 10; k++)
			Run("drag " + piece + "_" + k + " 0.7 -0.4");
		for (int k = 1; k <= 10; k++)
			Assert.Equal("Sack", ParentOf(piece + "_" + k));
		Assert.True(Obj("Parti_S_1").GetComponent<AudioSource>().isPlaying);
		Run("wait 1");
		At("Next_Btn", 3.56f, 1.611321f);
		Run("send Next_Btn_Fun", "wait 1.6");
		Assert.Equal(3, Application.loadedLevel);
		NoFaults();
	}

	[Theory]
	[InlineData(1, "Mango", "mango-text")]
	[InlineData(2, "Lemon", "lemon-text")]
	[InlineData(3, "Carrot", "carrots-text")]
	public void FivePiecesInTheBinBringNext(int flavour, string piece, string title)
	{
		Game.i_isFlavor_Select = flavour;
		Load("Scene3");
		Assert.Equal(title, Obj("Text").GetComponent<tk2dSprite>().spriteName);
		foreach (string group in new[] { "Mango", "Lemon", "Carrot" })
			Assert.Equal(group == piece, Obj(group + "_Objects").activeSelf);
		Assert.Contains("Leadbolt: alert requested", log);

		// Bin pieces are numbered 11 to 15, and five of them in Bin_Back are enough for Next.
		Vector3 start = Obj(piece + "_11").transform.position;
		Run("drag " + piece + "_11 2.5 -3");
		At(piece + "_11", start.x, start.y);

		for (int k = 11; k <= 15; k++)
			Run("drag " + piece + "_" + k + " -3.7 0.3");
		for (int k = 11; k <= 15; k++)
			Assert.Equal("Bin_Back", ParentOf(piece + "_" + k));
		Run("wait 1");
		At("Next_Btn", 3.42f, 1.78f);
		Run("send Next_Btn_Fun", "wait 1.6");
		Assert.Equal(4, Application.loadedLevel);
		NoFaults();
	}
}
