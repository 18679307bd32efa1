// Stand-in for the AdMob ad plug-in (AdmobAdLib). No ad service is rebuilt: an interstitial is
// only marked loaded, and each call is printed.
using UnityEngine;

namespace AdmobAdLib
{
	public class AdmobAd
	{
		internal static AdmobAd instance;
		bool loaded;

		public static AdmobAd Instance() => instance ??= new AdmobAd();

		public void LoadInterstitialAd(bool flag = false)
		{
			loaded = true;
			Engine.Log("Ad: interstitial loaded");
		}

		public void ShowInterstitialAd()
		{
			Engine.Log(loaded ? "Ad: interstitial shown" : "Ad: no interstitial loaded");
			loaded = false;
		}
	}
}
