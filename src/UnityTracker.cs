/*
 * Sends tracking events to Unity Analytics as custom events with fixed names; only session end
 * also carries a value, its duration.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public class UnityTracker : ITracker {
	#region Consent

	/// <summary>
	/// One consent flag switches analytics, device stats and performance reporting together, and
	/// turns on limited user tracking when consent is false.
	/// </summary>
	public void SetGdprConsent(bool consent) {
		Analytics.enabled = consent;
		Analytics.deviceStatsEnabled = consent;
		Analytics.limitUserTracking = !consent;
		PerformanceReporting.enabled = consent;
	}

	#endregion

	#region Track general

	public void TrackSessionStart() {
		Analytics.CustomEvent("session_start");
	}

	public void TrackSessionEnd(int duration) {
		// The duration is sent under the key "duration", in whatever unit the caller passes.
		Analytics.CustomEvent("session_end", new Dictionary<string, object> {
			{"duration", duration}
		});
	}

	public void TrackRestart() {
		Analytics.CustomEvent("restart");
	}

	public void TrackTutorialComplete() {
		Analytics.CustomEvent("tutorial_complete");
	}

	#endregion

	#region Track promo

	public void TrackRate() {
		Analytics.CustomEvent("rate");
	}

	public void TrackXpromo() {
		Analytics.CustomEvent("xpromo");
	}

	public void TrackInfo() { }

	#endregion

	#region Track Ads

	public void TrackInterstitialAchievement1() { }

	public void TrackInterstitialAchievement2() { }

	public void TrackInterstitialAchievement3() { }

	public void TrackInterstitialShow() {
		Analytics.CustomEvent("interstitial_show");
	}

	public void TrackInterstitialFail() {
		Analytics.CustomEvent("interstitial_fail");
	}

	public void TrackInterstitialClick() { }

	public void TrackRewardedVideoShow(string trigger) {
		Analytics.CustomEvent("rewarded_video_show");
	}

	public void TrackRewardedVideoFail(string trigger) {
		Analytics.CustomEvent("rewarded_video_fail");
	}

	public void TrackRewardedVideoSeen(string trigger) { }

	#endregion
}
