using UnityEngine;
using AdmobAdLib;

/// <summary>
/// Every page turn counts. An interstitial is preloaded once per cycle and shown every countsNeeded
/// turns, e.g. with 3: loaded on turn 1, shown on turn 3.
/// </summary>
public class LoadAdAtCount : MonoBehaviour {

    public int countsNeeded;
    public int adCount;
    bool adLoaded = false;

    public void AdCounter()
    {
        adCount++;
        //Lädt die Ad vor damit sie gezeigt werden kann sobald es soweit ist
        if(!adLoaded)
        {
            AdmobAd.Instance().LoadInterstitialAd(true);
            adLoaded = true;
        }
        if (adCount >= countsNeeded)
        {
            adCount = 0;
            adLoaded = false;
            AdmobAd.Instance().ShowInterstitialAd();
        }
    }
}
