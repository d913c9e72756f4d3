/*
 * Popup with one close button and no animation: showing immediately hooks the button to pop the
 * popup service, and hiding removes that hook before finishing through onHidden.
 */
using UnityEngine;
using UnityEngine.Events;

public class AdUnavailablePopup : AbstractPopup
{
	public FlexibleUIButton closeButton;

	public override string id { get { return "AdUnavailable"; } }

	public override void Show(System.Action onShowComplete)
	{
		base.Show(onShowComplete);

		onShown();
	}

	protected override void onShown()
	{
		closeButton.onClick.AddListener(onCloseClicked);

		base.onShown();
	}

	public override void Hide(System.Action onHideComplete)
	{
		base.Hide(onHideComplete);

		closeButton.onClick.RemoveListener(onCloseClicked);

		onHidden();
	}

	static void onCloseClicked()
	{
		popupService.Pop();
	}
}
