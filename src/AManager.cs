/*
 * Keeps one ad component alive across scenes. At startup it loads a full-screen interstitial, and
 * it builds a top banner when asked. Showing a ready interstitial swaps in a new instance that
 * starts loading at once. The close handler sets the public flags that other scripts can read.
 * HideAd removes the banner so that the next Showbanner call builds a fresh one.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
public class AManager :  MonoBehaviour
{
    public bool intersitialLoaded;
    public bool intersititalClosed;
    private const string interstitalAdId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	private const string bannerADid= "YOUR_BANNER_AD_UNIT_ID";

    public static AManager Instance { set; get; }

    private InterstitialAd interstitialAd;
    private AdRequest request;
	private AdRequest request2;
	private BannerView bannerview; 

    void Awake()
    {


        // The first instance becomes the shared one, and any later copy destroys itself and
        // returns before it creates any ads.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        interstitialAd = new InterstitialAd(interstitalAdId);
        interstitialAd.OnAdClosed += InterstitalAd_onAdClosed;
        request = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(request);
    }
	//request BAnner
	public void RequestBanner(){
	bannerview= new BannerView(bannerADid,AdSize.SmartBanner,AdPosition.Top);
	AdRequest request = new AdRequest.Builder().Build();
	bannerview.LoadAd(request);
	bannerview.Show();
	}
	public void Showbanner(){
		// A request happens only when the banner is null, so repeated calls reuse the existing
		// view, which RequestBanner has already shown.
		if (bannerview==null){
		RequestBanner();}
		
        
		Debug.Log("the banner is Shown ");
		
	}
    public void ShowIintertitial()
    {
        if (interstitialAd.IsLoaded())
        {
            intersitialLoaded = true;
            interstitialAd.Show();
            print("loaded and showed interstitial ");
            // The shown instance is replaced by a new one that starts loading at once, so a later
            // call can find an ad ready.
            request = new AdRequest.Builder().Build();
            interstitialAd = new InterstitialAd(interstitalAdId);
            interstitialAd.LoadAd(request);
        }
        else
        {
            print("Not Ready Yet ");
        }
        // Removing and then adding the handler leaves exactly one close subscription on the
        // current instance, whichever branch ran.
        interstitialAd.OnAdClosed -= InterstitalAd_onAdClosed;
        interstitialAd.OnAdClosed += InterstitalAd_onAdClosed;
    }

	private void InterstitalAd_onAdClosed
		(object sender, EventArgs e)
	{
		print("succes, the ad is closed now");
		intersitialLoaded = false;
		intersititalClosed = true;
		
	}
	
	public void HideAd(){
		if (bannerview == null) return;
		bannerview.Hide();
		bannerview.Destroy();
		// Clearing the field lets Showbanner build a new view later.
		bannerview = null;
	}
}
