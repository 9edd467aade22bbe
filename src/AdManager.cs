/*
 * Keeps one ad component alive across scenes and loads an interstitial and a rewarded video at
 * startup. Each ad is shown only if it has finished loading. When a video rewards the player, the
 * handler sets Givehim; when the video closes, the handler loads the next one. Nothing in this
 * class clears Givehim, so after a reward Update logs on every frame. Showing an interstitial
 * swaps in a new instance that starts loading, and the close handler updates the public flags.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
public class AdManager: MonoBehaviour
{

    public bool InterstitialLoaded;
    public bool IntersititialClosed;
    public bool Givehim;
    private  const string InterstitialAdId= "***";

    private  const string RewardVideoAdId = "YOUR_REWARD_VIDEO_AD_UNIT_ID";
    public static AdManager Instance { set; get; }


	
	private InterstitialAd interstitialAd;
	private RewardBasedVideoAd rewardBasedVideo;
	private AdRequest request;
    private AdRequest request2;

	void Awake ()
	{


        if (Instance == null)
        {
            Instance = this;
        }
        else {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
		interstitialAd = new InterstitialAd(InterstitialAdId);
		interstitialAd.OnAdClosed += Interstitial_onAdClosed;
		request = new AdRequest.Builder().Build();
		interstitialAd.LoadAd(request);
		// The rewarded-video object is a shared library instance, and request2 and the same ad
		// unit are reused for every reload.
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		request2 = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request2,RewardVideoAdId);
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
      
	}


	
	// Update is called once per frame
	void Update ()
	{

        if (Givehim)
		{
            print("player is rewarded");
		}
        	
	}
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		// This is the only place the flag is set, and it stays true until another script clears
		// it.
		Givehim = true;
		 
            
	}
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		// Loading starts as soon as the current video closes, so a later ShowRewardVideo can find
		// a video ready.
		rewardBasedVideo.LoadAd(request2, RewardVideoAdId);
	}
	public void ShowRewardVideo() {
		// If no video is loaded, the call does nothing and neither logs nor retries.
		if (rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
			
		}

	}
 
	public void ShowInterstitial() {
        if (interstitialAd.IsLoaded())
        {
            InterstitialLoaded = true;

            interstitialAd.Show();
            print("Interstitial Loaded and Showed");
            request = new AdRequest.Builder().Build();
            interstitialAd = new InterstitialAd(InterstitialAdId);
            interstitialAd.LoadAd(request);
        }
        else {
            print("not Loaded yet");
        }
        // Removing and then adding keeps one close subscription on the current instance.
        interstitialAd.OnAdClosed -= Interstitial_onAdClosed;
        interstitialAd.OnAdClosed += Interstitial_onAdClosed;

	}

    private void Interstitial_onAdClosed(object sender, EventArgs e)
    {
         // This loads whichever instance the field holds now; after ShowInterstitial, that is the
         // replacement already loading with request.
         interstitialAd.LoadAd(request);
        print("interstitial is closed");
        InterstitialLoaded = false;
        IntersititialClosed = true;

    }
}
