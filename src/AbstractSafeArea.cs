/*
 * Turns the game-state safe-area insets into a pixel rectangle and passes it to the subclass's
 * UpdateLayout. Awake makes a game-state entity that carries this object as a safe-area listener.
 * If a SafeArea already exists, Awake applies it at once, and later values arrive through
 * OnSafeArea. OnDestroy destroys the listener entity.
 */
using System;
using Entitas;
using UnityEngine;

public abstract class AbstractSafeArea : MonoBehaviour, ISafeAreaListener
{
    protected Contexts _contexts;
    GameStateEntity _safeAreaListener;

    protected abstract void UpdateLayout(Rect area);

    protected virtual void Awake()
    {
        _contexts = Contexts.sharedInstance;

        _safeAreaListener = _contexts.gameState.CreateEntity();

        _safeAreaListener.AddSafeAreaListener(this);

        // Replays the current value, because a listener added after SafeArea was set would
        // otherwise never get it; subclasses must set up their own fields before calling
        // base.Awake.
        if (_contexts.gameState.hasSafeArea)
        {
            var safeAreaComponent = _contexts.gameState.safeArea;

            OnSafeArea(
                _contexts.gameState.safeAreaEntity,
                safeAreaComponent.top,
                safeAreaComponent.bottom,
                safeAreaComponent.left,
                safeAreaComponent.right,
                safeAreaComponent.bannerSize,
                safeAreaComponent.bannerPosition);
        }
    }

    void OnDestroy()
    {
        _safeAreaListener.Destroy();
    }

    public void OnSafeArea(
        GameStateEntity entity,
        int top,
        int bottom,
        int left,
        int right,
        int bannerSize,
        BannerPosition bannerPosition)
    {
        var area = new Rect();
        // Clamping each inset at zero means a negative inset can never push the rectangle past the
        // screen edge.
        area.yMax = Screen.height - Math.Max(0, top);
        area.yMin = Math.Max(0, bottom);
        left = right = 0;
        area.xMin = left;
        area.xMax = Screen.width - right;

        // A top or bottom banner takes bannerSize pixels off that edge; any other position leaves
        // the rectangle as it is.
        switch (bannerPosition)
        {
            case BannerPosition.Top:
                area.yMax -= bannerSize;
                break;
            case BannerPosition.Bottom:
                area.yMin += bannerSize;
                break;
        }

        UpdateLayout(area);
    }
}
