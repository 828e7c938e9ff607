// Stand-ins for the ad services (not rebuilt): each reports the ad asked for and shows none.
using UnityEngine;

public class Adds
{
    public static Adds instance = new Adds();

    public void ShowAdmobBannerAd() => Debug.Log("[ads] banner ad asked for");

    public void ShowUnityAd() => Debug.Log("[ads] interstitial ad asked for");
}

public static class AndroidModel
{
    public static void AdShowVideoAd() => Debug.Log("[ads] video ad asked for");
}
