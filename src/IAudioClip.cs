/// <summary>
/// A sound that AudioService queues and an IAudioSource plays; UnityAudioClip wraps Unity's
/// AudioClip.
/// </summary>
public interface IAudioClip
{
}
