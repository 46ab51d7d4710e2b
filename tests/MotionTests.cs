/*
 * Checks movement and aiming behaviours in scene 20 by their positions, forward vectors and
 * playing clips. It also checks the screenshot key: Application.Quit saves PlayerPrefs to their
 * file, so the counter must carry over a Host.Reset.
 */
using UnityEngine;
using Xunit;
using static Game;

public class MotionTests
{
	[Fact]
	public void AnimationScript_flies_to_target_then_target2_then_idles_and_plays_the_death_animation()
	{
		animationScript bird = null;
		Host20(() =>
		{
			var g = Scenes.Make("bird");
			g.AddComponent<Animation>();
			bird = g.AddComponent<animationScript>();
			bird.speed = 10;
			bird.target = Scenes.Make("target").transform;
			bird.target.position = new Vector3(0, 0, 2);
			bird.target2 = Scenes.Make("target2").transform;
			bird.target2.position = new Vector3(0, 2, 2);
			foreach (var clip in new[] { "death", "fly", "idle" }) Scenes.Set(bird, clip == "death" ? "deathAnim" : clip, new AnimationClip { name = clip });
		});
		var anim = bird.GetComponent<Animation>();
		// After Host20's first frame the bird stands at (0, 0, 1), short of target at (0, 0, 2),
		// with the death clip playing.
		Assert.True(bird.transform.position == new Vector3(0, 0, 1));
		Assert.True(anim.IsPlaying("death"));
		Host.Frame();
		Assert.True(anim.IsPlaying("fly"));
		// The next frame plays fly and moves it to (0, 1, 2), halfway to target2; one more frame
		// reaches target2 and switches to idle.
		Assert.True(bird.transform.position == new Vector3(0, 1, 2));
		Host.Frame();
		Assert.True(bird.transform.position == new Vector3(0, 2, 2));
		Assert.True(anim.IsPlaying("idle"));
		// Idle must still play after 0.9 s but give way to death on the next frame, and death then
		// keeps playing.
		Host.Wait(0.9f);
		Assert.True(anim.IsPlaying("idle"));
		Host.Frame();
		Assert.True(anim.IsPlaying("death"));
		Host.Wait(2);
		Assert.True(anim.IsPlaying("death"));
	}

	[Fact]
	public void SmoothLookAt1_Camera_Rotate_and_ArrowDirection_turn_toward_their_targets()
	{
		SmoothLookAt1 look = null;
		Camera_Rotate orbit = null;
		ArrowDirection arrow = null;
		Host20(() =>
		{
			var target = Scenes.Make("target").transform;
			target.position = new Vector3(10, 0, 0);
			var other = Scenes.Make("other").transform;
			other.position = new Vector3(0, 0, -10);
			var eye = Scenes.Make("eye");
			eye.AddComponent<Rigidbody>();
			look = eye.AddComponent<SmoothLookAt1>();
			look.target = target;
			orbit = Scenes.Make("orbit").AddComponent<Camera_Rotate>();
			orbit.target = target;
			orbit.speed = 10;
			arrow = Scenes.Make("arrow").AddComponent<ArrowDirection>();
			arrow.target = new[] { target, other };
			arrow.rotationSpeed = 100;
			PlayerPrefs.SetInt("Objectives", 1);
		});
		Assert.True(look.GetComponent<Rigidbody>().freezeRotation);
		// Seen from the origin, the target at (10, 0, 0) gives a forward vector of exactly
		// Vector3.right, so the turn must be complete after the first frame.
		Assert.True(look.transform.forward == Vector3.right);

		Host.Wait(1);
		// After a second the orbit must have moved below z = -5, stay 10 to 11 units from the
		// target and face it with a dot product above 0.99.
		Assert.True(orbit.transform.position.z < -5);
		Assert.InRange(Vector3.Distance(orbit.transform.position, new Vector3(10, 0, 0)), 10, 11);
		Assert.True(Vector3.Dot(orbit.transform.forward, (new Vector3(10, 0, 0) - orbit.transform.position).normalized) > 0.99f);

		// With Objectives saved as 1 the arrow must face the second target at (0, 0, -10), that is
		// (0, 0, -1).
		Assert.True(arrow.transform.forward == new Vector3(0, 0, -1));
	}

	[Fact]
	public void G_sets_the_resolution_and_writes_a_numbered_screenshot_whose_number_lasts_to_the_next_run()
	{
		Host20(() => Scenes.Make("shots").AddComponent<takeScreenShot>());
		// Old files are deleted so that the Exists checks only see files written by this run.
		System.IO.File.Delete("ScreenShot-640X1136-0.png");
		System.IO.File.Delete("ScreenShot-640X1136-1.png");
		Host.Press(KeyCode.G);
		// G sets 640 by 1136, and the file name carries that size and a counter that starts at 0.
		Assert.Equal(640, Screen.width);
		Assert.Equal(1136, Screen.height);
		Assert.True(System.IO.File.Exists("ScreenShot-640X1136-0.png"));
		// Quit saves PlayerPrefs; after Host.Reset a new takeScreenShot must go on at number 1, so
		// the counter comes from the saved store.
		Application.Quit();

		Host.Reset();
		Scenes.Make("shots").AddComponent<takeScreenShot>();
		Host.Frame();
		Host.Press(KeyCode.G);
		Assert.True(System.IO.File.Exists("ScreenShot-640X1136-1.png"));
	}
}
