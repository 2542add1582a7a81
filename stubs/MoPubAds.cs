// Stand-in for the MoPub ad service: no ad is loaded or shown; each request is printed on
// standard output.
using System;

public enum MoPubAdPosition
{
	TopLeft
}

public static class MoPubAds
{
	public static string _interstitialOnStartId = "interstitial-on-start";
	public static string _interstitialOnExit = "interstitial-on-exit";
	public static string _interstitialOnPause = "interstitial-on-pause";
	public static string _interstitialOnGpEndId = "interstitial-on-gameplay-end";
	public static string _bannerAdUnitId = "banner";

	public static void loadAd(string adUnitId)
	{
		Console.WriteLine("ads: load interstitial " + adUnitId);
	}

	public static void showAd(string adUnitId)
	{
		Console.WriteLine("ads: show interstitial " + adUnitId);
	}

	public static void initBanner(string adUnitId, MoPubAdPosition position)
	{
		Console.WriteLine("ads: set up " + adUnitId + " at " + position);
	}

	public static void showBanner()
	{
		Console.WriteLine("ads: show banner");
	}

	public static void hideBanner()
	{
		Console.WriteLine("ads: hide banner");
	}
}
