/*
 * Wraps the Appodeal SDK as one ad object that persists across scenes. Awake keeps the first
 * instance and destroys later copies. Start turns off three networks and initializes interstitial
 * and banner ads. The public methods show a top banner, hide it or show an interstitial, but only
 * when an ad has loaded.
 */
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;

public class AdService : MonoBehaviour
{
    public static AdService Instance { get; set; }

    private int timesTriedToShowInterstitial;
    // Use this for initialization
    void Start()
    {
        string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.disableNetwork("ogury");
        Appodeal.disableNetwork("mmedia");
        Appodeal.disableNetwork("inmobi");
        Appodeal.disableLocationPermissionCheck();
        Appodeal.setTesting(false); // use only for testing
        Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.BANNER);
    }
    private void Awake()
    {
        // The first instance claims Instance, and any later copy destroys its own game object.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void ShowBanner()
    {
        // If no banner has loaded yet, nothing is shown and the call is not retried.
        if (Appodeal.isLoaded(Appodeal.BANNER))
        {
            Appodeal.show(Appodeal.BANNER_TOP);
        }
    }

    public void HideBanner()
    {
        Appodeal.hide(Appodeal.BANNER);
    }

    public void ShowInterstitial()
    {
        timesTriedToShowInterstitial++;
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL) && timesTriedToShowInterstitial >= 1)
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
            // The counter goes back to zero only after an interstitial is actually shown.
            timesTriedToShowInterstitial = 0;
        }
    }
}
