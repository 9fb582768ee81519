// Stand-in for the Unity Ads service (not its code): no ad network is reached. It records the
// game id and test mode it is initialized with, is ready once initialized, and logs and counts the
// ads shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId { get; private set; }

		public static bool testMode { get; private set; }

		public static int shownCount { get; private set; }

		// The game is built for Android, where the service runs.
		public static bool isSupported { get { return true; } }

		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			Advertisement.testMode = testMode;
			isInitialized = true;
		}

		public static bool IsReady ()
		{
			return isInitialized;
		}

		public static void Show ()
		{
			shownCount++;
			Debug.Log ("Advertisement shown: " + shownCount);
		}

		// The host's reset of the run (EngineHost.Reset).
		public static void Reset ()
		{
			gameId = null;
			testMode = false;
			isInitialized = false;
			shownCount = 0;
		}
	}
}
