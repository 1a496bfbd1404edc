// Stand-in for the game's ad wrapper over the AdMob and Chartboost services, which can't be had
// here: each call prints one line naming the ad, and does nothing else.
using System;

public class ShowAds
{
	public static ShowAds Instance { get; } = new ShowAds();

	public void InitializeAdmobInterstitial() { Console.WriteLine("Ad: AdMob interstitial loaded"); }

	public void ShowAdmobInterstitial() { Console.WriteLine("Ad: AdMob interstitial shown"); }

	public void ShowChartboost() { Console.WriteLine("Ad: Chartboost interstitial shown"); }
}
