// Stand-in for the ads manager: it shows no ad, and prints one line saying that an
// interstitial was asked for.
using UnityEngine;

public class AdsManager
{
    public static AdsManager defaultManager = new AdsManager();

    public void ShowAdmobInterstitialAd()
    {
        Debug.Log("ads: interstitial asked for");
    }
}
