/*
 * Level-up popup that reacts to boost-unlock events and pauses play while shown. Awake registers a
 * game-state listener entity for four unlock events; each callback sets _didUnlockBoost and the
 * booster sprite. Show later uses that flag to choose between the booster container and the normal
 * one. Once the scale-in completes, onShown freezes time scale and raises a silent pause, and Hide
 * undoes both before animating out. Closing clears the unlock flag and, above XP level 2, shows a
 * forced interstitial before popping.
 */
using System;

using TMPro;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using Entitas;


public class LevelUpPopup : AbstractPopup, IShuffleBoostUnlockedListener, IPieceScoreBoostUnlockedListener, IDoublePieceScoreBoostUnlockedListener, IScoreMultiplierBoostUnlockedListener {

	public Button closeButton1;
	public Button closeButton2;
	public Button infoButton;
	public FlexibleBackground background;
	public Transform scaleContainerNormal;
	public Transform scaleContainerBooster;
	public TextMeshProUGUI bannerText;
	public Image banner;

	public Sprite shuffleSprite;
	public Sprite pieceScoreSprite;
	public Sprite doublePieceScoreSprite;
	public Sprite scoreMultiplierSprite;
	public Image boosterImage;

	public float fadeInDuration;
	public float scaleDuration;

	#region Services

	static AdService adService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.adService;
	}}

	static TapticFeedbackService tapticFeedbackService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.tapticFeedbackService;
	}}

	static ThemeService themeService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.themeService;
	}}

	#endregion

	public override string id { get { return "LevelUp"; } }

	Contexts _contexts;
	GameStateEntity _gameStateListener;
	Transform _scaleContainer;
	/// <summary>
	/// Set by any unlock callback and read by Show. It is cleared only on close, so an unlock stays
	/// pending until the player dismisses the popup.
	/// </summary>
	bool _didUnlockBoost;

	#region MonoBehaviour

	public override void Awake()
	{
		base.Awake();
		_contexts = Contexts.sharedInstance;
		// The listener entity is destroyed in OnDestroy.
		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddShuffleBoostUnlockedListener(this);
		_gameStateListener.AddPieceScoreBoostUnlockedListener(this);
		_gameStateListener.AddDoublePieceScoreBoostUnlockedListener(this);
		_gameStateListener.AddScoreMultiplierBoostUnlockedListener(this);
	}

	void OnDestroy()
	{
		_gameStateListener.Destroy();
	}

	#endregion

	#region Protected

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);

		Color shownColor = background.color;

		Color tempColor = background.color;
		tempColor.a = 0;
		background.color = tempColor;

		// reset alpha here to prevent the flickering in editor on start transition
		shownColor.a = background.alpha;

		DOTween.To(() => background.color, c => background.color = c, shownColor, fadeInDuration)
		.Play();

		// Exactly one of the two containers is active. Hide animates whichever one is stored here,
		// so Show must run before Hide.
		_scaleContainer = _didUnlockBoost ? scaleContainerBooster : scaleContainerNormal;
		scaleContainerNormal.gameObject.SetActive(!_didUnlockBoost);
		scaleContainerBooster.gameObject.SetActive(_didUnlockBoost);

		_scaleContainer.localScale = Vector3.zero;
		_scaleContainer.DOScale(new Vector3(1.17F, 1.17F), scaleDuration) // The scale 1.17f is designed to prevent faint gray line on top and bottom menu on screen aspect 16:9 on start transition
			.SetEase(Ease.OutBack)
			.SetDelay(fadeInDuration)
			.OnComplete(onShown)
			.Play();
		
		tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
	}

	protected override void onShown()
	{
		// Zero time scale freezes scaled-time gameplay while the popup is open. The pause is
		// marked silent, and MainMenuPopup.OnGamePaused checks that flag so the main menu is not
		// pushed over this popup.
		Time.timeScale = 0;
		_contexts.inputAction.CreatePauseGame(silent: true);
		closeButton1.onClick.AddListener(onCloseClicked);
		closeButton2.onClick.AddListener(onCloseClicked);
		infoButton.onClick.AddListener(onInfoClicked);
		base.onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);
		closeButton1.onClick.RemoveListener(onCloseClicked);
		closeButton2.onClick.RemoveListener(onCloseClicked);
		infoButton.onClick.RemoveListener(onInfoClicked);
		// Time scale and play are restored before the hide tweens start, mirroring onShown.
		Time.timeScale = 1;
		_contexts.inputAction.CreateResumeGame();

		Color color = background.color;
		color.a = 0.0F;

		DOTween.To(() => background.color, c => background.color = c, color, scaleDuration)
		.Play();

		_scaleContainer.DOScale(Vector3.zero, scaleDuration)
		.SetEase(Ease.InBack)
		.OnComplete(onHidden)
		.Play();
	}

	#endregion

	#region Private

	void onCloseClicked()
	{
		_didUnlockBoost = false;
		// Above level 2, a forced interstitial is shown and the popup pops only in its completion
		// callback. At level 2 or below, the popup pops right away.
		if (_contexts.gameState.xpLevel.value > 2) // To prevent overshowing ad
		{
			adService
				.ForceShowInterstitial(()=> popupService.Pop());
		}
		else
		{
			popupService.Pop();
		}
	}

	void onInfoClicked()
	{
		popupService.Push("Info");
	}

	/// <summary>
	/// Colors and labels the banner from the theme for the given level; it does not touch which
	/// container is chosen.
	/// </summary>
	public void SetLevel(int level)
	{
		banner.color = themeService.GetLevelUpBannerColor(level);
		bannerText.text = themeService.GetBannerText(level);
	}

	#endregion

	#region IShuffleBoostUnlockedListener implementation

	/// <summary>
	/// Each unlock callback only records the unlock and its sprite. If several fire before the next
	/// Show, the sprite of the last one is shown.
	/// </summary>
	public void OnShuffleBoostUnlocked(GameStateEntity entity)
	{
		this._didUnlockBoost = true;
		boosterImage.sprite = shuffleSprite;
	}

	#endregion

	#region IPieceScoreBoostUnlockedListener implementation

	public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
	{
		this._didUnlockBoost = true;
		boosterImage.sprite = pieceScoreSprite;
	}

	#endregion

	#region IDoublePieceScoreBoostUnlockedListener implementation

	public void OnDoublePieceScoreBoostUnlocked(GameStateEntity entity)
	{
		this._didUnlockBoost = true;
		boosterImage.sprite = doublePieceScoreSprite;
	}

	#endregion

	#region IScoreMultiplierBoostUnlockedListener implementation

	public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity)
	{
		this._didUnlockBoost = true;
		boosterImage.sprite = scoreMultiplierSprite;
	}

	#endregion
}
