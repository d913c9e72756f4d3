using DG.Tweening;
using UnityEngine;

/// <summary>
/// The hint of one tutorial step, shown while its step is current. If a finger path is set, the
/// tutorial finger (UIFinger) presses on the first point, slides through the others and lifts at
/// the end, over and over.
/// </summary>
public class TutorialStepView : MonoBehaviour {

    public Vector3[] fingerPath;
    public float fingerStepDuration = 0.4f;
    public float fingerPause = 0.6f;

    Sequence _fingerSequence;
    bool _shown;

    public void Show() {
        gameObject.SetActive(true);
        // Show runs again for the current step on every step event, so a running finger is kept.
        if (!_shown) {
            _shown = true;
            playFinger();
        }
    }

    /// <summary>
    /// Only the step that is shown owns the finger, so hiding the other steps leaves it alone.
    /// </summary>
    public void Hide() {
        if (_shown) {
            _shown = false;
            _fingerSequence?.Kill();
            _fingerSequence = null;
            var finger = getFinger();
            if (finger != null) {
                finger.gameObject.SetActive(false);
            }
        }
        gameObject.SetActive(false);
    }

    void playFinger() {
        var finger = getFinger();
        if (finger == null || fingerPath == null || fingerPath.Length == 0) {
            return;
        }

        finger.gameObject.SetActive(true);
        var sequence = DOTween.Sequence().AppendCallback(() => {
            finger.transform.position = fingerPath[0];
            finger.Down();
        });
        for (var i = 1; i < fingerPath.Length; i++) {
            var from = fingerPath[i - 1];
            var to = fingerPath[i];
            sequence.Append(DOTween.To(() => 0f, t => finger.transform.position = Vector3.LerpUnclamped(from, to, t), 1f, fingerStepDuration));
        }
        _fingerSequence = sequence
            .AppendCallback(finger.Up)
            .AppendInterval(fingerPause)
            .SetLoops(-1)
            .Play();
    }

    static UIFinger getFinger() {
        var game = Contexts.sharedInstance.game;
        return game.hasFinger ? game.finger.value : null;
    }
}
