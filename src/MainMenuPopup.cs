/*
 * Main menu popup, pushed at startup once the tutorial is done and on non-silent pauses. Awake
 * registers app and game-state listener entities and a purchase handler, and all of them are
 * released in OnDestroy. Show and Hide skip animation and call onShown and onHidden straight away,
 * so button handlers are wired only while the menu is shown. Play either resumes a paused round
 * after an interstitial or cleans up the previous round so a fresh one starts.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using Entitas;


public class MainMenuPopup : AbstractPopup, IInitializedListener, IGamePausedListener {

	public FlexibleUIButton playButton;
	public FlexibleUIButton settingsButton;
	public FlexibleUIButton noAdsButton;
	public Button xpromoButton;

	#region Services

	static IAPService iapService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.iapService;
	}}

	static UserDataService userDataService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.userDataService;
	}}

	static AdService adService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.adService;
	}}

	static TrackingService trackingService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.trackingService;
	}}

	#endregion

	public override string id { get { return "MainMenu"; } }

	Contexts _contexts;
	AppEntity _appListener;
	GameStateEntity _gameStateListener;

	#region MonoBehaviour

	public override void Awake()
	{
		base.Awake();
		_contexts = Contexts.sharedInstance;
		_appListener = _contexts.app.CreateEntity();
		_appListener.AddInitializedListener(this);

		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddGamePausedListener(this);

		iapService.OnPurchase += onPurchase;
	}

	void OnDestroy()
	{
		iapService.OnPurchase -= onPurchase;
		_appListener.Destroy();
		_gameStateListener.Destroy();
	}

	#endregion

	#region Public

	public void OnInitialized(AppEntity entity)
	{
		// Before the tutorial is complete, the menu is skipped and the same path as pressing Play
		// runs.
		if (_contexts.gameState.isTutorialComplete) {
			popupService.Push(id);
		} else {
			onPlayClicked();
		}
	}

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);
		noAdsButton.gameObject.SetActive(!userDataService.noAds);
		onShown();
	}

	#endregion

	#region Protected

	protected override void onShown()
	{
		playButton.onClick.AddListener(onPlayClicked);
		settingsButton.onClick.AddListener(onSettingsClicked);
		noAdsButton.onClick.AddListener(onRemoveAdsButtonClicked);
		xpromoButton.onClick.AddListener(onXpromoClicked);
		base.onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);
		playButton.onClick.RemoveListener(onPlayClicked);
		settingsButton.onClick.RemoveListener(onSettingsClicked);
		noAdsButton.onClick.RemoveListener(onRemoveAdsButtonClicked);
		xpromoButton.onClick.RemoveListener(onXpromoClicked);

		onHidden();
	}

	#endregion

	#region Private

	void onPlayClicked()
	{
		// If a round is paused, Play resumes it: the interstitial comes first, then the pop, and
		// the resume is created only after the pop completes. Without a pause, the pop is followed
		// by a cleanup of the previous round instead.
		if (_contexts.gameState.hasGamePaused)
		{
			adService
				.ShowInterstitial(()=> 
					popupService.Pop(()=> 
						_contexts.inputAction.CreateResumeGame()
					)
				);
		}
		else 
		{
			popupService.Pop(()=> 
				_contexts.inputAction.CreateCleanupPreviousRound()
			);
		}
	}

	void onSettingsClicked()
	{
		popupService.Push("Settings");
	}

	void onRemoveAdsButtonClicked()
	{
		iapService.BuyProduct(NoAdsIAPProduct.productId);
	}

	void onShopButtonClicked()
	{
		popupService.Push("Shop");
	}

	void onXpromoClicked()
	{
		XPromo.Open();
	}

	public void OnGameOver(GameStateEntity entity)
	{
		adService.ShowInterstitial(()=> popupService.Push(id));
	}

	public void OnGamePaused(GameStateEntity entity, bool silent)
	{
		// The menu is pushed only for non-silent pauses (the LevelUpPopup pause is silent), during
		// a started round, with no ad showing, and when this menu is not already active, which
		// keeps it from stacking twice.
		if (!silent && _contexts.gameState.isRoundStarted && !_contexts.gameState.isShowingAd && !gameObject.activeSelf) {
			popupService.Push(id);
		}
	}

	#endregion

	#region Purchase

	/// <summary>
	/// Hides the buy button only on a successful no-ads purchase; failures and other products leave
	/// it as is.
	/// </summary>
	void onPurchase(IIAPProduct product, bool success)
	{
		if (success && product is NoAdsIAPProduct)
		{
			noAdsButton.gameObject.SetActive(false);
		}
	}

	#endregion
}
