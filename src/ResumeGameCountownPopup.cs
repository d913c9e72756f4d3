/*
 * Plays a countdown when the game-state resume countdown event fires. Each entry of timerMessages
 * is shown for interval seconds, and isResumeGameCountdown is cleared once all entries have run.
 */
using System.Collections;

using UnityEngine;

using DG.Tweening;


public class ResumeGameCountownPopup : MonoBehaviour, IResumeGameCountdownListener {

	#region Services
	
	static ThemeService themeService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.themeService;
	}}

	#endregion

	public FlexibleText timerIndicator;
	public string[] timerMessages;
	public float interval = 1.0f;

	Contexts _contexts;
	GameStateEntity _gameStateListener;

	#region MonoBehaviour

	void Awake()
	{
		_contexts = Contexts.sharedInstance;
		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddResumeGameCountdownListener(this);
		
		timerIndicator.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		_gameStateListener.Destroy();
	}

	#endregion

	#region IResumeGameCountdownListener implementation

	public void OnResumeGameCountdown(GameStateEntity entity)
	{
		timerIndicator.gameObject.SetActive(true);
		// The coroutine is started by name, so renaming startCountdown breaks this call without a
		// compile error.
		StartCoroutine("startCountdown");
	}

	/// <summary>
	/// With three messages and an interval of 1, the flag clears after about 3 seconds; an empty
	/// array clears it at once.
	/// </summary>
	IEnumerator startCountdown()
	{
		int currentMessageIndex = 0;
		while(currentMessageIndex < timerMessages.Length)
		{
			var timerMessage = timerMessages[currentMessageIndex++];
			animateTimerIndicator(timerMessage);
			yield return new WaitForSeconds(interval);
		}
		_contexts.gameState.isResumeGameCountdown = false;
	}

	void animateTimerIndicator(string message)
	{
		timerIndicator.gameObject.SetActive(true);
		timerIndicator.text = message;

		Color shownColor = themeService.currentTheme.uiTextColor;

		Color hideColor = shownColor;
		hideColor.a = 0;
		timerIndicator.color = hideColor;

		// Fades in over 20% of interval, holds for 60% and fades out over 20%; with an interval of
		// 1 that is 0.2, 0.6 and 0.2 seconds. This matches the full-interval scale below, which
		// then deactivates the text.
		DOTween.Sequence()
			.Append(DOTween.To(
				() => timerIndicator.color, 
				c => timerIndicator.color = c, 
				shownColor, 
				interval*0.2f
			))
			.AppendInterval(interval*0.6F)
			.Append(DOTween.To(
				() => timerIndicator.color, 
				c => timerIndicator.color = c, 
				hideColor, 
				interval*0.2f
			))
			.Play();

		timerIndicator.transform.localScale = Vector3.zero;
		timerIndicator.transform.DOScale(Vector3.one, interval)
			.OnComplete(()=>timerIndicator.gameObject.SetActive(false))
			.Play();
	}

	#endregion
}
