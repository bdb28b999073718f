// Stand-in for the AdMob plug-in (namespace admob): no ad network is reached; it keeps whether an
// interstitial is loaded and prints each ad that it would show.
using System;

namespace admob {

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public static class AdPosition {
		public const int TOP_CENTER = 1;
	}

	public class Admob {
		static Admob instance;
		bool interstitialLoaded;

		public static Admob Instance() {
			if (instance == null) {
				instance = new Admob();
			}
			return instance;
		}

		public void initAdmob(string bannerId, string fullId) {
		}

		public void loadInterstitial() {
			interstitialLoaded = true;
		}

		public bool isInterstitialReady() {
			return interstitialLoaded;
		}

		public void showInterstitial() {
			interstitialLoaded = false;
			Console.WriteLine("[admob] interstitial shown");
		}

		public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) {
			Console.WriteLine("[admob] banner " + instanceName + " shown");
		}

		public void removeAllBanner() {
			Console.WriteLine("[admob] banners removed");
		}
	}
}
