/*
 * Tints the listed labels and images with the theme's UI text colour, and the score multiplier
 * label with piece colour 8. This is done at Start and again on each theme change.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIThemeController : MonoBehaviour
{
	public FlexibleText[] labels;
	public Image[] sprites;
	public FlexibleText scoreMultiplierLabel;
	static ThemeService themeService { get { return AppServices.themeService; } }

	void Start()
	{
		applyTheme(themeService.currentTheme);

		themeService.OnThemeChanged += applyTheme;
	}

	void OnDestroy()
	{
		themeService.OnThemeChanged -= applyTheme;
	}

	void applyTheme(ITheme theme)
	{
		foreach (var label in labels) {
			label.color = theme.uiTextColor;
		}

		foreach (var sprite in sprites) {
			sprite.color = theme.uiTextColor;
		}

		// Index 8 requires every theme to define at least nine piece colours.
		scoreMultiplierLabel.color = theme.pieceColors[8];
	}
}
