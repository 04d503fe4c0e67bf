// Stand-in for the ad service: a banner that reaches no network and prints what it would load.
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("banner ad: unit {0}, size {1}, position {2}", adUnitId, adSize, position);
		}
	}
}
