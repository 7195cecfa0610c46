// Stand-in for the engine's assets: Resources and AssetBundle read plain files (the blank placeholders
// of the art): a ".prefab" file is a JSON descriptor of an object tree (names, active flags, the
// components on each object and the fields to set on them, object references given as paths from the
// prefab's root, or for a mesh or material the name of a blank one); images, sounds and other files
// become Texture2D/Sprite, AudioClip and TextAsset.
// An asset bundle is a zip of such files; the manifest bundle holds "AssetBundleManifest.json"
// ({"bundle": ["dependency", ...]}).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        private static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            string key = type.FullName + ":" + path.ToLowerInvariant();
            if (s_Cache.TryGetValue(key, out Object cached) && cached) return cached;
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string wanted = Path.GetFileName(path);
            foreach (string file in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (!string.Equals(Path.GetFileNameWithoutExtension(file), wanted, StringComparison.OrdinalIgnoreCase)) continue;
                Object asset = AssetFile.Load(Path.GetFileName(file), File.ReadAllBytes(file), type);
                if (asset != null) return s_Cache[key] = asset;
            }
            return null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            var list = new List<T>();
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string rel = Path.GetRelativePath(Root, file);
                if (Load(Path.Combine(Path.GetDirectoryName(rel), Path.GetFileNameWithoutExtension(rel)), typeof(T)) is T t) list.Add(t);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Finishes at once, unlike Unity, where the returned operation completes over later
        /// frames. Here nothing is destroyed: only the lookup cache is emptied, so the next Load of
        /// a path builds a new object instead of returning the earlier one.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            s_Cache.Clear();
            return new AsyncOperation { m_Done = true, m_Progress = 1f };
        }
    }

    /// <summary>Turns a placeholder file into the asset the caller asks for.</summary>
    internal static class AssetFile
    {
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        /// <summary>
        /// Each call builds a fresh placeholder chosen by the file's extension alone. A .mat file
        /// always becomes a blank Standard material and a .controller an empty controller, whatever
        /// the file holds, and any other unknown extension becomes a TextAsset. Unity instead
        /// returns the asset the editor imported from the file.
        /// </summary>
        public static Object Load(string fileName, byte[] bytes, Type wanted)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(fileName);
            Object asset;
            if (ext == ".prefab") asset = Prefab(Encoding.UTF8.GetString(bytes));
            else if (ext == ".png" || ext == ".jpg" || ext == ".jpeg")
            {
                var tex = new Texture2D(2, 2) { name = name };
                ImageConversion.LoadImage(tex, bytes);
                // Any image gives a Sprite over the whole texture with a centred pivot when a
                // Sprite is asked for. In Unity, only a texture imported as a sprite does, with
                // its rectangle and pivot set at import.
                asset = wanted == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : (Object)tex;
            }
            else if (ext == ".wav" || ext == ".mp3" || ext == ".ogg") asset = AudioClip.FromBytes(name, bytes);
            else if (ext == ".controller") asset = new RuntimeAnimatorController();
            else if (ext == ".mat") asset = new Material(Shader.Find("Standard"));
            else asset = new TextAsset(bytes);
            asset.name = name;
            return wanted.IsInstanceOfType(asset) ? asset : null;
        }

        public static Type FindType(string name)
        {
            if (s_Types.TryGetValue(name, out Type t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                t = types.FirstOrDefault(x => x.FullName == name) ?? types.FirstOrDefault(x => x.Name == name);
                if (t != null) break;
            }
            if (t == null) throw new InvalidDataException("prefab names an unknown component type " + name);
            return s_Types[name] = t;
        }

        private static GameObject Prefab(string json)
        {
            using JsonDocument doc = JsonDocument.Parse(json);
            var binds = new List<Action<GameObject>>();
            GameObject root = Build(doc.RootElement, null, binds);
            foreach (Action<GameObject> bind in binds) bind(root);
            return root;
        }

        private static GameObject Build(JsonElement e, Transform parent, List<Action<GameObject>> binds)
        {
            var go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject", false);
            if (e.TryGetProperty("active", out JsonElement act)) go.m_ActiveSelf = act.GetBoolean();
            if (e.TryGetProperty("layer", out JsonElement layer)) go.layer = layer.GetInt32();
            if (parent != null) go.transform.SetParentRaw(parent);
            if (e.TryGetProperty("components", out JsonElement comps))
                foreach (JsonElement ce in comps.EnumerateArray())
                {
                    Component c = go.AddComponent(FindType(ce.GetProperty("type").GetString()));
                    if (ce.TryGetProperty("fields", out JsonElement fields))
                        foreach (JsonProperty p in fields.EnumerateObject())
                        {
                            JsonElement value = p.Value.Clone();
                            string field = p.Name;
                            binds.Add(root => SetField(c, field, value, root));
                        }
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement ch in children.EnumerateArray()) Build(ch, go.transform, binds);
            return go;
        }

        private static void SetField(Component c, string name, JsonElement value, GameObject root)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(c, Convert(value, f.FieldType, root)); return; }
                PropertyInfo p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { p.SetValue(c, Convert(value, p.PropertyType, root)); return; }
            }
            throw new InvalidDataException("prefab sets unknown field " + name + " on " + c.GetType().Name);
        }

        private static object Convert(JsonElement v, Type type, GameObject root)
        {
            if (typeof(Object).IsAssignableFrom(type))
            {
                string path = v.GetString();
                // An asset (mesh, material): a blank one of that type, named by the value.
                if (type == typeof(Material)) return new Material(Shader.Find("Standard")) { name = path };
                if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) { var asset = (Object)Activator.CreateInstance(type); asset.name = path; return asset; }
                Transform t = string.IsNullOrEmpty(path) || path == "." ? root.transform : root.transform.Find(path);
                if (t == null) throw new InvalidDataException("prefab reference to a missing object " + path);
                return type == typeof(GameObject) ? t.gameObject : (object)t.gameObject.GetComponent(type);
            }
            if (type.IsArray)
            {
                JsonElement[] items = v.EnumerateArray().ToArray();
                Array arr = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(Convert(items[i], type.GetElementType(), root), i);
                return arr;
            }
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt32());
            if (type == typeof(string)) return v.GetString();
            if (type == typeof(bool)) return v.GetBoolean();
            if (type == typeof(Vector3)) { float[] a = v.EnumerateArray().Select(x => x.GetSingle()).ToArray(); return new Vector3(a[0], a[1], a[2]); }
            if (type == typeof(Vector2)) { float[] a = v.EnumerateArray().Select(x => x.GetSingle()).ToArray(); return new Vector2(a[0], a[1]); }
            return System.Convert.ChangeType(v.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
        public override string ToString() { return text; }
    }

    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path) { return File.Exists(path) ? LoadFromMemory(File.ReadAllBytes(path)) : null; }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            // The bundle is read during this call, and the request is already done when returned.
            // In Unity it loads in the background, and isDone turns true on a later frame.
            return new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path), m_Done = true, m_Progress = 1f };
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null) return null;
            var bundle = new AssetBundle();
            try
            {
                using var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read);
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using Stream s = e.Open();
                    var ms = new MemoryStream();
                    s.CopyTo(ms);
                    bundle.m_Entries[e.FullName] = ms.ToArray();
                }
            }
            catch (InvalidDataException) { Debug.LogError("AssetBundle: data is not a bundle"); return null; }
            return bundle;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            if (name == "AssetBundleManifest" && m_Entries.TryGetValue("AssetBundleManifest.json", out byte[] manifest))
                return typeof(AssetBundleManifest).IsAssignableFrom(type) || type == typeof(Object) ? new AssetBundleManifest(manifest) : null;
            string key = type.FullName + ":" + name.ToLowerInvariant();
            if (m_Loaded.TryGetValue(key, out Object cached)) return cached;
            foreach (var kv in m_Entries)
            {
                string entry = kv.Key;
                bool match = string.Equals(entry, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.ChangeExtension(entry, null), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(entry), name, StringComparison.OrdinalIgnoreCase);
                if (!match) continue;
                Object asset = AssetFile.Load(Path.GetFileName(entry), kv.Value, type);
                if (asset != null) return m_Loaded[key] = asset;
            }
            return null;
        }

        public Object[] LoadAllAssets()
        {
            return m_Entries.Keys.Where(k => k != "AssetBundleManifest.json").Select(k => LoadAsset(k)).Where(o => o != null).ToArray();
        }

        /// <summary>false keeps the assets already loaded from it alive.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_Loaded.Values) o.m_Destroyed = true;
            m_Loaded.Clear();
            m_Entries.Clear();
            m_Destroyed = true;
        }
    }

    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> m_Deps;

        internal AssetBundleManifest(byte[] json)
        {
            m_Deps = JsonSerializer.Deserialize<Dictionary<string, string[]>>(json);
        }

        public string[] GetAllAssetBundles() { return m_Deps.Keys.ToArray(); }

        public string[] GetAllDependencies(string assetBundleName)
        {
            var result = new List<string>();
            var todo = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0)
            {
                string d = todo.Pop();
                if (result.Contains(d) || d == assetBundleName) continue;
                result.Add(d);
                foreach (string dd in GetDirectDependencies(d)) todo.Push(dd);
            }
            return result.ToArray();
        }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            return m_Deps.TryGetValue(assetBundleName, out string[] d) ? d : new string[0];
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;
        internal float m_Progress;
        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Progress; } }
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        internal virtual void Tick() { }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle { get { return m_Bundle; } }
    }
}

namespace UnityEditor
{
    /// <summary>The editor's asset database: a project file ("Assets/...", with its extension, "Assets" being Application.dataPath) read as the asset.</summary>
    public static class AssetDatabase
    {
        public static T LoadAssetAtPath<T>(string assetPath) where T : UnityEngine.Object
        {
            // The first six characters are dropped without checking that they read "Assets", so a
            // path shorter than that throws here, where Unity returns null for a path it cannot
            // find.
            string file = UnityEngine.Application.dataPath + assetPath.Substring("Assets".Length);
            if (!System.IO.File.Exists(file)) return null;
            return UnityEngine.AssetFile.Load(System.IO.Path.GetFileName(file), System.IO.File.ReadAllBytes(file), typeof(T)) as T;
        }
    }
}
