/*
 * Drives Menucomplete, an IMGUI menu, in scene 20. Begin builds it and can set one named member to
 * true through Scenes.Set. Click presses the centre of the last drawn button of a GUISkin style.
 * The tests then check PlayerPrefs, AudioListener.volume, the scene index, the drawn textures and
 * the log.
 */
using UnityEngine;
using Xunit;
using static Game;

public class MenucompleteTests
{
	static Menucomplete Begin(string flag = null)
	{
		Menucomplete menu = null;
		Host20(() =>
		{
			menu = Scenes.Inspect(Scenes.Make("menu").AddComponent<Menucomplete>());
			if (flag != null) Scenes.Set(menu, flag, true);
		});
		return menu;
	}

	[Fact]
	public void Music_toggles_share_and_store_links_open_and_Escape_quits()
	{
		Begin();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		// style6 mutes the music, saving MusicOn as False with volume 0; after a frame redraws the
		// buttons, style7 turns it back on.
		Click("style6");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(0, AudioListener.volume);
		Host.Frame();
		Click("style7");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(1, AudioListener.volume);

		Click("style3");
		Assert.True(Printed("startActivity: action android.content.Intent.ACTION_SEND, type text/plain, text Please download and give a 5 star review ,Thanks  https://play.google.com/store/apps/details?id=com.example.jumpgame"));
		Click("style18");
		Assert.True(Printed("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000"));
		Click("style2");
		Assert.True(Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.jumpgame"));
		Assert.False(Host.Quit);
		Host.Press(KeyCode.Escape);
		Assert.True(Host.Quit);
	}

	[Fact]
	public void The_gun_panel_locks_guns_2_and_3_until_LevelSel10_and_LevelSel11_are_saved_and_saves_GunSelect()
	{
		Begin();
		Click("style1");
		// Until LevelSel10 and LevelSel11 are saved, guns 2 and 3 show lock buttons style39 and
		// style40 instead of their select buttons style37 and style38.
		Assert.True(Shows("style39") && Shows("style40"));
		Assert.False(Shows("style37") || Shows("style38"));
		Click("style36");
		Assert.Equal(0, PlayerPrefs.GetInt("GunSelect"));
		Assert.Contains("BG1", Host.Textures);

		PlayerPrefs.SetInt("LevelSel10", 10);
		PlayerPrefs.SetInt("LevelSel11", 11);
		Click("style20");
		Host.Frame();
		// After the keys are saved, clicking style20 and running a frame must replace the locks
		// with the select buttons.
		Assert.False(Shows("style39") || Shows("style40"));
		Click("style37");
		Assert.Equal(1, PlayerPrefs.GetInt("GunSelect"));
		Click("style20");
		Host.Frame();
		Click("style38");
		Assert.Equal(2, PlayerPrefs.GetInt("GunSelect"));
	}

	[Fact]
	public void The_level_panel_loads_level_1_and_each_level_whose_key_is_saved()
	{
		Begin("level");
		Assert.True(Shows("style41"));
		Assert.False(Shows("style22"));
		Click("style19");
		Host.Wait(2);
		Assert.Equal(1, Host.SceneIndex);

		// Pairs of saved key and button style. The pair at index i loads scene i + 3, so LevelSel2
		// with style21 loads scene 3 and Newlevel12 with style51 loads scene 13.
		var levels = new[] { ("LevelSel2", 21), ("LevelSel3", 22), ("LevelSel4", 23), ("LevelSel5", 24), ("LevelSel6", 25), ("Newlevel7", 46), ("Newlevel8", 47), ("Newlevel9", 48), ("Newlevel10", 49), ("Newlevel11", 50), ("Newlevel12", 51) };
		for (int i = 0; i < levels.Length; i++)
		{
			Begin("level");
			PlayerPrefs.SetInt(levels[i].Item1, i + 2);
			// A frame after saving the key lets the panel redraw with that level's button before
			// it is clicked.
			Host.Frame();
			Click("style" + levels[i].Item2);
			Assert.Equal(i + 3, Host.SceneIndex);
		}
	}

	[Fact]
	public void Each_objective_screen_loads_its_level_after_2_seconds()
	{
		for (int i = 0; i <= 9; i++)
		{
			// Flag start leads to scene 1 and startN to scene N + 1, each 2 seconds after style8
			// is clicked; at 1.9 s the scene is still 20.
			Begin(i == 0 ? "start" : "start" + i);
			Click("style8");
			Host.Wait(1.9f);
			Assert.Equal(20, Host.SceneIndex);
			Host.Wait(0.1f);
			Assert.Equal(i + 1, Host.SceneIndex);
		}
	}
}
