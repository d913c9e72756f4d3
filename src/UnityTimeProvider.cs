using System;
using UnityEngine;

/// <summary>
/// Engine time (scaled) and the local wall clock.
/// </summary>
public class UnityTimeProvider : ITimeProvider {

    public float time { get { return Time.time; } }

    public float deltaTime { get { return Time.deltaTime; } }

    public DateTime now { get { return DateTime.Now; } }
}
