/*
 * Checks the enemy behaviours in scene 20, whose objects Host20 builds with Scenes.Make. Each
 * enemy stays still until FPSInputController.attack is set and Score.isPausee is clear, then
 * patrols its waypoints or moves to the player. StillUntilAttack holds that shared sequence. The
 * static flags it sets are reset by Game.Start at the next test's start.
 */
using UnityEngine;
using Xunit;
using static Game;

public class EnemyTests
{
	static T Add<T>(GameObject g) where T : Component => g.AddComponent<T>();

	static PatrolBehavior Patrol(GameObject g)
	{
		var p = Add<PatrolBehavior>(g);
		// The two waypoints sit one unit either side of the origin, so every leg is 2 units long.
		p.waypoints = new[] { new Vector3(1, 0, 0), new Vector3(-1, 0, 0) };
		p.speed = 2;
		return p;
	}

	/// <summary>Still before the first shot and while paused; moving once the player has fired.</summary>
	static void StillUntilAttack(GameObject enemy)
	{
		Host.Wait(1);
		Assert.True(enemy.transform.position == Vector3.zero);
		FPSInputController.attack = true;
		// Firing while paused must not move the enemy, so the position is checked again before the
		// pause is cleared.
		Score.isPausee = true;
		Host.Wait(1);
		Assert.True(enemy.transform.position == Vector3.zero);
		Score.isPausee = false;
		Host.Wait(0.5f);
		Assert.True(enemy.transform.position != Vector3.zero);
	}

	[Fact]
	public void Fly_patrols_once_the_player_fires_along_its_waypoints_in_a_loop()
	{
		PatrolBehavior patrol = null;
		GameObject duck = null;
		Host20(() => { duck = Scenes.Make("duck"); Add<Fly>(duck).pbehavior = patrol = Patrol(duck); });
		StillUntilAttack(duck);
		Assert.True(patrol.enabled);
		int ends = 0;
		// The count expects waypoint ends % 2 next, so 4 means each end was reached twice in turn
		// within 40 frames, while x never left the range -1 to 1.
		for (int i = 0; i < 40; i++)
		{
			Host.Frame();
			Assert.InRange(duck.transform.position.x, -1, 1);
			if (duck.transform.position == patrol.waypoints[ends % 2]) ends++;
		}
		Assert.Equal(4, ends);
	}

	[Fact]
	public void FlyFire_swaps_its_animation_for_patrolling()
	{
		FlyFire fly = null;
		GameObject duck = null;
		Host20(() => { duck = Scenes.Make("duck"); fly = Add<FlyFire>(duck); fly.pbehavior = Patrol(duck); fly.anim = Add<animationScript>(duck); fly.anim.enabled = false; });
		Assert.False(fly.pbehavior.enabled);
		Assert.True(fly.anim.enabled);
		StillUntilAttack(duck);
		Assert.False(fly.anim.enabled);
		Assert.True(fly.pbehavior.enabled);
	}

	[Fact]
	public void Activation_nev_and_nevIdle_chase_the_player_once_the_player_fires()
	{
		foreach (var idle in new[] { false, true })
		{
			GameObject enemy = null, player = null;
			Host20(() =>
			{
				player = Scenes.Make("Player555");
				player.transform.position = new Vector3(0, 0, 10);
				enemy = Scenes.Make("enemy");
				var chase = Add<NevMesh>(enemy);
				chase.target = player.transform;
				if (idle) Add<activation_nevIdle>(enemy).nmesh = chase;
				else
				{
					var a = Add<activation_nev>(enemy);
					a.nmesh = chase;
					a.pbehavior = Patrol(enemy);
					// Speed 0 keeps the patrol from moving the enemy, so any movement that follows
					// comes from the chase.
					a.pbehavior.speed = 0;
				}
			});
			StillUntilAttack(enemy);
			// For activation_nev the patrol must be disabled after the attack; in the idle case
			// this assertion always holds.
			Assert.False(!idle && enemy.GetComponent<PatrolBehavior>().enabled);
			Host.Wait(5);
			// After 5 seconds the enemy must stand exactly on the player, 10 units from where it
			// started.
			Assert.True(enemy.transform.position == player.transform.position);
		}
	}

	[Fact]
	public void Activation_nevInstan_sends_an_enemy_made_at_run_time_to_the_player_it_finds()
	{
		Host20(() => Scenes.Make("Player555").transform.position = new Vector3(0, 0, -10));
		// Made after Host20 returns, so this enemy exists only at run time and its NevMeshInstan
		// gets no target by hand: it must find Player555 itself at (0, 0, -10).
		var enemy = Scenes.Make("enemy");
		Add<activation_nevInstan>(enemy).nmesh = Add<NevMeshInstan>(enemy);
		StillUntilAttack(enemy);
		Host.Wait(5);
		Assert.True(enemy.transform.position == new Vector3(0, 0, -10));
	}
}
