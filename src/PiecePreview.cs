/*
 * Shows a preview piece carrying the score the current link would produce. On each new link head,
 * the theme service combines the current link score with the number of Linked entities, and the
 * preview displays that value. Round start and removal of the current link score hide it. Listener
 * entities in the game and gameState contexts are created in Start and destroyed with this object.
 */
using Entitas;
using UnityEngine;

public class PiecePreview : MonoBehaviour,
    IRoundStartedListener,
	ILinkHeadListener, ICurrentLinkScoreRemovedListener {

	public PieceView piecePreview;
	Contexts _contexts;
	IGroup<GameEntity> _linked;
	GameEntity _gameListener;
	GameStateEntity _gameStateListener;

	static ThemeService themeService { get { return AppServices.themeService; } }

	void Start() {
		_contexts = Contexts.sharedInstance;
		// The group stays live, so its count at each link head is the current number of linked
		// pieces.
		_linked = _contexts.game.GetGroup(GameMatcher.Linked);
		_gameListener = _contexts.game.CreateEntity();
		_gameListener.AddLinkHeadListener(this);
		_gameStateListener = _contexts.gameState.CreateEntity();
		_gameStateListener.AddRoundStartedListener(this);
		_gameStateListener.AddCurrentLinkScoreRemovedListener(this);
        piecePreview.gameObject.SetActive(false);
	}

	void OnDestroy() {
		_gameListener?.Destroy();
		_gameStateListener?.Destroy();
	}

	public void OnRoundStarted(GameStateEntity entity) {
		piecePreview.gameObject.SetActive(false);
	}

	public void OnLinkHead(GameEntity entity) {
		piecePreview.gameObject.SetActive(true);
		var score = themeService.GetScoreWithLinkCount(_contexts.gameState.currentLinkScore.value, _linked.count);
		piecePreview.OnPieceScore(null, score);
	}

	public void OnCurrentLinkScoreRemoved(GameStateEntity entity) {
		piecePreview.gameObject.SetActive(false);
	}
}
