// Stand-in for the Google Mobile Ads classes that the scripts use (not the real SDK): no network
// and no ad content. A request loads at once; a banner keeps a visible flag that the host prints;
// an interstitial prints that it showed and the viewer closes it at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class BannerView
	{
		/// <summary>The newest banner, the one the game holds; the host prints whether it shows.</summary>
		public static BannerView current;
		public bool visible;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { current = this; }

		public void LoadAd(AdRequest request) { visible = true; }
		public void Show() { visible = true; }
		public void Hide() { visible = false; }
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdClosed;
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		/// <summary>A loaded ad shows once; the viewer closes it at once.</summary>
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Debug.Log("interstitial " + adUnitId + " shown");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { loaded = false; }
	}
}
