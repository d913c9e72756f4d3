/*
 * Shows the player's global rank as a percentage in a button that can widen to reveal an info
 * label. A game-state entity created in Awake registers this object for global rank and total XP
 * event callbacks. The widget stays hidden until total XP events reach the first level-up
 * threshold plus 5. When the widget is expanded, by its button or by that first unlock, it widens,
 * fades the label in, holds for 3 seconds, then collapses. When the achievements panel expands,
 * this widget collapses at once. Colours follow the current theme.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GlobalRankController : MonoBehaviour, IGlobalRankListener, ITotalXpEventsListener
{
    #region Assets Fields
    
    public Image expandedBackground;
    public Image expandedFrame;
    public FlexibleText rankPercentageLabel;
    public FlexibleText infoLabel;
    public Button expandButton;
    /// <summary>
    /// Only the width grows by this amount when expanded; the height stays at its starting value.
    /// </summary>
    public int expandDeltaWidth;
    public AchievementsController achievementsController;
    
    #endregion
    
    #region Feature Fields

    private GameStateEntity _gameStateListener;
    private Contexts _contexts;

    private Vector2 _initialSize;
    private Vector2 _expandedSize;

    private Tween _labelTween;

    private Tween _sizeTween;

    private DateTime _lastExpanded;

    #endregion
    
    #region Services Properties
    
    private static ThemeService themeService => AppServices.themeService;
    private static ConfigService configService => AppServices.configService;
    
    #endregion
    
    #region Events

    public event Action OnExpand;
    #endregion
    
    #region Unity Lifecycle

    private void Awake()
    {
        // Both target sizes are captured once here, so later changes to the RectTransform size do
        // not move the expand or collapse targets.
        _initialSize = GetComponent<RectTransform>().sizeDelta;
        _expandedSize = _initialSize;
        _expandedSize.x += expandDeltaWidth;
        _contexts = Contexts.sharedInstance;
        _gameStateListener = _contexts.gameState.CreateEntity();
        _gameStateListener.AddGlobalRankListener(this);
        _gameStateListener.AddTotalXpEventsListener(this);
        
        var color = infoLabel.color;
        color.a = 0f;
        infoLabel.color = color;
        expandButton.onClick.AddListener(expand);

        // Listeners are registered before the object is hidden, so OnTotalXpEvents can still reach
        // this object and show it later.
        gameObject.SetActive(false);

        // The current theme is applied first and later changes arrive through the subscription,
        // which OnDestroy removes again.
        onThemeChanged(themeService.currentTheme);
        themeService.OnThemeChanged += onThemeChanged;
        
        achievementsController.OnExpand += collapseImmediately;
    }

    private void OnDestroy()
    {
        themeService.OnThemeChanged -= onThemeChanged;
        achievementsController.OnExpand -= collapseImmediately;
        // Destroying the listener entity drops both listener registrations that Awake added.
        _gameStateListener.Destroy();
    }

    private void Start()
    {
        // Reads the unique GlobalRank directly so the label is filled before any change callback;
        // that component must already exist.
        OnGlobalRank(_contexts.gameState.globalRankEntity, _contexts.gameState.globalRank.value);
    }

    #endregion
    
    #region Events

    /// <summary>
    /// The info label is set fully transparent here, so a theme change while the widget is expanded
    /// hides the text until the next expand.
    /// </summary>
    private void onThemeChanged(ITheme theme)
    {
        var color = theme.uiAccentColor;
        color.a = 0.25f;
        var invisible = theme.uiAccentColor;
        invisible.a = 0;
        
        expandedBackground.color = theme.backgroundColor;
        expandedFrame.color = color;
        infoLabel.color = invisible;
        rankPercentageLabel.color = theme.uiAccentColor;
    }

    public void OnTotalXpEvents(GameStateEntity entity, int value)
    {
        // Example with a first threshold of 10: values below 15 do nothing; 15 to 30 show the
        // widget and expand it; above 30 only show it. The listener is removed, so this runs once.
        if (value >= configService.gameConfig.levelUpXpEvents[0] + 5)
        {
            _gameStateListener.RemoveTotalXpEventsListener(this, true);
            gameObject.SetActive(true);

            if (value <= configService.gameConfig.levelUpXpEvents[0] + 20)
            {
                expand();
            }
        }
    }
    
    public void OnGlobalRank(GameStateEntity entity, float value)
    {
        // With value 0.73, (int)73 gives 100 - 73 = 27%; the cast truncates, so 0.739 also shows
        // 27%.
        rankPercentageLabel.text = "<sprite=3 tint=1>" + (100 - (int)(value * 100f)) + "%";
    }

    #endregion
    
    #region Feature

    /// <summary>
    /// The button stays disabled until the collapse size tween completes; earlier tweens are killed
    /// first so two tweens never drive the same colour or size.
    /// </summary>
    private void expand()
    {
        expandButton.interactable = false;
        var color = infoLabel.color;
        color.a = 1f;
        var invisible = color;
        invisible.a = 0;
        infoLabel.color = invisible;

        _labelTween?.Kill();
        infoLabel.gameObject.SetActive(true);
        _labelTween = DOTween.To(() => infoLabel.color, (c) => infoLabel.color = c, color, 0.5f)
            .SetDelay(0.3f).Play();

        _sizeTween?.Kill();
        _sizeTween = DOTween.Sequence()
            .Append(GetComponent<RectTransform>().DOSizeDelta(_expandedSize, 0.4f))
            .AppendInterval(3)
            .AppendCallback(() => collapse(false)).Play();

        OnExpand?.Invoke();
    }

    private void collapseImmediately()
    {
        collapse(true);
    }

    /// <summary>
    /// Immediate collapse fades in 0.05s and shrinks in 0.15s with no delay; the normal path uses
    /// 0.3s, then 0.4s after a 0.2s delay.
    /// </summary>
    private void collapse(bool immediately)
    {
        var color = infoLabel.color;
        color.a = 0;

        _labelTween?.Kill();
        _labelTween = DOTween.To(() => infoLabel.color, (c) => infoLabel.color = c, color, immediately ? 0.05f : 0.3f)
            .OnComplete(() => infoLabel.gameObject.SetActive(false)).Play();

        _sizeTween?.Kill();
        _sizeTween = GetComponent<RectTransform>().DOSizeDelta(_initialSize, immediately ? 0.15f : 0.4f)
            .SetDelay(immediately ? 0 : 0.2f)
            .OnComplete(() => expandButton.interactable = true).Play();
    }

    #endregion
}
