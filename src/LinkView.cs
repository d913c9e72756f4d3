/*
 * Draws the current link chain as a line. A listener entity registered in Start shows the line
 * when a new link head appears, tinted with that piece's theme color, and hides it when the link
 * origin is removed; Update rebuilds the points by walking the chain from the origin entity.
 */
using System.Collections.Generic;
using UnityEngine;

public class LinkView : MonoBehaviour,
	ILinkHeadListener, ILinkOriginRemovedListener {

	public LineRenderer link;

	Contexts _contexts;
	GameEntity _gameListener;
	readonly List<Vector3> _linkPositions = new List<Vector3>();

	static ThemeService themeService { get { return AppServices.themeService; } }

	void Start() {
		_contexts = Contexts.sharedInstance;
		_gameListener = _contexts.game.CreateEntity();
		_gameListener.AddLinkHeadListener(this);
		_gameListener.AddLinkOriginRemovedListener(this);
		link.gameObject.SetActive(false);
	}

	void OnDestroy() {
		_gameListener?.Destroy();
	}

	public void OnLinkHead(GameEntity entity) {
		link.gameObject.SetActive(true);
		var color = themeService.GetPieceColor(entity.pieceScore.value);
		link.material.color = color;
		// Rebuilds the points at once, so the newly shown line does not keep stale positions until
		// the next frame.
		Update();
	}

	void Update() {
		_linkPositions.Clear();

		// Follows nextLink from the origin until an entity has none; with no origin entity the
		// line gets zero points.
		for (var e = _contexts.game.linkOriginEntity; e != null; e = e.hasNextLink ? e.nextLink.value : null) {
			var position = e.position.value;
			_linkPositions.Add(new Vector3(position.x, position.y));
		}

		link.positionCount = _linkPositions.Count;
		link.SetPositions(_linkPositions.ToArray());
	}

	public void OnLinkOriginRemoved(GameEntity entity) {
		link.gameObject.SetActive(false);
	}
}
