/*
 * Applies the current theme to the camera background, the frame, the multiplier label and the
 * finger sprites at Start. It re-applies on every theme change event and unsubscribes on destroy.
 */
using UnityEngine;

public class ThemeController : MonoBehaviour
{
	public Camera cam;
	public SpriteRenderer frame;
	public SpriteRenderer[] fingerSprites;
	public FlexibleWorldText multiplierLabel;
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
		cam.backgroundColor = theme.backgroundColor;
		frame.color = theme.frameColor;
		multiplierLabel.color = theme.uiTextColor;

		foreach (var sprite in fingerSprites) {
			sprite.color = theme.fingerColor;
		}
	}
}
