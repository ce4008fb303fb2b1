/*
 * Runs endless map 1 against a local game server whose store each test seeds or reads, covering
 * ranked uploads, a taken name, the share reward, the bonus claim and a dead server. Each test
 * gets its own server, started by the field initializer and stopped in Dispose. The tests use
 * Until to advance frames until the server's answer has arrived.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The leaderboard, share reward and bonus of endless map 1 against the server stand-in on a free port.</summary>
public class ServerTests : Play, IDisposable
{
	readonly GameServer.Server server = GameServer.Server.Start(0);

	/// <summary>
	/// C# runs the server field initializer before Play's constructor, which clears GAME_SERVER_URL
	/// and starts the host; only then does this body point the variable at the server.
	/// </summary>
	public ServerTests()
	{
		server.Log = null;
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
	}

	public void Dispose()
	{
		server.Dispose();
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
	}

	/// <summary>Frames until the condition holds (a loopback answer comes within a few frames).</summary>
	internal static void Until(Func<bool> done)
	{
		// Gives up silently after 150 frames, and the caller's asserts then report the failure.
		for (int i = 0; i < 150 && !done(); i++) Host.Frames(1);
	}

	/// <summary>Map 1, its pause menu, the leaderboard, the upload box with a name typed and sent.</summary>
	static void Upload(string name)
	{
		Run("scene 12");
		OpenPauseMenu();
		Run("press bang", "press shangchuan", "type " + name, "press true");
	}

	[Fact]
	public void UploadedScoreShowsRanked()
	{
		// Mimi's 90 outranks the 55 uploaded for Tom, so Mimi must be drawn higher, at a smaller
		// y.
		server.Store.Insert("Mimi", 90, "another-phone", 3, DateTime.Now);
		PlayerPrefs.SetInt("heightKA", 55);
		Upload("Tom");
		Until(() => Drawn("Tom") != null);
		Assert.True(Drawn("Mimi").Rect.y < Drawn("Tom").Rect.y);
		Assert.Equal(55, server.Store.Data.Rows.Single(r => r.Name == "Tom").Score);
		// The upload box's confirm button is gone once Tom's row has been stored.
		Assert.Null(Drawn("true"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TakenNameGivesNameTakenWindow()
	{
		server.Store.Insert("Tom", 10, "another-phone", 1, DateTime.Now);
		Upload("Tom");
		Until(() => Drawn("名字已被占用") != null);
		Assert.NotNull(Drawn("名字已被占用"));
		Assert.NotNull(Drawn("true"));
		// The rejected name adds no row, so only the seeded Tom remains.
		Assert.Single(server.Store.Data.Rows);
	}

	[Fact]
	public void FirstShareGivesFiveGemsSecondDoesNot()
	{
		Run("scene 12");
		int gems = GameProgress.Gems;
		Share();
		Until(() => GameProgress.Gems == gems + 5);
		Assert.Equal(gems + 5, GameProgress.Gems);
		Run("press fhyx");
		Share();
		// The second share's answer is awaited in the log, then two more frames pass so a late
		// reward would show.
		Until(() => Host.Log.Any(l => l.EndsWith("http: answer 200 1")));
		Run("frames 2");
		Assert.Equal(gems + 5, GameProgress.Gems);
		Assert.Empty(Engine.Errors);
	}

	static void Share()
	{
		OpenPauseMenu();
		Run("press paizhao");
		Until(() => Drawn("share") != null);
		Run("press share");
	}

	[Fact]
	public void BonusClaimGivesCoins()
	{
		// The device is registered two minutes ago, before the scene loads, and the test then
		// waits for bonus.time to pass 60.
		server.Store.Register(SystemInfo.deviceUniqueIdentifier, DateTime.Now.AddMinutes(-2));
		Run("scene 12");
		Until(() => bonus.time > 60);
		Run("frames 2");
		int coins = GameProgress.goldcoin;
		ClickButton(e => e.Rect.y == 0 && e.Rect.x > Screen.width / 3f && e.Rect.x < Screen.width / 2f);
		Until(() => GameProgress.goldcoin == coins + 500);
		Assert.Equal(coins + 500, GameProgress.goldcoin);
		Assert.Equal(1, server.Store.Data.Devices.Single().Value.ClaimsToday);
		Assert.Equal(1, bonus.count);
	}

	[Fact]
	public void ServerDownShowsNetworkErrorAndGameGoesOn()
	{
		server.Dispose();
		Run("scene 12");
		OpenPauseMenu();
		Run("press bang");
		Until(() => Drawn("网断了？") != null);
		Assert.NotNull(Drawn("网断了？"));
		Run("press jixu");
		float time = Time.time;
		Run("wait 2");
		// Play runs again: the time scale is back to 1 and the clock advanced through nearly all
		// of the two seconds.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Time.time > time + 1.9f);
		Assert.Equal(3, bonus.count);
		Assert.Empty(Engine.Errors);
	}
}
