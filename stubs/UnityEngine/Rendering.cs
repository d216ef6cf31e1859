// Stand-in for UnityEngine's rendering, particles, animation and sound: plain data holders that keep what is set (nothing is drawn or heard).
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3 }
}

namespace UnityEngine
{
    public class Shader : Object
    {
    }

    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Unity's Texture2D has no parameterless constructor; this stub allows one and gives a
        /// texture 0 wide and 0 high.
        /// </summary>
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        /// <summary>
        /// Sprite.Create drops pivot and pixelsPerUnit, so this Sprite keeps neither, whereas
        /// Unity's Sprite exposes both as its pivot and pixelsPerUnit.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class Material : Object
    {
        internal Renderer owner;
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly HashSet<string> keywords = new HashSet<string>();
        public Shader shader;

        /// <summary>
        /// Unity's Material has no public parameterless constructor and is made from a Shader or
        /// another Material, while this stub allows new Material() with a null shader.
        /// </summary>
        public Material() { }

        /// <summary>The renderer's own copy, as Renderer.material makes it.</summary>
        internal Material Instance(Renderer renderer)
        {
            var m = new Material { name = name + " (Instance)", shader = shader, owner = renderer };
            foreach (var p in colors) m.colors[p.Key] = p.Value;
            foreach (var p in floats) m.floats[p.Key] = p.Value;
            foreach (var p in textures) m.textures[p.Key] = p.Value;
            foreach (var p in offsets) m.offsets[p.Key] = p.Value;
            m.keywords.UnionWith(keywords);
            return m;
        }

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

        public void SetColor(string name, Color value) { colors[name] = value; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        public Texture GetTexture(string name) { return textures.TryGetValue(name, out Texture t) ? t : null; }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
    }

    /// <summary>A Component (not a Behaviour) with its own enabled flag. material/materials give this renderer's
    /// own copies of its shared materials, made on first use, as Unity does.</summary>
    public class Renderer : Component
    {
        Material[] list;
        public bool enabled { get; set; } = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;

        Material[] Shared()
        {
            if (list == null) list = new[] { new Material { name = "Default-Material" } };
            return list;
        }
        Material[] Owned()
        {
            Material[] l = Shared();
            for (int i = 0; i < l.Length; i++)
                if (l[i] != null && l[i].owner != this) l[i] = l[i].Instance(this);
            return l;
        }

        public Material sharedMaterial { get { Material[] l = Shared(); return l.Length > 0 ? l[0] : null; } set { list = new[] { value }; } }
        public Material material { get { Material[] l = Owned(); return l.Length > 0 ? l[0] : null; } set { list = new[] { value }; } }
        public Material[] materials { get { return (Material[])Owned().Clone(); } set { list = (Material[])value.Clone(); } }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = { Vector3.zero, new Vector3(0f, 0f, 1f) };
        public bool useWorldSpace = true;

        public int positionCount { get { return positions.Length; } set { Array.Resize(ref positions, value); } }
        public void SetVertexCount(int count) { positionCount = count; }
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            positions[index] = position;
        }
        public Vector3 GetPosition(int index)
        {
            if (index < 0 || index >= positions.Length) { Debug.LogError("LineRenderer.GetPosition index out of bounds!"); return Vector3.zero; }
            return positions[index];
        }
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public static class RenderSettings
    {
        public static UnityEngine.Rendering.AmbientMode ambientMode = UnityEngine.Rendering.AmbientMode.Skybox;
        public static Color ambientSkyColor;
        public static Color ambientEquatorColor;
        public static Color ambientGroundColor;
    }

    public class ParticleSystem : Component
    {
        bool playing;
        internal float duration = 5f, startSize = 1f, startSpeed = 5f;

        public bool isPlaying { get { return playing; } }
        public MainModule main { get { return new MainModule(this); } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            if (!withChildren) { playing = true; return; }
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true)) ps.playing = true;
        }

        /// <summary>Reads and writes the values of its system, as Unity's module does.</summary>
        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float duration { get { return system.duration; } set { system.duration = value; } }
            public float startSize { get { return system.startSize; } set { system.startSize = value; } }
            public float startSpeed { get { return system.startSpeed; } set { system.startSpeed = value; } }
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>Every trigger set, in order.</summary>
        public readonly List<string> triggers = new List<string>();
        /// <summary>The trigger set last, until Rebind puts the parameters back to their defaults.</summary>
        public string trigger;

        public void SetTrigger(string name) { triggers.Add(name); trigger = name; }
        public void Rebind() { trigger = null; }
    }

    public class AudioClip : Object
    {
        float[] data = new float[0];
        public int frequency { get; private set; }
        public int channels { get; private set; }
        public int samples { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }

        // Reads and writes wrap around the end of the clip, as in Unity.
        public bool GetData(float[] values, int offsetSamples)
        {
            for (int i = 0; i < values.Length; i++) values[i] = data.Length == 0 ? 0f : data[(offsetSamples * channels + i) % data.Length];
            return true;
        }
        public bool SetData(float[] values, int offsetSamples)
        {
            if (data.Length == 0) return true;
            for (int i = 0; i < values.Length; i++) data[(offsetSamples * channels + i) % data.Length] = values[i];
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public float spatialBlend;

        public bool isPlaying { get { return playing; } }
        /// <summary>
        /// In Unity a non-looping source stops playing when its clip ends; here isPlaying stays
        /// true until Stop is called, whatever clip and loop are.
        /// </summary>
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
        public static float volume = 1f;
    }
}
