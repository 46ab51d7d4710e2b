/*
 * Checks gun selection, shooting, and kill counting across the score, UI and timer statics, plus
 * magazine reload, zoom steps and aim sway.
 */
using UnityEngine;
using Xunit;
using static Game;

public class WeaponTests
{
	[Fact]
	public void The_gun_chosen_in_the_menu_is_the_only_one_active()
	{
		// GunSelect is zero-based, so 2 activates Gun3 and makes its Gun the current one.
		Start(2, () => PlayerPrefs.SetInt("GunSelect", 2));
		Assert.True(Active("Gun3"));
		Assert.False(Active("Gun1"));
		Assert.False(Active("Gun2"));
		Assert.Same(Obj("Gun3").GetComponent<Gun>(), One<ChangeWeapon>().CurrentGun);
	}

	[Fact]
	public void A_shot_kills_the_duck_aimed_at_and_counts_it_everywhere_and_a_miss_kills_nothing()
	{
		Start(4, () => PlayerPrefs.SetInt("Sscore", 100));
		Assert.False(FPSInputController.attack);
		Tap("HoldBreath0");
		// Aiming at an empty point makes the shot a miss: the attack flag is set but no kill
		// counts.
		Obj("Player555").transform.LookAt(new Vector3(0, 50, 25));
		Host.Frame();
		Tap("Shoot");
		Assert.True(FPSInputController.attack);
		Assert.Equal(0, Score.kills);

		// These counters are static and may carry over from other levels, so only their increase
		// is checked.
		int timer1 = TimerClass1.enemyLength, timer12 = newlevel12.enemyLength;
		var duck1 = Obj("Duck1").transform.position;
		Shoot("Duck2");
		Assert.False(Obj("Duck2"));
		Assert.True(Obj("Duck1"));
		Assert.Equal(1, Score.kills);
		// The saved 100 plus 10 for the kill gives 110.
		Assert.Equal(110, Score.score);
		Assert.Equal(1, gameplayUI.enemyCount);
		Assert.Equal(10, gameplayUI.dollarEarned);
		Assert.Equal(1, TimerClass3.enemyLength);
		Assert.Equal(timer1 + 1, TimerClass1.enemyLength);
		Assert.Equal(timer12 + 1, newlevel12.enemyLength);
		// Surviving ducks move after a kill.
		Host.Wait(0.5f);
		Assert.True(Obj("Duck1").transform.position != duck1);
	}

	[Fact]
	public void An_empty_magazine_fires_nothing_until_Reload()
	{
		Start(4);
		Tap("HoldBreath0");
		Obj("Player555").transform.LookAt(new Vector3(0, 50, 25));
		Host.Frame();
		// Five shots empty the magazine, so the next shot at Duck1 does nothing.
		for (int i = 0; i < 5; i++) Tap("Shoot");
		Shoot("Duck1");
		Assert.True(Obj("Duck1"));
		Assert.Equal(0, Score.kills);
		Tap("Reload");
		Shoot("Duck1");
		Assert.False(Obj("Duck1"));
		Assert.Equal(1, Score.kills);
	}

	[Fact]
	public void Zoom_toggles_the_view_and_zoom_adjust_steps_it_within_bounds_only_while_zoomed()
	{
		Start(2);
		// Adjusting is ignored while unzoomed, leaving 60.
		Tap("ZoomAdjust1");
		Assert.Equal(60, Camera.main.fieldOfView);
		Tap("Zoom");
		Assert.Equal(20, Camera.main.fieldOfView);
		Tap("ZoomAdjust1");
		Assert.Equal(15, Camera.main.fieldOfView);
		// Each step subtracts 5 down to a floor of 5: from 15, the five taps give 10, then 5 three
		// more times.
		for (int i = 0; i < 5; i++) Tap("ZoomAdjust1");
		Assert.Equal(5, Camera.main.fieldOfView);
		// Nine steps up from 5 would reach 50, but the field of view stops at 40.
		for (int i = 0; i < 9; i++) Tap("ZoomAdjust-1");
		Assert.Equal(40, Camera.main.fieldOfView);
		Tap("Zoom");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void The_aim_sways_until_the_breath_is_held_and_then_stays_where_the_player_aims()
	{
		Start(2);
		var player = Obj("Player555").transform;
		Host.Wait(1);
		// After a second of sway the camera no longer looks where the player faces.
		Assert.True(player.forward != Camera.main.transform.forward);
		Tap("HoldBreath0");
		for (int i = 0; i < 10; i++)
		{
			Host.Frame();
			// With the breath held, the camera matches the player on every frame.
			Assert.True(player.forward == Camera.main.transform.forward);
		}
		Tap("HoldBreath1");
		Host.Wait(1);
		Assert.True(player.forward != Camera.main.transform.forward);
	}
}
