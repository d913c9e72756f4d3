/*
 * Plays queued DOTween tweens strictly one at a time: Run starts the next tween only when none is
 * playing, and each tween's completion callback clears the flag and runs again.
 */
using System.Collections.Generic;
using DG.Tweening;

public class AnimationQueue {
	readonly Queue<Tween> _queue = new Queue<Tween>();
	bool _isPlaying;
	Tween _currentTween;

	public bool isPlaying { get { return _isPlaying; } }

	public void Enqueue(Tween tween) {
		_queue.Enqueue(tween);
		Run();
	}

	public void Run() {
		if (!_isPlaying && _queue.Count > 0) {
			_isPlaying = true;
			_currentTween = _queue.Dequeue();
			_currentTween.onComplete += onComplete;
			_currentTween.Play();
		}
	}

	void onComplete() {
		_isPlaying = false;
		Run();
	}
}
