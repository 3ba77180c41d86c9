// Stand-in for Unity's rendering, audio, animation, particle and physics components: value
// holders that draw or play nothing; what the game sets, it reads back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4, ARGB = 5 }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
        public void Apply() { }
        public Color32[] GetPixels32() { return System.Array.ConvertAll(pixels, c => (Color32)c); }
        public void SetPixels32(Color32[] p) { pixels = System.Array.ConvertAll(p, c => (Color)c); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color32(Color c)
        {
            return new Color32((byte)Mathf.RoundToInt(Mathf.Clamp01(c.r) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.g) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.b) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.a) * 255f));
        }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public class Sprite : Object { public Texture2D texture; }
    public class Font : Object { }
    public class Shader : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Texture mainTexture;
        public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
        public Material(Material source) { if (source != null) { color = source.color; mainTexture = source.mainTexture; } }
        public Material() { }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string name, Color c) { colors[name] = c; }
        public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : Color.white; }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// isVisible is a plain field that stays true unless set, unlike Unity, where it is
        /// read-only and reports whether a camera sees the renderer.
        /// </summary>
        public bool enabled = true, isVisible = true;
        Material _material = new Material();
        /// <summary>
        /// material and sharedMaterial return the same object here, unlike Unity, where reading
        /// material gives this renderer its own copy.
        /// </summary>
        public Material material { get { return _material; } set { _material = value; } }
        public Material sharedMaterial { get { return _material; } set { _material = value; } }
        public Material[] materials { get { return new[] { _material }; } set { if (value.Length > 0) _material = value[0]; } }
        internal override Component CloneHolder()
        {
            var r = (Renderer)base.CloneHolder();
            r._material = new Material(_material);
            return r;
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public bool skinnedMotionVectors; }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }
    public class LineRenderer : Renderer { }

    public enum LightType { Spot, Directional, Point }
    public class Light : Behaviour
    {
        public float intensity = 1f, range = 10f, shadowStrength = 1f;
        public Color color = Color.white;
        public LightType type = LightType.Point;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1f;
        public Font font;
    }

    public class AnimationState
    {
        public float speed = 1f, normalizedTime, time, length = 1f;
        public string name;
    }

    /// <summary>Plays nothing: a played clip counts as playing until Stop.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public AnimationClip clip;
        public bool playAutomatically = true;
        public AnimationCullingType cullingType;
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
        float clipEnd; // the default clip plays for its length (game time)
        public bool isPlaying { get { return playing != null && !(clip != null && playing == clip.name && Time.time >= clipEnd); } }
        public bool IsPlaying(string name) { return playing == name; }
        public bool Play() { playing = clip != null ? clip.name : ""; if (clip != null) clipEnd = Time.time + clip.length; return true; }
        /// <summary>
        /// Takes any name and always returns true, and that clip counts as playing until Stop,
        /// unlike Unity, which returns false for a clip it does not have.
        /// </summary>
        public bool Play(string name) { playing = name; this[name].normalizedTime = 0f; return true; }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
        internal override Component CloneHolder()
        {
            var a = (Animation)MemberwiseClone();
            typeof(Animation).GetField("states", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(a, new Dictionary<string, AnimationState>());
            return a;
        }
    }
    public enum AnimationCullingType { AlwaysAnimate, BasedOnRenderers }
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
    public struct AnimatorStateInfo { public float normalizedTime; }
    public class AnimationClip : Object { public float length = 1f; }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1f;
        public AnimatorCullingMode cullingMode;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo(); }
        public void Play(string n) { parameters["state"] = n; }
    }

    public class AudioClip : Object { public float length; }
    public class AudioListener : Behaviour { public static float volume = 1f; }
    /// <summary>Plays nothing: Play marks it playing until Stop.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, time;
        public bool loop, mute, playOnAwake = true, isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop, even for a clip that does not loop, unlike Unity, where
        /// it turns false when such a clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Emits nothing; keeps the values it is given.</summary>
    public class ParticleSystem : Component
    {
        public struct MinMaxCurve { public float constant; public MinMaxCurve(float c) { constant = c; } }
        public struct MainModule { public float startLifetime, simulationSpeed; public int maxParticles; public Color startColor; }
        public struct EmissionModule { public bool enabled; public MinMaxCurve rateOverTime, rate; }
        /// <summary>
        /// main and the older startLifetime, startColor and maxParticles fields are separate values
        /// here, unlike Unity, where they are the same settings.
        /// </summary>
        public MainModule main;
        public EmissionModule emission;
        public int maxParticles = 1000, particleCount;
        public bool enableEmission = true, isPlaying;
        public float startLifetime = 5f;
        public Color startColor = Color.white;
        public bool isEmitting { get { return isPlaying; } }
        public void Play() { isPlaying = true; }
        public void Play(bool withChildren) { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Stop(bool withChildren) { isPlaying = false; }
        public void Emit(int count) { particleCount += count; }
        public void Clear() { particleCount = 0; }
    }

    public class Collider : Component
    {
        internal static readonly List<Collider> all = new List<Collider>();
        public Collider() { all.Add(this); }
        internal override Component CloneHolder() { Component c = base.CloneHolder(); all.Add((Collider)c); return c; }
        public bool enabled = true, isTrigger;
    }
    public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
}
