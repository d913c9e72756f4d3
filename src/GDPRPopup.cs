/*
 * Consent popup: RequestConsent hooks up both buttons and stores a callback. Either button stores
 * 1 or 0 as the user's consent, unhooks the buttons, reports that value and hides the popup.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GDPRPopup : MonoBehaviour
{
    public Button okButton;
    public Button closeButton;
    public TextMeshProUGUI title;

    Action<int> _onConsent;

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    void Start()
    {
        // The title text must contain a {0} format item for the product name to appear.
        title.text = string.Format(title.text, Application.productName);
    }

    public void RequestConsent(Action<int> onConsent)
    {
        okButton.onClick.AddListener(onOkClicked);
        closeButton.onClick.AddListener(onCloseClicked);

        _onConsent = onConsent;
    }

    void onOkClicked()
    {
        userDataService.gdprConsent = 1;
        hide();
    }

    void onCloseClicked()
    {
        userDataService.gdprConsent = 0;
        hide();
    }

    void hide()
    {
        okButton.onClick.RemoveListener(onOkClicked);
        closeButton.onClick.RemoveListener(onCloseClicked);
        
        // The stored value is read back after being set, so the callback gets the same 1 or 0 that
        // was saved.
        _onConsent(userDataService.gdprConsent);
        
        gameObject.SetActive(false);
    }
}
