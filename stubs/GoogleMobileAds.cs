// A plain stand-in for Google Mobile Ads, which can't be had here: only the members the game calls.
// There is no ad network: LoadAd loads a blank ad at once, and Show prints which ad unit it shows.
// An interstitial shows once: it opens and is closed at once, and is no longer loaded.
using System;

namespace GoogleMobileAds.Api {

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize ("SmartBanner");
		readonly string name;

		AdSize (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public enum AdPosition {
		Bottom
	}

	public class AdRequest {
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder {
			public Builder AddTestDevice (string deviceId) {
				return this;
			}

			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	// what a banner and an interstitial share; no ad network here fails or leaves
#pragma warning disable 67
	public class Ad {
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67
		protected readonly string adUnitId;
		protected bool loaded;

		protected Ad (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		protected void OpenAndClose () {
			loaded = false;
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}

		// releases the native ad
		public void Destroy () {
			loaded = false;
			Console.WriteLine ("Ad destroyed: " + adUnitId);
		}
	}

	public class BannerView : Ad {
		readonly AdSize size;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) : base (adUnitId) {
			size = adSize;
			this.position = position;
		}

		public void Show () {
			Console.WriteLine ("Ad shown: banner " + adUnitId + " (" + size + ", " + position + ")");
		}
	}

	public class InterstitialAd : Ad {
		public InterstitialAd (string adUnitId) : base (adUnitId) {
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			Console.WriteLine ("Ad shown: interstitial " + adUnitId);
			OpenAndClose ();
		}
	}
}
