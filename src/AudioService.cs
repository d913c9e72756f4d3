/*
 * Collects one-shot sounds in a queue and plays them in a single PlayAll flush through one
 * IAudioSource. It also passes mute, play, stop and scheduled play straight to that source. Each
 * queued entry carries its own volume and pitch. The random service is used only by the
 * volume-range overload, to vary volume.
 */
using System.Collections.Generic;

public class AudioService
{
    readonly IAudioSource _audioSource;
    readonly RandomService _viewRandomService;

    readonly List<AudioTuple> _audioQueue = new List<AudioTuple>();
    readonly HashSet<IAudioClip> _audioBuffer = new HashSet<IAudioClip>();

    public AudioService(IAudioSource audioSource, RandomService viewRandomService)
    {
        _audioSource = audioSource;
        _viewRandomService = viewRandomService;
    }

    public bool mute
    {
        get => _audioSource.mute;
        set => _audioSource.mute = value;
    }

    public void Play()
    {
        _audioSource.Play();
    }

    public void Stop()
    {
        _audioSource.Stop();
    }

    public void PlayScheduled(double time)
    {
        _audioSource.PlayScheduled(time);
    }

    public void PlayAll()
    {
        // The buffer is reset on each flush, so a clip plays at most once per PlayAll call, and
        // the first queued entry for it decides its volume and pitch.
        _audioBuffer.Clear();

        foreach (var audioTuple in _audioQueue)
        {
            // Avoid adding the same sound multiple times
            if (_audioBuffer.Add(audioTuple.audioClip))
            {
                // Pitch is set on the shared source just before each one-shot it applies to.
                _audioSource.pitch = audioTuple.pitch;
                _audioSource.PlayOneShot(audioTuple.audioClip, audioTuple.volume);
            }
        }
        _audioQueue.Clear();
    }

    public void QueueAudio(IAudioClip audioClip, float volume = 1.0f)
    {
        _audioQueue.Add(new AudioTuple(audioClip, volume, 1.0f));
    }

    public void QueueAudioWithPitch(IAudioClip audioClip, float volume, float pitch)
    {
        _audioQueue.Add(new AudioTuple(audioClip, volume, pitch));
    }

    public void QueueAudio(IAudioClip audioClip, float volume, float volumeRange)
    {
        // Volume is drawn between volume minus volume times range and volume itself. For example,
        // volume 0.8 and range 0.25 ask the random service for a value from 0.6 to 0.8, played at
        // pitch 1.
        QueueAudio(audioClip, _viewRandomService.Float(volume - volume * volumeRange, volume));
    }

    class AudioTuple
    {
        public readonly float volume;
        public readonly IAudioClip audioClip;
        public readonly float pitch;

        public AudioTuple(IAudioClip audioClip, float volume, float pitch)
        {
            this.audioClip = audioClip;
            this.volume = volume;
            this.pitch = pitch;
        }
    }
}
