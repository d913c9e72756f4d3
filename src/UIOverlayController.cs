/*
 * In-game HUD showing score, score multiplier, boost buttons, shop, info, pause and shuffle
 * controls. Awake registers listener entities in the game and gameState contexts, wires buttons,
 * applies the theme and hides everything. Round start activates the object and syncs labels from
 * gameState. Pause and resume hide or show controls. Boost events play a fading, growing
 * notification, and multiplier changes punch and blink the multiplier label and spawn particles.
 * Clicks create inputAction entities rather than acting directly.
 */
using BigInteger = System.Numerics.BigInteger;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIOverlayController : MonoBehaviour,
	IRoundStartedListener,
	IGamePausedListener, IGamePausedRemovedListener,
	IScoreListener,
	IScoreMultiplierListener, IScoreMultiplierBoostsListener,
	ITutorialCompleteListener,
	IPurchasedBoostsListener, IShuffleBoostUnlockedListener,
	IDoublePieceScoreBoostedListener, IShuffleBoostedListener,
	IScoreMultiplierBoostedListener {

	public FlexibleText scoreLabel;
	public FlexibleText scoreMultiplierLabel;
	public FlexibleText moveMultiplierLabel;
	public Vector3 scoreMultiplierLabelPunchScale;
	public float scoreMultiplierLabelPunchDuration;
	public int scoreMultiplierLabelPunchVibrato;
	public float scoreMultiplierLabelPunchelasticity;
	public GameObject scoreMultiplierParticleSystem;
	public Button pauseButton;
	public GameObject boostButtons;
	public ShuffleBoostButton shuffleBoostButton;
	public ScoreMultiplierBoostButton scoreMultiplierBoostButton;
	public DoublePieceScoreBoostButton doublePieceScoreBoostButton;
	public PieceScoreBoostButton pieceScoreBoostButton;
	public SkipBoostShuffleButton skipBoostShuffleButton;
	public SkipBoostPieceScoreButton skipBoostPieceScoreButton;
	public SkipBoostDoublePieceScoreButton skipBoostDoublePieceScoreButton;
	public SkipBoostScoreMultiplierButton skipBoostScoreMultiplierButton;
	public FlexibleText purchasedBoostLabel;
	public Button shopButton;
	public FlexibleText shopLabel;
	public Button infoButton;
	public Image infoButtonImage;
	public ShuffleButton shuffleButton;
	Contexts _contexts;
	GameEntity _gameListener;
	GameStateEntity _gameStateListener;
	/// <summary>
	/// Tween handles are kept so a new effect can kill the running one before starting again.
	/// </summary>
	Tweener _scoreMultiplierLabelScaleTween;
	Sequence _scoreMultiplierLabelColorTween;
	Sequence _notificationColorTween;
	Tweener _notificationTween;

	static PopupService popupService { get { return AppServices.popupService; } }
	static UserDataService userDataService { get { return AppServices.userDataService; } }
	static ThemeService themeService { get { return AppServices.themeService; } }
	static TrackingService trackingService { get { return AppServices.trackingService; } }

	void Awake() {
		_contexts = Contexts.sharedInstance;
		_gameListener = _contexts.game.CreateEntity();
		_gameListener.AddDoublePieceScoreBoostedListener(this);
		_gameListener.AddShuffleBoostedListener(this);
		_gameListener.AddScoreMultiplierBoostedListener(this);

		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddRoundStartedListener(this);
		_gameStateListener.AddGamePausedListener(this);
		_gameStateListener.AddGamePausedRemovedListener(this);
		_gameStateListener.AddScoreListener(this);
		_gameStateListener.AddScoreMultiplierListener(this);
		_gameStateListener.AddScoreMultiplierBoostsListener(this);
		_gameStateListener.AddTutorialCompleteListener(this);
		_gameStateListener.AddPurchasedBoostsListener(this);
		_gameStateListener.AddShuffleBoostUnlockedListener(this);
		moveMultiplierLabel.gameObject.SetActive(false);

		setupButtons();

		// The HUD stays inactive until OnRoundStarted; the rest of Awake still runs after this
		// call.
		gameObject.SetActive(false);

		skipBoostShuffleButton.Init();
		skipBoostPieceScoreButton.Init();
		skipBoostDoublePieceScoreButton.Init();
		skipBoostScoreMultiplierButton.Init();

		themeService.OnThemeChanged += onThemeChanged;
		// Applies the current theme at once, since the event only fires on later changes.
		onThemeChanged(themeService.currentTheme);

		// Controls stay hidden until showUI runs on round start or resume.
		hideUI();
	}

	void OnDestroy() {
		themeService.OnThemeChanged -= onThemeChanged;
		_gameListener.Destroy();
		_gameStateListener.Destroy();
	}

	void onThemeChanged(ITheme theme) {
		shopButton.image.color = theme.uiAccentColor;
		shopLabel.color = theme.uiAccentColor;
		infoButtonImage.color = theme.uiAccentColor;
	}

	public void OnRoundStarted(GameStateEntity entity) {
		gameObject.SetActive(true);
		// Null entities mark these as sync calls: OnScoreMultiplier then only sets text and resets
		// scale, returning before any punch, blink or particle effect.
		OnScore(null, _contexts.gameState.score.value);
		OnScoreMultiplier(null, _contexts.gameState.scoreMultiplier.value);
		OnPurchasedBoosts(null, _contexts.gameState.purchasedBoosts.value);
		showUI();
	}

	public void OnGamePaused(GameStateEntity entity, bool silent) {
		// A silent pause returns early and leaves every control visible.
		if(silent) {
			return;
		}
		hideUI();
	}

	public void OnGamePausedRemoved(GameStateEntity entity) {
		showUI();
	}

	public void OnScore(GameStateEntity entity, BigInteger value) {
		scoreLabel.text = value.ToBigNumberStringBase10(true);
	}

	public void OnScoreMultiplier(GameStateEntity entity, int value) {
		// Shown value is base multiplier plus scoreMultiplierBoosts; for example, base 3 with 2
		// boosts displays x5.
		value += _contexts.gameState.scoreMultiplierBoosts.value;
		scoreMultiplierLabel.text = "x" + value;
		// Killing the running punch and resetting the scale makes each new punch start from 1, not
		// from a mid-punch size.
		if (_scoreMultiplierLabelScaleTween != null) _scoreMultiplierLabelScaleTween.Kill();
		scoreMultiplierLabel.transform.localScale = Vector3.one;
		if(entity == null) return;

		// The sum includes boosts; at zero the punch and blink are skipped, but particles can
		// still spawn below.
		if(value != 0) {
			_scoreMultiplierLabelScaleTween = scoreMultiplierLabel.transform.DOPunchScale(
				scoreMultiplierLabelPunchScale, scoreMultiplierLabelPunchDuration,
				scoreMultiplierLabelPunchVibrato, scoreMultiplierLabelPunchelasticity
			).Play();

			if (_scoreMultiplierLabelColorTween != null) _scoreMultiplierLabelColorTween.Kill();
			// Alpha is forced to 1 first, since a killed blink may have left the label partly
			// faded; the sequence then fades to 0 and back, each half taking half the punch
			// duration, e.g. 0.6 gives 0.3 and 0.3 seconds.
			var orgColor = scoreMultiplierLabel.color;
			orgColor.a = 1;
			var toColor = orgColor;
			toColor.a = 0;
			scoreMultiplierLabel.color = orgColor;
			_scoreMultiplierLabelColorTween = DOTween.Sequence()
				.Append(
					DOTween.To(
						() => scoreMultiplierLabel.color,
						c => scoreMultiplierLabel.color = c,
						toColor,
						scoreMultiplierLabelPunchDuration * 0.5f
					)
				).Append(
					DOTween.To(
						() => scoreMultiplierLabel.color,
						c => scoreMultiplierLabel.color = c,
						orgColor,
						scoreMultiplierLabelPunchDuration * 0.5f)
				).Play();
		}

		// Particles spawn only during a round, tinted with the label's current color, which is
		// opaque here whenever the blink has just started.
		if (_contexts.gameState.isRoundStarted){
			var particleObject = Instantiate(scoreMultiplierParticleSystem, scoreMultiplierParticleSystem.transform.position, scoreMultiplierParticleSystem.transform.rotation);
			var particle = particleObject.GetComponentInChildren<ParticleSystem>();
			var mainModule = particle.main;
			mainModule.startColor = scoreMultiplierLabel.color;
			particleObject.SetActive(transform);
			particle.Play();
		}
	}

	public void OnDoublePieceScoreBoosted(GameEntity entity) {
		notification("Doubling\nValue!");
	}

	public void OnShuffleBoosted(GameEntity entity) {
		notification("Shuffling!");
	}

	public void OnScoreMultiplierBoosted(GameEntity entity) {
		notification("+1x");
	}

	/// <summary>
	/// The label fades in over 0.8s and out over 0.8s while scaling from zero to one over 1.6s,
	/// then deactivates. A new notification kills both running tweens first; killing does not fire
	/// the old completion callback, so it cannot hide the new label early.
	/// </summary>
	void notification(string message) {
		moveMultiplierLabel.gameObject.SetActive(true);
		// get the theme for the notification color
		moveMultiplierLabel.color = themeService.currentTheme.notificationColor;
		moveMultiplierLabel.text = message;
		var hideColor = moveMultiplierLabel.color;
		hideColor.a = 0;
		var shownColor = moveMultiplierLabel.color;
		shownColor.a = 1;
		// Starts transparent so the first tween fades in from invisible.
		moveMultiplierLabel.color = hideColor;
		if (_notificationColorTween != null) _notificationColorTween.Kill();
		_notificationColorTween =
			DOTween.Sequence().Append(
				DOTween.To(() => moveMultiplierLabel.color, x => moveMultiplierLabel.color = x, shownColor, 0.8f)
			).Append(
				DOTween.To(() => moveMultiplierLabel.color, x => moveMultiplierLabel.color = x, hideColor, 0.8f)
			).Play();
		moveMultiplierLabel.transform.localScale = Vector3.zero;
		if (_notificationTween != null) _notificationTween.Kill();
		_notificationTween = moveMultiplierLabel.transform.DOScale(Vector3.one,
			1.6f).OnComplete(() => {
				//when the scaling effect is done hide the label
				moveMultiplierLabel.gameObject.SetActive(false);
			}).Play();
	}

	public void OnScoreMultiplierBoosts(GameStateEntity entity, int value) {
		// Boost changes re-run the multiplier handler with the non-null multiplier entity, so the
		// displayed sum updates and the punch effect plays.
		OnScoreMultiplier(_contexts.gameState.scoreMultiplierEntity, _contexts.gameState.scoreMultiplier.value);
	}

	public void OnTutorialComplete(GameStateEntity entity) {
		boostButtons.gameObject.SetActive(true);
		infoButton.gameObject.SetActive(true);
	}

	public void OnPurchasedBoosts(GameStateEntity entity, int value) {
		// Prefixes the boost count with an inline sprite tag.
		purchasedBoostLabel.text ="<sprite=2 tint=1>" + value;
	}

	public void OnShuffleBoostUnlocked(GameStateEntity entity) {
		showBoostUI();
	}

	/// <summary>
	/// Every boost and skip button hides all boost infos when one opens, and re-checks showBoostUI
	/// when one closes.
	/// </summary>
	void setupButtons() {
		pauseButton.onClick.AddListener(onPauseButtonClicked);
		shuffleButton.AddOnClickListener(onShuffleButtonClicked);

		shuffleBoostButton.OnInfoShow += hideAllBoostInfos;
		scoreMultiplierBoostButton.OnInfoShow += hideAllBoostInfos;
		doublePieceScoreBoostButton.OnInfoShow += hideAllBoostInfos;
		pieceScoreBoostButton.OnInfoShow += hideAllBoostInfos;
		shuffleBoostButton.OnInfoHidden += showBoostUI;
		scoreMultiplierBoostButton.OnInfoHidden += showBoostUI;
		doublePieceScoreBoostButton.OnInfoHidden += showBoostUI;
		pieceScoreBoostButton.OnInfoHidden += showBoostUI;

		skipBoostShuffleButton.OnInfoShow += hideAllBoostInfos;
		skipBoostPieceScoreButton.OnInfoShow += hideAllBoostInfos;
		skipBoostDoublePieceScoreButton.OnInfoShow += hideAllBoostInfos;
		skipBoostScoreMultiplierButton.OnInfoShow += hideAllBoostInfos;
		skipBoostShuffleButton.OnInfoHidden += showBoostUI;
		skipBoostPieceScoreButton.OnInfoHidden += showBoostUI;
		skipBoostDoublePieceScoreButton.OnInfoHidden += showBoostUI;
		skipBoostScoreMultiplierButton.OnInfoHidden += showBoostUI;
		shopButton.onClick.AddListener(onShopButtonClicked);
		infoButton.onClick.AddListener(onInfoClicked);
	}

	void hideAllBoostInfos() {
		shuffleBoostButton.HideInfo();
		pieceScoreBoostButton.HideInfo();
		doublePieceScoreBoostButton.HideInfo();
		scoreMultiplierBoostButton.HideInfo();
		skipBoostShuffleButton.Hide();
		skipBoostPieceScoreButton.Hide();
		skipBoostDoublePieceScoreButton.Hide();
		skipBoostScoreMultiplierButton.Hide();
	}

	/// <summary>
	/// Shop button and boost count appear only when the tutorial is complete, the shuffle boost is
	/// unlocked and noAds is set; this method never hides them, only hideUI does.
	/// </summary>
	void showBoostUI() {
		if (_contexts.gameState.isTutorialComplete
			&& _contexts.gameState.isShuffleBoostUnlocked
			&& userDataService.noAds
		) {
			shopButton.gameObject.SetActive(true);
			purchasedBoostLabel.gameObject.SetActive(true);
		}
	}

	void showUI() {
		pauseButton.gameObject.SetActive(true);
		shuffleButton.gameObject.SetActive(true);
		// Boost buttons and info stay hidden until the tutorial is complete.
		boostButtons.gameObject.SetActive(_contexts.gameState.isTutorialComplete);
		infoButton.gameObject.SetActive(_contexts.gameState.isTutorialComplete);
		showBoostUI();
	}

	void hideUI() {
		pauseButton.gameObject.SetActive(false);
		shuffleButton.gameObject.SetActive(false);
		boostButtons.gameObject.SetActive(false);
		shopButton.gameObject.SetActive(false);
		purchasedBoostLabel.gameObject.SetActive(false);
		infoButton.gameObject.SetActive(false);
		// Also closes any open boost info or skip button, so none remains over a paused screen.
		hideAllBoostInfos();
	}

	void onPauseButtonClicked() {
		// Requests the pause through an inputAction entity instead of changing game state here.
		_contexts.inputAction.CreatePauseGame(false);
	}

	void onShuffleButtonClicked() {
		_contexts.inputAction.CreateShuffle();
	}

	void onShopButtonClicked() {
		// Pauses with the flag set to true before the Shop popup opens, and resumes when it hides.
		_contexts.inputAction.CreatePauseGame(true);
		var popup = popupService.Push("Shop", null);
		popup.OnHidden += onShopHidden;
	}

	void onInfoClicked() {
		trackingService.TrackInfo();
		popupService.Push("Info", null);
	}

	void onShopHidden(IPopup popup) {
		// Unsubscribes first, so each shop push triggers only one resume.
		popup.OnHidden -= onShopHidden;
		_contexts.inputAction.CreateResumeGame();
	}
}
