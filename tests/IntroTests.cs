/*
 * Checks the intro's 15 second timer and its IMGUI skip button; both must lead to scene 2.
 */
using UnityEngine;
using Xunit;
using static Game;

public class IntroTests
{
	[Fact]
	public void The_intro_loads_scene_2_after_15_seconds_or_at_once_on_its_button()
	{
		Start(1);
		Host.Wait(14.8f);
		Assert.Equal(1, Host.SceneIndex);
		Host.Wait(0.2f);
		Assert.Equal(2, Host.SceneIndex);

		Start(1);
		Click("style45");
		Assert.Equal(2, Host.SceneIndex);
	}
}
