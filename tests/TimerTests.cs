/*
 * Runs each level clock through a win and a loss. At its kill count it shows the win screen after
 * a delay, and its button advances the scene. At time-out it shows the fail screen, disables
 * pausing and hides the player, and its buttons restart or return to the menu. Each clock also
 * shows mm:ss and takes a screenshot on Z.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class TimerTests
{
	/// <summary>The timer in its level's scene, or hosted alone as scene 20 where no scene holds it.</summary>
	static void Begin(Type timer, int scene)
	{
		if (scene != 0)
		{
			Start(scene);
			return;
		}
		Host20(() =>
		{
			// A clock hosted alone needs the player and camera objects that its scene would
			// otherwise supply.
			var c = Scenes.Inspect(Scenes.Make(timer.Name).AddComponent(timer));
			Scenes.Set(c, "player", Scenes.Make("Player555"));
			Scenes.Set(c, "cam", Scenes.Make("ui_camera"));
		});
	}

	/// <summary>
	/// Columns are the timer, its scene index (0 means hosted alone), clock length in seconds, kill
	/// count, and the PlayerPrefs key that a win should set (null for none).
	/// </summary>
	[Theory]
	[InlineData(typeof(TimerClass3), 4, 110, 6, "LevelSel2")]
	[InlineData(typeof(TimerClass4), 5, 130, 10, "LevelSel3")]
	[InlineData(typeof(TimerClass5), 6, 140, 15, "LevelSel4")]
	[InlineData(typeof(TimerClass6), 7, 130, 18, "LevelSel5")]
	[InlineData(typeof(TimerClass7), 8, 150, 24, "LevelSel6")]
	[InlineData(typeof(TimerClass8), 9, 160, 30, "Newlevel7")]
	[InlineData(typeof(TimerClass9), 10, 100, 30, null)]
	[InlineData(typeof(Newtimer7), 0, 170, 36, "Newlevel8")]
	[InlineData(typeof(newtimerlevel8), 0, 160, 40, "Newlevel9")]
	[InlineData(typeof(newtimerlevel9), 0, 170, 45, "Newlevel10")]
	[InlineData(typeof(newtimerlevel10), 11, 110, 22, "Newlevel11")]
	[InlineData(typeof(newlevel11), 12, 160, 50, "Newlevel12")]
	[InlineData(typeof(newlevel12), 13, 60, 50, "Newlevel13")]
	public void Win_screen_at_the_kill_count_fail_screen_at_time_out_screenshots_and_the_clock(Type timer, int scene, int seconds, int kills, string key)
	{
		Begin(timer, scene);
		int index = Host.SceneIndex;
		// After the first frame the label shows one second less, e.g. 110 s gives 109 s, which is
		// "01:49:".
		Assert.True(Host.Labels.Any(l => l.StartsWith($"{(seconds - 1) / 60:00}:{(seconds - 1) % 60:00}:")), string.Join("|", Host.Labels));
		// Deleting first makes the file's existence prove that Z wrote it.
		File.Delete("ScreenShot0.png");
		Host.Press(KeyCode.Z);
		Assert.True(File.Exists("ScreenShot0.png"));
		if (timer != typeof(TimerClass3) && timer != typeof(TimerClass9)) Assert.Contains(Host.Labels, l => l.Trim() == "/" + kills);

		// One kill short shows nothing; at the count the screen appears between 1.9 and 2.2
		// seconds later.
		Statics.Set(timer, "enemyLength", kills - 1);
		Host.Wait(3);
		Assert.DoesNotContain("missioncomplete", Host.Textures);
		Statics.Set(timer, "enemyLength", kills);
		Host.Wait(1.9f);
		Assert.DoesNotContain("missioncomplete", Host.Textures);
		Host.Wait(0.3f);
		Assert.Contains("missioncomplete", Host.Textures);
		Assert.True((bool)Statics.Get(timer, "MissionComplete_bool"));
		Assert.False(scene != 0 && Active("levelLosePannel"));
		// newlevel12's win screen returns to scene 0 with style9 instead of advancing.
		if (timer == typeof(newlevel12))
		{
			Click("style9");
			Assert.Equal(0, Host.SceneIndex);
		}
		else
		{
			Click("style11");
			if (timer == typeof(TimerClass9))
			{
				// Its next button opens the objective screen, whose own next loads the level.
				Assert.Contains("objective_level2", Host.Textures);
				Click("style1");
			}
			Host.Wait(2);
			Assert.Equal(index + 1, Host.SceneIndex);
		}
		// The expected value is the key's trailing number, two digits for keys longer than 9
		// characters: "Newlevel10" gives 10 and "LevelSel2" gives 2.
		if (key != null) Assert.Equal(int.Parse(key.Substring(key.Length - (key.Length > 9 ? 2 : 1))), PlayerPrefs.GetInt(key));

		Begin(timer, scene);
		// The fail screen must not appear a second early and must appear by the full clock length.
		Host.Wait(seconds - 1);
		Assert.DoesNotContain("levelfail", Host.Textures);
		Host.Wait(1);
		Assert.Contains("levelfail", Host.Textures);
		Assert.True((bool)Statics.Get(timer, "GameOver_bool"));
		Assert.False(Score.canPause);
		Assert.False(Active("Player555"));
		Click("style10");
		Assert.True((bool)Statics.Get(timer, "levelRestart"));
		Assert.Equal(index, Host.SceneIndex);
		Assert.True(Host.Loaded);
		// After the restarted level times out again, style9 returns to the menu.
		Host.Wait(seconds + 0.5f);
		Click("style9");
		Assert.Equal(0, Host.SceneIndex);
	}

	[Fact]
	public void Time_out_shows_the_fail_screen_whatever_the_kills()
	{
		// Scene 5's clock needs 10 kills; 8 kills, with a reload after the magazine's fifth shot,
		// still end in failure at 130 s.
		Start(5);
		for (int i = 1; i <= 8; i++)
		{
			Shoot("Duck" + i);
			if (i == 5) Tap("Reload");
		}
		Host.Wait(130);
		Assert.Contains("levelfail", Host.Textures);
	}

	[Theory]
	[InlineData(typeof(TimerClass), 4)]
	[InlineData(typeof(TimerClass1), 4)]
	[InlineData(typeof(TimerClass2), 5)]
	public void Plain_timers_count_down_unless_paused_and_complete_at_their_kill_count(Type timer, int kills)
	{
		// Presetting true shows that the hosted timer clears the flag itself, as the false
		// assertion below expects.
		Statics.Set(timer, "MissionComplete_bool", true);
		Host20(() => Scenes.Make(timer.Name).AddComponent(timer));
		// The clock starts at 99.9, compared to 3 decimal places; a paused second leaves it there
		// and an unpaused one takes it to 98.9.
		Assert.Equal(99.9f, (float)Statics.Get(timer, "myTimer"), 3);
		Score.isPausee = true;
		Host.Wait(1);
		Assert.Equal(99.9f, (float)Statics.Get(timer, "myTimer"), 3);
		Score.isPausee = false;
		Statics.Set(timer, "enemyLength", kills - 1);
		Host.Wait(1);
		Assert.Equal(98.9f, (float)Statics.Get(timer, "myTimer"), 3);
		Assert.False((bool)Statics.Get(timer, "MissionComplete_bool"));
		Statics.Set(timer, "enemyLength", kills);
		// Reaching the kill count completes the mission within one frame.
		Host.Frame();
		Assert.True((bool)Statics.Get(timer, "MissionComplete_bool"));
	}
}
