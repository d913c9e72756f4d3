/*
 * Settings popup whose buttons toggle stored sound and vibration preferences, push other popups by
 * id and start store actions. Show syncs both switches and the no-ads button visibility from user
 * data, then wires handlers at once without animation. Hide removes the same handlers and calls
 * onHidden. A purchase handler, subscribed for the popup's whole lifetime, hides the no-ads button
 * after a successful no-ads purchase, even while the popup is hidden.
 */
using System;

using DG.Tweening;


public class SettingsPopup : AbstractPopup {

	public FlexibleUIButton themeButton;
	public FlexibleUIButton soundButton;
	public Switch soundSwitch;
	public FlexibleUIButton vibrationButton;
	public Switch vibrationSwitch;
	public FlexibleUIButton infoButton;
	public FlexibleUIButton resetButton;
	public FlexibleUIButton restorePurchasesButton;
	public FlexibleUIButton rateButton;
	public FlexibleUIButton noAdsButton;
	public FlexibleUIButton closeButton;

	#region Services

	static IAPService iapService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.iapService;
	}}

	static UserDataService userDataService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.userDataService;
	}}

	static AudioService audioService {[Inline(InlineBehavior.Keep)] get {
		return GameServices.audioService;
	}}

	#endregion

	public override string id { get { return "Settings"; } }

	#region MonoBehaviour

	public override void Awake()
	{
		base.Awake();

		iapService.OnPurchase += onPurchase;
	}

	void OnDestroy()
	{
		iapService.OnPurchase -= onPurchase;
	}

	#endregion

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);
		// Switches are read from user data on every Show, not cached.
		updateSoundButton();
		updateVibrationButton();
		noAdsButton.gameObject.SetActive(!userDataService.noAds);
		onShown();
	}

	protected override void onShown()
	{
		themeButton.onClick.AddListener(onThemeButtonClicked);
		soundButton.onClick.AddListener(onSoundButtonClicked);
		vibrationButton.onClick.AddListener(onVibrationButtonClicked);
		infoButton.onClick.AddListener(onInfoButtonClicked);
		resetButton.onClick.AddListener(onResetButtonClicked);
		restorePurchasesButton.onClick.AddListener(onRestorePurchasesButtonClicked);
		rateButton.onClick.AddListener(onRateButtonClicked);
		noAdsButton.onClick.AddListener(onRemoveAdsButtonClicked);
		closeButton.onClick.AddListener(onCloseButtonClicked);

		base.onShown();
	}

	/// <summary>
	/// Removing the nine handlers added in onShown keeps a later Show from adding them a second
	/// time.
	/// </summary>
	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);
		themeButton.onClick.RemoveListener(onThemeButtonClicked);
		soundButton.onClick.RemoveListener(onSoundButtonClicked);
		vibrationButton.onClick.RemoveListener(onVibrationButtonClicked);
		infoButton.onClick.RemoveListener(onInfoButtonClicked);
		resetButton.onClick.RemoveListener(onResetButtonClicked);
		restorePurchasesButton.onClick.RemoveListener(onRestorePurchasesButtonClicked);
		rateButton.onClick.RemoveListener(onRateButtonClicked);
		noAdsButton.onClick.RemoveListener(onRemoveAdsButtonClicked);
		closeButton.onClick.RemoveListener(onCloseButtonClicked);

		onHidden();
	}

	#region Buttons

	void onThemeButtonClicked()
	{
		popupService.Push("Themes");
	}

	void onSoundButtonClicked()
	{
		// Flips the stored preference and sets mute to its inverse, so sound off means muted. The
		// switch is then redrawn from the stored value.
		userDataService.sound = !userDataService.sound;
		audioService.mute = !userDataService.sound;
		updateSoundButton();
	}

	private void onVibrationButtonClicked()
	{
		// Only the stored flag and the switch change here.
		userDataService.vibration = !userDataService.vibration;
		updateVibrationButton();
	}

	void onInfoButtonClicked()
	{
		// Pushes by id; "Info" is the id InfoPopup returns.
		popupService.Push("Info");
	}

	void onResetButtonClicked()
	{
		popupService.Push("Restart");
	}

	void onRestorePurchasesButtonClicked()
	{
		iapService.RestorePurchases();
	}

	void onRateButtonClicked()
	{
		AppRating.Rate();
	}

	void onRemoveAdsButtonClicked()
	{
		iapService.BuyProduct(NoAdsIAPProduct.productId);
	}

	void onCloseButtonClicked()
	{
		popupService.Pop();
	}

	#endregion

	/// <summary>
	/// Both update methods only copy the stored flags onto the switches and never write user data.
	/// </summary>
	void updateSoundButton()
	{
		soundSwitch.SetEnabled(userDataService.sound);
	}

	void updateVibrationButton()
	{
		vibrationSwitch.SetEnabled(userDataService.vibration);
	}

	#region Purchase

	void onPurchase(IIAPProduct product, bool success)
	{
		if (success && product is NoAdsIAPProduct)
		{
			noAdsButton.gameObject.SetActive(false);
		}
	}

	#endregion
}
