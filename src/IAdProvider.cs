/*
 * Contract for an ad backend: banner show and hide, an interstitial, and a rewarded video with
 * result callbacks, plus pause forwarding.
 */
using System;

public interface IAdProvider {
	void ShowBanner();
	void HideBanner();

	void ShowInterstitial(Action onComplete);
	void ShowRewardedVideo(string trigger, Action<bool> onRewardedVideo, Action onRewardedVideoNotAvailable, Action onRewardedVideoFailed);

	void OnApplicationPause(bool pauseStatus);
}
