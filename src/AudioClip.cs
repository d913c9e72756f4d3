/*
 * Wraps Unity AudioClips as IAudioClip. A static dictionary keeps one wrapper per clip, so
 * repeated Wrap calls return the same object. That lets reference-based sets, such as
 * AudioService's buffer, spot duplicate clips. Cache entries are never removed.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnityAudioClip : IAudioClip
{
    static readonly Dictionary<AudioClip, UnityAudioClip> _cache = new Dictionary<AudioClip, UnityAudioClip>();

    UnityAudioClip(AudioClip audioClip)
    {
        this.audioClip = audioClip;
    }

    public AudioClip audioClip { get; }

    public static UnityAudioClip Wrap(AudioClip audioClip)
    {
        if (!_cache.TryGetValue(audioClip, out var unityAudioClip))
        {
            unityAudioClip = new UnityAudioClip(audioClip);
            _cache.Add(audioClip, unityAudioClip);
        }
        return unityAudioClip;
    }
}

public static class UnityAudioClipExtension
{
    public static UnityAudioClip Wrap(this AudioClip audioClip)
    {
        return UnityAudioClip.Wrap(audioClip);
    }
}
