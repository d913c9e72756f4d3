using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Brings the game up as the host does: a fresh engine, contexts and player prefs, the scene with
/// GameController, then frames.
/// </summary>
public sealed class TestGame {

    public readonly Scene scene;

    public Contexts contexts { get { return Contexts.sharedInstance; } }

    /// <summary>
    /// prefs runs before the scene loads, e.g. to give consent or finish the tutorial.
    /// </summary>
    public TestGame(Action prefs = null, bool consent = true) {
        Reset();
        if (consent) {
            PlayerPrefs.SetInt("gdprConsent", 1);
        }
        prefs?.Invoke();
        scene = new Scene(Scene.configDirectory);
        scene.Frames(0.5f);
    }

    /// <summary>
    /// A fresh engine, contexts and prefs file, and the main-thread dispatcher made anew.
    /// </summary>
    public static void Reset() {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json"));
        StandInEngine.Reset();
        Contexts.sharedInstance = null;
        typeof(MainThreadDispatcher).GetField("_isInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    public static void TutorialDone() {
        PlayerPrefs.SetInt("tutorialComplete", 1);
    }

    public void Frames(float seconds) {
        scene.Frames(seconds);
    }

    public bool Tap(string target) {
        var tapped = scene.Tap(target);
        scene.Frames(Scene.FrameTime);
        return tapped;
    }
}
