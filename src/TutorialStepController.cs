/// <summary>
/// Shows only the tutorial step view whose index matches the current tutorial step and hides the
/// others, listening through a game-state entity. All steps start hidden. While the game is paused
/// and the tutorial is incomplete, every step is hidden, and on unpause the current step is shown
/// again.
/// </summary>
public class TutorialStepController : UnityEngine.MonoBehaviour, ICurrentTutorialStepListener, IGamePausedListener, IGamePausedRemovedListener
{
	static UserDataService userDataService { get { return AppServices.userDataService; } }

	public TutorialStepView[] tutorialSteps;

	Contexts _contexts;
	GameStateEntity _gameStateListener;

	void Awake()
	{
		_contexts = Contexts.sharedInstance;
		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddCurrentTutorialStepListener(this);
		_gameStateListener.AddGamePausedListener(this);
		_gameStateListener.AddGamePausedRemovedListener(this);

		hideAll();
	}

	void OnDestroy()
	{
		_gameStateListener.Destroy();
	}

	public void OnCurrentTutorialStep(GameStateEntity entity, int value)
	{
		for (int i = 0; i < tutorialSteps.Length; i++) {
			// A step value outside the array range hides every view.
			if (i == value) {
				tutorialSteps[i].Show();
			} else {
				tutorialSteps[i].Hide();
			}
		}
	}

	public void OnGamePaused(GameStateEntity entity, bool silent)
	{
		if (!_contexts.gameState.isTutorialComplete) {
			hideAll();
		}
	}

	public void OnGamePausedRemoved(GameStateEntity entity)
	{
		if (!_contexts.gameState.isTutorialComplete) {
			// Re-applies the stored step, since the pause hid it.
			OnCurrentTutorialStep(_contexts.gameState.currentTutorialStepEntity, _contexts.gameState.currentTutorialStep.value);
		}
	}

	void hideAll()
	{
		for (int i = 0; i < tutorialSteps.Length; i++) {
			tutorialSteps[i].Hide();
		}
	}
}
