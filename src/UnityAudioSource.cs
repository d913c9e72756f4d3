/*
 * Adapts a Unity AudioSource to IAudioSource, passing mute, pitch, play, stop, one-shot and
 * scheduled calls straight through.
 */
using UnityEngine;

public class UnityAudioSource : IAudioSource
{
    readonly AudioSource _audioSource;

    public UnityAudioSource(AudioSource audioSource)
    {
        _audioSource = audioSource;
    }

    public bool mute
    {
        get => _audioSource.mute;
        set => _audioSource.mute = value;
    }

    public float pitch
    {
        get => _audioSource.pitch;
        set => _audioSource.pitch = value;
    }

    public void Play()
    {
        _audioSource.Play();
    }

    public void Stop()
    {
        _audioSource.Stop();
    }

    public void PlayOneShot(IAudioClip audioClip, float volume)
    {
        // This is a direct cast, so only clips made by UnityAudioClip.Wrap work; any other
        // IAudioClip throws InvalidCastException.
        var unityAudioClip = (UnityAudioClip)audioClip;
        var clip = unityAudioClip.audioClip;
        _audioSource.PlayOneShot(clip, volume);
    }

    public void PlayScheduled(double time)
    {
        _audioSource.PlayScheduled(time);
    }
}
