/*
 * A restart confirmation popup. It fades the background in and scales the content to full size.
 * Once shown, it connects close and restart. Restart requests a progress reset, shows an
 * interstitial ad, closes the popup, and only then starts a new round. Unlike the rate popup, it
 * leaves time scale and pause state alone.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RestartPopup : AbstractPopup
{
    #region Assets Fields
    public Button closeButton;
    public Button restartButton;

    public FlexibleBackground background;
    public Transform scaleContainer;
    public float fadeInDuration;
    public float scaleDuration;
    
    #endregion
    
    #region Feature Fields

    private Contexts _contexts;

    #endregion

    #region Services

    private static AdService adService => AppServices.adService;
    private static UserDataService userDataService => AppServices.userDataService;
    private static TapticFeedbackService tapticFeedbackService => AppServices.tapticFeedbackService;
    #endregion

    public override string id => "Restart";

    public override void Awake()
    {
        base.Awake();
        _contexts = Contexts.sharedInstance;
    }
    
    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);

        var color = background.color;
        color.a = 0;
        background.color = color;
        
        color.a = background.alpha;
        DOTween.To(() => background.color, (c) => background.color = c, color, fadeInDuration).Play();
        
        scaleContainer.localScale = Vector3.zero;
        // onShown runs only after the scale completes, so buttons respond only once the intro has
        // finished.
        scaleContainer.DOScale(Vector3.one, scaleDuration).SetEase(Ease.OutBack).SetDelay(fadeInDuration).OnComplete(onShown).Play();

        tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
    }

    protected override void onShown()
    {
        closeButton.onClick.AddListener(onCloseClicked);
        restartButton.onClick.AddListener(onRestartClicked);
        
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        
        // Only the two handlers added in onShown are removed; other listeners stay attached.
        closeButton.onClick.RemoveListener(onCloseClicked);
        restartButton.onClick.RemoveListener(onRestartClicked);
        
        var color = background.color;
        color.a = 0;
        DOTween.To(() => background.color, (c) => background.color = c, color, scaleDuration).Play();
        
        scaleContainer.DOScale(Vector3.zero, scaleDuration).SetEase(Ease.InBack).OnComplete(onHidden).Play();
    }

    private void onCloseClicked()
    {
        popupService.Pop();
    }

    private void onRestartClicked()
    {
        // The reset is queued before the ad. The new round is created only in Pop's completion
        // callback, so it always follows the reset request.
        _contexts.inputAction.CreateResetProgress();
        adService.ShowInterstitial(() => popupService.Pop(() =>
        {
            _contexts.inputAction.CreateRestartRound();
        }));
    }
}
