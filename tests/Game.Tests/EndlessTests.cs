using System;
using UnityEngine;
using Xunit;

/// <summary>Endless map 1 (scene 12), entered from the title through the map select.</summary>
public class EndlessTests : Play
{
	public EndlessTests()
	{
		// A fixed seed: the spawner's roll may spawn nothing at title 1.
		var seed = Environment.GetEnvironmentVariable("GAME_SEED");
		Environment.SetEnvironmentVariable("GAME_SEED", "1");
		Host.Start();
		Environment.SetEnvironmentVariable("GAME_SEED", seed);
		Run("press start02", "press custom2", "frames 2");
	}

	[Fact]
	public void PlacingAnItemTakesItsPrice()
	{
		ClickButton(e => e.Rect.x < 10 && e.Rect.y + e.Rect.height >= Screen.height);
		Run("tap TDU");
		Assert.True(Logged("made: BearTrap"));
		Assert.Equal(780, GameProgress.goldcoin);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UpgradingATurretUpgradesThatOneOnly()
	{
		foreach (var tile in new[] { "TDRL", "TDURD" })
		{
			ClickButton(e => e.Rect.x > 130 && e.Rect.x < 150 && e.Rect.y + e.Rect.height >= Screen.height);
			Run("tap " + tile, "press right", "wait 1");
		}
		Run(Upgrade("TDRL"), "wait 0.5");
		Assert.Single(Host.Log, l => l.Contains("made: eeelevel"));
		Assert.Equal(680, GameProgress.goldcoin);
	}

	[Fact]
	public void FiftyKillsGiveTitleTwoAndItsReward()
	{
		GameProgress.killamount = 50;
		Run("frames 2");
		Assert.Equal(2, GameProgress.TitleLevel);
		Assert.Equal(850, GameProgress.goldcoin);
		Assert.Equal(15, GameProgress.Gems);
		Assert.Equal(2, PlayerPrefs.GetInt("chenghao"));
		Assert.NotNull(Drawn("close"));
	}

	[Fact]
	public void BossWaveComesPastTheKillMark()
	{
		GameProgress.killamount = 150;
		Run("frames 2");
		Assert.Equal(31, GameProgress.TitleLevel);
		Assert.False(Logged("made: BOSL"));
		GameProgress.killamount = 151;
		Run("frames 2");
		Assert.True(Logged("made: BOSL"));
		Assert.True(Logged($"made: Bheishu at ({Scenes.Edge:F1}"));
		Assert.True(Logged($"made: Bheishu at ({-Scenes.Edge:F1}"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LastLifeLostShowsGameOver()
	{
		GameHud.lives = 1;
		Run("wait 21");
		Assert.Equal(0, GameHud.lives);
		Assert.NotNull(Drawn("replay"));
		Assert.NotNull(Drawn("custom"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HelpWindowShowsAndCloses()
	{
		OpenPauseMenu();
		Run("press help");
		Assert.NotNull(Drawn("close"));
		// A swipe up over the page moves it up with the finger.
		float top = Drawn("HelpMonsterPage").Rect.y;
		Run("touch 240 550 240 500");
		Assert.True(Drawn("HelpMonsterPage").Rect.y < top - 100);
		// A long swipe stops with the page's bottom at the view's (1.32h - 0.74h below its top), and one back at its top.
		Run("touch 240 700 240 200");
		Assert.Equal(top - Screen.height * 0.58f, Drawn("HelpMonsterPage").Rect.y, 1);
		Run("touch 240 200 240 700");
		Assert.Equal(top, Drawn("HelpMonsterPage").Rect.y, 1);
		Run("press close");
		Assert.Equal(0, Help009.window);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Drawn("close"));
	}
}
