/*
 * Shows a popup that previews piece values. Show fades the background in, pops the content in with
 * an overshoot, and fills up to seven piece slots from the configured spawn scores scaled by the
 * current piece score boosts. The close button is wired only once the scale-in finishes in
 * onShown, and unwired at the start of Hide. Hide then fades and shrinks the content before
 * reporting onHidden.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using BigInteger = System.Numerics.BigInteger;


public class InfoPopup : AbstractPopup {

	public Button closeButton;
	public FlexibleBackground background;
	public Transform scaleContainer;

	public float fadeInDuration;
	public float scaleDuration;

	public UIEmojiPiece pieceLeft;
	public UIEmojiPiece piece0;
	public UIEmojiPiece piece1;
	public UIEmojiPiece piece2;
	public UIEmojiPiece piece3;
	public UIEmojiPiece piece4;
	public UIEmojiPiece piece5;
	public UIEmojiPiece pieceRight;

	public Sprite defaultSprite;

	#region Services

	static ThemeService themeService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.themeService;
	}}

	static ConfigService configService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.configService;
	}}

	#endregion

	public override string id { get { return "Info"; } }

	Contexts _contexts;

	#region MonoBehaviour

	public override void Awake()
	{
		base.Awake();
		_contexts = Contexts.sharedInstance;
	}

	#endregion

	#region Protected

	public override void Show(Action onShowComplete)
	{
		base.Show(onShowComplete);

		Color shownColor = background.color;

		Color tempColor = background.color;
		tempColor.a = 0;
		background.color = tempColor;

		// reset alpha here to prevent the flickering in editor on start transition
		shownColor.a = background.alpha;

		// The fade runs over fadeInDuration, and the scale tween below waits that same time as a
		// delay, so the content only grows after the background is fully shown.
		DOTween.To(() => background.color, c => background.color = c, shownColor, fadeInDuration)
		.Play();

		scaleContainer.localScale = Vector3.zero;
		scaleContainer.DOScale(Vector3.one, scaleDuration)
		.SetEase(Ease.OutBack)
		.SetDelay(fadeInDuration)
		.OnComplete(onShown)
		.Play();

		setPieceScoreWindow();
	}

	/// <summary>
	/// Slots piece0 to piece4 show boosted spawn scores 0 to 4; pieceLeft shows half of slot 0 and
	/// pieceRight shows double slot 4. When slot 0 is exactly 2, pieceLeft is left unset and
	/// hidden, since half would be 1. For example, spawn score 2 with one boost gives 4, so
	/// pieceLeft shows 2 and stays visible.
	/// </summary>
	void setPieceScoreWindow()
	{
		var theme = themeService.currentTheme;
		if (theme.usePredefinedPieces) {
			piece0.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(0)));
			piece1.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(1)));
			piece2.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(2)));
			piece3.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(3)));
			piece4.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(4)));
			if (getScoreAtIndex(0) != 2)
			{
				pieceLeft.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(0)/2));
			}
			pieceRight.SetEmoji(themeService.GetPredefinedPiece(theme, getScoreAtIndex(4) * 2));
		} else {
			piece0.SetNormalPieceScore(defaultSprite, getScoreAtIndex(0));
			piece1.SetNormalPieceScore(defaultSprite, getScoreAtIndex(1));
			piece2.SetNormalPieceScore(defaultSprite, getScoreAtIndex(2));
			piece3.SetNormalPieceScore(defaultSprite, getScoreAtIndex(3));
			piece4.SetNormalPieceScore(defaultSprite, getScoreAtIndex(4));
			if (getScoreAtIndex(0) != 2)
			{
				pieceLeft.SetNormalPieceScore(defaultSprite, getScoreAtIndex(0)/2);
			}
			pieceRight.SetNormalPieceScore(defaultSprite, getScoreAtIndex(4) * 2);
		}
		pieceLeft.gameObject.SetActive(getScoreAtIndex(0) != 2);
	}

	/// <summary>
	/// Returns spawnScores[index] doubled once per piece score boost, i.e. times two to the boost
	/// count: 8 with 3 boosts gives 64. BigInteger keeps large boost counts from overflowing. Zero
	/// or negative boosts return the base score, and index must lie within spawnScores.
	/// </summary>
	BigInteger getScoreAtIndex(int index)
	{
		BigInteger scoreAtIndex = configService.gameConfig.spawnScores[index];
		for (int i = 0; i < _contexts.gameState.pieceScoreBoosts.value; i++)
		{
			scoreAtIndex *= 2;
		}
		return scoreAtIndex;
	}

	protected override void onShown()
	{
		closeButton.onClick.AddListener(onCloseClicked);
		base.onShown();
	}

	public override void Hide(Action onHideComplete)
	{
		base.Hide(onHideComplete);
		closeButton.onClick.RemoveListener(onCloseClicked);

		Color color = background.color;
		color.a = 0.0F;

		DOTween.To(() => background.color, c => background.color = c, color, scaleDuration)
		.Play();

		scaleContainer.DOScale(Vector3.zero, scaleDuration)
		.SetEase(Ease.InBack)
		.OnComplete(onHidden)
		.Play();
	}

	#endregion

	#region Private

	void onCloseClicked()
	{
		popupService.Pop();
	}

	#endregion
}
