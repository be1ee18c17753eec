// Stand-ins for the four ad networks' Unity plug-ins: Heyzap, Unity Ads, AdMob and StartApp. Ad
// services are not rebuilt, and none is reachable here: no ad is ever ready, and each load, show or
// banner call prints one line naming the network and the call.
using System;

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool IsAvailable() { return false; }
		public static void fetch() { Console.WriteLine("Heyzap fetch"); }
		public static void show() { Console.WriteLine("Heyzap show"); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() { return false; }
		public static void Show() { Console.WriteLine("Unity Ads Show"); }
	}
}

namespace admob
{
	public enum AdPosition { BOTTOM_LEFT, TOP_CENTER, TOP_RIGHT }

	public class AdSize
	{
		public static AdSize Banner = new AdSize(320, 50);
		public static AdSize MediumRectangle = new AdSize(300, 250);
		int width, height;

		public AdSize(int width, int height) { this.width = width; this.height = height; }

		public override string ToString() { return width + "x" + height; }
	}

	public class Admob
	{
		static Admob instance = new Admob();

		public static Admob Instance() { return instance; }
		public bool isInterstitialReady() { return false; }
		public void showInterstitial() { Console.WriteLine("AdMob showInterstitial"); }
		public void loadInterstitial() { Console.WriteLine("AdMob loadInterstitial"); }

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			Console.WriteLine("AdMob showBannerRelative " + size + " " + position);
		}

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string adUnitId, string instanceName)
		{
			Console.WriteLine("AdMob showNativeBannerRelative " + size + " " + position);
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Console.WriteLine("StartApp loadAd"); }
		public static void showAd() { Console.WriteLine("StartApp showAd"); }
	}
}
