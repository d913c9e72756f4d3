// Stand-in for Unity's UnityEngine.Video (engine not available here): VideoPlayer keeps its clip and play state, shows nothing.
namespace UnityEngine.Video
{
    public sealed class VideoClip : Object { }

    public sealed class VideoPlayer : Behaviour
    {
        public VideoClip clip { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool isLooping { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }
}
