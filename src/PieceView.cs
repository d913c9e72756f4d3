using System.Collections.Generic;
using DG.Tweening;
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;
using BigInteger = System.Numerics.BigInteger;

/// <summary>
/// The "Piece" prefab's view. Link binds it to a piece entity: the view is the entity's position
/// source, shows its score in theme colours, turns touches into link and resolve input, and plays
/// the merge and disappear animations that the pending sets wait on.
/// </summary>
public class PieceView : MonoBehaviour, IView, ISyncPosition,
    IPieceScoreListener, IPositionListener, IForcePositionListener, IShuffleImpulseListener,
    ILinkedListener, ILinkedRemovedListener, IHintListener, IHintRemovedListener, IGameDestroyedListener,
    IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler {

    public SpriteRenderer background;
    public SpriteRenderer foreground;
    public SpriteRenderer special;
    public FlexibleWorldText scoreLabel;

    static ThemeService themeService { get { return AppServices.themeService; } }
    static ConfigService configService { get { return AppServices.configService; } }
    static AudioService audioService { get { return GameServices.audioService; } }

    // One finger drags across the board, so the press state is shared by all pieces.
    static bool _pressed;

    public string assetName { get; set; }

    Contexts _contexts;
    GameEntity _entity;
    BigInteger _score;
    bool _linked;
    bool _hint;
    bool _themeSubscribed;
    Vector2 _syncedPosition;
    Vector3 _baseScale = Vector3.one;
    Tween _punchTween;
    Tween _hintTween;
    Tween _moveTween;

    public void Link(IEntity entity, IContext context) {
        _contexts = Contexts.sharedInstance;
        _baseScale = transform.localScale;
        _entity = (GameEntity)entity;
        // Retained so the entity object stays this piece while a pending set still holds it.
        _entity.Retain(this);
        gameObject.name = assetName + (_entity.hasId ? " " + _entity.id.value : "");
        if (_entity.hasPosition) {
            setPosition(_entity.position.value);
        }

        _entity.AddSyncPosition(this);
        _entity.AddPieceScoreListener(this);
        _entity.AddPositionListener(this);
        _entity.AddForcePositionListener(this);
        _entity.AddShuffleImpulseListener(this);
        _entity.AddLinkedListener(this);
        _entity.AddLinkedRemovedListener(this);
        _entity.AddHintListener(this);
        _entity.AddHintRemovedListener(this);
        _entity.AddGameDestroyedListener(this);

        _linked = _entity.isLinked;
        _hint = _entity.isHint;
        if (_entity.hasPieceScore) {
            _score = _entity.pieceScore.value;
        }
        applyLook();
    }

    /// <summary>
    /// SyncPositionSystem reads this every frame and writes it into Position.
    /// </summary>
    public Vector2 position {
        get {
            _syncedPosition = transform.position;
            return _syncedPosition;
        }
    }

    #region Listeners

    /// <summary>
    /// The entity is null for the preview piece, which only shows the score.
    /// </summary>
    public void OnPieceScore(GameEntity entity, BigInteger value) {
        _score = value;
        applyLook();
        if (entity == null) {
            return;
        }

        var viewConfig = configService.viewConfig;
        if (entity.isMerged) {
            // The kept piece punches when the merging pieces arrive.
            punch(viewConfig.pieceMergePunchScale, viewConfig.pieceAnimationDuration, viewConfig.pieceAnimationDuration);
            queueAudio(viewConfig.pieceMergeK, 1f);
        } else if (entity.isDoublePieceScoreBoosted) {
            punch(viewConfig.pieceMergePunchScale, viewConfig.doublePieceScoreBoostAnimationDuration, 0);
        }
    }

    public void OnPosition(GameEntity entity, Vector2 value) {
        // SyncPositionSystem writes back what it read from this view. Any other value was set by
        // the game (the shuffle boost re-adds Position), so the view moves there.
        if (value != _syncedPosition) {
            setPosition(value);
        }
    }

    public void OnForcePosition(GameEntity entity, Vector2 value) {
        setPosition(value);
        var viewConfig = configService.viewConfig;
        punch(viewConfig.pieceLandPunchScale, viewConfig.pieceAnimationDuration, 0);
    }

    /// <summary>
    /// Without physics the impulse is applied as a displacement.
    /// </summary>
    public void OnShuffleImpulse(GameEntity entity, Vector2 value) {
        transform.position += (Vector3)value;
    }

    /// <summary>
    /// Each further piece in the chain plays the link sound a step higher.
    /// </summary>
    public void OnLinked(GameEntity entity) {
        _linked = true;
        applyLook();
        var viewConfig = configService.viewConfig;
        var linkedCount = _contexts.game.GetGroup(GameMatcher.Linked).count;
        queueAudio(viewConfig.pieceLink, 1f + (linkedCount - 1) * viewConfig.pieceLinkedPitchDistance);
    }

    public void OnLinkedRemoved(GameEntity entity) {
        _linked = false;
        applyLook();
    }

    public void OnHint(GameEntity entity) {
        _hint = true;
        applyLook();
        var viewConfig = configService.viewConfig;
        _hintTween?.Kill();
        _hintTween = transform.DOPunchScale(viewConfig.pieceLandPunchScale, viewConfig.pieceAnimationDuration * 2, viewConfig.pieceVibrato, viewConfig.pieceElasticity)
            .SetLoops(-1).Play();
    }

    public void OnHintRemoved(GameEntity entity) {
        _hint = false;
        _hintTween?.Kill();
        _hintTween = null;
        transform.localScale = _baseScale;
        applyLook();
    }

    /// <summary>
    /// A merging piece flies into the piece it merges with and a disappearing piece shrinks away.
    /// Each is listed in its pending set until its animation ends; the systems waiting on the set
    /// act when a replace leaves it empty. Any other destroyed piece goes at once.
    /// </summary>
    public void OnDestroyed(GameEntity entity) {
        var gameState = _contexts.gameState;
        var duration = configService.viewConfig.pieceAnimationDuration;
        stopTweens();
        if (entity.hasMergeWith) {
            if (!gameState.hasPendingMerge) {
                gameState.ReplacePendingMerge(new HashSet<GameEntity>());
            }
            gameState.pendingMerge.value.Add(entity);
            var target = entity.mergeWith.value;
            var from = transform.position;
            var to = target.hasPosition ? (Vector3)target.position.value : from;
            _moveTween = DOTween.To(() => 0f, t => {
                // Follows the kept piece while it still exists.
                if (target.isEnabled && target.hasPosition) {
                    to = target.position.value;
                }
                transform.position = Vector3.LerpUnclamped(from, to, t);
            }, 1f, duration).SetEase(Ease.InQuad).OnComplete(() => {
                // A new round replaces the set, so only a set that still holds the piece is replaced.
                if (gameState.hasPendingMerge && gameState.pendingMerge.value.Remove(entity)) {
                    gameState.ReplacePendingMerge(gameState.pendingMerge.value);
                }
                _moveTween = null;
                Destroy(gameObject);
            }).Play();
        } else if (entity.isDisappear) {
            if (!gameState.hasPendingDisappear) {
                gameState.ReplacePendingDisappear(new HashSet<GameEntity>());
            }
            gameState.pendingDisappear.value.Add(entity);
            _moveTween = transform.DOScale(Vector3.zero, duration).SetEase(Ease.InBack).OnComplete(() => {
                if (gameState.hasPendingDisappear && gameState.pendingDisappear.value.Remove(entity)) {
                    gameState.ReplacePendingDisappear(gameState.pendingDisappear.value);
                }
                _moveTween = null;
                Destroy(gameObject);
            }).Play();
        } else {
            Destroy(gameObject);
        }
    }

    #endregion

    #region Touch

    public void OnPointerDown(PointerEventData eventData) {
        if (isLinkable()) {
            _pressed = true;
            _contexts.inputAction.CreateLink(_entity);
        }
    }

    public void OnPointerEnter(PointerEventData eventData) {
        // Only a drag that started on a piece links further pieces.
        if (_pressed && isLinkable()) {
            _contexts.inputAction.CreateLink(_entity);
        }
    }

    /// <summary>
    /// Releasing resolves the chain; while the tutorial runs, the tutorial checks it first.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData) {
        if (!_pressed) {
            return;
        }
        _pressed = false;
        // The release may reach another piece than the press did.
        var contexts = Contexts.sharedInstance;
        if (contexts.gameState.isTutorialComplete) {
            contexts.inputAction.CreateResolveBoard();
        } else {
            contexts.inputAction.CreateResolveTutorial();
        }
    }

    bool isLinkable() {
        return _entity != null && _entity.isEnabled && !_entity.isDestroyed;
    }

    #endregion

    #region Look

    /// <summary>
    /// Predefined pieces copy the theme's emoji prefab like UIEmojiPiece.SetEmoji; other themes
    /// colour the piece and its score label by score. Linked and hinted pieces take the highlight
    /// colour.
    /// </summary>
    void applyLook() {
        if (!_themeSubscribed) {
            _themeSubscribed = true;
            themeService.OnThemeChanged += onThemeChanged;
        }

        var theme = themeService.currentTheme;
        if (theme.usePredefinedPieces) {
            var emoji = themeService.GetPredefinedPiece(theme, _score);
            copyLayer(background, emoji, "Background");
            copyLayer(foreground, emoji, "Foreground");
            copyLayer(special, emoji, "Special");
            if (scoreLabel != null) {
                scoreLabel.gameObject.SetActive(false);
            }
        } else {
            if (background != null) {
                background.color = themeService.GetPieceColor(_score);
            }
            if (foreground != null) {
                foreground.gameObject.SetActive(false);
            }
            if (special != null) {
                special.gameObject.SetActive(false);
            }
            if (scoreLabel != null) {
                scoreLabel.gameObject.SetActive(true);
                scoreLabel.text = _score.ToBigNumberStringBase2(false);
                scoreLabel.color = themeService.GetScoreColor(_score);
            }
        }

        if ((_linked || _hint) && background != null) {
            background.color = themeService.GetPieceHighlightColor(_score);
        }
    }

    /// <summary>
    /// Copies one layer of the emoji prefab; a layer without a sprite is hidden, except the
    /// background.
    /// </summary>
    static void copyLayer(SpriteRenderer layer, GameObject emoji, string child) {
        if (layer == null) {
            return;
        }
        var source = emoji != null ? emoji.transform.Find(child) : null;
        var renderer = source != null ? source.GetComponent<SpriteRenderer>() : null;
        layer.sprite = renderer != null ? renderer.sprite : null;
        if (renderer != null) {
            layer.color = renderer.color;
        }
        layer.gameObject.SetActive(child == "Background" || layer.sprite != null);
    }

    void onThemeChanged(ITheme theme) {
        applyLook();
    }

    #endregion

    void setPosition(Vector2 value) {
        transform.position = new Vector3(value.x, value.y, transform.position.z);
    }

    void punch(Vector3 scale, float duration, float delay) {
        if (_hintTween != null) {
            return;
        }
        var viewConfig = configService.viewConfig;
        _punchTween?.Kill();
        transform.localScale = _baseScale;
        _punchTween = transform.DOPunchScale(scale, duration, viewConfig.pieceVibrato, viewConfig.pieceElasticity)
            .SetDelay(delay).Play();
    }

    static void queueAudio(AudioClip clip, float pitch) {
        if (clip != null) {
            audioService.QueueAudioWithPitch(clip.Wrap(), 1f, pitch);
        }
    }

    void stopTweens() {
        _punchTween?.Kill();
        _hintTween?.Kill();
        _moveTween?.Kill();
        _punchTween = _hintTween = _moveTween = null;
        transform.localScale = _baseScale;
    }

    void OnDestroy() {
        _punchTween?.Kill();
        _hintTween?.Kill();
        _moveTween?.Kill();
        if (_themeSubscribed) {
            themeService.OnThemeChanged -= onThemeChanged;
        }
        if (_entity != null) {
            _entity.Release(this);
            _entity = null;
        }
    }
}
