// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service that cannot be
// reached here. No network work: a loaded ad calls its OnAdLoaded handlers, and showing or
// destroying an ad prints one line.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice (string deviceId) => this;

			public AdRequest Build () => new AdRequest ();
		}
	}

	/// <summary>A banner shows itself once loaded.</summary>
	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd (AdRequest request) => Console.WriteLine ($"Ad: banner {adUnitId} shown at the {position}");

		public void Destroy () => Console.WriteLine ($"Ad: banner {adUnitId} destroyed");
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		EventHandler<EventArgs> loadedHandlers;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>A handler added once the ad has loaded is called at once.</summary>
		public event EventHandler<EventArgs> OnAdLoaded {
			add {
				loadedHandlers += value;
				if (loaded)
					value (this, EventArgs.Empty);
			}
			remove => loadedHandlers -= value;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			loadedHandlers?.Invoke (this, EventArgs.Empty);
		}

		public void Show () => Console.WriteLine ($"Ad: interstitial {adUnitId} shown");

		public void Destroy ()
		{
			loadedHandlers = null;
			Console.WriteLine ($"Ad: interstitial {adUnitId} destroyed");
		}
	}
}
