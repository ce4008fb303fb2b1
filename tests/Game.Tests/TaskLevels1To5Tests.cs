using System.Linq;
using UnityEngine;
using Xunit;

public class TaskLevels1To5Tests : Play
{
	/// <summary>A click on the HUD's item slot whose button starts at Screen.width/7*at.</summary>
	static string Slot(float at) => $"click {Screen.width / 7f * (at + 0.49f):F0} {Screen.height - Screen.width / 16f:F0}";

	static void AssertPlacedFor(int price, int coinsBefore)
	{
		Assert.Equal(coinsBefore - price, taskJB.Stage);
		Assert.True(GameObject.Find("TDRL").transform.position.z > 2);   // the tile is taken
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelOneBlockOnATileTakesThirtyAndMovesTheTutorialOn()
	{
		Run("scene 1", "wait 1", "press ok");
		Help001.help = 2;   // the first rat's hint card closed
		Run(Slot(4.05f), "tap TDRL");
		AssertPlacedFor(30, 100);
		Assert.True(Logged("sound: WoodBlockSound"));
		Assert.Equal(5, Help001.help);
	}

	// The stone block is the wooden one made stronger: it turns the rats back, a life a rat, and
	// slides away once they are spent.
	[Fact]
	public void StoneBlockTurnsRatsBackUntilItsLivesAreSpent()
	{
		Run("scene 1", "wait 1", "press ok");
		for (int i = 0; i < 20 && Drawn("ok") == null; i++) Run("wait 1");   // the first rat's hint card
		Run("wait 1", "press ok", Slot(4.05f), "tap TDRL");
		Run(Upgrade("TDRL"), "wait 0.5");
		Run(Slot(3.05f), "tap TDURDL");
		Run(Upgrade("TDURDL"), "wait 0.5");
		var block = GameObject.Find("shikuailevel");
		Run("wait 15");
		Assert.True(block != null && block.GetComponent<shikuailevel>().lives is > 0 and < 35, string.Join("\n", Host.Log.TakeLast(30)));
		Assert.All(Engine.Objects.Where(o => o.tag == "shu01"), r => Assert.True(r.transform.position.x < block.transform.position.x));
		// Level 4: glue on both sides holds the rats back, then lets them reach the block in a crowd.
		Run("scene 4", "wait 1", "press ok", Slot(2.05f), "tap TDRL");
		Run(Upgrade("TDRL"), "wait 0.5");
		Run(Slot(4.05f), "tap TDU", Slot(4.05f), "tap TDD", Slot(4.05f), "tap TDURDL", Slot(4.05f), "tap TDRDL", "wait 40");
		Assert.True(Logged("destroyed: shikuailevel"));
		Assert.True(Logged("sound: StoneBlockRetreatSound"));
		Assert.Empty(Engine.Errors);
	}


	static float[] Shots(string tag) => Engine.Objects.Where(o => o.tag == tag).Select(o => o.transform.position.x).ToArray();

	// A turret shoots along its aim: the prefab faces left, the aim buttons turn it, and each shot
	// flies 25 units along the muzzle's +z. The upgraded turret keeps the aim.
	[Fact]
	public void TurretShotsFlyAlongTheirAimAndKillRatsOnThatSide()
	{
		foreach (var side in new[] { 1, -1 })
		{
			Run("scene 2", "wait 1", "press ok", "wait 5", "press ok", Slot(4.05f), "tap TDRL", side > 0 ? "press right" : "press left", "wait 1");
			float x = GameObject.Find("TDRL").transform.position.x;
			Run(TapAt("TDRL"), "frames 6");
			Assert.NotEmpty(Shots("projectileEE"));
			Assert.All(Shots("projectileEE"), s => Assert.InRange(side * (s - x), 5, 25));
			// A rat killed a tile or more away on the aimed side (the dead rat's effect is made where it fell).
			bool far = false;
			for (int i = 0; i < 10 && !far; i++)
			{
				int logged = Host.Log.Count;
				Run(TapAt("TDRL"), "wait 1");
				far = Host.Log.Skip(logged).Where(l => l.Contains("made: siwang")).Any(l =>
					side * (float.Parse(l.Substring(l.IndexOf(" at (") + 5).Split(',')[0], System.Globalization.CultureInfo.InvariantCulture) - x) > 14);
			}
			Assert.True(far);
		}
		Run("scene 3", "wait 1", "press ok", Slot(4.05f), "tap TDRL", "press right", "wait 1");
		Run(Upgrade("TDRL"), "wait 1");
		Run(TapAt("TDRL"), "frames 6");
		Assert.NotEmpty(Shots("proEEL"));
		Assert.All(Shots("proEEL"), s => Assert.InRange(s - GameObject.Find("TDRL").transform.position.x, 5, 25));
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(2, "wait 5|press ok", 40)]   // the goose, once the first rat's hint card is closed
	[InlineData(3, "", 40)]                  // the turret
	[InlineData(4, "", 10)]                  // the glue
	[InlineData(5, "", 60)]                  // the firecracker
	public void PlacedItemOnATileTakesTheLevelsPrice(int level, string tutorial, int price)
	{
		Run("scene " + level, "wait 1", "press ok");
		Run(tutorial.Split('|'));
		int coins = taskJB.Stage;
		Run(Slot(4.05f), "tap TDRL");
		AssertPlacedFor(price, coins);
	}

	[Fact]
	public void FirecrackerTappedTwiceGoesOffOnce()
	{
		Run("scene 5", "wait 1", "press ok", Slot(4.05f), "tap TDRL", "wait 1");
		Run(TapAt("TDRL"), TapAt("TDRL"), "wait 1");
		Assert.Single(Host.Log, l => l.Contains("made: ExplosionEffect"));
		Assert.Equal(4, Host.Log.Count(l => l.Contains("made: projectile ")));
	}

	[Fact]
	public void ClickOnThePauseWindowPlacesNoArmedItemBeneathIt()
	{
		Run("scene 4", "wait 1", "press ok", Slot(2.05f), "key Escape", "frames 2");
		Run("click 240 400", "frames 2");   // the window, over TDDL
		Assert.Equal(200, taskJB.Stage);
		Run("press fhyx", "tap TDDL");
		Assert.Equal(170, taskJB.Stage);
	}

	[Fact]
	public void LevelTwosBlockStepLeftOpenDoesNotHoldPlayInLevelThree()
	{
		Run("scene 2", "wait 1", "press ok", "scene 3", "wait 1", "press ok", Slot(3.05f), "tap TDRL", "wait 0.5");
		Assert.Equal(0, PauseState.Flag);
		Assert.False(Logged("made: click1"));
	}

	[Fact]
	public void LevelThreeRatInTheHintZoneBeforeAnyTurretLeavesTheCardToGoOn()
	{
		Run("scene 3", "wait 1", "press ok", "wait 5");
		Assert.Equal(1, Help003.help);   // the HUD's slots are shut
		Run("press ok", Slot(4.05f), "tap TDRL");
		Assert.Equal(2, Help003.help);
		Assert.Equal(0, PauseState.Flag);
		Assert.Equal(110, taskJB.Stage);
	}

	[Fact]
	public void LevelThreeLeftWithItsHintCardUpLeavesLaterBlocksUpgradable()
	{
		Run("scene 3", "wait 1", "press ok", "wait 5");
		Assert.Equal(1, Help003.help);
		Run("scene 4", "wait 1", "press ok", Slot(2.05f), "tap TDRL");
		Run(Upgrade("TDRL"), "wait 0.5");
		Assert.True(Logged("made: shikuailevel"));
		Assert.Equal(140, taskJB.Stage);
	}

	[Fact]
	public void RatsThatEscapeCostLivesAndAreNotCountedAsKills()
	{
		Run("scene 4", "wait 1", "press ok", "wait 30");
		Assert.True(Logged("destroyed: ShuVariantA"));
		Assert.True(taskJB.lives < 10, "lives " + taskJB.lives);
		Assert.Equal(0, taskJB.killamt);
	}

	[Fact]
	public void ResultGivesStarsFromKillsAndUnlocksTheNextLevelOnlyWithAStar()
	{
		foreach (var kills in new[] { 119, 120 })
		{
			Run("scene 4", "wait 1", "press ok");
			taskJB.killamt = kills;
			UIxinshou04.second2 = UIxinshou04.second1 = 0;
			UIxinshou04.timerFractionLow = 1;
			Run("wait 2");
			Assert.Equal(kills > 119, Drawn("next") != null);
			Assert.Equal(kills > 119, PlayerPrefs.HasKey("x5"));
			Assert.Equal(kills > 119 ? 1 : 0, PlayerPrefs.GetInt("s4"));
		}
		Run("press next");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}
}
