/*
 * Once at start-up, reads the device safe area, turns it into whole-pixel insets measured from
 * each screen edge, and stores them in the unique game-state SafeArea together with the configured
 * banner height and position.
 */
using Entitas;
using UnityEngine;

public sealed class SafeAreaSystem : IInitializeSystem
{
    private readonly Contexts _contexts;

    private static ConfigService configService => AppServices.configService;

    public SafeAreaSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Initialize()
    {
        var safeArea = Screen.safeArea;
        var screenHeight = Screen.height;

        // The int casts truncate fractional edges. top holds the upper edge rather than an inset;
        // it becomes one when SetSafeArea is called, for example 2340 - 2250 = 90.
        var top = (int)safeArea.yMax;
        var bottom = (int)safeArea.yMin;
        var left = (int)safeArea.xMin;
        var right = Screen.width - (int)safeArea.xMax;

        var bannerSize = configService.viewConfig.bannerHeight;
        var bannerPosition = configService.viewConfig.bannerPosition;

        _contexts.gameState.SetSafeArea(screenHeight - top, bottom, left, right, bannerSize, bannerPosition);
    }
}
