// Stand-in for the Google Mobile Ads SDK, an ad service that is not rebuilt: no network. A requested
// interstitial counts as loaded at once, and showing it writes a line.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("Interstitial loaded: " + adUnitId);
		}

		public bool IsLoaded() { return loaded; }

		public void Destroy() { loaded = false; }

		public void Show() { Console.WriteLine("Interstitial shown: " + adUnitId); }
	}
}
