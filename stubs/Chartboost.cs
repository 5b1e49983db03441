// A plain stand-in of the ad service: it remembers a cached rewarded video and says when it is shown.
using System;

namespace ChartboostSDK {
	public enum CBLocation { Default }

	public static class Chartboost {
		static bool cached;

		public static void cacheRewardedVideo (CBLocation location) { cached = true; }
		public static void showRewardedVideo (CBLocation location) {
			Console.WriteLine (cached ? "Rewarded video shown" : "No rewarded video cached");
			cached = false;
		}
	}
}
