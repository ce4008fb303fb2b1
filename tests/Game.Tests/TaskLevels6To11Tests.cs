using UnityEngine;
using Xunit;

public class TaskLevels6To11Tests : Play
{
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
}
