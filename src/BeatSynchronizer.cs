/*
 * On Start, schedules the shared audio service to play startDelay seconds after the current DSP
 * time. It then reports that same scheduled time to any OnAudioStart subscribers.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class BeatSynchronizer : MonoBehaviour
{
    public delegate void AudioStartAction(double syncTime);
    public event AudioStartAction OnAudioStart;

    public float bpm = 120;
    public float startDelay = 1;

    static AudioService audioService => GameServices.audioService;

    void Start()
    {
        double time = AudioSettings.dspTime;
        audioService.PlayScheduled(time + startDelay);

        if (OnAudioStart != null)
            OnAudioStart(time + startDelay);
    }
}
