using UnityEngine;
using Xunit;

public class TaskLevels6To11Tests : Play
{
	[Fact]
	public void LevelSixHedgehogRollsAlongTheSwipeThroughTheRats()
	{
		Run("scene 6", "wait 1", "press ok", "click 518 430", "tap TDDL", "wait 1");
		Assert.Equal(1, Help006.cwhelp);
		Run("touch 400 240 250 240", "wait 1");
		Assert.Equal(245, taskJB.Stage);
		Assert.Equal(2, Help006.cwhelp);
		Assert.True(Logged("destroyed: trailLeft"));
		Assert.True(taskJB.killamt > 0);
		Assert.True(Logged("sound: cwsiwang"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelSevenJewelTowerBurstsWhenTapped()
	{
		Run("scene 7", "wait 1", "press ok", "click 518 430", "tap TDDL");
		Assert.Equal(190, taskJB.Stage);
		Run("click 400 240", "wait 0.5");
		Assert.True(Logged("sound: GemSound"));
		Assert.True(Logged("made: projectile at"));
		Assert.True(Logged("destroyed: Firecracker"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelEightGooseAndPitArePaidAndThePitFiresWhenTapped()
	{
		Run("scene 8", "wait 1", "press ok", "click 404 430", "tap TDRL", "click 518 430", "tap TDDL");
		Assert.Equal(160, taskJB.Stage);
		Run("click 400 240", "wait 1.2");
		Assert.True(Logged("made: EyeEnemy"));
		Assert.True(Logged("sound: PoisonSound"));
		Assert.True(Logged("made: leftShot"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelNineCardFliesToTheHandAndPlacesAFreeClampTrap()
	{
		Run("scene 9", "wait 1", "press ok");
		UIxinshou09.second2 = 11;   // the clock past its first minute
		Run("wait 2", "show", "press close", "click 280 150", "tap TDDL", "show");
		Assert.True(Logged("made: AlertPrefab"));
		Assert.True(Logged("made: ClampTrap"));
		Assert.Equal(0, UIxinshou09.PendingCardCount);
		Assert.Equal(5, Help09.help);
		Assert.Equal(300, taskJB.Stage);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelTenPlacedCardBurstsIntoItsShots()
	{
		Run("scene 10", "wait 1", "press ok");
		UIxinshou010.second2 = 11;
		Run("wait 2", "press ok", "click 280 150", "tap TDDL", "tap TDDL", "wait 0.5");
		Assert.True(Logged("made: PlacedCard"));
		Assert.True(Logged("sound: ExplosionSound"));
		Assert.True(Logged("made: projectileSZS02"));
		Assert.Equal(6, Help010.help);
		Assert.Equal(0, PauseState.Flag);
		Assert.Equal(400, taskJB.Stage);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelElevenCardSpawnsBothEffectsAndLeavesTheItemBarOpen()
	{
		Run("scene 10", "wait 1", "press ok");
		UIxinshou010.second2 = 11;
		Run("wait 2", "scene 11", "wait 1", "press ok");   // level 10 left with its hint card up
		UIxinshou011.second2 = 11;
		Run("wait 2", "press ok", "click 280 150", "wait 3", "show");
		Assert.True(Logged("made: cardEffectLeft"));
		Assert.True(Logged("made: cardEffectRight"));
		Assert.Equal(0, UIxinshou011.cardCount);
		Assert.NotNull(GUI.LastFrame.Find(e => e.Kind == "button" && e.Rect.y == 380));
		Assert.Empty(Engine.Errors);
	}
}
