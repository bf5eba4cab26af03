// Stand-in for the Unity Ads SDK 1.x (UnityEngine.Advertisements: Advertisement): a plain in-process stand-in, no network
// and nothing drawn. Ads are supported and ready once initialised; a shown ad is counted in Advertisement.shownCount.
using StandIns;

namespace UnityEngine.Advertisements
{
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

		public static void Show(string zoneId = null)
		{
			if (isReady(zoneId))
				shownCount++;
		}
	}
}
