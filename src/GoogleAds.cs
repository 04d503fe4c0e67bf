/*
 * When the scene starts, creates a smart banner at the top of the screen, builds a default ad
 * request and loads it.
 */
using UnityEngine;

public class GoogleAds : MonoBehaviour 
{
	
	private void Start () 
	{
		string bannerAdId = "YOUR_BANNER_AD_UNIT_ID";
		
		var bannerView = new GoogleMobileAds.Api.BannerView(bannerAdId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
		
		var adRequest = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		
		bannerView.LoadAd(adRequest);
	}
}
