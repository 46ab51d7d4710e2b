// Stand-in for the Unity Ads service (not the real SDK): no network and no ad content; a video
// "plays" by printing so, and the viewer watches it to the end unless the host has them skip.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized { get; private set; }
		/// <summary>Set by the host: the viewer skips the next rewarded video.</summary>
		public static bool viewerSkips;

		internal static void Reset() { isSupported = true; isInitialized = false; viewerSkips = false; }

		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
		public static bool IsReady() => isInitialized;

		public static void Show() { Debug.Log("Unity Ads: video played"); }

		public static void Show(string zoneId, ShowOptions options)
		{
			ShowResult result = !isInitialized ? ShowResult.Failed : viewerSkips ? ShowResult.Skipped : ShowResult.Finished;
			if (isInitialized) Debug.Log("Unity Ads: video " + zoneId + " " + (viewerSkips ? "skipped" : "watched to the end"));
			viewerSkips = false;
			options.resultCallback?.Invoke(result);
		}
	}
}
