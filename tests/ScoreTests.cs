/*
 * Checks the score labels, the pause and keyboard controls, and the saving of the score at
 * time-out. That saving spends 300 and 500 of the saved score on gun unlocks stored in
 * PlayerPrefs.
 */
using UnityEngine;
using Xunit;
using static Game;

public class ScoreTests
{
	[Fact]
	public void Kills_and_score_are_shown()
	{
		// The saved score is seeded before the scene starts; one kill adds 10, so 20 becomes 30
		// and the kill label shows 1.
		Start(2, () => PlayerPrefs.SetInt("Sscore", 20));
		Assert.Contains(" 20", Host.Labels);
		Shoot("Duck1");
		Assert.Contains(" 30", Host.Labels);
		Assert.Contains(" 1", Host.Labels);
	}

	[Fact]
	public void Pause_by_button_or_Escape_hides_the_clocks_E_resumes_R_restarts_and_M_goes_to_the_menu()
	{
		Start(4);
		Click("style31");
		Assert.True(Score.isPausee);
		Assert.True(TimerClass3.hidethetime);
		Assert.True(newlevel12.hidethetime);
		// While paused the clock must not move at all, so exact equality is asserted after a
		// second.
		float time = TimerClass3.myTimer;
		Host.Wait(1);
		Assert.Equal(time, TimerClass3.myTimer);
		Host.Press(KeyCode.E);
		Assert.False(Score.isPausee);
		Assert.False(TimerClass3.hidethetime);
		Host.Wait(1);
		Assert.True(TimerClass3.myTimer < time);

		Host.Press(KeyCode.Escape);
		Assert.True(Score.isPausee);
		var before = One<Score>();
		// R sets the restart flag and reloads scene 4; after one frame a new Score instance exists
		// with the pause cleared.
		Host.Press(KeyCode.R);
		Assert.True(TimerClass3.levelRestart);
		Assert.Equal(4, Host.SceneIndex);
		Host.Frame();
		Assert.NotSame(before, One<Score>());
		Assert.False(Score.isPausee);

		Host.Press(KeyCode.Escape);
		Host.Press(KeyCode.M);
		Assert.Equal(0, Host.SceneIndex);
	}

	[Fact]
	public void At_time_out_the_score_is_saved_and_300_unlocks_gun_2_once_and_500_more_gun_3()
	{
		// Worked case: the level ends between 50 and 101 seconds. 350 saved, minus 300 for gun 2,
		// leaves 50, and LevelSel10 is set to 10.
		Start(2, () => PlayerPrefs.SetInt("Sscore", 350));
		Host.Wait(50);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSel10"));
		Host.Wait(51);
		Assert.Equal(10, PlayerPrefs.GetInt("LevelSel10"));
		Assert.Equal(50, PlayerPrefs.GetInt("Sscore"));
		Assert.Equal(50, Score.score);
		// Level 2's clock, left at zero, doesn't save level 3's score before its own time-out.
		Go(3);
		Shoot("Duck1");
		Host.Wait(50);
		Assert.Equal(50, PlayerPrefs.GetInt("Sscore"));
		Host.Wait(51);
		// The single duck adds 10 to the 50 carried over, saved only at level 3's own time-out.
		Assert.Equal(60, PlayerPrefs.GetInt("Sscore"));

		// 800 minus 300 minus 500 leaves 0, and both unlock keys are set.
		Start(2, () => PlayerPrefs.SetInt("Sscore", 800));
		Host.Wait(100);
		Assert.Equal(10, PlayerPrefs.GetInt("LevelSel10"));
		Assert.Equal(11, PlayerPrefs.GetInt("LevelSel11"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sscore"));
	}
}
