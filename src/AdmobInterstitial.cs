using UnityEngine;
using AdmobAdLib;

// This class loads an interstitial Ad
public class AdmobInterstitial : MonoBehaviour 
{
	void Start () 
	{
		// Only loads on start. Nothing here displays the ad.
		AdmobAd.Instance().LoadInterstitialAd();
	}
}
