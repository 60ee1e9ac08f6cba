// Stand-in of the ad plug-in's manager: no ad service is reached; each call is printed, and it
// keeps whether a banner is loaded and shown.
using UnityEngine;

public class AdMob_Manager : MonoBehaviour
{
    private bool _bannerLoaded, _bannerShown;

    public void ShowInterstitial()
    {
        Debug.Log("Ad: interstitial shown");
    }

    public void DestroyBanner()
    {
        _bannerLoaded = _bannerShown = false;
        Debug.Log("Ad: banner destroyed");
    }

    public void LoadBanner(TextAnchor anchor, GADBannerSize size, bool show)
    {
        _bannerLoaded = true;
        _bannerShown = show;
        Debug.Log("Ad: " + size + " banner loaded at " + anchor + (show ? ", shown" : ", hidden"));
    }

    public void ShowBanner(bool show)
    {
        _bannerShown = show && _bannerLoaded;
        Debug.Log("Ad: banner " + (_bannerShown ? "shown" : "hidden"));
    }
}
