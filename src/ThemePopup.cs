/*
 * Popup listing themes, where each child ThemePreview's radio sprite marks whether it holds the
 * current theme. Marks refresh on Awake and on every theme change until destroy. The close button
 * is wired on show, unwired on hide, and pops the popup stack.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemePopup : AbstractPopup {
	public Button closeButton;

	public Sprite radioChecked;
	public Sprite radioUnchecked;

	static ThemeService themeService { get { return AppServices.themeService; } }

	public override string id { get { return "Themes"; } }

	public override void Awake() {
		base.Awake();
		applyTheme(themeService.currentTheme);
		themeService.OnThemeChanged += applyTheme;
	}

	void OnDestroy() {
		themeService.OnThemeChanged -= applyTheme;
	}

	void applyTheme(ITheme theme) {
		foreach (var themePreview in GetComponentsInChildren<ThemePreview>()) {
			// Compares theme references; previews on inactive objects are not found by
			// GetComponentsInChildren and keep their old sprite.
			themePreview.radio.sprite = themePreview.theme == theme
				? radioChecked
				: radioUnchecked;
		}
	}

	public override void Show(System.Action onShowComplete = null) {
		base.Show(onShowComplete);
		onShown();
	}

	protected override void onShown() {
		closeButton.onClick.AddListener(onCloseClicked);
		base.onShown();
	}

	public override void Hide(System.Action onHideComplete = null) {
		base.Hide(onHideComplete);
		// Removing here pairs with the add in onShown, so repeated show and hide cycles never
		// stack listeners.
		closeButton.onClick.RemoveListener(onCloseClicked);
		onHidden();
	}

	static void onCloseClicked() {
		popupService.Pop();
	}
}
