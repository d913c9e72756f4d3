/*
 * Drives the in-game XP bar from the total XP event count in game state. Each round start or
 * change in that count is fed to XpLevelHelper. The helper's progress fills the bar, and its level
 * sets the labels and colours. When the helper reports a gain, the new level and forced level-up
 * interval are stored in game state, and either a rate popup or a level-up popup is pushed. When
 * that popup hides, a star particle burst in the level colour is spawned.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LiveXPController : MonoBehaviour, IRoundStartedListener, ITotalXpEventsListener
{
	public Image background;
	public TextMeshProUGUI levelLeftLabel;
	public Image levelLeftSprite;
	public TextMeshProUGUI levelRightLabel;
	public Image levelRightSprite;
	public Image foreground;
	public GameObject starParticleSystem;
	public AudioClip levelUpSound;

	Contexts _contexts;
	GameStateEntity _gameStateListener;
	XpLevelHelper xpLevelHelper;

	static ConfigService configService { get { return AppServices.configService; } }
	static AudioService audioService { get { return GameServices.audioService; } }
	static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }
	static PopupService popupService { get { return AppServices.popupService; } }
	static ThemeService themeService { get { return AppServices.themeService; } }
	static UserDataService userDataService { get { return AppServices.userDataService; } }

	void Awake()
	{
		_contexts = Contexts.sharedInstance;
		xpLevelHelper = XpLevelHelper.instance;

		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddRoundStartedListener(this);
		_gameStateListener.AddTotalXpEventsListener(this);

		themeService.OnThemeChanged += onThemeChanged;
		// Applied once here so the bar has the current theme before any change event.
		onThemeChanged(themeService.currentTheme);
	}

	void OnDestroy()
	{
		themeService.OnThemeChanged -= onThemeChanged;
		_gameStateListener.Destroy();
	}

	void onThemeChanged(ITheme theme)
	{
		background.color = theme.xpBarBackgroundColor;
	}

	public void OnRoundStarted(GameStateEntity entity)
	{
		// Replays the stored total so the bar shows existing progress at the start of each round.
		OnTotalXpEvents(_contexts.gameState.totalXpEventsEntity, _contexts.gameState.totalXpEvents.value);
	}

	public void OnTotalXpEvents(GameStateEntity entity, int value)
	{
		xpLevelHelper.SetTotalEvents(value);
		foreground.fillAmount = xpLevelHelper.progress;
		setLevel(xpLevelHelper.xp);

		// The helper's first call only establishes the level and leaves xpGains at zero, so the
		// initial level never triggers a level-up.
		if (xpLevelHelper.xpGains > 0) {
			_contexts.gameState.ReplaceXpLevel(xpLevelHelper.xp);
			// The index is capped to the last forced interval, so levels beyond the table reuse
			// its last entry.
			var index = XpLevelHelper.instance.GetCurrentIndex(_contexts.gameState.totalXpEvents.value);
			_contexts.gameState.ReplaceLevelUpTimeInterval(configService.gameConfig.levelUpForcedTimeIntervals[index]);
			levelUp();
		}
	}

	void setLevel(int level)
	{
		this.levelLeftLabel.text = level.ToString();
		this.levelRightLabel.text = (level + 1).ToString();

		// Colours cycle by level through the theme's piece colours: with 10 colours, level 1 uses
		// index 0 and level 11 wraps back to 0. The right sprite uses the next level's colour.
		this.foreground.color = themeService.currentTheme.pieceColors[(level - 1) % themeService.currentTheme.pieceColors.Length];
		this.levelLeftSprite.color = themeService.currentTheme.pieceColors[(level - 1) % themeService.currentTheme.pieceColors.Length];
		this.levelRightSprite.color = themeService.currentTheme.pieceColors[(level) % themeService.currentTheme.pieceColors.Length];
	}

	void levelUp()
	{
		audioService.QueueAudio(levelUpSound.Wrap(), 1f);
		tapticFeedbackService.QueueNotification(NotificationFeedback.Success);

		// While the user has not rated, the rate popup replaces the level-up popup at
		// rateStartLevel and every rateLevelInterval levels after it, e.g. start 5 and interval 3
		// gives levels 5, 8, 11.
		if (!userDataService.rate && xpLevelHelper.xp >= configService.gameConfig.rateStartLevel && (xpLevelHelper.xp - configService.gameConfig.rateStartLevel) % configService.gameConfig.rateLevelInterval == 0) {
			var popup = (RatePopup)popupService.Push("Rate", null);
			popup.OnHidden += onLevelupHidden;
		} else {
			var popup = (LevelUpPopup)popupService.Push("LevelUp", null);
			popup.SetLevel(xpLevelHelper.xp - 1);
			popup.OnHidden += onLevelupHidden;
		}
	}

	void onLevelupHidden(IPopup popup)
	{
		// Unsubscribes first so each pushed popup triggers the burst once.
		popup.OnHidden -= onLevelupHidden;

		var particleSystemObj = Object.Instantiate(
			                        starParticleSystem,
			                        starParticleSystem.transform.position,
			                        starParticleSystem.transform.rotation
		                        );
		var particle = particleSystemObj.GetComponentInChildren<ParticleSystem>();
		var main = particle.main;
		// Particles take the current level's colour from the left sprite.
		main.startColor = levelLeftSprite.color;
		particleSystemObj.SetActive(this.transform);

		particle.Play();
	}
}
