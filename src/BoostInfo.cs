/*
 * Makes the boost info text and arrow blink while enabled. Both colors loop between the theme
 * accent and a less saturated version of it, and disabling stops the loop and restores the plain
 * accent.
 */
using DG.Tweening;
using UnityEngine;

public class BoostInfo : MonoBehaviour {

    static ThemeService themeService { get { return AppServices.themeService; } }

    public FlexibleText text;
    public FlexibleText arrow;

    Tween _textTween;
    Tween _arrowTween;

    void OnEnable() {
        startBlinking();
    }

    void OnDisable() {
        reset();
    }

    void startBlinking() {
        // Reset first kills tweens left from an earlier enable and removes the handler, so it is
        // never added twice.
        reset();

        var duration = 0.8f;
        float h,s,v;
        Color.RGBToHSV(themeService.currentTheme.uiAccentColor, out h, out s, out v);
        // Only saturation drops. Example: a saturation of 1.0 becomes 0.8, with hue and value
        // unchanged.
        s *= 0.8f;
        var targetColor = Color.HSVToRGB(h, s, v);

        // Looping -1 times in yoyo mode fades back and forth every 0.8 seconds until reset kills
        // the tween.
        _textTween = DOTween.To(
            () => text.color,
            c => { text.color = c; },
            targetColor,
            duration
        ).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutExpo).Play();

        _arrowTween = DOTween.To(
            () => arrow.color,
            c => { arrow.color = c; },
            targetColor,
            duration
        ).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutExpo).Play();

        // Added on every enable; reset removes it again on disable.
        themeService.OnThemeChanged += onThemeChanged;
        onThemeChanged(themeService.currentTheme);
    }

    /// <summary>
    /// The tweens keep the target color captured at start, so a theme change only resets the
    /// current colors.
    /// </summary>
    void onThemeChanged(ITheme theme) {
        text.color = theme.uiAccentColor;
        arrow.color = theme.uiAccentColor;
    }


    void reset() {
        themeService.OnThemeChanged -= onThemeChanged;
        if(_textTween != null) {
            _textTween.Kill();
        }
        if(_arrowTween != null) {
            _arrowTween.Kill();
        }
        // After the tweens are killed, both colors go back to the plain accent.
        text.color = themeService.currentTheme.uiAccentColor;
        arrow.color = themeService.currentTheme.uiAccentColor;
    }
}
