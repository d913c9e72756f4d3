/*
 * Drives the achievement panel from game-state events. Awake registers this component as a
 * listener on a game-state entity of its own, and Start pushes the current goal type and progress
 * once. The unlock and unlock-removed events show and hide the whole panel. Progress updates tween
 * the bar. A completion, or a tap on the button, starts a DOTween sequence that widens the panel,
 * fades the goal text in, waits three seconds and collapses. The panel collapses at once whenever
 * the global-rank panel raises OnExpand, and raises its own OnExpand so that panel can do the
 * same.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current goal's progress as a bar and a percentage, and expands on a tap or when a goal
/// is completed to show what the goal is, then collapses on its own after a few seconds. Hidden
/// until achievements are unlocked.
/// </summary>
public class AchievementsController : MonoBehaviour,
    IAchievementsTypeListener, IAchievementProgressListener, IAchievementCompletedListener,
    IAchievementsUnlockedListener, IAchievementsUnlockedRemovedListener
{
    #region Assets Fields

    /// <summary>
    /// The expanded background and frame take theme colors; progressBar's fillAmount shows
    /// progress.
    /// </summary>
    public Image expandedBackground;
    public Image expandedFrame;
    public Image progressBar;
    public FlexibleText progressLabel;
    public FlexibleText infoLabel;
    public Button expandButton;
    /// <summary>
    /// Added to the starting width when expanded, e.g. 200 plus 150 gives 350.
    /// </summary>
    public int expandDeltaWidth;
    /// <summary>
    /// Its OnExpand collapses this panel at once; cleared in OnDestroy.
    /// </summary>
    public GlobalRankController globalRankController;

    #endregion

    #region Feature Fields

    /// <summary>
    /// An entity of this component's own that carries its listener components; destroying it in
    /// OnDestroy stops the events.
    /// </summary>
    private GameStateEntity _gameStateListener;
    private Contexts _contexts;

    private Vector2 _initialSize;
    private Vector2 _expandedSize;

    /// <summary>
    /// Each tween field is killed before being replaced, so only one label, size or progress tween
    /// runs at a time.
    /// </summary>
    private Tween _labelTween;

    private Tween _sizeTween;

    private Tween _progressTween;

    #endregion

    #region Services Properties

    private static ThemeService themeService => AppServices.themeService;

    #endregion

    #region Events

    public event Action OnExpand;

    #endregion

    #region Unity Lifecycle

    private void Awake()
    {
        // The size at Awake is taken as the collapsed size that collapse returns to.
        _initialSize = GetComponent<RectTransform>().sizeDelta;
        _expandedSize = _initialSize;
        _expandedSize.x += expandDeltaWidth;
        _contexts = Contexts.sharedInstance;
        _gameStateListener = _contexts.gameState.CreateEntity();
        _gameStateListener.AddAchievementsTypeListener(this);
        _gameStateListener.AddAchievementProgressListener(this);
        _gameStateListener.AddAchievementCompletedListener(this);
        _gameStateListener.AddAchievementsUnlockedListener(this);
        _gameStateListener.AddAchievementsUnlockedRemovedListener(this);

        // The goal text starts fully transparent; expand fades it in.
        var color = infoLabel.color;
        color.a = 0f;
        infoLabel.color = color;
        expandButton.onClick.AddListener(expand);

        // Hidden until achievements unlock; OnAchievementsUnlocked turns it on.
        gameObject.SetActive(false);

        // Applies the current theme now, as OnThemeChanged reports only later changes.
        onThemeChanged(themeService.currentTheme);
        themeService.OnThemeChanged += onThemeChanged;

        // The two panels never stay open together.
        globalRankController.OnExpand += collapseImmediately;
    }

    private void OnDestroy()
    {
        // The service is static, so without this unsubscribe it would keep calling into a
        // destroyed panel.
        themeService.OnThemeChanged -= onThemeChanged;
        globalRankController.OnExpand -= collapseImmediately;
        _gameStateListener.Destroy();
    }

    private void Start()
    {
        // Pushes the current goal once, because the listeners only fire on later changes.
        var gameState = _contexts.gameState;
        if (gameState.hasAchievementsType)
        {
            OnAchievementsType(gameState.achievementsTypeEntity, gameState.achievementsType.value);
        }
        if (gameState.hasAchievementProgress)
        {
            OnAchievementProgress(gameState.achievementProgressEntity, gameState.achievementProgress.value);
        }
    }

    #endregion

    #region Events

    private void onThemeChanged(ITheme theme)
    {
        // The frame uses the accent at 25% opacity, and the info label is set transparent, so a
        // theme change hides the goal text until the next expand.
        var color = theme.uiAccentColor;
        color.a = 0.25f;
        var invisible = theme.uiAccentColor;
        invisible.a = 0;

        expandedBackground.color = theme.backgroundColor;
        expandedFrame.color = color;
        progressBar.color = theme.uiAccentColor;
        infoLabel.color = invisible;
        progressLabel.color = theme.uiAccentColor;
    }

    public void OnAchievementsUnlocked(GameStateEntity entity)
    {
        gameObject.SetActive(true);
    }

    public void OnAchievementsUnlockedRemoved(GameStateEntity entity)
    {
        gameObject.SetActive(false);
    }

    public void OnAchievementsType(GameStateEntity entity, string value)
    {
        infoLabel.text = getDescription(value);
    }

    /// <summary>
    /// Progress runs from 0 to 1; for example 0.456 shows "45%".
    /// </summary>
    public void OnAchievementProgress(GameStateEntity entity, float value)
    {
        // Out-of-range values are clamped: 1.3 shows "100%", -0.2 shows "0%". Casting truncates,
        // so 0.999 shows "99%".
        var progress = Mathf.Clamp01(value);
        progressLabel.text = (int)(progress * 100f) + "%";
        // Killing the previous tween lets a quick run of updates end at the last value.
        _progressTween?.Kill();
        _progressTween = DOTween.To(() => progressBar.fillAmount, f => progressBar.fillAmount = f, progress, 0.3f).Play();
    }

    /// <summary>
    /// A completed goal fills the bar, punches the label and expands to show the next goal.
    /// </summary>
    public void OnAchievementCompleted(GameStateEntity entity)
    {
        // A running progress tween is killed so it cannot pull the bar back below full.
        _progressTween?.Kill();
        progressBar.fillAmount = 1f;
        progressLabel.text = "100%";
        // The scale is reset before each punch, so a punch started during another does not grow
        // the label.
        progressLabel.transform.localScale = Vector3.one;
        progressLabel.transform.DOPunchScale(new Vector3(0.3f, 0.3f, 0f), 0.5f, 6, 0.5f).Play();
        // While the panel is hidden, only the bar and label change; no expand runs.
        if (gameObject.activeInHierarchy)
        {
            expand();
        }
    }

    #endregion

    #region Feature

    /// <summary>
    /// The goal text names the target of the current goal type.
    /// </summary>
    private string getDescription(string type)
    {
        var gameState = _contexts.gameState;
        // An unknown type gives an empty text. When a goal has no target component yet, a generic
        // text is used.
        switch (type)
        {
            case AchievementTypes.POPS:
                return gameState.hasPopsAchievement
                    ? "Pop " + gameState.popsAchievement.targetAmount + " pieces" : "Pop pieces";
            case AchievementTypes.CONNECT:
                return gameState.hasConnectAchievement
                    ? "Connect " + gameState.connectAchievement.minLength + " or more pieces " + gameState.connectAchievement.targetAmount + " times"
                    : "Connect long chains";
            case AchievementTypes.PIECE_SCORE:
                return gameState.hasPieceScoreAchievement
                    ? "Create a " + gameState.pieceScoreAchievement.targetPieceScore.ToBigNumberStringBase2(false) + " piece"
                    : "Create a bigger piece";
            case AchievementTypes.BOOSTER:
                return gameState.hasBoosterAchievement
                    ? "Use " + gameState.boosterAchievement.targetAmount + " boosts" : "Use boosts";
            case AchievementTypes.SCORE:
                return gameState.hasScoreAchievement
                    ? "Reach a score of " + gameState.scoreAchievement.targetScore.ToBigNumberStringBase10(false)
                    : "Raise your score";
            case AchievementTypes.GLOBAL_RANK:
                // Rank is a fraction: targetRank 0.75 gives 100 - 75 = 25, shown as "Reach the top
                // 25%".
                return gameState.hasGlobalRankAchievement
                    ? "Reach the top " + (100 - (int)(gameState.globalRankAchievement.targetRank * 100f)) + "%"
                    : "Raise your global rank";
            case AchievementTypes.THEME:
                return gameState.hasThemeAchievement
                    ? "Change the theme " + gameState.themeAchievement.targetValue + " times" : "Change the theme";
            default:
                return "";
        }
    }

    private void expand()
    {
        // The button stays disabled until the collapse tween completes, so taps during the
        // sequence do not restart it.
        expandButton.interactable = false;
        var color = infoLabel.color;
        color.a = 1f;
        var invisible = color;
        invisible.a = 0;
        // The label starts transparent in its current color and fades to full opacity after 0.3 s,
        // over 0.5 s.
        infoLabel.color = invisible;

        _labelTween?.Kill();
        infoLabel.gameObject.SetActive(true);
        _labelTween = DOTween.To(() => infoLabel.color, (c) => infoLabel.color = c, color, 0.5f)
            .SetDelay(0.3f).Play();

        _sizeTween?.Kill();
        // Grows to the expanded width, holds for three seconds, then collapses.
        _sizeTween = DOTween.Sequence()
            .Append(GetComponent<RectTransform>().DOSizeDelta(_expandedSize, 0.4f))
            .AppendInterval(3)
            .AppendCallback(() => collapse(false)).Play();

        // Raised after the tweens start, so the other panel can collapse while this one grows.
        OnExpand?.Invoke();
    }

    private void collapseImmediately()
    {
        // Used as the handler for the other panel's OnExpand: the fast collapse.
        collapse(true);
    }

    private void collapse(bool immediately)
    {
        var color = infoLabel.color;
        color.a = 0;

        _labelTween?.Kill();
        // The label fades in 0.05 s when immediate, else 0.3 s, and is deactivated once fully
        // transparent.
        _labelTween = DOTween.To(() => infoLabel.color, (c) => infoLabel.color = c, color, immediately ? 0.05f : 0.3f)
            .OnComplete(() => infoLabel.gameObject.SetActive(false)).Play();

        _sizeTween?.Kill();
        // The size returns to the initial size in 0.15 s with no delay when immediate, else in 0.4
        // s after 0.2 s; the button is re-enabled only when it finishes.
        _sizeTween = GetComponent<RectTransform>().DOSizeDelta(_initialSize, immediately ? 0.15f : 0.4f)
            .SetDelay(immediately ? 0 : 0.2f)
            .OnComplete(() => expandButton.interactable = true).Play();
    }

    #endregion
}
