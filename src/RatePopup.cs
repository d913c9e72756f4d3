/*
 * A rating prompt popup. Showing it fades the background in, then scales the content up to 1.17
 * with an overshoot. Once shown, it pauses the game and connects the buttons. Rate now calls
 * AppRating.Rate and closes. Remind later and no thanks both close only after an interstitial ad's
 * callback, and no thanks also sets the rate flag. Hiding disconnects the buttons, resumes the
 * game and animates out.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RatePopup : AbstractPopup
{
    #region Assets Fields
    public Button rateNowButton;
    public Button remindLaterButton;
    public Button noThanksButton;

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
    private static TapticFeedbackService tapticFeedbackService => AppServices.tapticFeedbackService;
    private static UserDataService userDataService => AppServices.userDataService;
    private static ConfigService configService => AppServices.configService;
    #endregion
    
    public override string id => "Rate";
    
    public override void Awake()
    {
        base.Awake();
        _contexts = Contexts.sharedInstance;
    }
    
    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);

        // The background starts fully transparent and fades to its own configured alpha.
        var color = background.color;
        color.a = 0;
        background.color = color;
        
        color.a = background.alpha;
        DOTween.To(() => background.color, (c) => background.color = c, color, fadeInDuration).Play();
        
        scaleContainer.localScale = Vector3.zero;
        // The scale waits for the fade to finish, and onShown runs on completion, so buttons do
        // nothing until the whole intro has played.
        scaleContainer.DOScale(new Vector3(1.17f, 1.17f), scaleDuration).SetEase(Ease.OutBack).SetDelay(fadeInDuration).OnComplete(onShown).Play();

        tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
    }

    protected override void onShown()
    {
        // Time is frozen and a pause action is raised together; Hide undoes both.
        Time.timeScale = 0;
        _contexts.inputAction.CreatePauseGame(true);
        
        rateNowButton.onClick.AddListener(onRateNowClicked);
        remindLaterButton.onClick.AddListener(onRemindLaterClicked);
        noThanksButton.onClick.AddListener(onNoThanksClicked);
        
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        
        // RemoveAllListeners clears every listener on these buttons, not only the three added in
        // onShown.
        rateNowButton.onClick.RemoveAllListeners();
        remindLaterButton.onClick.RemoveAllListeners();
        noThanksButton.onClick.RemoveAllListeners();

        // Time scale is restored before the closing tweens start; DOTween tweens run on scaled
        // time by default and would stall at zero.
        Time.timeScale = 1;
        _contexts.inputAction.CreateResumeGame();
        
        var color = background.color;
        color.a = 0;
        DOTween.To(() => background.color, (c) => background.color = c, color, scaleDuration).Play();
        
        scaleContainer.DOScale(Vector3.zero, scaleDuration).SetEase(Ease.InBack).OnComplete(onHidden).Play();
    }
    
    private void onRateNowClicked()
    {
        AppRating.Rate();
        popupService.Pop();
    }
    
    private void onRemindLaterClicked()
    {
        // The popup stays open until the ad's callback runs Pop.
        adService.ForceShowInterstitial(() =>
        {
            popupService.Pop();
        });
    }

    private void onNoThanksClicked()
    {
        // Sets the same rate flag as AppRating.Rate, but without tracking or opening the store.
        userDataService.rate = true;
        adService.ForceShowInterstitial(() =>
        {
            popupService.Pop();
        });
    }
}
