/*
 * Renders one theme's preview card. Start paints the background, frame, radio, lock overlay and
 * ten sample pieces from the assigned theme config, then wires the select button. Update asks the
 * theme service every frame whether the theme is locked, toggling the overlay and its countdown
 * label. Selecting sets the theme by name and flags a new gameState entity with isThemeChanged.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

public class ThemePreview : MonoBehaviour {
	public Button selectButton;
	public UnityThemeConfig theme;
	public Image background;
	public Image frame;
	public Image radio;
	public UIEmojiPiece colorPreview0;
	public UIEmojiPiece colorPreview1;
	public UIEmojiPiece colorPreview2;
	public UIEmojiPiece colorPreview3;
	public UIEmojiPiece colorPreview4;
	public UIEmojiPiece colorPreview5;
	public UIEmojiPiece colorPreview6;
	public UIEmojiPiece colorPreview7;
	public UIEmojiPiece colorPreview8;
	public UIEmojiPiece colorPreview9;
	public Image lockedImage;
	public Image lockedIcon;
	public FlexibleText lockedLabel;
	public Sprite defaultSprite;

	static ThemeService themeService { get { return AppServices.themeService; } }
	static TimeService timeService { get { return AppServices.timeService; } }

	void Start() {
		previewTheme();
		selectButton.onClick.AddListener(applyTheme);
	}

	/// <summary>
	/// Runs every frame so the countdown text stays current and the overlay disappears as soon as
	/// the lock ends.
	/// </summary>
	void Update() {
		if (themeService.IsThemeLocked(theme)) {
			lockedImage.gameObject.SetActive(true);
			lockedIcon.gameObject.SetActive(true);
			lockedLabel.gameObject.SetActive(true);
			// Readable span from now until the theme's unlock time.
			lockedLabel.text = timeService.GetReadableTimeSpan(timeService.now, themeService.GetLockedUntil(theme));
		} else {
			lockedImage.gameObject.SetActive(false);
			lockedIcon.gameObject.SetActive(false);
			lockedLabel.gameObject.SetActive(false);
		}
	}

	void previewTheme() {
		background.color = theme.backgroundColor;
		frame.color = theme.frameColor;
		radio.color = theme.uiTextColor;

		// The overlay uses the theme background at 0.8 alpha, so the preview stays partly visible
		// beneath it.
		var colorWithAlpha = theme.backgroundColor;
		colorWithAlpha.a = 0.8f;
		lockedImage.color = colorWithAlpha;
		lockedIcon.color = theme.uiTextColor;
		lockedLabel.color = theme.uiTextColor;

		// Predefined-piece themes fill the ten slots with pieces for scores 2, 4, 8 and so on up
		// to 1024, doubling per slot. Other themes tint the default sprite with pieceColors
		// indices 0 through 9, so that array needs at least ten entries.
		if (theme.usePredefinedPieces) {
			colorPreview0.SetEmoji(themeService.GetPredefinedPiece(theme, 2));
			colorPreview1.SetEmoji(themeService.GetPredefinedPiece(theme, 4));
			colorPreview2.SetEmoji(themeService.GetPredefinedPiece(theme, 8));
			colorPreview3.SetEmoji(themeService.GetPredefinedPiece(theme, 16));
			colorPreview4.SetEmoji(themeService.GetPredefinedPiece(theme, 32));
			colorPreview5.SetEmoji(themeService.GetPredefinedPiece(theme, 64));
			colorPreview6.SetEmoji(themeService.GetPredefinedPiece(theme, 128));
			colorPreview7.SetEmoji(themeService.GetPredefinedPiece(theme, 256));
			colorPreview8.SetEmoji(themeService.GetPredefinedPiece(theme, 512));
			colorPreview9.SetEmoji(themeService.GetPredefinedPiece(theme, 1024));
		} else {
			colorPreview0.SetNormalPieceColor(defaultSprite, theme.pieceColors[0]);
			colorPreview1.SetNormalPieceColor(defaultSprite, theme.pieceColors[1]);
			colorPreview2.SetNormalPieceColor(defaultSprite, theme.pieceColors[2]);
			colorPreview3.SetNormalPieceColor(defaultSprite, theme.pieceColors[3]);
			colorPreview4.SetNormalPieceColor(defaultSprite, theme.pieceColors[4]);
			colorPreview5.SetNormalPieceColor(defaultSprite, theme.pieceColors[5]);
			colorPreview6.SetNormalPieceColor(defaultSprite, theme.pieceColors[6]);
			colorPreview7.SetNormalPieceColor(defaultSprite, theme.pieceColors[7]);
			colorPreview8.SetNormalPieceColor(defaultSprite, theme.pieceColors[8]);
			colorPreview9.SetNormalPieceColor(defaultSprite, theme.pieceColors[9]);
		}
	}

	void applyTheme() {
		// Switches the theme by its name, then flags a fresh gameState entity so code watching
		// isThemeChanged sees the switch.
		themeService.SetTheme(theme.name);
		Contexts.sharedInstance.gameState.CreateEntity().isThemeChanged = true;
	}
}
