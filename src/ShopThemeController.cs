/*
 * Colors every listed Image with the current theme's UI text color at Start, and again on each
 * theme change until the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopThemeController : MonoBehaviour
{
	public Image[] sprites;

	private static ThemeService themeService => AppServices.themeService;

	private void Start()
	{
		applyTheme(themeService.currentTheme);
		themeService.OnThemeChanged += applyTheme;
	}

	private void OnDestroy()
	{
		themeService.OnThemeChanged -= applyTheme;
	}

	private void applyTheme(ITheme theme)
	{
		// An empty array, or a theme change with no images assigned, does nothing.
		foreach (Image image in sprites)
		{
			image.color = theme.uiTextColor;
		}
	}
}
