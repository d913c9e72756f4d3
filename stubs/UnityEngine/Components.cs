// Stand-in for Unity's rendering, audio and misc components and assets (engine not available here): property bags that keep their values and draw/play nothing (audible one-shots are logged).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The first active camera tagged MainCamera, else the first active camera.</summary>
        public static Camera main
        {
            get
            {
                var cams = StandInEngine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g._components.OfType<Camera>()).Where(c => c.enabled).ToList();
                return cams.FirstOrDefault(c => c.gameObject.tag == "MainCamera") ?? cams.FirstOrDefault();
            }
        }
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; } = Color.black;
        public float aspect => (float)Screen.width / Screen.height;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>Orthographic mapping: the screen centre is the camera position, half the screen height is orthographicSize.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // Always uses the orthographic mapping, even with orthographic false, ignores camera
            // rotation and passes p.z through, unlike Unity; e.g. orthographicSize 5 on a
            // 1000-pixel-high screen gives 0.01 world units per pixel.
            var unit = orthographicSize * 2f / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var unit = orthographicSize * 2f / Screen.height;
            var c = transform.position;
            return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z);
        }
    }

    public class Material : Object
    {
        public Material() { }
        public Material(Material source) { color = source.color; name = source.name; }
        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        Material _material;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Material material { get => _material ?? (_material = new Material()); set => _material = value; }
        /// <summary>
        /// Same object as material here, whereas in Unity reading material gives this renderer its
        /// own copy of the shared material, so edits through it would not reach other renderers.
        /// </summary>
        public Material sharedMaterial { get => material; set => material = value; }
        internal override void ResetCopy() { if (_material != null) _material = new Material(_material); }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] _positions = new Vector3[0];
        public int positionCount { get => _positions.Length; set => System.Array.Resize(ref _positions, value); }
        public void SetPositions(Vector3[] positions) { for (int i = 0; i < positions.Length && i < _positions.Length; i++) _positions[i] = positions[i]; }
        public void SetPosition(int index, Vector3 position) => _positions[index] = position;
        public Vector3 GetPosition(int index) => _positions[index];
        public int GetPositions(Vector3[] positions) { int n = System.Math.Min(positions.Length, _positions.Length); System.Array.Copy(_positions, positions, n); return n; }
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
    }

    public sealed class ParticleSystem : Component
    {
        internal MinMaxGradient _startColor = Color.white;
        public MainModule main => new MainModule(this);
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Clear() { }

        public struct MainModule
        {
            readonly ParticleSystem _system;
            internal MainModule(ParticleSystem system) { _system = system; }
            public MinMaxGradient startColor { get => _system._startColor; set => _system._startColor = value; }
        }

        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        }
    }

    public class AudioBehaviour : Behaviour { }

    public sealed class AudioSource : AudioBehaviour
    {
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float time { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        // Nothing sounds here, so an audible one-shot is logged; a muted source stays silent.
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!mute && clip != null)
                Debug.Log(string.Format(System.Globalization.CultureInfo.InvariantCulture, "AudioSource.PlayOneShot: {0} volume={1:0.##} pitch={2:0.##}", clip.name, volumeScale, pitch));
        }
        /// <summary>
        /// Starts at once, ignoring the DSP time Unity would wait for.
        /// </summary>
        public void PlayScheduled(double time) => isPlaying = true;
    }

    public sealed class AudioClip : Object
    {
        public float length { get; set; }
    }

    public sealed class AudioSettings
    {
        public static double dspTime => Time._unscaledTime;
    }

    public sealed class Sprite : Object { }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public void Release() { }
    }

    public class Graphics
    {
        /// <summary>
        /// Copies no pixels; dest is left as it was.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public int sortingOrder { get; set; }
        public float scaleFactor { get; set; } = 1f;
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }
}
