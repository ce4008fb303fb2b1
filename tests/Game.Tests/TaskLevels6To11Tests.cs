/*
 * Plays task levels 6 to 11, placing items through the HUD's slot buttons and tapped tiles. It
 * checks the coin stage, tutorial steps, the pause flag, and the log's made, sound and destroyed
 * lines. The card tests jump a level's clock forward by setting its second2 field, then close the
 * hint and press the card button. Slot clicks at width/7*(at+0.49) across and width/16 above the
 * screen's foot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TaskLevels6To11Tests : Play
{
	/// <summary>A click on the HUD's item slot whose button starts at Screen.width/7*at.</summary>
	static string Slot(float at) => $"click {Screen.width / 7f * (at + 0.49f):F0} {Screen.height - Screen.width / 16f:F0}";
	/// <summary>A click on the card button (Screen.width/4, Screen.height/9, Screen.width/5 x Screen.width/4).</summary>
	static string CardButton => $"click {Screen.width * 0.35f:F0} {Screen.height / 9f + Screen.width / 8f:F0}";

	[Fact]
	public void LevelSixHedgehogRollsAlongTheSwipeThroughTheRats()
	{
		// With a 700-wide screen, Slot(4.05f) clicks at x = 100 * 4.54 = 454.
		Run("scene 6", "wait 1", "press ok", Slot(4.05f), "tap TDDL", "wait 1");
		Assert.Equal(1, Help006.cwhelp);
		// The swipe runs from the world origin to 20 units left of it, with both points turned
		// into screen points.
		Vector3 from = Camera.main.WorldToScreenPoint(Vector3.zero), to = Camera.main.WorldToScreenPoint(new Vector3(-20, 0, 0));
		// Screen points count y from the bottom and click commands count it from the top, hence
		// Screen.height minus y.
		Run($"touch {from.x:F0} {Screen.height - from.y:F0} {to.x:F0} {Screen.height - to.y:F0}", "wait 1");   // a swipe left from it
		Assert.Equal(245, taskJB.Stage);
		Assert.Equal(2, Help006.cwhelp);
		Assert.True(Logged("destroyed: trailLeft"));
		Run("wait 2");
		Assert.True(taskJB.killamt > 0);
		Assert.True(Logged("sound: cwsiwang"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelSevenJewelTowerBurstsWhenTapped()
	{
		Run("scene 7", "wait 1", "press ok", Slot(4.05f), "tap TDDL");
		Assert.Equal(190, taskJB.Stage);
		Run("tap TDDL", "wait 0.5");
		Assert.True(Logged("sound: GemSound"));
		Assert.True(Logged("made: projectile at"));
		Assert.True(Logged("destroyed: Firecracker"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelEightGooseAndPitArePaidAndThePitFiresWhenTapped()
	{
		Run("scene 8", "wait 1", "press ok", Slot(3.05f), "tap TDRL", Slot(4.05f), "tap TDDL");
		Assert.Equal(160, taskJB.Stage);
		Run("tap TDDL", "wait 1.2");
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
		// CardButton hits the button's centre: width/4 + width/10 = 0.35 width across, and
		// height/9 + width/8 down.
		Run("wait 2", "press close", CardButton, "tap TDDL");
		Assert.True(Logged("made: AlertPrefab"));
		Assert.True(Logged("made: ClampTrap"));
		// The card is used up, the tutorial reaches step 5, and play is unpaused.
		Assert.Equal(0, UIxinshou09.PendingCardCount);
		Assert.Equal(5, Help09.help);
		Assert.Equal(0, PauseState.Flag);
		Assert.Equal(300, taskJB.Stage);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelTenPlacedCardBurstsIntoItsShots()
	{
		Run("scene 10", "wait 1", "press ok");
		UIxinshou010.second2 = 11;
		Run("wait 2", "press ok", CardButton, "tap TDDL", "tap TDDL", "wait 0.5");
		Assert.True(Logged("made: PlacedCard"));
		Assert.True(Logged("sound: ExplosionSound"));
		Assert.True(Logged("made: projectileSZS02"));
		Assert.Equal(6, Help010.help);
		Assert.Equal(0, PauseState.Flag);
		Assert.Equal(400, taskJB.Stage);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelElevenMotherRatsComeWhenTheIntroClosesAndBearTheYoungTheStarsCount()
	{
		Run("scene 11", "wait 1", "press ok", "wait 4");
		// Exactly two mother rats are made within four seconds of the intro closing; for the next
		// check, either young kind is enough.
		Assert.Equal(2, Host.Log.Count(l => l.Contains("made: Bmushu")));
		Assert.Contains(Host.Log, l => l.Contains("made: Bbaishu") || l.Contains("made: Bheishu"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelElevenCardSpawnsBothEffectsAndLeavesTheItemBarOpen()
	{
		Run("scene 10", "wait 1", "press ok");
		UIxinshou010.second2 = 11;
		Run("wait 2", "scene 11", "wait 1", "press ok");   // level 10 left with its hint card up
		UIxinshou011.second2 = 11;
		Run("wait 2", "press ok", CardButton, "wait 3");
		Assert.True(Logged("made: cardEffectLeft"));
		Assert.True(Logged("made: cardEffectRight"));
		Assert.Equal(0, UIxinshou011.cardCount);
		// The item bar's buttons sit at y = Screen.height - Screen.width/8, so a button still
		// drawn there means the bar is open.
		Assert.NotNull(GUI.LastFrame.Find(e => e.Kind == "button" && e.Rect.y == Screen.height - Screen.width / 8f));
		Assert.Empty(Engine.Errors);
	}
}
