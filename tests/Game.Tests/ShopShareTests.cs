/*
 * Exercises endless map 1's shop against the pay answer held in AndroidJavaObject.PayAnswer, and
 * the screenshot-and-share flow on task level 1 and map 1. It checks coins, gems, saved prefs, log
 * lines and what the GUI draws.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The shop's pay requests on endless map 1, and a task level's screenshot and share.</summary>
public class ShopShareTests : Play
{
	[Fact]
	public void PurchaseAnswersUnpaidAndFailureTextShows()
	{
		Run("scene 12", "wait 2", "press qian");
		int coins = GameProgress.goldcoin;
		Run("press goumai");
		Assert.True(Logged("pay: StartPayActivity(1)"));
		// Play's constructor sets the answer to "0", which leaves the purchase unpaid.
		Assert.True(Logged("pay: answer 0"));
		Assert.NotNull(Drawn("支 付 失 败 !"));
		Assert.Equal(coins, GameProgress.goldcoin);
		// The failure text must not outlast 1.2 seconds.
		Run("wait 1.2");
		Assert.Null(Drawn("支 付 失 败 !"));
	}

	[Fact]
	public void PaidAnswerSavesEachPayPointsReward()
	{
		Run("scene 12", "press qian");
		int coins = GameProgress.goldcoin, gems = GameProgress.Gems;
		// Rewards per pay point, indexed k - 1: points 1 to 3 give coins, and points 4 and 5 give
		// gems.
		int[] addCoins = { 800, 2200, 4500, 0, 0 }, addGems = { 0, 0, 0, 30, 100 };
		try
		{
			for (int k = 1; k <= 5; k++)
			{
				AndroidJavaObject.PayAnswer = k.ToString();
				// The k-th goumai button in drawn order is bought, and the pay answer for it is k.
				var b = GUI.LastFrame.Where(e => e.Is("goumai")).ElementAt(k - 1);
				ClickButton(e => e == b);   // a click at its drawn centre
				Run("frames 1");
				coins += addCoins[k - 1];
				gems += addGems[k - 1];
				Assert.Equal(coins, PlayerPrefs.GetInt("goldcoin"));
				Assert.Equal(gems, PlayerPrefs.GetInt("zs"));
			}
		}
		finally { AndroidJavaObject.PayAnswer = "0"; }
		// The final coin total must also be written to playerprefs.txt.
		Assert.Contains("goldcoin=" + coins, File.ReadAllLines(Path.Combine(Application.persistentDataPath, "playerprefs.txt")));
	}

	[Fact]
	public void CapturePreviewOpensAndShareReachesShareView()
	{
		Run("scene 1", "press ok");
		OpenPauseMenu();
		Run("press paizhao", "wait 1.5");
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Screenshot.jpg")));
		Assert.NotNull(Drawn("downloaded"));
		Run("press share");
		Assert.True(Logged("share: {\"content\""));
		Assert.True(Logged("debug: share result"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ShareOnMapOneLeavesNoPauseWindowForMapTwo()
	{
		Run("scene 12", "frames 2");
		OpenPauseMenu();
		Run("press paizhao", "wait 1.5", "press share");
		Assert.NotNull(Drawn("fhyx"));   // back from sharing, the game waits paused
		// Quitting from that paused state and loading map 2 must not bring the pause window along.
		Run("press quit", "scene 13", "frames 2");
		Assert.Null(Drawn("fhyx"));
	}
}
