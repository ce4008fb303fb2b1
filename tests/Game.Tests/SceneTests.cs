/*
 * Loads each scene index from 0 to 19, lets it run one second, and checks the index, that a Main
 * Camera exists, and that the engine logged no errors.
 */
using UnityEngine;
using Xunit;

public class SceneTests : Play
{
	[Theory]
	[InlineData(0), InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6), InlineData(7), InlineData(8), InlineData(9)]
	[InlineData(10), InlineData(11), InlineData(12), InlineData(13), InlineData(14), InlineData(15), InlineData(16), InlineData(17), InlineData(18), InlineData(19)]
	public void EverySceneLoadsAndRuns(int scene)
	{
		Run("scene " + scene, "wait 1");
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Contains(Engine.Objects, o => o.name == "Main Camera");
		Assert.Empty(Engine.Errors);
	}
}
