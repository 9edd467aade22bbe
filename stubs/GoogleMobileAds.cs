// A plain stand-in for the Google Mobile Ads plug-in, not the ad service: a load is ready on the engine's
// next frame, Show prints what appears, and a shown ad is watched to the end and closed on the next frame.
// An interstitial is used once: a shown one loads no more.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class Reward
	{
	}

	public enum AdSize { SmartBanner }

	public enum AdPosition { Top }

	public class Ad
	{
		protected string adUnitId;
		protected bool oneUse;
		bool usedUp;
		int loadedFrame = int.MaxValue;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request)
		{
			if (usedUp) return;
			Debug.Log("Ad requested: " + adUnitId);
			loadedFrame = Time.frameCount + 1;
		}

		public bool IsLoaded()
		{
			return Time.frameCount >= loadedFrame;
		}

		// Shows the loaded ad, uses it up, and has the viewer's answer come on the next frame.
		protected void Show(string kind, Action watched)
		{
			Debug.Log(kind + " shown: " + adUnitId);
			loadedFrame = int.MaxValue;
			usedUp = oneUse;
			new GameObject(kind).AddComponent<NextFrame>().action = () =>
			{
				watched?.Invoke();
				OnAdClosed?.Invoke(this, EventArgs.Empty);
			};
		}
	}

	class NextFrame : MonoBehaviour
	{
		public Action action;

		void Update()
		{
			action();
			Destroy(gameObject);
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
			oneUse = true;
		}

		public void Show()
		{
			Show("Interstitial", null);
		}
	}

	public class RewardBasedVideoAd : Ad
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			this.adUnitId = adUnitId;
			LoadAd(request);
		}

		public void Show()
		{
			Show("Rewarded video", () => OnAdRewarded?.Invoke(this, new Reward()));
		}
	}

	public class BannerView : Ad
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void Show()
		{
			Debug.Log("Banner shown at " + position + ": " + adUnitId);
		}

		public void Hide()
		{
			Debug.Log("Banner hidden: " + adUnitId);
		}

		public void Destroy()
		{
			Debug.Log("Banner destroyed: " + adUnitId);
		}
	}
}
