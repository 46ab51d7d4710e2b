/*
 * Drives the main menu scene through its uGUI buttons after seeding PlayerPrefs in Start's before
 * action. That action runs before the menu loads, so the values are already there when the menu
 * starts. The tests read Button.interactable, lock images, the coins Text and saved keys. They
 * also search the log for opened addresses, ads and the share intent.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
	static bool Interactable(string name) => Obj(name).GetComponent<Button>().interactable;
	static string Coins => Obj("coins").GetComponent<Text>().text;

	[Fact]
	public void Awake_shows_coins_and_unlocks_levels_up_to_the_highest_completed_and_the_bought_guns()
	{
		// Completing level4 unlocks LoadLevel2 to LoadLevel5 but not 6. Owning gun1 unlocks
		// gunSelect2 and hides buyGun1, while gun 3 stays locked.
		Start(0, () => { PlayerPrefs.SetInt("Dollar Earned", 250); PlayerPrefs.SetInt("level4 Complete", 1); PlayerPrefs.SetInt("gun1 bought", 1); });
		Assert.Equal("250", Coins);
		for (int n = 2; n <= 5; n++)
		{
			Assert.True(Interactable("LoadLevel" + n));
			Assert.False(Obj("lockImage" + n).activeSelf);
		}
		Assert.False(Interactable("LoadLevel6"));
		Assert.True(Obj("lockImage6").activeSelf);
		Assert.True(Interactable("gunSelect2"));
		Assert.False(Obj("gun2lock").activeSelf);
		Assert.False(Obj("buyGun1").activeSelf);
		Assert.False(Interactable("gunSelect3"));
		Assert.True(Obj("buygun2").activeSelf);
	}

	[Fact]
	public void Start_defaults_music_and_sound_on_and_keeps_them_off()
	{
		Start();
		// With empty PlayerPrefs the menu stores the string True for both keys; the second start
		// shows that saved False values are kept, not overwritten.
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Start(0, () => { PlayerPrefs.SetString("MusicOn", "False"); PlayerPrefs.SetString("SoundOn", "False"); });
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void Play_shows_the_gun_panel_and_each_gun_saves_its_zero_based_GunSelect()
	{
		Start(0, () => { PlayerPrefs.SetInt("gun1 bought", 1); PlayerPrefs.SetInt("gun2 bought", 1); });
		Tap("playClicked");
		Assert.True(Printed("interstitial sample-interstitial shown"));
		Assert.False(Active("mainmenuPannel"));
		Assert.True(Active("selectGunsPannel"));
		for (int n = 1; n <= 3; n++)
		{
			Tap("gunSelect" + n);
			// Button gunSelect n stores n - 1, so the first gun saves 0.
			Assert.Equal(n - 1, PlayerPrefs.GetInt("GunSelect"));
			Assert.True(Active("selectLevelPannel"));
			Assert.False(Active("selectGunsPannel"));
			Tap("backButton2");
			Assert.True(Active("selectGunsPannel"));
			Assert.False(Active("selectLevelPannel"));
		}
		Tap("backButton1");
		Assert.True(Active("mainmenuPannel"));
		Assert.False(Active("selectGunsPannel"));
	}

	[Fact]
	public void Buying_a_gun_with_enough_coins_unlocks_it_and_pays_and_with_too_few_offers_the_video()
	{
		Start(0, () => PlayerPrefs.SetInt("Dollar Earned", 600));
		Tap("playClicked");
		Tap("buyGun1");
		// buyGun1 costs 200 (600 down to 400), and buygun2 then costs 400 (400 down to 0).
		Assert.Equal("400", Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("gun1 bought"));
		Assert.True(Interactable("gunSelect2"));
		Assert.False(Obj("gun2lock").activeSelf);
		Assert.False(Obj("buyGun1").activeSelf);
		Tap("buygun2");
		Assert.Equal("0", Coins);
		Assert.True(Interactable("gunSelect3"));
		Assert.False(Obj("gun3lock").activeSelf);
		Assert.False(Active("wathcVideoPannel"));

		// 199 coins is one short of the first gun's price, so the watch-video panel opens and
		// nothing is spent.
		Start(0, () => PlayerPrefs.SetInt("Dollar Earned", 199));
		Tap("playClicked");
		Tap("buyGun1");
		Assert.True(Active("wathcVideoPannel"));
		Assert.Equal("199", Coins);
		Assert.False(Interactable("gunSelect2"));
		Tap("backButton3");
		Assert.False(Active("wathcVideoPannel"));
	}

	[Fact]
	public void LoadLevel_1_loads_the_intro_and_level_n_loads_n_plus_1_and_a_locked_level_does_nothing()
	{
		Start();
		Tap("playClicked");
		Tap("gunSelect1");
		// With no progress saved, LoadLevel2 is locked: the tap has no effect and the scene stays
		// 0, while LoadLevel1 loads the intro, scene 1.
		Assert.False(Host.Tap("LoadLevel2"));
		Assert.Equal(0, Host.SceneIndex);
		Tap("LoadLevel1");
		Assert.Equal(1, Host.SceneIndex);

		// level11 Complete unlocks every level used here; LoadLevel5 loads scene 6, and the banner
		// is hidden once a level loads.
		Start(0, () => PlayerPrefs.SetInt("level11 Complete", 1));
		Tap("playClicked");
		Tap("gunSelect1");
		Tap("LoadLevel5");
		Assert.Equal(6, Host.SceneIndex);
		Assert.False(GoogleMobileAds.Api.BannerView.Shown);
	}

	[Fact]
	public void Quit_panel_no_goes_back_and_yes_quits()
	{
		Start();
		Tap("showQuitPannel");
		Assert.True(Active("quitPannel"));
		Assert.False(Active("mainmenuPannel"));
		Tap("quitNo");
		Assert.False(Active("quitPannel"));
		Assert.True(Active("mainmenuPannel"));
		Tap("showQuitPannel");
		Tap("quitYes");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void Links_open_their_addresses_and_share_hands_the_store_text_to_the_activity()
	{
		Start();
		// Each name is tapped once; the opened addresses and the share text are then looked up in
		// the log.
		foreach (var name in new[] { "rateus", "moreapps", "addButtonClicked1", "addButtonClicked2", "addButtonClicked3", "share" }) Tap(name);
		Assert.True(Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.mainapp"));
		Assert.True(Printed("OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000"));
		for (int n = 1; n <= 3; n++) Assert.True(Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.app" + n));
		// Share builds an ACTION_SEND intent of type text/plain whose putExtra text holds the
		// review request and the main app's store address, in the form AndroidJavaObject.Call
		// prints it.
		Assert.True(Printed("startActivity: action android.content.Intent.ACTION_SEND, type text/plain, text Please download and give a 5 star review ,Thanks  https://play.google.com/store/apps/details?id=com.example.mainapp"));
	}

	[Fact]
	public void Watching_the_video_gives_100_coins_and_skipping_it_nothing()
	{
		Start(0, () => PlayerPrefs.SetInt("Dollar Earned", 250));
		Tap("playClicked");
		Tap("buygun2");
		Tap("watchVideo");
		// Watching the whole video adds 100 coins, taking 250 to 350, and closes the panel.
		Assert.Equal("350", Coins);
		Assert.False(Active("wathcVideoPannel"));
		// With viewerSkips set the video counts as skipped, so neither the shown nor the saved
		// coins change.
		UnityEngine.Advertisements.Advertisement.viewerSkips = true;
		Tap("buygun2");
		Tap("watchVideo");
		Assert.Equal("350", Coins);
		Assert.Equal(350, PlayerPrefs.GetInt("Dollar Earned"));
	}
}
