/// <summary>
/// Abstracts an audio player: mute, pitch, immediate, one-shot and scheduled playback.
/// </summary>
public interface IAudioSource
{
    bool mute { get; set; }

    float pitch { get; set; }

    void Play();

    void Stop();

    void PlayOneShot(IAudioClip audioClip, float volume);

    void PlayScheduled(double time);
}
