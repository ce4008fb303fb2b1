using System.Linq;
using UnityEngine;
using Xunit;

public class TaskLevels12To15Tests : Play
{
	static int Made(string what) => Host.Log.Count(l => l.Contains("made: " + what));

	/// <summary>The item bar's buttons along the screen's foot, left to right.</summary>
	static GUI.Entry[] Bar() => GUI.LastFrame.Where(e => e.Kind == "button" && e.Rect.y > Screen.height * 0.6f).OrderBy(e => e.Rect.x).ToArray();
	static string Click(Rect r) => $"click {(int)(r.x + r.width / 2)} {(int)(r.y + r.height / 2)}";
	/// <summary>The HUD's card button (UIxinshou014/015 draw it at this rect while a card is held).</summary>
	static string CardButton => Click(new Rect(Screen.width / 3.25f, Screen.height / 8.3f, Screen.width / 9.2f, Screen.width / 6.2f));

	// Killing 22 moles by play takes minutes, so the count their deaths raise is set here.
	[Fact]
	public void Level12EndsAtTheKillGoalWithThreeStars()
	{
		Run("scene 16", "wait 1", "press ok", "wait 1");
		taskJB.killboss = 22;
		Run("wait 3");
		Assert.True(UIxinshou012.second2 > 10);
		Assert.Equal(3, PlayerPrefs.GetInt("s12"));
		Assert.Equal(1, PlayerPrefs.GetInt("x13"));
		Run("press next");
		Assert.Equal(17, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	// The moles stop to burn a block; once it has slid back out of their way they walk on.
	[Fact]
	public void Level12MolesWalkOnWhenTheirBlockIsBurntDown()
	{
		Run("scene 16", "wait 1", "press ok");
		Run(Click(Bar()[0].Rect), "tap TDURD", "wait 3");
		float block = Engine.Objects.Single(o => o.name == "shikuai01").transform.position.x;
		var moles = Engine.Objects.Where(o => o.name == "Blougu" && o.transform.position.x > 0).ToList();
		Assert.NotEmpty(moles);
		Assert.All(moles, m => Assert.True(m.transform.position.x > block + 5));
		Run("wait 6");
		Assert.Equal(1, Host.Log.Count(l => l.Contains("destroyed: shikuai01")));
		Assert.All(moles, m => Assert.True(m.transform.position.x < block));
		Assert.Empty(Engine.Errors);
	}

	// As for level 12, the spiders' kill count is set here.
	[Fact]
	public void Level13EndsAtTheKillGoalWithThreeStars()
	{
		Run("scene 17", "wait 1", "press ok", "wait 1");
		taskJB.killboss = 22;
		Run("wait 3");
		Assert.True(UIxinshou013.second2 > 10);
		Assert.Equal(3, PlayerPrefs.GetInt("s13"));
		Assert.Equal(1, PlayerPrefs.GetInt("x14"));
		Run("press next");
		Assert.Equal(18, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Level13SpidersComeAndTheirCardReachesTheHand()
	{
		Run("scene 17", "wait 1", "press ok");
		Assert.Equal(4, Made("SpiderEnemy"));
		UIxinshou013.second2 = 9;
		Run("wait 3");
		Assert.Equal(1, UIxinshou013.SpiderCount);
		Assert.Equal(1, Help010.help);
		Assert.Empty(Engine.Errors);
	}

	// Once level 13's card is laid, its item bar opens again: a slow trap (10) can be laid.
	[Fact]
	public void Level13ItemBarOpensAgainOnceTheCardIsLaid()
	{
		Run("scene 17", "wait 1", "press ok");
		UIxinshou013.second2 = 9;
		Run("wait 3", CardButton, "tap TDURL", "frames 2");
		Run(Click(Bar()[2].Rect), "tap TDDL");
		Assert.Equal(1, Made("jiansu1"));
		Assert.Empty(Engine.Errors);
	}

	// Level 10 left at its card step 1 (the hint card shown) must not shut level 13's item bar.
	[Fact]
	public void Level13ItemBarIsOpenAfterLevel10WasLeftPartWay()
	{
		Help010.help = 1;
		Run("scene 17", "wait 1", "press ok");
		Assert.Equal(5, Bar().Length);
	}

	// The first scorpions are held on pairs of slow traps (10 coins each); the clock is set to the timed card's second.
	[Fact]
	public void Level14CardFliesInOpensItsWindowAndIsUsed()
	{
		Run("scene 18", "wait 1", "press ok");
		foreach (var tile in new[] { "TDUDL", "TDURL", "TDD", "TDL" }) Run(Click(Bar()[3].Rect), "tap " + tile);
		UIxinshou014.second2 = 9;
		Run("wait 3");
		Assert.Equal(1, UIxinshou014.EffectCount);
		Assert.NotNull(Drawn("close"));
		Run("press close", CardButton);
		Assert.Equal(0, UIxinshou014.EffectCount);
		Assert.Equal(1, Made("SpawnEffectA"));
		Assert.Equal(1, Made("SpawnEffectB"));
		Assert.Equal(600 - 40, taskJB.JB);
		Assert.Empty(Engine.Errors);
	}

	// A hedgehog sent rolling (z 1) dies on a block in its way (z -5).
	[Fact]
	public void Level15RollingHedgehogDiesOnABlock()
	{
		Run("scene 19", "wait 1", "press ok");
		Run(Click(Bar()[1].Rect), "tap TDURL");
		Run(Click(Bar()[6].Rect), "tap TDRD");
		var hedgehog = Engine.Objects.Single(o => o.name == "Crawler");
		var block = Engine.Objects.Single(o => o.name == "shikuai01").transform.position.x;
		Vector3 at = Camera.main.WorldToScreenPoint(hedgehog.transform.position);
		Run($"touch {at.x:F0} {Screen.height - at.y:F0} {at.x + 60:F0} {Screen.height - at.y:F0}", "wait 2");
		Assert.True(Logged("destroyed: Crawler"));
		Assert.True(hedgehog.transform.position.x < block);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Level15FirstWaveOfToadsComesWhenTheIntroIsClosed()
	{
		Run("scene 19", "wait 1");
		Assert.Equal(0, Made("Bchanchu"));
		Run("press ok");
		var toads = Engine.Objects.Where(o => o.name == "Bchanchu").ToList();
		Assert.Equal(4, Made("Bchanchu"));
		Assert.Equal(2, toads.Count(o => o.transform.position.x > 0));
		Assert.Equal(2, toads.Count(o => o.transform.position.x < 0));
		Assert.Empty(Engine.Errors);
	}
}
