// AdMob stand-in: plain, no ad service. It prints the ads it would show; an interstitial must be
// loaded to show, and showing uses it up.
using UnityEngine;

namespace NewAdmob
{
	public class Interstitial
	{
		bool loaded;
		public bool IsLoaded() => loaded;
		internal void Load() => loaded = true;

		internal bool Show()
		{
			bool shown = loaded;
			loaded = false;
			return shown;
		}
	}

	public static class Admob
	{
		public static Interstitial Interstitial { get; private set; } = new Interstitial();

		static Admob() => Host.NewGameStarted += () => Interstitial = new Interstitial();

		public static void BannerStart(string adUnitId) => Debug.Log("ad: banner");
		public static void InterstitialStart(string adUnitId) => Interstitial.Load();

		public static void ShowInterstitial()
		{
			if (Interstitial.Show())
				Debug.Log("ad: interstitial");
		}

		public static void ShowExitInterstitial()
		{
			Interstitial.Show();
			Debug.Log("ad: exit interstitial");
			Application.Quit();
		}
	}
}
