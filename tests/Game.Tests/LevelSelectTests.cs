/*
 * Presses through the title and level-select screens and checks which scene is loaded after each
 * press.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play
{
	[Fact]
	public void LevelOneOpensFromTheTitle()
	{
		Run("press start01", "press home");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Drawn("start01"));
		Run("press start01", "press 1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LockedLevelStaysShutUntilItsUnlockIsSaved()
	{
		Run("press start01", "press 2", "press 12");
		Assert.Equal(14, Application.loadedLevel);
		// With these two keys saved and select scene 14 reloaded, button 12 opens scene 16;
		// before, the game stayed on scene 14.
		PlayerPrefs.SetInt("x2", 1);
		PlayerPrefs.SetInt("s11", 1);
		Run("scene 14", "press 12");
		Assert.Equal(16, Application.loadedLevel);
		Run("scene 14", "press 2");
		Assert.Equal(2, Application.loadedLevel);
	}
}
