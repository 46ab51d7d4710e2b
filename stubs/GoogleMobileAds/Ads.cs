// Stand-in for the Google Mobile Ads classes that the scripts use (not the real SDK): no network
// and no ad content. A request loads at once; a banner keeps a visible flag until it is destroyed,
// and the host prints whether one shows; an interstitial prints that it showed and the viewer
// closes it at once.
using System;
using System.Collections.Generic;
using System.Linq;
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
		/// <summary>The banners made and not destroyed; the host prints whether one of them shows.</summary>
		public static readonly List<BannerView> live = new List<BannerView>();
		public static bool Shown => live.Any(b => b.visible);
		public bool visible;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { live.Add(this); }

		public void LoadAd(AdRequest request) { visible = true; }
		public void Show() { visible = true; }
		public void Hide() { visible = false; }

		/// <summary>Takes the banner off screen for good.</summary>
		public void Destroy()
		{
			visible = false;
			live.Remove(this);
		}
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
