// Stand-in for the ads and store manager (TsAdsManager). No ad service or store is here: each
// call writes one Debug.Log line saying so, and nothing else happens.
using UnityEngine;

public static class TsAdsManager
{
    public static void ShowAdmobInterstitial() { Debug.Log("Ads: no ad service here, no interstitial shown."); }
    public static void InitializeAdmobInterstitial() { Debug.Log("Ads: no ad service here, no interstitial loaded."); }
    public static void ShowUnityAd() { Debug.Log("Ads: no ad service here, no video ad shown."); }
    public static void RateUs() { Debug.Log("Store: no store here, the rating page is not opened."); }
}
