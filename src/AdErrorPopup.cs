/*
 * Close-button popup that opens and closes instantly: Show calls onShown at once, which wires the
 * button to pop the popup service, and Hide unwires it before calling onHidden.
 */
using UnityEngine;
using UnityEngine.Events;

public class AdErrorPopup : AbstractPopup
{
	public FlexibleUIButton closeButton;

	public override string id { get { return "AdError"; } }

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
