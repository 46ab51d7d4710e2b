// Runs the game as the program joins it: the example's scenes on the engine stand-in.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	/// <summary>A new start with empty PlayerPrefs (or these), the menu loaded and, if asked, a level.</summary>
	public static void Start(int scene = 0, Action before = null)
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		AdsControl.unityFailed = false;
		Status5.died = 0;
		GoogleMobileAds.Api.BannerView.live.Clear();
		FPSInputController.attack = false;
		Score.isPausee = false;
		before?.Invoke();
		Scenes.Register();
		Host.Load(0);
		Host.Frame();
		if (scene != 0) Go(scene);
	}

	/// <summary>Loads a scene as the game would and runs its first frame.</summary>
	public static void Go(int scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	/// <summary>Hosts objects made by build as scene 20, as a scene would: Awake, then the first frame.</summary>
	public static void Host20(Action build)
	{
		Start();
		Host.Scenes[20] = build;
		Host.Scenes[21] = () => { };
		Go(20);
	}

	public static void Tap(string name) { Assert.True(Host.Tap(name), "no button " + name); }

	public static void Settle() { if (Host.Loaded) Host.Frame(); }

	/// <summary>Clicks the centre of the last frame's IMGUI button of that style.</summary>
	public static void Click(string style)
	{
		var b = Host.GuiButtons.Last(g => g.style == style);
		Host.Click((b.rect.x + b.rect.width / 2) / Screen.width, (b.rect.y + b.rect.height / 2) / Screen.height);
	}

	public static bool Shows(string style) => Host.GuiButtons.Any(g => g.style == style);

	public static bool Printed(string text) => Host.Log.Any(l => l != null && l.Contains(text));

	public static GameObject Obj(string name) => Host.Find(name);

	public static bool Active(string name) => Obj(name).activeInHierarchy;

	public static T One<T>() where T : Component => Host.Active<T>().Single();

	/// <summary>Aims at the object with a held breath and fires.</summary>
	public static void Shoot(string target)
	{
		Tap("HoldBreath0");
		Obj("Player555").transform.LookAt(Obj(target).transform);
		Host.Frame();
		Tap("Shoot");
	}
}

static class Statics
{
	public static object Get(Type type, string field) => type.GetField(field).GetValue(null);
	public static void Set(Type type, string field, object value) { type.GetField(field).SetValue(null, value); }
}
