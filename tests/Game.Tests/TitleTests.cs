/*
 * Checks that the title's start button loads scene 14 within one frame, without errors.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
	[Fact]
	public void StartButtonLeadsToLevelSelect()
	{
		Run("press start01", "frames 1");
		Assert.Equal(14, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}
}
