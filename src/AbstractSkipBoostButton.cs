/*
 * Shows a panel that offers to skip a boost's cooldown. Init must run first: it takes the shared
 * contexts, wires both buttons, hides the panel and follows the theme. A subclass calls show()
 * when a skip is requested. The skip button closes the panel, then either spends one purchased
 * boost and calls skipBoost, or opens the shop when none are left. OnInfoShow and OnInfoHidden
 * tell outside listeners when the panel opens or closes.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class AbstractSkipBoostButton : MonoBehaviour {
    
    static PopupService popupService { get { return AppServices.popupService; } }
    static ThemeService themeService { get { return AppServices.themeService; } }

    public event Action OnInfoShow;
    public event Action OnInfoHidden;

    public Button skipButton;
    public Button closeButton;

    protected Contexts _contexts;

    public virtual void Init() {
        _contexts = Contexts.sharedInstance;

        skipButton.onClick.AddListener(skipBoostCooldown);
        closeButton.onClick.AddListener(close);
        // The panel starts hidden until show() is called.
        gameObject.SetActive(false);

        themeService.OnThemeChanged += onThemeChanged;
        onThemeChanged(themeService.currentTheme);
    }

    void onThemeChanged(ITheme theme) {
        // Init runs from the overlay, so a button that was never shown gets no OnDestroy; once
        // destroyed it lets go of the service here.
        if(this == null) {
            themeService.OnThemeChanged -= onThemeChanged;
            return;
        }
        // Starting from Unity's default ColorBlock means that only the normal color follows the
        // theme.
        var colorblock = ColorBlock.defaultColorBlock;
        colorblock.normalColor = theme.uiAccentColor;
        skipButton.colors = colorblock;
    }

    protected abstract void skipBoost();

    void skipBoostCooldown() {
        // close runs first in both branches, so the panel hides and OnInfoHidden fires whether a
        // boost is spent or the shop opens.
        close();
        if(_contexts.gameState.purchasedBoosts.value > 0) {
            // Example: 3 purchased boosts become 2 before skipBoost runs.
            _contexts.gameState.ReplacePurchasedBoosts(_contexts.gameState.purchasedBoosts.value - 1);
            skipBoost();
        } else {
            popupService.Push("Shop", null);
        }
    }

    void close() {
        if(OnInfoHidden != null) {
            OnInfoHidden();
        }
        Hide();
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    protected void show() {
        if(OnInfoShow != null) {
            OnInfoShow();
        }
        gameObject.SetActive(true);
    }
}
