// Stand-in for FairyGUI's UIPackage and PackageItem, written from the game's callers. A package is a blank placeholder of the UI art:
// a JSON descriptor, Resources/<path>.json (any extension read as text works), for AddPackage(path):
//   {"name": "loading", "items": [
//     {"name": "loading", "type": "Component", "width": 1080, "height": 1920, "children": [
//       {"name": "loadingBar", "type": "ProgressBar", "max": 100},
//       {"name": "agreeBtn", "type": "Button", "mode": "Check"},
//       {"name": "box", "type": "Component", "children": [ ... ]}]},
//     {"name": "click", "type": "Sound", "file": "Sounds/click"}]}
// Item "type" is a PackageItemType (default Component); "id" defaults to the name; a Sound's optional "file" is a Resources path of
// its clip. Child "type" is an ObjectType (default Image, a plain GObject); "width", "height", "mode" (ButtonMode), "max" are optional.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace FairyGUI
{
    public enum PackageItemType { Component, Sound, Misc }
    public enum ObjectType { Image, Component, Button, ProgressBar, RichTextField, Group, Loader, Loader3D }

    public class UIPackage
    {
        public delegate object LoadResource(string name, string extension, Type type, out DestroyMethod destroyMethod);
        public delegate void LoadResourceAsync(string name, string extension, Type type, PackageItem item);
        public delegate void CreateObjectCallback(GObject result);

        private static readonly Dictionary<string, UIPackage> s_Packages = new Dictionary<string, UIPackage>();
        private readonly List<PackageItem> m_Items = new List<PackageItem>();

        public string name { get; private set; }

        /// <summary>Reads the descriptor at Resources/assetPath; adding the same path again gives the package already added.</summary>
        public static UIPackage AddPackage(string assetPath)
        {
            if (s_Packages.TryGetValue(assetPath, out UIPackage added)) return added;
            TextAsset asset = Resources.Load<TextAsset>(assetPath);
            if (asset == null) throw new Exception("FairyGUI: Cannot load ui package in '" + assetPath + "'");
            using JsonDocument doc = JsonDocument.Parse(asset.text);
            JsonElement root = doc.RootElement;
            var pkg = new UIPackage { name = root.GetProperty("name").GetString() };
            if (root.TryGetProperty("items", out JsonElement items))
                foreach (JsonElement e in items.EnumerateArray())
                {
                    var item = new PackageItem
                    {
                        owner = pkg, name = e.GetProperty("name").GetString(), exported = true,
                        type = e.TryGetProperty("type", out JsonElement t) ? Enum.Parse<PackageItemType>(t.GetString(), true) : PackageItemType.Component,
                        width = e.TryGetProperty("width", out JsonElement w) ? w.GetInt32() : 0,
                        height = e.TryGetProperty("height", out JsonElement h) ? h.GetInt32() : 0,
                        file = e.TryGetProperty("file", out JsonElement f) ? f.GetString() : null,
                        m_Desc = e.Clone(),
                    };
                    item.id = e.TryGetProperty("id", out JsonElement id) ? id.GetString() : item.name;
                    pkg.m_Items.Add(item);
                }
            return s_Packages[assetPath] = pkg;
        }

        /// <summary>Takes the asset path given to AddPackage, or the package name; an unknown one is ignored.</summary>
        public static void RemovePackage(string packageIdOrName)
        {
            foreach (var kv in new List<KeyValuePair<string, UIPackage>>(s_Packages))
                if (kv.Key == packageIdOrName || kv.Value.name == packageIdOrName) s_Packages.Remove(kv.Key);
        }

        private static UIPackage GetByName(string pkgName)
        {
            foreach (UIPackage p in s_Packages.Values)
                if (p.name == pkgName) return p;
            return null;
        }

        private PackageItem GetItem(string nameOrId) { return m_Items.Find(i => i.name == nameOrId || i.id == nameOrId); }

        /// <summary>Builds the component named resName of the package named pkgName, with its children; null when either is unknown.</summary>
        public static GObject CreateObject(string pkgName, string resName)
        {
            PackageItem item = GetByName(pkgName)?.GetItem(resName);
            return item == null || item.type != PackageItemType.Component ? null : Build(item.m_Desc, ObjectType.Component);
        }

        /// <summary>"ui://package/item": the item's asset (see PackageItem.Load), or null when the package or item is unknown.</summary>
        public static object GetItemAssetByURL(string url)
        {
            const string prefix = "ui://";
            if (url == null || !url.StartsWith(prefix)) return null;
            string[] parts = url.Substring(prefix.Length).Split('/', 2);
            return parts.Length < 2 ? null : GetByName(parts[0])?.GetItem(parts[1])?.Load();
        }

        private static GObject Build(JsonElement e, ObjectType type)
        {
            GObject obj;
            switch (type)
            {
                case ObjectType.Component: obj = new GComponent(); break;
                case ObjectType.Button: obj = new GButton { mode = e.TryGetProperty("mode", out JsonElement m) ? Enum.Parse<ButtonMode>(m.GetString(), true) : ButtonMode.Common }; break;
                case ObjectType.ProgressBar: obj = new GProgressBar { max = e.TryGetProperty("max", out JsonElement max) ? max.GetDouble() : 100 }; break;
                case ObjectType.RichTextField: obj = new GRichTextField(); break;
                case ObjectType.Group: obj = new GGroup(); break;
                case ObjectType.Loader: obj = new GLoader(); break;
                case ObjectType.Loader3D: obj = new GLoader3D(); break;
                default: obj = new GObject(); break;
            }
            obj.name = e.GetProperty("name").GetString();
            if (e.TryGetProperty("width", out JsonElement w)) obj.width = w.GetSingle();
            if (e.TryGetProperty("height", out JsonElement h)) obj.height = h.GetSingle();
            if (obj is GComponent com && e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement c in children.EnumerateArray())
                    com.AddChild(Build(c, c.TryGetProperty("type", out JsonElement t) ? Enum.Parse<ObjectType>(t.GetString(), true) : ObjectType.Image));
            return obj;
        }
    }

    public class PackageItem
    {
        internal JsonElement m_Desc;
        public UIPackage owner;
        public PackageItemType type;
        public ObjectType objectType;
        public string id, name, file;
        public int width, height;
        public bool exported;
        public NTexture texture;
        public Utils.ByteBuffer rawData;
        public string[] branches, highResolution;
        public Rect? scale9Grid;
        public bool scaleByTile;
        public int tileGridIndice;
        public PixelHitTestData pixelHitTestData;
        public float interval, repeatDelay;
        public bool swing;
        public MovieClip.Frame[] frames;
        public bool translated;
        public UIObjectFactory.GComponentCreator extensionCreator;
        public BitmapFont bitmapFont;
        public NAudioClip audioClip;
        public Vector2 skeletonAnchor;
        public object skeletonAsset;

        /// <summary>A Sound item gives its NAudioClip (the clip read from Resources/file, when named); other items give null.</summary>
        public object Load()
        {
            if (type != PackageItemType.Sound) return null;
            return audioClip ??= new NAudioClip(file == null ? null : Resources.Load<AudioClip>(file));
        }

        public PackageItem getBranch() { return this; }
        public PackageItem getHighResolution() { return this; }
    }
}
