// Stand-in for the Unity Ads SDK 1.x (UnityEngine.Advertisements: Advertisement, ShowOptions, ShowResult): a plain
// in-process stand-in, no network and nothing drawn. Ads are supported and ready once initialised; a shown ad is counted
// in Advertisement.shownCount and, when ShowOptions has a resultCallback, answers ShowResult.Finished in the next
// EngineLoop.AfterUpdate.
using System;
using StandIns;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// Ads shown since the start (or the last EngineLoop.Reset); read by tests.
		public static int shownCount;

		static Advertisement()
		{
			ServiceCallbacks.Resetting += () =>
			{
				shownCount = 0;
				isInitialized = false;
				allowPrecache = false;
			};
		}

		public static bool isSupported { get { return true; } }
		public static bool allowPrecache { get; set; }
		public static bool isInitialized { get; private set; }

		public static void Initialize(string appId, bool testMode = false)
		{
			isInitialized = true;
		}

		public static bool isReady(string zoneId = null)
		{
			return isInitialized;
		}

		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			bool shown = isReady(zoneId);
			if (shown)
				shownCount++;
			if (options != null && options.resultCallback != null)
			{
				Action<ShowResult> callback = options.resultCallback;
				ServiceCallbacks.Later(() => callback(shown ? ShowResult.Finished : ShowResult.Failed));
			}
		}
	}
}
