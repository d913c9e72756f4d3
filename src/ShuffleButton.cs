/*
 * Press-feedback button. Pointer down shrinks it, runs the registered actions and adds a spin
 * impulse, and pointer up restores its scale. Update spins the icon and slows it with per-frame
 * friction.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class ShuffleButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public Image icon;
	public float rotationImpulse;
	public float friction;

	#region Services

	static TimeService timeService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.timeService;
	}}

	#endregion

	float _rotationSpeed = 0;

	Action _onClickAction;

	#region IPointerDownHandler implementation

	public void OnPointerDown(PointerEventData eventData)
	{
		transform.localScale = new Vector3(0.8f, 0.8f, 1);
        
    	if (_onClickAction!=null) {
			_onClickAction();
		}
		_rotationSpeed += rotationImpulse;
	}

	#endregion

	#region IPointerUpHandler implementation

	public void OnPointerUp(PointerEventData eventData)
	{
		transform.localScale = Vector3.one;
	}

	#endregion

	#region Public

	public void AddOnClickListener(Action onClickAction)
	{
		_onClickAction += onClickAction;
	}

	#endregion

	void Update()
	{
		icon.transform.Rotate(new Vector3(0, 0, _rotationSpeed * timeService.deltaTime));
		// Friction applies per frame, not per second. With a friction of 0.9, the speed is about
		// 35% after ten frames, so the decay varies with frame rate.
		_rotationSpeed *= friction;
	}
}
