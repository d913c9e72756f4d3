/*
 * Booster tutorial popup that pauses the game while open. Show clears the video render texture and
 * loads the icon, text and clip for the booster stored in game state. It then fades the background
 * in and scales the content up. onShown freezes time, requests a game pause and wires both buttons
 * to pop the popup. Hide unwires the buttons, restores time and resumes the game, then fades and
 * scales out to onHidden.
 */
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class BoosterTutorialPopup : AbstractPopup
{
	public Button closeButton;
	public FlexibleUIButton okButton;
	public FlexibleBackground background;
	public Transform scaleContainer;

	public Image boosterIcon;
	public TextMeshProUGUI boosterExplanationTextView;
	public VideoPlayer boosterVideoPlayer;

	public Texture clearTex;
	public RenderTexture renderTex;

	public float fadeInDuration;
	public float scaleDuration;
	public List<BoostTutorialViewData> boostTutorialViewData;
	Contexts _contexts;

	static TapticFeedbackService tapticFeedbackService { get { return AppServices.tapticFeedbackService; } }

	static ThemeService themeService { get { return AppServices.themeService; } }

	public override string id { get { return "BoostTutorial"; } }

	public override void Awake()
	{
		base.Awake();
		_contexts = Contexts.sharedInstance;
		// Clears the render texture so the last frame of a previous clip does not show.
		Graphics.Blit(clearTex, renderTex);
	}

	public override void Show(System.Action onShowComplete)
	{
		Graphics.Blit(clearTex, renderTex);

		// Without booster tutorial state, the view keeps whatever booster data it last showed.
		if (_contexts.gameState.hasBoosterTutorialState) {
			SetBoosterTutorial(_contexts.gameState.boosterTutorialState.value);
		}

		base.Show(onShowComplete);

		var colorFade = background.color;
		colorFade.a = 0;
		background.color = colorFade;
		colorFade.a = background.alpha;

		DOTween.To(
			() => background.color,
			c => background.color = c,
			colorFade,
			fadeInDuration
		).Play();

		scaleContainer.localScale = Vector3.zero;
		// The scale-up is delayed by the fade-in, so onShown runs after fadeInDuration plus
		// scaleDuration.
		scaleContainer.DOScale(Vector3.one, scaleDuration).SetEase(Ease.OutBack).SetDelay(fadeInDuration).OnComplete(onShown).Play();

		tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
	}

	protected override void onShown()
	{
		// Time scale 0 freezes scaled time. Hide sets it back to 1 before starting its tweens, so
		// those tweens can run.
		Time.timeScale = 0;
		_contexts.inputAction.CreatePauseGame(true);

		closeButton.onClick.AddListener(
			onCloseClicked
		);

		okButton.onClick.AddListener(
			onCloseClicked
		);

		base.onShown();
	}

	public override void Hide(System.Action onHideComplete)
	{
		base.Hide(onHideComplete);

		closeButton.onClick.RemoveListener(onCloseClicked);
		okButton.onClick.RemoveListener(onCloseClicked);

		Time.timeScale = 1;
		_contexts.inputAction.CreateResumeGame();

		var colorFade = background.color;
		colorFade.a = 0;

		DOTween.To(
			() => background.color,
			c => background.color = c,
			colorFade,
			scaleDuration
		).Play();

		scaleContainer.DOScale(Vector3.zero, scaleDuration).SetEase(Ease.InBack).OnComplete(onHidden).Play();
	}

	void onCloseClicked()
	{
		popupService.Pop();
	}

	public void SetBoosterTutorial(BoostType booster)
	{
		// Expects boostTutorialViewData to contain an entry whose type matches the booster.
		var viewData = boostTutorialViewData.Find(d => d.type == booster);
		boosterExplanationTextView.text = viewData.explanation;
		boosterIcon.sprite = viewData.icon;
		boosterVideoPlayer.clip = viewData.clip;
	}
}
