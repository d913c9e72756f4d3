using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The boost button's look: a lock that empties as the unlock progress fills, a cooldown ring, and
/// the info and video badges. AbstractBoostButton drives it.
/// </summary>
public class BoostButtonController : MonoBehaviour {

    public Button button;
    public Image background;
    public Image icon;
    public Image cooldownFill;
    public Image lockFill;
    public Image lockIcon;
    public Image infoNotification;
    public Image infoNotificationIcon;
    public Image videoNotification;
    public Image videoNotificationIcon;

    float _cooldown;
    float _unlockProgress;

    public void AddClickListener(UnityAction action) {
        button.onClick.AddListener(action);
    }

    /// <summary>
    /// Remaining cooldown from 1 (just used) to 0 (ready); the ring shows only while above zero.
    /// </summary>
    public float cooldown {
        get { return _cooldown; }
        set {
            _cooldown = Mathf.Clamp01(value);
            cooldownFill.fillAmount = _cooldown;
            cooldownFill.gameObject.SetActive(_cooldown > 0);
        }
    }

    /// <summary>
    /// Unlock progress from 0 to 1; the lock covers the part still missing and goes at 1.
    /// </summary>
    public float unlockProgress {
        set {
            _unlockProgress = Mathf.Clamp01(value);
            var locked = _unlockProgress < 1;
            lockFill.fillAmount = 1 - _unlockProgress;
            lockFill.gameObject.SetActive(locked);
            lockIcon.gameObject.SetActive(locked);
            icon.gameObject.SetActive(!locked);
        }
    }

    public void ShowInfoNotification() {
        infoNotification.gameObject.SetActive(true);
    }

    public void HideInfoNotification() {
        infoNotification.gameObject.SetActive(false);
    }

    public void ShowVideoNotification() {
        videoNotification.gameObject.SetActive(true);
    }

    public void HideVideoNotification() {
        videoNotification.gameObject.SetActive(false);
    }

    public void SetTheme(ITheme theme) {
        background.color = theme.boostButtonColor;
        icon.color = theme.boostButtonIconColor;
        cooldownFill.color = theme.boostButtonCooldownColor;
        lockFill.color = theme.boostButtonLockColor;
        lockIcon.color = theme.boostButtonLockIconColor;
        infoNotification.color = theme.boostButtonNotificationColor;
        infoNotificationIcon.color = theme.boostButtonNotificationIconColor;
        videoNotification.color = theme.boostButtonNotificationColor;
        videoNotificationIcon.color = theme.boostButtonNotificationIconColor;
    }
}
