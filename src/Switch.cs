/*
 * Toggles a knob and a background between on and off states, moving the knob along local x and
 * changing the color with DOTween.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Switch : MonoBehaviour {
	public Transform knob;
	public Image background;
	public int onPos;
	public int offPos;
	public Color onColor;
	public Color offColor;
	public float switchDuration;
	bool _isEnabled;

	void Awake() {
		knob.localPosition = new Vector3(offPos, 0, 0);
	}

	public void SetEnabled(bool isEnabled) {
		// Repeated values are ignored, so no tween restarts when the state has not changed.
		if (isEnabled != _isEnabled) {
			_isEnabled = isEnabled;
			updateState();
		}
	}

	void updateState() {
		// Scaled-time tweens do not advance at time scale zero, so the state is set instantly
		// instead.
		if (Time.timeScale == 0) {
			var knobPos = knob.localPosition;
			knobPos.x = _isEnabled ? onPos : offPos;
			knob.localPosition = knobPos;
			background.color = _isEnabled ? onColor : offColor;
		} else {
			knob.DOLocalMoveX(_isEnabled ? onPos : offPos, switchDuration).Play();
			background.DOColor(_isEnabled ? onColor : offColor, switchDuration).Play();
		}
	}
}
