/*
 * Checks the ad controller through the ad library classes. Start resets the shared statics and
 * loads the menu, and Go loads a scene and runs its first frame. Each test then reads the
 * singleton, the banner's shown flag or the printed log.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Game;

public class AdsTests
{
	[Fact]
	public void One_instance_survives_scene_loads_and_a_second_destroys_itself()
	{
		Start();
		// Kept so the later asserts can show that loading scenes 2 and 0 neither replaced the
		// instance nor left a second active copy.
		var first = AdsControl.Instance;
		Go(2);
		Go(0);
		Assert.Same(first, AdsControl.Instance);
		Assert.Same(first, Host.Active<AdsControl>().Single());
		Assert.True(first);
	}

	[Fact]
	public void A_closed_interstitial_is_replaced_by_a_newly_loaded_one()
	{
		Start();
		AdsControl.Instance.showAdsIntrstitialAD();
		AdsControl.Instance.showAdsIntrstitialAD();
		// Two shows print the line twice only if a new interstitial was loaded after the first one
		// closed.
		Assert.Equal(2, Host.Log.Count(l => l == "interstitial sample-interstitial shown"));
	}

	[Fact]
	public void The_banner_is_shown_and_hidden()
	{
		Start();
		Assert.True(BannerView.Shown);
		AdsControl.Instance.hideBanner();
		Assert.False(BannerView.Shown);
		AdsControl.Instance.showBanner();
		Assert.True(BannerView.Shown);

		// Each visit to the menu makes a new banner in place of the old one, which a level hides.
		Go(0);
		Go(2);
		Assert.False(BannerView.Shown);
	}

	[Fact]
	public void A_failed_rewarded_video_sets_unityFailed_and_the_video_shows_once_the_service_is_ready()
	{
		// The before action runs after the statics are reset and before the menu loads, so the
		// service starts unsupported.
		Start(0, () => Advertisement.isSupported = false);
		AdsControl.Instance.ShowRewardVideo();
		Assert.True(AdsControl.unityFailed);
		Assert.True(Printed("add failed unity"));

		AdsControl.Instance.showUnityAds();
		Host.Wait(2);
		Assert.False(Printed("Unity Ads: video played"));
		// Two seconds without initialization must not play the video; once initialized, half a
		// second is enough, and Assert.Single checks that it played exactly once.
		Advertisement.Initialize("sample-game", false);
		Host.Wait(0.5f);
		Assert.Single(Host.Log, "Unity Ads: video played");
	}
}
