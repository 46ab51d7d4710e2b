/*
 * Plays levels through their uGUI buttons. Start(n) loads the menu and then scene n, Tap presses a
 * named Button, and Shoot holds breath, turns the player toward a duck and fires. Afterwards the
 * tests read Text components, which panels are active and the saved PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class GameplayTests
{
	static string Text(string name) => Obj(name).GetComponent<Text>().text;

	[Fact]
	public void The_clock_reads_minutes_seconds_and_hundredths_and_stops_while_paused()
	{
		Start(2);
		Tap("pauseButton_pressed");
		// Set while paused, so the next frame only redraws it: 75.37 s is 1 minute, 15 seconds and
		// 37 hundredths, shown as 01:15:37, and the value must not advance.
		One<gameplayUI>().currentTimeValue = 75.37f;
		Host.Frame();
		Assert.Equal("01:15:37", Text("timetext"));
		Assert.Equal(75.37f, One<gameplayUI>().currentTimeValue);
	}

	[Fact]
	public void Every_duck_shot_in_time_completes_the_level_saves_coins_and_progress_and_the_menu_unlocks_the_next()
	{
		// Coins start at 5 and each of the five ducks adds 10, so the level ends on 55.
		Start(3, () => PlayerPrefs.SetInt("Dollar Earned", 5));
		Assert.Equal("/5", Text("totalKills_text"));
		for (int i = 1; i <= 5; i++)
		{
			Shoot("Duck" + i);
			Assert.Equal(i.ToString(), Text("currentKills_text"));
			if (i == 4) Tap("Reload");
		}
		Assert.Equal("55", Text("dollarText"));
		Assert.True(Active("levelCompletePannel"));
		Assert.False(Active("Player555"));
		Assert.True(Active("ui_camera"));
		Assert.Equal(55, PlayerPrefs.GetInt("Dollar Earned"));
		// Scene 3 saves its completion under level2, one less than the scene index, as the later
		// log line also shows.
		Assert.Equal(1, PlayerPrefs.GetInt("level2 Complete"));
		Assert.False(Active("levelLosePannel"));
		Tap("rateus");
		Assert.True(Printed("OpenURL https://play.google.com/store/apps/details?id="));

		Tap("menuPressed");
		Assert.Equal(0, Host.SceneIndex);
		Assert.Single(Host.Log, "level2  completed");
		Host.Frame();
		Tap("playClicked");
		Tap("gunSelect1");
		Tap("LoadLevel3");
		// Level buttons load their number plus one, so LoadLevel3 loads scene 4.
		Assert.Equal(4, Host.SceneIndex);
	}

	[Fact]
	public void Running_out_of_time_opens_the_lose_panel_and_saves_the_coins()
	{
		Start(2);
		Shoot("Duck1");
		// The lose panel is still hidden 98 s after the shot and shows 1.5 s later. The single
		// duck leaves 10 coins saved, and level1 is not marked complete.
		Host.Wait(98);
		Assert.False(Active("levelLosePannel"));
		Host.Wait(1.5f);
		Assert.True(Active("levelLosePannel"));
		Assert.False(Active("levelCompletePannel"));
		Assert.False(Active("Player555"));
		Assert.Equal(10, PlayerPrefs.GetInt("Dollar Earned"));
		Assert.Equal(0, PlayerPrefs.GetInt("level1 Complete"));
		Tap("restartPressed");
		// Restarting from the lose panel must print Show ads exactly once.
		Assert.Single(Host.Log, "Show ads");
	}

	[Fact]
	public void Pause_resume_restart_menu_and_next()
	{
		Start(2);
		Tap("pauseButton_pressed");
		Assert.True(Active("pausePannel"));
		Assert.False(Active("gamePlayPannel"));
		Assert.False(Active("Player555"));
		Assert.True(GoogleMobileAds.Api.BannerView.Shown);
		Tap("resumeButton_pressed");
		Assert.False(Active("pausePannel"));
		Assert.True(Active("gamePlayPannel"));
		Assert.True(Active("Player555"));
		Assert.False(GoogleMobileAds.Api.BannerView.Shown);

		var before = One<gameplayUI>();
		Tap("pauseButton_pressed");
		Tap("restartPressed");
		// Runs one more frame if a scene is loaded, letting the reload finish before the new
		// gameplayUI is read.
		Settle();
		Assert.Equal(2, Host.SceneIndex);
		// A different instance proves that the scene was reloaded, not just resumed.
		Assert.NotSame(before, One<gameplayUI>());
		Assert.Equal("0", Text("currentKills_text"));

		Tap("pauseButton_pressed");
		Tap("menuPressed");
		Assert.Equal(0, Host.SceneIndex);

		// Scene 5 has ten ducks; clearing them logs level4 completed, and Next loads scene 6.
		Go(5);
		for (int i = 1; i <= 10; i++)
		{
			Shoot("Duck" + i);
			if (i == 5) Tap("Reload");
		}
		Tap("nextPressed");
		Assert.Equal(6, Host.SceneIndex);
		Assert.Single(Host.Log, "level4  completed");
	}
}
