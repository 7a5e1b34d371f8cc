/*
 * On start, requests a bottom smart banner from Google Mobile Ads, using the ad unit id for
 * Android or iOS.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleAd : MonoBehaviour
{
    BannerView bannerAd;
    AdRequest request;
    string adIDFinal;

    public string Android_adID = "YOUR_ANDROID_AD_UNIT_ID";
    public string iOS_adID = "YOUR_IOS_AD_UNIT_ID";

    void Start()
    {
        showBannerAd();    
    }

    void showBannerAd()
    {
        // On any platform other than these two, adIDFinal stays null.
        if (Application.platform == RuntimePlatform.Android)
        {
            adIDFinal = Android_adID;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            adIDFinal = iOS_adID;
        }

        request = new AdRequest.Builder().Build();
        bannerAd = new BannerView(adIDFinal, AdSize.SmartBanner, AdPosition.Bottom);

        bannerAd.LoadAd(request);
        Debug.Log("Mostrou");
    }

    public void FecharAd()
    {
        // Any exception from the banner calls is swallowed, for example when no banner was ever
        // created.
        try
        {
            bannerAd.Destroy();
            bannerAd.Hide();
        }
        catch { }
    }
}
