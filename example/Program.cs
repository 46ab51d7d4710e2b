// The start: loads scene 0, then reads commands, one a line, and prints the screen after each.
//   tap NAME | click X Y | key NAME | wait SECONDS | aim NAME | skip
using System;
using System.Globalization;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// The invariant culture makes "click 0.5 0.25" and "wait 1.5" parse with a dot, and makes
		// printed numbers use a dot, on any machine locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// Reset comes before Load so the saved PlayerPrefs are read before the menu scene is
		// built; the first Frame runs Awake, Start, Update and OnGUI so the first screen has
		// content.
		Host.Reset();
		Scenes.Register();
		Host.Load(0);
		Host.Frame();
		PrintScreen();
		string line;
		// The loop ends at end of input or once the game sets Host.Quit; the prefs are saved
		// either way.
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			// Repeated spaces are ignored; an empty line gives no words, so FirstOrDefault yields
			// null and the unknown-command message is printed.
			string error = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			if (error != null) Console.WriteLine(error);
			else
			{
				// A scene loaded at the end of the frame starts in the next one.
				if (Host.Loaded) Host.Frame();
				PrintScreen();
			}
		}
		PlayerPrefs.Save();
	}

	/// <summary>Runs one command; says why when it can't, and then changes nothing.</summary>
	public static string Run(string[] words)
	{
		float x = 0, y = 0;
		KeyCode key;
		switch (words.FirstOrDefault())
		{
			case "tap" when words.Length == 2:
				return Host.Tap(words[1]) ? null : "no button " + words[1] + " that can be tapped";
			// X and Y are fractions of the screen, which Host.Click scales by Screen.width and
			// Screen.height.
			case "click" when words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
				Host.Click(x, y);
				return null;
			// Enum.TryParse also accepts numbers such as "999", so IsDefined rejects any value
			// that has no named key.
			case "key" when words.Length == 2 && Enum.TryParse(words[1], out key) && Enum.IsDefined(key):
				Host.Press(key);
				return null;
			// Wait rounds to whole frames of Host.Step: at 0.1 s, "wait 1" runs 10 frames and
			// "wait 0.04" runs none.
			case "wait" when words.Length == 2 && float.TryParse(words[1], out x):
				Host.Wait(x);
				return null;
			case "aim" when words.Length == 2:
				var player = GameObject.Find("Player555");
				var target = GameObject.Find(words[1]);
				if (player == null || target == null) return "nothing named " + words[1] + " to aim at";
				// FPSInputController copies the player's rotation to the camera in Update, so the
				// frame that follows points the camera, and the next shot, at the target.
				player.transform.LookAt(target.transform);
				Host.Frame();
				return null;
			case "skip" when words.Length == 1:
				// The flag lasts for one rewarded video only, because Advertisement.Show clears
				// it.
				Advertisement.viewerSkips = true;
				return null;
		}
		// This also covers known commands with the wrong number of words or numbers that fail to
		// parse.
		return "unknown command: " + string.Join(" ", words) + " (tap NAME, click X Y, key NAME, wait SECONDS, aim NAME, skip)";
	}

	static void PrintScreen()
	{
		Console.WriteLine("scene " + Host.SceneIndex);
		var texts = Host.Active<Text>().Select(t => t.name + " " + t.text);
		Console.WriteLine("  texts: " + string.Join(" | ", texts.Concat(Host.Labels.Select(l => l.Trim())).Where(t => t != "")));
		if (Host.Textures.Count > 0) Console.WriteLine("  images: " + string.Join(", ", Host.Textures.Distinct()));
		Console.WriteLine("  banner: " + (BannerView.Shown ? "shown" : "hidden"));
		var buttons = Host.Active<Button>().Where(b => b.interactable).Select(b => b.name).Distinct();
		Console.WriteLine("  tap: " + string.Join(", ", buttons));
		// Each GUI button is printed as the centre of its rect in screen fractions, the same form
		// "click" takes, so a printed "0.50 0.25" can be sent back as "click 0.50 0.25".
		var gui = Host.GuiButtons.Select(b => $"{(b.rect.x + b.rect.width / 2) / Screen.width:0.00} {(b.rect.y + b.rect.height / 2) / Screen.height:0.00} ({b.style})").Distinct();
		if (Host.GuiButtons.Count > 0) Console.WriteLine("  click: " + string.Join(", ", gui));
		foreach (var printed in Host.Log) Console.WriteLine("  printed: " + printed);
		// Clearing the log means each printed line is shown after only one command.
		Host.Log.Clear();
	}
}
