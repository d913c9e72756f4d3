/*
 * Popup base that registers itself with the shared popup service in Awake and, by default, starts
 * inactive. Show stores the completion callback and activates the object. Subclasses call onShown
 * once opening finishes. Hide only stores its callback, so a subclass must call onHidden, which
 * deactivates the object, runs the callback and raises OnHidden.
 */
using System;
using UnityEngine;

public abstract class AbstractPopup : MonoBehaviour, IPopup
{
	protected Action _onShowComplete;

	protected Action _onHideComplete;

	protected static PopupService popupService { get { return AppServices.popupService; } }

	protected virtual bool startsHidden { get { return true; } }

	public abstract string id { get; }

	public virtual void Awake()
	{
		popupService.Register(this);
		if (startsHidden) {
			this.gameObject.SetActive(false);
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Show(Action onShowComplete)
	{
		_onShowComplete = onShowComplete;
		gameObject.SetActive(true);
	}

	protected virtual void onShown()
	{
		if (_onShowComplete != null) {
			_onShowComplete();
		}
		// Cleared after running so the callback fires at most once per Show.
		_onShowComplete = null;
	}

	public virtual void Hide(Action onHideComplete)
	{
		_onHideComplete = onHideComplete;
	}

	protected virtual void onHidden()
	{
		gameObject.SetActive(false);
		if (_onHideComplete != null) {
			_onHideComplete();
		}
		_onHideComplete = null;
		if (OnHidden != null) {
			OnHidden(this);
		}
	}

	public event Action<IPopup> OnHidden;
}
