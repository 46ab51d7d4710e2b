// The scenes: what Unity's scene files and the Inspector would do. Each builder creates a
// scene's objects, parents buttons under their panels, sets the Inspector fields and wires each
// uGUI button to the handler that its name gives (handler, then its argument: LoadLevel5).
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>Build index 2 to 13: the level's timer class, its time in seconds and its kill count.</summary>
	public static readonly (Type timer, float time, int kills)[] Levels =
	{
		(typeof(TimerClass1), 100, 4), (typeof(TimerClass2), 100, 5), (typeof(TimerClass3), 110, 6),
		(typeof(TimerClass4), 130, 10), (typeof(TimerClass5), 140, 15), (typeof(TimerClass6), 130, 18),
		(typeof(TimerClass7), 150, 24), (typeof(TimerClass8), 160, 30), (typeof(TimerClass9), 100, 30),
		(typeof(newtimerlevel10), 110, 22), (typeof(newlevel11), 160, 50), (typeof(newlevel12), 60, 50),
	};

	public static void Register()
	{
		Host.Scenes[0] = Menu;
		// Scene 1 holds only an animm, whose empty texture and skin fields Inspect fills with
		// blank art.
		Host.Scenes[1] = () => Inspect(Make("animm").AddComponent<animm>());
		for (int i = 2; i <= 13; i++)
		{
			// Each lambda needs its own copy of the index; capturing i itself would give every
			// scene the value 14 left after the loop, and Levels[12] is out of range.
			int index = i;
			Host.Scenes[i] = () => Level(index);
		}
	}

	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform);
		// Builders run while Host.building is set, so Awake is held back until Load ends, and then
		// it runs only for objects active in the hierarchy.
		g.SetActive(active);
		return g;
	}

	/// <summary>Blank art for every texture and skin field left empty, as the Inspector held.</summary>
	public static T Inspect<T>(T c)
	{
		// GetFields returns only public fields, and only null ones are filled, so values set by a
		// builder stay as they are.
		foreach (var f in c.GetType().GetFields().Where(f => f.GetValue(c) == null))
		{
			// The blank texture takes the field's name, which is what PrintScreen lists under
			// images.
			if (f.FieldType == typeof(Texture)) f.SetValue(c, new Texture { name = f.Name });
			if (f.FieldType == typeof(GUISkin)) f.SetValue(c, new GUISkin());
		}
		return c;
	}

	/// <summary>
	/// A field the type lacks is silently skipped, so one builder can set "player" or "cam" on any
	/// timer class.
	/// </summary>
	public static void Set(object c, string field, object value) { c.GetType().GetField(field)?.SetValue(c, value); }

	static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

	/// <summary>A button named after its handler on target: "buyGun1", or "ZoomAdjust-1" for ZoomAdjust(-1).</summary>
	public static Button Btn(GameObject parent, object target, string name, bool interactable = true)
	{
		var button = Make(name, parent).AddComponent<Button>();
		button.interactable = interactable;
		// The lazy prefix and greedy digits split "LoadLevel12" into "LoadLevel" and 12, and
		// "ZoomAdjust-1" into "ZoomAdjust" and -1.
		var m = Regex.Match(name, @"^(.*?)(-?\d+)$");
		// A parameterless method with the whole name wins: "buyGun1" calls buyGun1() if it exists,
		// and buyGun(1) otherwise.
		var whole = target.GetType().GetMethod(name, Type.EmptyTypes);
		if (whole != null || !m.Success) button.onClick.AddListener(() => whole.Invoke(target, null));
		else button.onClick.AddListener(() => target.GetType().GetMethod(m.Groups[1].Value).Invoke(target, new object[] { int.Parse(m.Groups[2].Value) }));
		return button;
	}

	static void Menu()
	{
		var ads = Make("AdsControl").AddComponent<AdsControl>();
		ads.interstitialId_android = "sample-interstitial";
		ads.admobbanner = "sample-banner";
		ads.UnityID_Android = "sample-game";
		ads.UnityZoneID = "rewardedVideo";

		var ui = Make("meldalinUiController").AddComponent<meldalinUiController>();
		ui.gun1Price = 200;
		ui.gun2Price = 400;
		ui.packagename = "com.example.mainapp";
		ui.moreUrl = "https://play.google.com/store/apps/dev?id=0000000000000000000";
		// The coin label has no parent, so it shows whichever panel is active.
		ui.dollarEarnedText = Label("coins", null);

		// Only the main menu starts active; the other panels are built inactive, so at first only
		// its buttons can be tapped.
		ui.mainmenuPannel = Make("mainmenuPannel");
		foreach (var name in new[] { "playClicked", "showQuitPannel", "rateus", "moreapps", "share", "addButtonClicked1", "addButtonClicked2", "addButtonClicked3" })
			Btn(ui.mainmenuPannel, ui, name);

		ui.selectGunsPannel = Make("selectGunsPannel", null, false);
		Btn(ui.selectGunsPannel, ui, "gunSelect1");
		// The second and third gun buttons start out not interactable, so "tap" refuses them until
		// some code sets interactable.
		ui.selectGun2_button = Btn(ui.selectGunsPannel, ui, "gunSelect2", false);
		ui.selectGun3_button = Btn(ui.selectGunsPannel, ui, "gunSelect3", false);
		ui.buyButton1 = Btn(ui.selectGunsPannel, ui, "buyGun1").gameObject;
		ui.buyButton2 = Btn(ui.selectGunsPannel, ui, "buygun2").gameObject;
		ui.gun2lock = Make("gun2lock", ui.selectGunsPannel);
		ui.gun3lock = Make("gun3lock", ui.selectGunsPannel);
		Btn(ui.selectGunsPannel, ui, "backButton1");

		ui.selectLevelPannel = Make("selectLevelPannel", null, false);
		Btn(ui.selectLevelPannel, ui, "LoadLevel1");
		for (int n = 2; n <= 12; n++)
		{
			// The fields level2 to level12 and lockImage2 to lockImage12 are numbered, so they are
			// set by name; each level button from 2 up starts locked.
			Set(ui, "level" + n, Btn(ui.selectLevelPannel, ui, "LoadLevel" + n, false));
			Set(ui, "lockImage" + n, Make("lockImage" + n, ui.selectLevelPannel));
		}
		Btn(ui.selectLevelPannel, ui, "backButton2");

		ui.loadingPannel = Make("loadingPannel", null, false);
		ui.wathcVideoPannel = Make("wathcVideoPannel", null, false);
		Btn(ui.wathcVideoPannel, ui, "watchVideo");
		Btn(ui.wathcVideoPannel, ui, "backButton3");
		ui.quitPannel = Make("quitPannel", null, false);
		Btn(ui.quitPannel, ui, "quitYes");
		Btn(ui.quitPannel, ui, "quitNo");
	}

	static void Level(int index)
	{
		var (timerType, time, kills) = Levels[index - 2];

		// Program's "aim" command and NevMeshInstan look for the player by this exact name.
		var player = Make("Player555");
		var motor = player.AddComponent<FPSInputController>();
		var camera = Make("Main Camera", player);
		// The MainCamera tag is what Camera.main looks for, and Gun and FPSInputController use
		// that camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var weapons = player.AddComponent<ChangeWeapon>();
		weapons.Guns = new Gun[3];
		for (int i = 0; i < 3; i++)
		{
			weapons.Guns[i] = Make("Gun" + (i + 1), player).AddComponent<Gun>();
			weapons.Guns[i].FPSmotor = motor;
		}
		weapons.Gun1 = weapons.Guns[0].gameObject;
		weapons.Gun2 = weapons.Guns[1].gameObject;
		weapons.Gun3 = weapons.Guns[2].gameObject;
		// The ui_camera starts inactive; it is handed to the gameplay UI and to the timer's "cam"
		// field.
		var uiCamera = Make("ui_camera", null, false);

		var ui = Make("gameplayUI").AddComponent<gameplayUI>();
		ui.currentTimeValue = time;
		ui.totalCountEnemyForThisLevel = kills;
		ui.player = player;
		ui.ui_camera = uiCamera;
		ui.gamePlayPannel = Make("gamePlayPannel");
		ui.timetext = Label("timetext", ui.gamePlayPannel);
		ui.currentKills_text = Label("currentKills_text", ui.gamePlayPannel);
		ui.totalKills_text = Label("totalKills_text", ui.gamePlayPannel);
		ui.dollarText = Label("dollarText", ui.gamePlayPannel);
		Btn(ui.gamePlayPannel, ui, "pauseButton_pressed");
		// Btn resolves these names on ChangeWeapon: "ZoomAdjust-1" calls ZoomAdjust(-1) and
		// "HoldBreath0" calls HoldBreath(0).
		foreach (var name in new[] { "Shoot", "Zoom", "Reload", "ZoomAdjust1", "ZoomAdjust-1", "HoldBreath0", "HoldBreath1" })
			Btn(ui.gamePlayPannel, weapons, name);
		ui.pausePannel = Make("pausePannel", null, false);
		Btn(ui.pausePannel, ui, "resumeButton_pressed");
		Btn(ui.pausePannel, ui, "restartPressed");
		Btn(ui.pausePannel, ui, "menuPressed");
		ui.levelCompletePannel = Make("levelCompletePannel", null, false);
		Btn(ui.levelCompletePannel, ui, "nextPressed");
		Btn(ui.levelCompletePannel, ui, "menuPressed");
		Btn(ui.levelCompletePannel, ui, "rateus");
		ui.levelLosePannel = Make("levelLosePannel", null, false);
		Btn(ui.levelLosePannel, ui, "restartPressed");
		Btn(ui.levelLosePannel, ui, "menuPressed");

		Inspect(Make("Score").AddComponent<Score>());
		// The timer type is added through the non-generic AddComponent, so Inspect sees its
		// runtime type and fills that type's fields.
		var timer = Inspect(Make(timerType.Name).AddComponent(timerType));
		Set(timer, "player", player);
		Set(timer, "cam", uiCamera);

		// One duck is built for each kill the level needs, so every duck must be shot to reach the
		// kill count.
		for (int i = 0; i < kills; i++)
		{
			var duck = Make("Duck" + (i + 1));
			duck.tag = "Enemy";
			// Ducks form rows of ten, 4 units apart from x = -18 to 18 and 3 units between rows
			// from y = 2, all at z = 25: the 13th duck (i = 12) stands at (-10, 5, 25).
			Vector3 at = new Vector3(i % 10 * 4 - 18, 2 + i / 10 * 3, 25);
			duck.transform.position = at;
			// The collider gives Gun's raycast something to hit; the Enemy tag lets the shot count
			// as a kill.
			duck.AddComponent<SphereCollider>().radius = 1;
			var patrol = duck.AddComponent<PatrolBehavior>();
			// Each duck moves back and forth between points 2 units to either side of where it
			// starts.
			patrol.waypoints = new[] { at + Vector3.right * 2, at - Vector3.right * 2 };
			patrol.speed = 1;
			duck.AddComponent<Fly>().pbehavior = patrol;
		}
	}
}
