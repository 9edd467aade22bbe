// A plain stand-in for the Appodeal plug-in, not the ad service: the types given to initialize are ready
// from the engine's next frame, and show and hide print what appears or goes.
using UnityEngine;

namespace AppodealAds.Unity.Common
{
}

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int BANNER = 2;
		public const int BANNER_TOP = 4;
		static int initializedTypes;
		static int readyFrame;

		public static void disableNetwork(string network)
		{
		}

		public static void disableLocationPermissionCheck()
		{
		}

		public static void setTesting(bool testing)
		{
		}

		public static void initialize(string appKey, int adTypes)
		{
			initializedTypes = adTypes;
			readyFrame = Time.frameCount + 1;
		}

		public static bool isLoaded(int adType)
		{
			return (initializedTypes & adType) != 0 && Time.frameCount >= readyFrame;
		}

		public static void show(int adType)
		{
			Debug.Log(adType == BANNER_TOP ? "Appodeal banner shown at the top" : "Appodeal interstitial shown");
		}

		public static void hide(int adType)
		{
			Debug.Log("Appodeal banner hidden");
		}
	}
}
