// A plain stand-in of the ad network: there are no ads here, a request is only logged.
using UnityEngine;

public class Ads
{
    public static Ads ads = new Ads();

    public void showAdMobInterstitialOnly()
    {
        Debug.Log("Ads.showAdMobInterstitialOnly");
    }
}
