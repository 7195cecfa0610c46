// Stand-in for the engine's rendering, animation, audio and IMGUI types. Nothing is drawn or heard:
// these hold the values set on them (an AudioSource "plays" for its clip's length in game time).
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        internal byte[] m_Data;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public static class ImageConversion
    {
        /// <summary>Reads the size from PNG or JPEG data and resizes the texture to it.</summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            // Only the size is read and the array kept; no pixels are decoded, while Unity decodes
            // the whole PNG or JPEG into the texture.
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                tex.width = BigEndian(data, 16);
                tex.height = BigEndian(data, 20);
                tex.m_Data = data;
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                for (int i = 2; i + 9 < data.Length;)
                {
                    if (data[i] != 0xFF) return false;
                    int marker = data[i + 1], len = data[i + 2] << 8 | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        tex.height = data[i + 5] << 8 | data[i + 6];
                        tex.width = data[i + 7] << 8 | data[i + 8];
                        tex.m_Data = data;
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        private static int BigEndian(byte[] d, int i) { return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The pivot argument is ignored and not kept, while Unity stores it as the sprite's
            // pivot.
            return new Sprite { texture = texture, rect = rect, name = texture?.name };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// This always gives a new shader by that name, unlike Unity, whose Find gives null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; name = source.name; }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Mesh : Object
    {
        public int subMeshCount { get; set; } = 1;

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // Only the sub-mesh count changes and no vertices or triangles are merged, unlike
            // Unity's CombineMeshes, which builds the mesh from the given parts.
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
    }

    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];
        public Material[] sharedMaterials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }
        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { m_Materials = new[] { value }; } }
        /// <summary>
        /// This gives the shared array itself, while Unity's materials getter gives this renderer
        /// its own copies of the materials.
        /// </summary>
        public Material[] materials { get { return m_Materials; } set { m_Materials = value ?? new Material[0]; } }

        /// <summary>Reading it gives this renderer its own copy, as the engine does.</summary>
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0 || m_Materials[0] == null) return null;
                if (!m_Materials[0].name.EndsWith(" (Instance)"))
                    m_Materials[0] = new Material(m_Materials[0]) { name = m_Materials[0].name + " (Instance)" };
                return m_Materials[0];
            }
            set { sharedMaterial = value; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public bool updateWhenOffscreen { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class RuntimeAnimatorController : Object { }

    public struct AnimatorStateInfo
    {
        public float length { get; internal set; }
        public bool loop { get; internal set; }
    }

    public class Animator : Behaviour
    {
        private readonly System.Collections.Generic.Dictionary<string, int> m_Ints = new System.Collections.Generic.Dictionary<string, int>();
        [SerializeField] private float m_StateLength = 1f;
        [SerializeField] private bool m_StateLoop;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public void Rebind() { m_Ints.Clear(); }
        public void SetInteger(string name, int value) { m_Ints[name] = value; }
        public int GetInteger(string name) { return m_Ints.TryGetValue(name, out int v) ? v : 0; }
        /// <summary>
        /// The layer index is ignored and the length and loop come from two serialized fields,
        /// while Unity reports the state now playing on that layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { length = m_StateLength, loop = m_StateLoop }; }
    }

    public class ParticleSystem : Component
    {
        [SerializeField] private float m_Duration = 1f;
        [SerializeField] private bool m_Loop;

        public MainModule main { get { return new MainModule { duration = m_Duration, loop = m_Loop }; } }

        public struct MainModule
        {
            public float duration { get; internal set; }
            public bool loop { get; internal set; }
        }
    }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        public RenderTexture targetTexture { get; set; }
    }

    public class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
    }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
    }

    public class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        public float length { get; private set; }

        /// <summary>A clip named after its file; a WAV header gives its length, other data one second.</summary>
        internal static AudioClip FromBytes(string name, byte[] data)
        {
            float length = 1f;
            if (data != null && data.Length >= 44 && data[0] == 'R' && data[8] == 'W')
            {
                int byteRate = BitConverter.ToInt32(data, 28);
                if (byteRate > 0) length = (data.Length - 44) / (float)byteRate;
            }
            return new AudioClip { name = name, length = length };
        }
    }

    public class AudioSource : Behaviour
    {
        private bool m_Playing;
        private float m_StartTime;
        private float m_Offset;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float dopplerLevel { get; set; } = 1f;

        public float time
        {
            get
            {
                if (!m_Playing) return m_Offset;
                float t = m_Offset + Time.time - m_StartTime;
                return loop && clip != null && clip.length > 0 ? t % clip.length : t;
            }
            set { m_Offset = value; m_StartTime = Time.time; }
        }

        public bool isPlaying { get { return m_Playing && clip != null && (loop || m_Offset + Time.time - m_StartTime < clip.length); } }

        public void Play() { m_Playing = true; m_StartTime = Time.time; }
        public void Stop() { m_Playing = false; m_Offset = 0f; }
    }

    public sealed class GUILayoutOption { }

    public class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    /// <summary>Immediate-mode GUI: nothing is drawn and no button is ever pressed.</summary>
    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }
}
