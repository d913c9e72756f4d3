/*
 * Self-dismissing popup that previews the current boosted spawn piece. Show computes the piece
 * score and fills either an emoji or a coloured label and image, depending on the theme. It then
 * fades the background in and plays a scale-up sequence. After the stay interval, onShown
 * completes the show and immediately pops the popup. Hide fades the background out and scales to
 * zero before onHidden.
 */
using System.Numerics;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BadgeNotificationPopup : AbstractPopup
{
	public Image pieceImage;
	public FlexibleText pieceScoreLabel;
	public UIEmojiPiece emoji;

	public FlexibleBackground background;

	public float scaleUpDuration;

	public float stayDuration;

	public float scaleDownDuration;

	Sequence _showTween;
	Sequence _hideTween;

	static ConfigService configService { get { return AppServices.configService; } }

	static ThemeService themeService { get { return AppServices.themeService; } }

	public override string id { get { return "BoostPieceScore"; } }

	public override void Show(System.Action onShowComplete)
	{
		base.Show(onShowComplete);

		// Doubles the first spawn score once per boost, e.g. spawn score 2 with 3 boosts gives 16;
		// BigInteger lets repeated doubling grow without overflow.
		var score = (BigInteger)configService.gameConfig.spawnScores[0];
		for (int i = 0; i < Contexts.sharedInstance.gameState.pieceScoreBoosts.value; i++) {
			score *= 2;
		}

		if (themeService.currentTheme.usePredefinedPieces) {
			pieceScoreLabel.gameObject.SetActive(false);
			pieceImage.gameObject.SetActive(false);
			emoji.gameObject.SetActive(true);

			pieceScoreLabel.color = themeService.GetScoreColor(score);
			emoji.SetEmoji(themeService.GetPredefinedPiece(themeService.currentTheme, score));
		} else {
			pieceScoreLabel.gameObject.SetActive(true);
			pieceImage.gameObject.SetActive(true);
			emoji.gameObject.SetActive(false);

			pieceScoreLabel.text = score.ToBigNumberStringBase2(false);
			pieceImage.color = themeService.GetPieceColor(score);
			pieceScoreLabel.color = themeService.GetScoreColor(score);
		}

		if (_showTween != null) {
			_showTween.Kill();
		}
		// Starts from zero scale so the sequence grows the popup from nothing.
		gameObject.transform.localScale = UnityEngine.Vector3.zero;

		// The background is made fully transparent first, then tweened back to its configured
		// alpha over the scale-up duration.
		var colorFade = background.color;
		colorFade.a = 0;
		background.color = colorFade;
		colorFade.a = background.alpha;

		DOTween.To(
			() => background.color,
			c => background.color = c,
			colorFade,
			scaleUpDuration
		).Play();

		_showTween = DOTween.Sequence()
			.Append(transform.DOScale(new UnityEngine.Vector3(1.17f, 1.17f), scaleUpDuration).SetEase(Ease.OutBack))
			.AppendInterval(stayDuration)
			.OnComplete(onShown)
			.Play();
	}

	protected override void onShown()
	{
		base.onShown();

		// Popping right after the show completes makes the popup dismiss itself once stayDuration
		// has passed.
		popupService.Pop();
	}

	public override void Hide(System.Action onHideComplete)
	{
		base.Hide(onHideComplete);

		if (_hideTween != null) {
			_hideTween.Kill();
		}

		var colorFade = background.color;
		colorFade.a = 0;

		DOTween.To(
			() => background.color,
			c => background.color = c,
			colorFade,
			scaleDownDuration
		).Play();

		_hideTween = DOTween.Sequence()
			.Append(transform.DOScale(UnityEngine.Vector3.zero, scaleDownDuration).SetEase(Ease.InBack))
			.OnComplete(onHidden)
			.Play();
	}
}
