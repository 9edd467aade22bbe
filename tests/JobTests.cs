using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time; each starts from an empty scene with the singletons cleared.
public class JobTests
{
	/// <summary>
	/// Gets everything the stubs print, because Debug.Log writes to Console and the constructor
	/// points Console here.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		// A new test object does not reset static fields, so the singletons are nulled here before
		// the scene is built again.
		AdManager.Instance = null;
		AManager.Instance = null;
		AdService.Instance = null;
		Unlock.Instance = null;
		GameObject.scene.Clear();
		Console.SetOut(output);
		Host.BuildScene();
	}

	int Count(string text)
	{
		// Splitting on the text gives one more piece than the number of matches, and the match is
		// case-sensitive: "x a x b" split on "x" gives three pieces, so two matches.
		return output.ToString().Split(text).Length - 1;
	}

	[Fact]
	public void AdManagerInterstitialIsShownClosedAndLoadedAgain()
	{
		GameObject.RunFrame();
		AdManager.Instance.ShowInterstitial();
		Assert.True(AdManager.Instance.InterstitialLoaded);
		// The NextFrame object made by the stub's Show runs its action on this frame and raises
		// OnAdClosed.
		GameObject.RunFrame();
		Assert.False(AdManager.Instance.InterstitialLoaded);
		Assert.True(AdManager.Instance.IntersititialClosed);
		GameObject.RunFrame();
		AdManager.Instance.ShowInterstitial();
		Assert.True(AdManager.Instance.InterstitialLoaded);
	}

	[Fact]
	public void AdManagerRewardedVideoRewardsThePlayerEachFrame()
	{
		GameObject.RunFrame();
		AdManager.Instance.ShowRewardVideo();
		GameObject.RunFrame();
		Assert.True(AdManager.Instance.Givehim);
		GameObject.RunFrame();
		GameObject.RunFrame();
		Assert.Equal(2, Count("player is rewarded"));
		AdManager.Instance.ShowRewardVideo();
		Assert.Equal(2, Count("Rewarded video shown"));
	}

	[Fact]
	public void AManagerInterstitialIsShownAndClosed()
	{
		GameObject.RunFrame();
		AManager.Instance.ShowIintertitial();
		Assert.True(AManager.Instance.intersitialLoaded);
		GameObject.RunFrame();
		Assert.False(AManager.Instance.intersitialLoaded);
		Assert.True(AManager.Instance.intersititalClosed);
		GameObject.RunFrame();
		AManager.Instance.ShowIintertitial();
		Assert.True(AManager.Instance.intersitialLoaded);
	}

	[Fact]
	public void InterstitialsAskedForBeforeTheyLoadAreNotShown()
	{
		// No frame has run yet, so the frame each stub set for a load has not come and neither
		// interstitial is loaded.
		AdManager.Instance.ShowInterstitial();
		AManager.Instance.ShowIintertitial();
		Assert.Equal(1, Count("not Loaded yet"));
		Assert.Equal(1, Count("Not Ready Yet"));
	}

	[Fact]
	public void AManagerBannerIsBuiltOnceHiddenOnceAndBuiltAfresh()
	{
		AManager.Instance.Showbanner();
		AManager.Instance.Showbanner();
		AManager.Instance.HideAd();
		AManager.Instance.HideAd();
		Assert.Equal(1, Count("Banner shown at Top"));
		Assert.Equal(1, Count("Banner hidden"));
		Assert.Equal(1, Count("Banner destroyed"));
		AManager.Instance.Showbanner();
		Assert.Equal(2, Count("Banner shown at Top"));
	}

	[Fact]
	public void AdServiceBannerIsShownOnceLoadedAndHidden()
	{
		GameObject.RunFrame();
		AdService.Instance.ShowBanner();
		// The Appodeal stub is ready only from the frame after initialize, and the lowercase text
		// cannot match the capitalised "Banner".
		Assert.Equal(0, Count("banner shown"));
		GameObject.RunFrame();
		AdService.Instance.ShowBanner();
		AdService.Instance.HideBanner();
		Assert.Equal(1, Count("banner shown at the top"));
		Assert.Equal(1, Count("banner hidden"));
	}

	[Fact]
	public void AdServiceInterstitialIsShownEachTime()
	{
		GameObject.RunFrame();
		GameObject.RunFrame();
		AdService.Instance.ShowInterstitial();
		AdService.Instance.ShowInterstitial();
		Assert.Equal(2, Count("interstitial shown"));
	}

	[Fact]
	public void UnlockPanelPaysForTheSongWithARewardedVideo()
	{
		GameObject.RunFrame();
		GameObject panel = Unlock.Instance.gameObject;
		Assert.False(panel.activeSelf);
		Unlock.Instance.Setup(true, "Song2");
		Assert.True(panel.activeSelf);
		Unlock.Instance.OnYes();
		Assert.False(panel.activeSelf);
		Assert.Equal("Song2", GameController.SONG_NAME);
		Assert.Equal(1, Count("Rewarded video shown"));
		Unlock.Instance.Setup(true, "Song3");
		Unlock.Instance.OnClose();
		Assert.False(panel.activeSelf);
		Unlock.Instance.Setup(true, "Song3");
		Unlock.Instance.OnNo();
		Assert.False(panel.activeSelf);
	}

	[Fact]
	public void ManagersSurviveASceneLoadAndTheirCopiesRequestNoAds()
	{
		GameObject.RunFrame();
		AdManager adManager = AdManager.Instance;
		AManager aManager = AManager.Instance;
		AdService adService = AdService.Instance;
		adManager.ShowRewardVideo();
		GameObject.RunFrame();
		int requests = Count("Ad requested");
		// Objects marked by DontDestroyOnLoad survive, and the others are removed before the scene
		// is built again.
		Host.LoadScene();
		GameObject.RunFrame();
		Assert.Same(adManager, AdManager.Instance);
		Assert.Same(aManager, AManager.Instance);
		Assert.Same(adService, AdService.Instance);
		Assert.Equal(4, GameObject.scene.Count);
		Assert.True(adManager.Givehim);
		// The stub's LoadAd prints "Ad requested", so an unchanged count means the rebuilt copies
		// loaded nothing.
		Assert.Equal(requests, Count("Ad requested"));
	}
}
