using System;
using UnityEngine;

/// <summary>
/// Engine time since start, unscaled so it runs on while a popup or an ad sets timeScale to 0,
/// and the local wall clock.
/// </summary>
public class UnityTimeProvider : ITimeProvider {

    public float time { get { return Time.unscaledTime; } }

    public float deltaTime { get { return Time.deltaTime; } }

    public DateTime now { get { return DateTime.Now; } }
}
