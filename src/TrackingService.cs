/*
 * Fans each tracking call out to every tracker passed in, in the given order. Initialize first
 * pushes the stored consent flag to all trackers, then initializes them through a service
 * initializer and reports back with this service. Session end reports whole seconds since the last
 * session start. Interstitial shows are counted in user data, with extra milestone events at the
 * 10th, 25th and 100th show.
 */
using System;

public class TrackingService : IAsyncService {
	readonly UserDataService _userDataService;
	readonly TimeService _timeService;
	readonly ITracker[] _tracker;
	readonly ServiceInitializer _services;
	float _sessionStartedTime;
	float _roundStartedTime;

	public TrackingService(UserDataService userDataService, TimeService timeService, params ITracker[] tracker) {
		_userDataService = userDataService;
		_timeService = timeService;
		_tracker = tracker;
		_services = new ServiceInitializer();
		foreach (var it in tracker) {
			_services.Add(it);
		}
	}

#region IAsyncService implementation

	public void Initialize(Action<IAsyncService> onInitialized) {
		// Any non-zero stored value counts as consent; zero means none.
		var consent = _userDataService.gdprConsent != 0;
		foreach (var it in _tracker) {
			it.SetGdprConsent(consent);
		}
		// onInitialized is passed this service, not the inner service given to the lambda.
		_services.Initialize(service => onInitialized(this));
	}

#endregion

	// MARK: Track events

	#region Track general

	public void TrackSessionStart() {
		_sessionStartedTime = _timeService.time;
		foreach (var it in _tracker) {
			it.TrackSessionStart();
		}
	}

	public void TrackSessionEnd() {
		// For example, a start at 12.3 and an end at 100.8 gives 88.5, which rounds to 88 because
		// Math.Round sends halves to even; if no session start was tracked, the start time is 0.
		var duration = (int)Math.Round(_timeService.time - _sessionStartedTime);
		foreach (var it in _tracker) {
			it.TrackSessionEnd(duration);
		}
	}

	public void TrackRestart() {
		foreach (var it in _tracker) {
			it.TrackRestart();
		}
	}

	public void TrackTutorialComplete() {
		foreach (var it in _tracker) {
			it.TrackTutorialComplete();
		}
	}

	#endregion

	#region Track Promo

	public void TrackRate() {
		foreach (var it in _tracker) {
			it.TrackRate();
		}
	}

	public void TrackXpromo() {
		foreach (var it in _tracker) {
			it.TrackXpromo();
		}
	}

	public void TrackInfo() {
		foreach (var it in _tracker) {
			it.TrackInfo();
		}
	}

	#endregion

	#region Track Ads

	public void TrackInterstitialShow() {
		// The counter is incremented before the checks, so the tenth show fires the first
		// milestone; the milestone events go out before the regular show event.
		_userDataService.interstitialsSeen++;
		if (_userDataService.interstitialsSeen == 10) {
			foreach (var it in _tracker) {
				it.TrackInterstitialAchievement1();
			}
		}
		if (_userDataService.interstitialsSeen == 25) {
			foreach (var it in _tracker) {
				it.TrackInterstitialAchievement2();
			}
		}
		if (_userDataService.interstitialsSeen == 100) {
			foreach (var it in _tracker) {
				it.TrackInterstitialAchievement3();
			}
		}
		foreach (var it in _tracker) {
			it.TrackInterstitialShow();
		}
	}

	public void TrackInterstitialFail() {
		foreach (var it in _tracker) {
			it.TrackInterstitialFail();
		}
	}

	public void TrackInterstitialClick() {
		foreach (var it in _tracker) {
			it.TrackInterstitialClick();
		}
	}

	public void TrackRewardedVideoShow(string trigger) {
		foreach (var it in _tracker) {
			it.TrackRewardedVideoShow(trigger);
		}
	}

	public void TrackRewardedVideoFail(string trigger) {
		foreach (var it in _tracker) {
			it.TrackRewardedVideoFail(trigger);
		}
	}

	public void TrackRewardedVideoSeen(string trigger) {
		foreach (var it in _tracker) {
			it.TrackRewardedVideoSeen(trigger);
		}
	}

	#endregion
}
