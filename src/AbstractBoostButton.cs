/*
 * Drives a boost button's UI from game-state events. Awake creates one listener entity and
 * registers this object on it for XP, cooldown and purchased-boost events. Until a subclass calls
 * unlock, XP fills the unlock bar. After that, clicks either open the one-time tutorial popup or
 * call activateBoost, and cooldown events move the cooldown display and play the ready sound.
 * Subclasses supply the unlock threshold, the activation, the cooldown filter and the tutorial
 * rule. showNoAdsAvailable shows the no-ads notice for two seconds.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class AbstractBoostButton : MonoBehaviour,
                                            ITotalXpEventsListener,
                                            ICooldownListener,
                                            IPurchasedBoostsListener {

    protected static PopupService popupService { get { return AppServices.popupService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }
    static AudioService audioService { get { return GameServices.audioService; } }
    static ThemeService themeService { get { return AppServices.themeService; } }

    public event Action OnInfoShow;
    public event Action OnInfoHidden;

    public BoostType boostType;

    public BoostButtonController boostButton;

    public Button info;

    public Button noAds;
    public FlexibleText noAdsText;

    public AudioClip readySound;
    public bool playAudioOnCDReady;

    protected Contexts _contexts;
    /// <summary>
    /// Entity that holds this object's listener components; OnDestroy destroys it with the button.
    /// </summary>
    protected GameStateEntity _listener;
    /// <summary>
    /// Stays false until unlock(); it gates XP progress, the purchased-boost badge and click
    /// handling.
    /// </summary>
    bool _unlocked;

    protected virtual void Awake() {
        _contexts = Contexts.sharedInstance;
        _listener = _contexts.gameState.CreateEntity();
        _listener.AddTotalXpEventsListener(this);
        _listener.AddCooldownListener(this);
        _listener.AddPurchasedBoostsListener(this);

        boostButton.AddClickListener(() => { onButtonClicked(); });

        noAds.onClick.AddListener(onNoAdsClicked);
        // The no-ads notice starts hidden and appears only through showNoAdsAvailable.
        noAds.gameObject.SetActive(false);

        themeService.OnThemeChanged += onThemeChanged;
        // The theme event fires only on later changes, so the current theme is applied here once.
        onThemeChanged(themeService.currentTheme);

        boostButton.HideInfoNotification();
        boostButton.HideVideoNotification();
        // A cooldown of 0 shows the button as ready.
        boostButton.cooldown = 0;
    }

    void OnDestroy() {
        themeService.OnThemeChanged -= onThemeChanged;
        // Destroying the listener entity removes the listener components that point at this
        // destroyed button.
        _listener.Destroy();
    }

    void onThemeChanged(ITheme theme) {
        boostButton.SetTheme(theme);
        noAdsText.color = theme.uiAccentColor;
    }

    protected abstract int unlocksAt();

    public void OnTotalXpEvents(GameStateEntity entity, int value) {
        if(!_unlocked) {
            // Example: with a threshold of 200 and 50 XP, progress is 0.25. Values past the
            // threshold give more than 1 and are passed on unclamped.
            var progress = value / (float)unlocksAt();
            boostButton.unlockProgress = progress;
        }
    }

    public void OnCooldown(GameStateEntity entity, int value, int startValue, bool autoDestroy) {
        // Example: 30 left of a 60 start gives 0.5. filterCooldown then keeps only the cooldowns
        // of the entity the subclass cares about, and reaching 0 marks the boost ready.
        var progress = value / (float)startValue;
        if(filterCooldown(entity)) {
            boostButton.cooldown = progress;
            if(progress <= 0) {
                onBoostReady(playAudioOnCDReady);
            }
        }
    }

    public void OnPurchasedBoosts(GameStateEntity entity, int value) {
        if(_unlocked) {
            // Owning a purchased boost or having no ads hides the video badge.
            if(value > 0 || userDataService.noAds) {
                boostButton.HideVideoNotification();
            } else {
                boostButton.ShowVideoNotification();
            }
        }
    }

    public void HideInfo() {
        info.gameObject.SetActive(false);
        noAds.gameObject.SetActive(false);
    }

    void onButtonClicked() {
        if(_unlocked) {
            // On the first use the click only records the tutorial and opens it, and a later click
            // activates the boost.
            if(shouldShowInfo()) {
                _contexts.gameState.ReplaceBoosterTutorialState(boostType);
                showInfo();
            } else {
                activateBoost();
            }
        }
    }

    void onNoAdsClicked() {
        noAds.gameObject.SetActive(false);
        if(OnInfoHidden != null) {
            OnInfoHidden();
        }
    }

    protected void unlock() {
        // _unlocked is set first so that later events and clicks are handled. onBoostReady is
        // called with its default and plays the ready sound if a round has started.
        _unlocked = true;
        setIconSprites();
        boostButton.unlockProgress = 1;
        onBoostReady();
    }

    protected void showNoAdsAvailable() {
        if(OnInfoShow != null) {
            OnInfoShow();
        }
        noAds.gameObject.SetActive(true);
        // Cancelling first restarts the timer, so repeated calls keep the notice for two seconds
        // after the last one. Both calls name the method by string and must follow any rename.
        CancelInvoke("hideNoAdsAvailable");
        Invoke("hideNoAdsAvailable", 2);
    }

    void hideNoAdsAvailable() {
        noAds.gameObject.SetActive(false);
    }

    protected abstract void activateBoost();

    protected abstract bool filterCooldown(GameStateEntity entity);

    void onBoostReady(bool playAudio = true) {
        boostButton.cooldown = 0;
        // Sound plays only during a started round. Cooldown ends pass playAudioOnCDReady, and
        // unlock always asks for sound.
        if(_contexts.gameState.isRoundStarted && playAudio) {
            audioService.QueueAudio(readySound.Wrap(), 1f);
        }
    }

    protected abstract bool shouldShowInfo();

    void showInfo() {
        if(shouldShowInfo()) {
            if(OnInfoShow != null) {
                OnInfoShow();
            }
            // onInfoShown is handed to the popup service as its callback, and subclasses use the
            // override to mark the tutorial as seen.
            popupService.Push("BoostTutorial", onInfoShown);
        }
    }

    void setIconSprites() {
        // The info badge takes precedence, and the video badge is decided only once no tutorial is
        // pending.
        if(shouldShowInfo()) {
            boostButton.ShowInfoNotification();
        } else {
            boostButton.HideInfoNotification();
            if(_contexts.gameState.purchasedBoosts.value > 0 || userDataService.noAds) {
                boostButton.HideVideoNotification();
            } else {
                boostButton.ShowVideoNotification();
            }
        }
    }

    protected virtual void onInfoShown() {
        setIconSprites();
    }
}
