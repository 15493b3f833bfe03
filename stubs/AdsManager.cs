// Stand-in for the ads manager in front of AdMob, Unity Ads and Chartboost: each call prints the ad
// it would show, nothing more.
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void Show_AdmobBanner() => Debug.Log("[ad] AdMob banner");
    public void Hide_Admob_Banner() => Debug.Log("[ad] AdMob banner hidden");
    public void Show_AdmobInterstitial() => Debug.Log("[ad] AdMob interstitial");
    public void Show_Skippable_UnityAd() => Debug.Log("[ad] Unity skippable video");
    public void Show_Unity_Rewarded_Video() => Debug.Log("[ad] Unity rewarded video");
    public void Show_Chartboost_Interstitial() => Debug.Log("[ad] Chartboost interstitial");
    public void Show_Chartboost_Rewarded() => Debug.Log("[ad] Chartboost rewarded video");
}
