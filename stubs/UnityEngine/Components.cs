// Engine stand-in (not the engine): cameras, renderers, sound, animation, particles, terrain and assets,
// with the plain behaviour that their names imply. Nothing is drawn and nothing is heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float farClipPlane = 1000f;
        public float nearClipPlane = 0.3f;
        float m_Aspect = -1f;
        bool m_CustomProjection;
        Matrix4x4 m_Projection;

        public float far { get { return farClipPlane; } set { farClipPlane = value; } }
        public float aspect { get { return m_Aspect > 0 ? m_Aspect : (float)Screen.width / Screen.height; } set { m_Aspect = value; } }
        public Matrix4x4 projectionMatrix
        {
            get { return m_CustomProjection ? m_Projection : Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane); }
            set { m_Projection = value; m_CustomProjection = true; }
        }
        // Camera space looks down -z.
        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1, 1, -1)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }

        /// <summary>
        /// The ray starts at the camera's own position and p.z is ignored, while in Unity it starts
        /// on the near plane.
        /// </summary>
        public Ray ViewportPointToRay(Vector3 p)
        {
            float t = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            Vector3 local = new Vector3((2 * p.x - 1) * t * aspect, (2 * p.y - 1) * t, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height, 0)); }

        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    foreach (Camera c in go.GetComponents(typeof(Camera)))
                        if (c.enabled) return c;
                return null;
            }
        }
        public static Camera mainCamera { get { return main; } }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material m_Shared;
        bool m_Instanced;
        public Material sharedMaterial { get { return m_Shared; } set { m_Shared = value; m_Instanced = false; } }
        // The object's own copy of its shared material, made on first use.
        public Material material
        {
            get
            {
                if (!m_Instanced)
                {
                    m_Shared = m_Shared != null ? new Material(m_Shared) : new Material(Shader.Find("Diffuse"));
                    m_Instanced = true;
                }
                return m_Shared;
            }
            set { m_Shared = value; m_Instanced = true; }
        }
    }
    public sealed class MeshRenderer : Renderer { }
    public sealed class LineRenderer : Renderer { }

    public sealed class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, so the result is never null; Unity returns null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;
        readonly Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; color = source.color; mainTexture = source.mainTexture; name = source.name;
            foreach (var kv in source.m_Scales) m_Scales[kv.Key] = kv.Value;
        }
        public void SetTextureScale(string propertyName, Vector2 scale) { m_Scales[propertyName] = scale; }
        public Vector2 GetTextureScale(string propertyName) { Vector2 v; return m_Scales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1); }
    }

    public class Texture : Object
    {
        public int width, height;
    }
    public sealed class Texture2D : Texture
    {
        Color[] m_Pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; m_Pixels = new Color[width * height]; }
        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }
        public void SetPixels(Color[] colors) { m_Pixels = (Color[])colors.Clone(); }
    }

    public sealed class PhysicMaterial : Object
    {
        public PhysicMaterial() { }
        public PhysicMaterial(string name) { this.name = name; }
    }

    public sealed class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
    }

    public sealed class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
        public Texture texture;
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position, s = transform.localScale;
            return new Rect(p.x * Screen.width - s.x * Screen.width / 2 + pixelInset.x,
                            p.y * Screen.height - s.y * Screen.height / 2 + pixelInset.y,
                            s.x * Screen.width + pixelInset.width,
                            s.y * Screen.height + pixelInset.height);
        }
        public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
    }

    public sealed class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
    }

    public sealed class AudioClip : Object
    {
        public float length;
        public bool isReadyToPlay = true;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f, volume = 1f;
        bool m_Playing;
        float m_Start;
        public bool isPlaying { get { return m_Playing && clip != null && (loop || Time.time - m_Start < clip.length); } }
        public void Play() { m_Playing = clip != null; m_Start = Time.time; }
        public void Stop() { m_Playing = false; }
        /// <summary>
        /// The body is empty: nothing plays and isPlaying is left as it was, while Unity plays the
        /// clip once on this source.
        /// </summary>
        public void PlayOneShot(AudioClip c) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var src = go.AddComponent<AudioSource>();
            src.clip = c;
            src.Play();
            Object.Destroy(go, c != null ? c.length : 0f);
        }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationClip : Object
    {
        public float length;
    }

    public sealed class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public WrapMode wrapMode;
        public float length { get { return clip != null ? clip.length : 0f; } }
        internal bool m_Playing;
        internal float m_Start;
        internal bool Playing() { return m_Playing && (wrapMode == WrapMode.Loop || Time.time - m_Start < length / speed); }
    }

    public sealed class Animation : Behaviour
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        public AnimationClip clip;
        public void AddClip(AnimationClip c, string newName)
        {
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState { name = newName, clip = c });
            if (clip == null) clip = c;
        }
        public AnimationState this[string name] { get { return m_States.FirstOrDefault(s => s.name == name); } }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        /// <summary>
        /// mode is ignored: every other state stops, whatever its layer, while in Unity
        /// StopSameLayer stops only the states on the played one's layer.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            var st = this[animation];
            if (st == null) { Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
            foreach (var s in m_States) s.m_Playing = false;
            st.m_Playing = true;
            st.m_Start = Time.time;
            return true;
        }
        public bool isPlaying { get { return m_States.Any(s => s.Playing()); } }
        public bool IsPlaying(string name) { var s = this[name]; return s != null && s.Playing(); }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 3f, maxEnergy = 3f, minEmission = 50f, maxEmission = 50f;
        public int particleCount;
        /// <summary>
        /// particleCount only grows, because particles here never age out; in Unity each one dies
        /// once its energy runs down.
        /// </summary>
        public void Emit() { particleCount += Random.Range((int)minEmission, (int)maxEmission + 1); }
    }
    public sealed class ParticleAnimator : Component
    {
        public bool autodestruct;
    }

    public sealed class TerrainData : Object
    {
        float[,] m_Heights = new float[33, 33];
        public Vector3 size = new Vector3(500, 600, 500);
        public int heightmapResolution { get { return m_Heights.GetLength(1); } set { m_Heights = new float[value, value]; } }
        public int heightmapWidth { get { return m_Heights.GetLength(1); } }
        public int heightmapHeight { get { return m_Heights.GetLength(0); } }
        // [row (z), column (x)]
        public float[,] GetHeights(int xBase, int yBase, int width, int height)
        {
            var r = new float[height, width];
            for (int z = 0; z < height; z++) for (int x = 0; x < width; x++) r[z, x] = m_Heights[yBase + z, xBase + x];
            return r;
        }
        public void SetHeights(int xBase, int yBase, float[,] heights)
        {
            for (int z = 0; z < heights.GetLength(0); z++)
                for (int x = 0; x < heights.GetLength(1); x++)
                    m_Heights[yBase + z, xBase + x] = Mathf.Clamp01(heights[z, x]);
        }
    }

    public sealed class Terrain : Behaviour
    {
        public TerrainData terrainData;
        public static Terrain activeTerrain { get { return (Terrain)Object.FindObjectsOfType(typeof(Terrain)).LastOrDefault(t => ((Terrain)t).enabled); } }
    }

    public sealed class GUISkin : Object { }
    public sealed class GUIStyle { }
    public sealed class AssetBundle : Object { }

    // Reads file:// addresses; there is no network here, so any other address sets error.
    public sealed class WWW
    {
        public readonly string url;
        public byte[] bytes = new byte[0];
        public string error;
        public AudioClip audioClip;
        public Texture2D texture;

        public WWW(string url)
        {
            this.url = url;
            if (url == null || !url.StartsWith("file://")) { error = "Could not resolve host: no network"; return; }
            string path = Uri.UnescapeDataString(url.Substring("file://".Length));
            if (!File.Exists(path)) { error = "Couldn't open file " + path; return; }
            // Only headers are read: the clip's length is the WAV data-chunk size over its byte
            // rate (88200 bytes at 44100 per second gives 2 s), and the texture gets the PNG width
            // and height with blank pixels, while Unity decodes the sound and the image.
            bytes = File.ReadAllBytes(path);
            string name = Path.GetFileNameWithoutExtension(path);
            audioClip = new AudioClip { name = name, length = WavLength(bytes) };
            texture = new Texture2D(PngSize(bytes, 16), PngSize(bytes, 20)) { name = name };
        }

        static float WavLength(byte[] b)
        {
            if (b.Length < 44 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return 0f;
            int byteRate = BitConverter.ToInt32(b, 28);
            for (int i = 12; i + 8 <= b.Length; i += 8 + BitConverter.ToInt32(b, i + 4))
                if (Encoding.ASCII.GetString(b, i, 4) == "data") return byteRate > 0 ? (float)BitConverter.ToInt32(b, i + 4) / byteRate : 0f;
            return 0f;
        }
        static int PngSize(byte[] b, int at)
        {
            if (b.Length < 24 || b[1] != 'P' || b[2] != 'N' || b[3] != 'G') return 0;
            return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
        }
    }
}
