/*
 * Checks the scripts that hide a score panel or show the mission screen, by watching object
 * activity after kills or timer flags. ButtonDisable1 is driven by real shots in scene 2. Each
 * ButtonDisable pairing is driven by flipping its timer's static flags in a hosted scene. The
 * mission screen is driven by destroying tagged objects.
 */
using System;
using UnityEngine;
using Xunit;
using static Game;

public class PanelTests
{
	[Fact]
	public void ButtonDisable1_hides_its_panel_once_TimerClass1s_level_is_cleared()
	{
		Start(2);
		var panel = Scenes.Make("panel", null, false);
		Scenes.Make("disable").AddComponent<ButtonDisable1>().ScoreDisable = panel;
		// Three kills leave TimerClass1 one short of its kill count of 4, so only the fourth duck
		// hides the panel.
		for (int i = 1; i <= 3; i++) Shoot("Duck" + i);
		Assert.True(panel.activeSelf);
		Shoot("Duck4");
		Assert.False(panel.activeSelf);
	}

	[Theory]
	[InlineData(typeof(ButtonDisable), typeof(TimerClass))]
	[InlineData(typeof(ButtonDisable1), typeof(TimerClass1))]
	[InlineData(typeof(ButtonDisable2), typeof(TimerClass2))]
	[InlineData(typeof(ButtonDisable3), typeof(TimerClass3))]
	[InlineData(typeof(ButtonDisable4), typeof(TimerClass4))]
	[InlineData(typeof(ButtonDisable5), typeof(TimerClass5))]
	[InlineData(typeof(ButtonDisable6), typeof(TimerClass6))]
	[InlineData(typeof(ButtonDisable7), typeof(TimerClass7))]
	[InlineData(typeof(ButtonDisable8), typeof(TimerClass8))]
	[InlineData(typeof(ButtonDisable9), typeof(TimerClass9))]
	public void The_panel_hides_when_its_level_is_won_and_from_3_to_9_when_lost(Type script, Type timer)
	{
		// Reflection decides the loop: a timer with a GameOver_bool field also gets a loss pass,
		// so the loop runs twice for those and once for the rest.
		bool onLoss = timer.GetField("GameOver_bool") != null;
		foreach (var end in onLoss ? new[] { "MissionComplete_bool", "GameOver_bool" } : new[] { "MissionComplete_bool" })
		{
			// Static flags outlive the previous pass's scene, so both are cleared before hosting;
			// a flag left true would hide the new panel at once.
			Statics.Set(timer, "MissionComplete_bool", false);
			if (onLoss) Statics.Set(timer, "GameOver_bool", false);
			GameObject panel = null;
			// The panel is assigned inside the setup lambda so the closure hands it back to the
			// assertions below.
			Host20(() => Scenes.Set(Scenes.Make("disable").AddComponent(script), "ScoreDisable", panel = Scenes.Make("panel", null, false)));
			Assert.True(panel.activeSelf);
			Statics.Set(timer, end, true);
			// A single frame after the flag turns true must be enough to hide the panel.
			Host.Frame();
			Assert.False(panel.activeSelf);
		}
	}

	[Fact]
	public void Mission_opens_its_screen_once_no_Enemy_or_aunti_is_left_and_its_buttons_load_level_2_the_menu_or_the_scene_again()
	{
		// Each button style is paired with the scene index it should load; only style11 also
		// leaves the player active again.
		foreach (var (style, scene) in new[] { ("style14", 2), ("style10", 0), ("style11", 20) })
		{
			GameObject player = null;
			Host20(() =>
			{
				player = Scenes.Make("Player555");
				Scenes.Inspect(Scenes.Make("mission").AddComponent<mission>()).player = player;
				foreach (var tag in new[] { "Enemy", "Enemy", "aunti" }) Scenes.Make(tag).tag = tag;
			});
			// Both Enemy objects and the aunti object count, giving 3.
			Assert.Equal(3, One<mission>().enimiesleft);
			foreach (var enemy in GameObject.FindGameObjectsWithTag("Enemy")) UnityEngine.Object.Destroy(enemy);
			// Destroy only takes effect at the end of the frame, so the wait lets the count
			// refresh to the single aunti.
			Host.Wait(0.2f);
			Assert.Equal(1, One<mission>().enimiesleft);
			Assert.DoesNotContain("missioncomplete", Host.Textures);
			UnityEngine.Object.Destroy(Obj("aunti"));
			Host.Wait(0.2f);
			Assert.Contains("missioncomplete", Host.Textures);
			// Opening the mission screen deactivates the player object.
			Assert.False(player.activeSelf);
			Click(style);
			Assert.True(Host.Loaded);
			Assert.Equal(scene, Host.SceneIndex);
			Assert.Equal(style == "style11", player.activeSelf);
		}
	}
}
