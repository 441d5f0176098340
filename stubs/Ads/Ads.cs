// Stand-ins for the ad SDKs (Appodeal, StartApp, AdBuddiz). They show no ad: each call prints one line saying
// what was asked. No ad takes the back key.
using System;

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public static void initialize(string appKey, int adTypes) { Console.WriteLine("Appodeal.initialize " + appKey + " " + adTypes); }
		public static bool show(int adTypes) { Console.WriteLine("Appodeal.show " + adTypes); return false; }
	}
}
namespace AppodealAds.Unity.Common { internal static class Imported { } }
namespace UnityEngine.Advertisements { internal static class Imported { } }
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Console.WriteLine("StartApp.loadAd"); }
		public static bool onBackPressed(string gameObjectName) { Console.WriteLine("StartApp.onBackPressed " + gameObjectName); return false; }
	}
}
public static class AdBuddizBinding
{
	public static void ShowAd() { Console.WriteLine("AdBuddiz.ShowAd"); }
}
