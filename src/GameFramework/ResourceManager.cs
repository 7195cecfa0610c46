/*
 * Loads Unity assets from AssetBundles on disk, from Resources, from StreamingAssets through WWW,
 * or, in editor mode, from the AssetDatabase under Assets/BundleRes. A lazily created singleton
 * keeps a cache of opened bundles keyed by the lowercased bundle path with an ".ab" suffix, plus
 * the set of bundle names read from the platform manifest. Bundle loaders run a name through
 * RemoveExName, lowercase it and add ".ab". The manifest loads on the first bundle request, each
 * bundle's manifest dependencies open before the bundle itself, and the asset inside is looked up
 * by the last path segment. Loading the manifest also starts a repeating timer that runs memory
 * cleanup while more than one bundle is cached, and UnLoadAllAssets disposes every cached bundle
 * and restarts that timer.
 */
using Game;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Profiling;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace GameFramework
{
    /// <summary>
    /// Instances come only from Instance, because the constructor is private, so every caller
    /// shares one bundle cache and one manifest.
    /// </summary>
    public class ResourceManager
    {
        private static ResourceManager _Instance = null;
        /// <summary>
        /// Root for editor-mode loading: LoadEditorAsset puts this folder and a slash in front of
        /// the RemoveExName result, then tries each extension from editorResEx.
        /// </summary>
        private static string bundleResPath = "Assets/BundleRes";
        /// <summary>
        /// LoadEditorAsset tries these extensions in this order and stops at the first one that
        /// yields an asset of the requested type, so a prefab wins over a png with the same base
        /// name.
        /// </summary>
        private static string[] editorResEx = new string[]
        {
        "prefab",
        "png",
        "jpg",
        "txt",
        "json",
        "mat",
        "shader",
        "mp3",
        "wav",
        "asset",
        "controller",
        "exr",
        "fontsettings",
        "ttf",
        "otf",
        "bytes",
        };

        /// <summary>
        /// Stays null until InitManifest finds the manifest file. While it is null, LoadDepends
        /// opens no dependencies and InitManifest tries again on the next bundle request.
        /// </summary>
        private AssetBundleManifest _mainfest;
        /// <summary>
        /// Maps a normalized bundle key, such as "ui/main.ab", to its opened bundle. Every bundle
        /// loader checks this map before opening a file, and AddOneResData overwrites an existing
        /// key.
        /// </summary>
        private Dictionary<string, ResData> m_ResDatas;
        /// <summary>
        /// Holds the bundle names listed in the manifest. LoadDepends skips, with an error, any
        /// dependency that is not in this set.
        /// </summary>
        private HashSet<string> pathList; //assetbundle路径 
        /// <summary>
        /// When true, the bundle-based loaders return null or go to the AssetDatabase instead of
        /// reading bundle files.
        /// </summary>
        private bool isEditorAsset = false;

        /// <summary>
        /// CheckUseByTime acts only when the cache holds more than this many bundles, so two or
        /// more bundles are enough to trigger cleanup.
        /// </summary>
        private const int maxCacheNum = 1; //缓存数
        /// <summary>
        /// Passed as the interval argument to TimeManager.SetEveryMinute when the cleanup timer is
        /// registered.
        /// </summary>
        private const int checkUnLoadTimes = 5; //定时器设置时间
        private const string abSuffix = ".ab";
        /// <summary>
        /// Handle of the registered cleanup timer, with -1 meaning none. CheckUseByTime ignores
        /// callbacks whose id differs from this value.
        /// </summary>
        private int timeId = -1;

        private ResourceManager()
        {
            m_ResDatas = new Dictionary<string, ResData>();
            pathList = new HashSet<string>();
        }

        /// <summary>
        /// Created on first access without any locking.
        /// </summary>
        public static ResourceManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ResourceManager();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Write-only switch. LoadAssetDataPath also reads through the editor path whenever the
        /// application is not playing, whatever this flag says.
        /// </summary>
        public bool IsEditorAsset
        {
            set { isEditorAsset = value; }
        }

        /// <summary>
        /// Opens the manifest bundle, whose relative path is the platform folder name written twice
        /// (folder X gives "X/X"). It keeps the AssetBundleManifest object and unloads the bundle
        /// with false, so the manifest object stays usable.
        /// </summary>
        private void InitManifest()
        {
            if (_mainfest != null) return;
            string manifestPath = GamePath.Instance.PlatformFolder + "/" + GamePath.Instance.PlatformFolder;
            AssetBundle ab = LoadLocalFileBundle(manifestPath);
            if (ab == null)
            {
                // Without a manifest the method returns before the timer is registered, so there
                // is no cleanup timer until a later call succeeds.
                Util.Log("manifestPath is null");
                return;
            }

            _mainfest = ab.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
            ab.Unload(false);
            string[] ls = _mainfest.GetAllAssetBundles();
            // Repeated bundle names are logged as warnings and stored only once, because pathList
            // is a set.
            for (int i = 0; i < ls.Length; i++)
            {
                if (pathList.Contains(ls[i]))
                {
                    Util.LogWarning(ls[i] + " [res repeat]");
                }
                else
                {
                    pathList.Add(ls[i]);
                }
            }

            // The cleanup timer starts only after the manifest has loaded; AddTimeListener removes
            // any earlier registration first.
            AddTimeListener();
        }

        /// <summary>
        /// 根据实际路径获取加载资源方式
        /// </summary>
        /// <param name="path">资源相对路径含后缀类型</param>
        /// <returns></returns>
        public T ResourceLoadAssets<T>(string path) where T : UnityEngine.Object
        {
            // A null or empty path returns null before any bundle, editor or file work starts.
            if (path != null && path != string.Empty)
            {
                T back = LoadAssetDataPath<T>(path);
                return back;
            }
            return null;
        }

        public UnityEngine.Object ResourceLoadAssets(string path, Type componentType = null)
        {
            // componentType is not used. The path goes to LoadAssetDataPath without the empty-path
            // check that the generic overload makes.
            UnityEngine.Object back = LoadAssetDataPath<UnityEngine.Object>(path);
            if (back == null)
            {
                return null;
            }
            return back;
        }

        public T ResourceLoad<T>(string path) where T : UnityEngine.Object
        {
            if (path != null && path != string.Empty)
            {
                // Reads from Unity's Resources folders, not from bundles, and IsEditorAsset has no
                // effect here.
                T back = Resources.Load<T>(path);
                return back;
            }
            return null;
        }

        public UnityEngine.Object ResourceLoad(string path, Type componentType = null)
        {
            UnityEngine.Object back;
            // With no componentType, the untyped Resources.Load is used; otherwise only an asset
            // of that exact type can be returned.
            if (componentType == null)
            {
                back = Resources.Load(path);
            }
            else
            {
                back = Resources.Load(path, componentType);
            }

            if (back == null)
            {
                return null;
            }
            return back;
        }

        public T[] ResourceLoadAll<T>(string path) where T : UnityEngine.Object
        {
            if (path != null && path != string.Empty)
            {
                // Returns every asset of type T found under the Resources path. An empty path
                // returns null, not an empty array.
                T[] back = Resources.LoadAll<T>(path);
                return back;
            }
            return null;
        }

        /// <summary>
        /// 加载Bundle
        /// </summary>
        public AssetBundle LoadAssetBundlePath(string abName)
        {
            // Returns null in editor mode or for an empty name. Otherwise the RemoveExName result
            // is lowercased and given ".ab", so the key matches both the cache and the manifest
            // names.
            AssetBundle back = null;
            if (!isEditorAsset)
            {
                if (!string.IsNullOrEmpty(abName))
                {
                    abName = Tools.FilePathHelper.RemoveExName(abName);
                    abName = abName.ToLower();
                    abName = abName + abSuffix;
                    InitManifest();
                    // GetABFormFile returns a cached bundle or opens one after its dependencies.
                    // Only a bundle that is not cached yet is added here.
                    back = GetABFormFile(abName);
                    if (back != null && !m_ResDatas.ContainsKey(abName))
                    {
                        AddOneResData(new ResData(abName, back));
                    }
                }
            }
            return back;
        }

        /// <summary>
        /// 根据实际路径 加载数据
        /// </summary>
        /// <param name="path">在Asset目录下的完整路径</param>
        /// <returns></returns>
        public T LoadAssetDataPath<T>(string abName) where T : UnityEngine.Object
        {
            T back = null;
            // Bundle mode needs both isEditorAsset false and a playing application; in any other
            // case the name goes to LoadEditorAsset.
            if (!isEditorAsset && Application.isPlaying)
            {
                if (!string.IsNullOrEmpty(abName))
                {
                    abName = Tools.FilePathHelper.RemoveExName(abName);
                    abName = abName.ToLower();
                    abName = abName + abSuffix;
                    // LoadFormFile hands back the bundle itself when no asset is named after the
                    // last path segment. The "as T" cast then gives null unless T accepts an
                    // AssetBundle.
                    UnityEngine.Object tmp = LoadFormFile(abName);
                    if (tmp != null)
                    {
                        back = tmp as T;
                    }
                }
            }
            else
            {
                back = LoadEditorAsset<T>(abName);
            }
            return back;
        }

        /// <summary>
        /// 根据实际路径 加载数据
        /// </summary>
        /// <param name="path">在Asset目录下的完整路径</param>
        /// <returns></returns>
        public IEnumerator LoadAssetDataPathAsync<T>(string abName, Action<T> call) where T : UnityEngine.Object
        {
            // This is a coroutine, so the caller must run it, and the result arrives only through
            // call. call is invoked once at the end, with null for an empty name, a failed bundle
            // open or an asset of the wrong type.
            T loadRes = null;
            if (!isEditorAsset)
            {
                if (!string.IsNullOrEmpty(abName))
                {
                    abName = Tools.FilePathHelper.RemoveExName(abName);
                    abName = abName.ToLower();
                    abName = abName + abSuffix;

                    string id = abName;
                    if (!string.IsNullOrEmpty(id))
                    {
                        InitManifest();
                        // When the bundle is already cached, the asset is read without yielding,
                        // so the callback fires during the first step of the coroutine.
                        if (m_ResDatas.ContainsKey(id) && m_ResDatas[id] != null)
                        {
                            UnityEngine.Object tmp = m_ResDatas[id].LoadAsset(GetRealABName(id));
                            if (tmp != null)
                            {
                                loadRes = tmp as T;
                            }
                        }
                        else
                        {
                            string resPath = GamePath.Instance.ResourcePath;

                            // The file path is ResourcePath, the platform folder, a slash and the
                            // key, with no separator added after ResourcePath. This matches how
                            // LoadAssetBundle joins ResourcePath and a relative path.
                            string realPath = resPath + GamePath.Instance.PlatformFolder+"/" + abName.ToLower();
                            // Dependencies open synchronously before the main bundle is requested,
                            // so only the read of the main file yields.
                            LoadDepends(id);
                            AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(realPath);
                            yield return request;
                            AssetBundle ab = request.assetBundle;
                            // When the async open fails, loadRes stays null and the callback still
                            // fires with null.
                            if (ab != null)
                            {
                                ResData resData = new ResData(id, ab);
                                AddOneResData(resData);
                                UnityEngine.Object tmp = resData.LoadAsset(GetRealABName(id));
                                if (tmp != null)
                                {
                                    loadRes = tmp as T;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                loadRes = LoadEditorAsset<T>(abName);
            }

            if (call != null)
            {
                call(loadRes);
            }
        }

        /// <summary>
        /// WWW加载byte
        /// </summary>
        public IEnumerator WWWLoadBytes(string path, Action<byte[]> call)
        {
            string mPath = string.Empty;
            // The caller's path is appended to StreamingAssetsPath with a slash and is not
            // lowercased or normalized.
            mPath = string.Format("{0}/{1}", GamePath.Instance.StreamingAssetsPath, path);
            Debug.LogWarning("WWWLoadBytes >> mPath >>>>>>>>>>>>> " + mPath);
            string realPath = path.ToLower();
            WWW msource = new WWW(mPath);
            yield return msource;
            // call receives the bytes only when they are non-null. A null byte array or an
            // exception leaves the callback uninvoked, and only a null msource sends null.
            if (msource != null)
            {
                try
                {
                    byte[] data = msource.bytes;
                    if (data != null && call != null)
                    {
                        Debug.LogWarning("WWWLoadBytes >> call >>>>>>>>>>>>>")  ;
                        if (call != null)
                        {
                            call(data);
                        }
                    }
                }
                catch
                {
                    // An exception while reading the bytes is logged together with the WWW error
                    // text, and the callback is skipped.
                    Util.LogError("www load error:" + msource.error + "-->path:" + mPath);
                }
                // The request is disposed on both the success and the exception outcome of the
                // try.
                msource.Dispose();
            }
            else
            {
                if (call != null)
                {
                    call(null);
                }
            }
        }

        /// <summary>
        /// WWW加载AudioClip
        /// </summary>
        public IEnumerator WWWLoadAudioClip(string path, Action<string, AudioClip> call)
        {
            string mPath = string.Empty;
            mPath = string.Format("{0}/{1}", GamePath.Instance.StreamingAssetsPath, path);
            string realPath = path.ToLower();
            WWW msource = new WWW(mPath);
            yield return msource;
            if (msource != null)
            {
                try
                {
                    AudioClip clip = msource.GetAudioClip(true, true);
                    if (clip != null)
                    {
                        if (call != null
                           && call != null)
                        {
                            // The caller's own path, not the full URL, is passed back, so a caller
                            // can match each reply to its request.
                            call(path, clip);
                        }
                    }
                    else if (call != null)
                    {
                        call(path, null);
                    }
                }
                catch
                {
                    // If GetAudioClip throws, the error is logged and the callback is not invoked,
                    // unlike the null-clip case, which replies with null.
                    Util.LogError("www load error:" + msource.error + "-->path:" + mPath);
                }
            }
            else
            {
                if (call != null)
                {
                    call(path, null);
                }
            }
        }

        /// <summary>
        /// WWW加载Bundle文件
        /// </summary>
        public IEnumerator WWWLoadBundle<T>(string path, string fileName, Action<T> call) where T : UnityEngine.Object
        {
            string mPath = string.Empty;
            // The download URL is StreamingAssetsPath, then the platform folder, then the path as
            // given.
            mPath = string.Format("{0}/{1}/{2}", GamePath.Instance.StreamingAssetsPath, GamePath.Instance.PlatformFolder, path);
            AssetBundle cache_bundle = null;
            string realPath = path.ToLower();
            // The cache key here is only the lowercased path, without RemoveExName or the ".ab"
            // suffix. It matches entries from the other loaders only when the caller already
            // passes that form.
            if (m_ResDatas.ContainsKey(realPath) && m_ResDatas[realPath] != null)
            {
                cache_bundle = m_ResDatas[realPath].assetBundle;
            }

            if (cache_bundle == null)
            {
                WWW msource = new WWW(mPath);
                yield return msource;
                if (msource != null && msource.assetBundle != null)
                {
                    try
                    {
                        AssetBundle ab = msource.assetBundle;
                        if (ab != null)
                        {
                            // A successful download is cached under realPath, so a later call with
                            // the same path answers from cache without a new request.
                            ResData resData = new ResData(realPath, ab);
                            AddOneResData(resData);

                            // fileName is the asset name inside the bundle and is passed to
                            // LoadAsset unchanged.
                            T tmp = ab.LoadAsset<T>(fileName);
                            if (call != null)
                            {
                                call(tmp);
                            }
                        }
                    }
                    catch
                    {
                        Util.LogError(msource.error);
                    }
                }
                else
                {
                    // A failed download is reported and answered with null.
                    Util.LogError("www load error:" + msource.error + "-->path:" + mPath);
                    if (call != null)
                    {
                        call(null);
                    }
                }
                // Dispose releases the WWW request whatever the outcome; a loaded bundle remains
                // held in m_ResDatas.
                msource.Dispose();
            }
            else
            {
                // A cached bundle answers without a yield, so the callback fires during the first
                // step of the coroutine.
                T tmp = cache_bundle.LoadAsset<T>(fileName);
                if (call != null)
                {
                    call(tmp);
                }
            }
        }

        /// <summary>
        /// 加载ab上的图集
        /// </summary>
        public Sprite GetSpriteFormAtlas(string atlasName, string spriteName)
        {
            // In editor mode, the atlas name is used as a folder and the sprite is loaded as a
            // separate asset file inside it.
            if (isEditorAsset)
            {
                Sprite spr = LoadEditorSprite(atlasName, spriteName);
                return spr;
            }
            else
            {
                InitManifest();
                // Fast path: the full atlas name, lowercased and with ".ab", is already a cached
                // bundle key.
                if (m_ResDatas.ContainsKey(atlasName.ToLower() + abSuffix))
                {
                    return m_ResDatas[atlasName.ToLower() + abSuffix].LoadSprite(spriteName);
                }
                AssetBundle sprAssetBundle = null;
                // Looks for the shortest folder prefix of at least two segments that opens as a
                // bundle. For "ui/atlas/common/icons" it tries "ui/atlas.ab", then
                // "ui/atlas/common.ab", then "ui/atlas/common/icons.ab", and stops at the first
                // that loads.
                string[] url = atlasName.ToLower().Split('/');
                string folder = url[0] + "/" + url[1];
                sprAssetBundle = GetABFormFile(folder + abSuffix);
                int index = 1;
                // Each miss goes through GetABFormFile, which loads that candidate's manifest
                // dependencies and logs a load error before the next, longer prefix is tried.
                while (index + 1 < url.Length && sprAssetBundle == null)
                {
                    folder = folder + "/" + url[++index];
                    sprAssetBundle = GetABFormFile(folder + abSuffix);
                }

                if (sprAssetBundle == null)
                {
                    return null;
                }

                // Cached under the bundle's own key, as the other loaders cache it, so atlas names
                // that resolve to one folder share it. The check above finds an atlas named as its
                // folder.
                if (!m_ResDatas.ContainsKey(folder + abSuffix))
                {
                    AddOneResData(new ResData(folder + abSuffix, sprAssetBundle));
                }
                // The sprite is looked up by name through ResData.LoadSprite in whichever bundle
                // matched.
                return m_ResDatas[folder + abSuffix].LoadSprite(spriteName);
            }
        }

        /// <summary>
        /// 加载ab包目录下的所有资源
        /// </summary>
        public T LoadAssetByFolderPath<T>(string abName) where T : UnityEngine.Object
        {
            T back = null;
            if (!isEditorAsset)
            {
                InitManifest();
                // The bundle is the asset's directory, and the asset is its file name with the
                // extension kept. For "UI/Icons/star.png", the key is ChangePathFormat("UI/Icons")
                // lowercased plus ".ab", and the asset name is "star.png".
                string path = System.IO.Path.GetDirectoryName(abName);
                path = Tools.StringTools.ChangePathFormat(path);
                path = path.ToLower() + abSuffix;
                string fileName = System.IO.Path.GetFileName(abName);
                // A cached folder bundle is reused, so all files in one folder share a single
                // opened bundle.
                if (m_ResDatas.ContainsKey(path))
                {
                    return m_ResDatas[path].LoadAsset(fileName) as T;
                }
                AssetBundle ab = null;
                ab = GetABFormFile(path);
                if (ab == null)
                {
                    return null;
                }
                ResData resData = new ResData(path, ab);
                AddOneResData(resData);
                return m_ResDatas[path].LoadAsset(fileName) as T;
            }
            else
            {
                // Editor mode loads the full path directly instead of splitting it into folder and
                // file.
                back = LoadEditorAsset<T>(abName);
            }
            return back;
        }

        /// <summary>
        /// 加载ab包目录下的单个资源
        /// </summary>
        public Sprite GetTextureSpriteByPath(string path)
        {
            // The sprite name is the lowercased last segment after RemoveExName, while the whole
            // path, extension included, still names the bundle.
            string n = GetRealABName(path);
            return GetTextureSprite(path, n);
        }

        /// <summary>
        /// 加载ab包目录下的单个资源
        /// </summary>
        public Sprite GetTextureSprite(string path, string n)
        {
            if (isEditorAsset)
            {
                Sprite spr = LoadEditorSprite(path, n);
                return spr;
            }
            else
            {
                InitManifest();
                // Unlike LoadAssetBundlePath, RemoveExName is not applied here, so any extension
                // stays in the key before ".ab" is added.
                path = path.ToLower();
                path = path + abSuffix;
                if (m_ResDatas.ContainsKey(path))
                {
                    return m_ResDatas[path].LoadTextureSprite(n);
                }
                AssetBundle ab = null;
                ab = GetABFormFile(path);
                if (ab == null)
                {
                    return null;
                }
                ResData resData = new ResData(path, ab);
                AddOneResData(resData);
                return m_ResDatas[path].LoadTextureSprite(n);
            }
        }

        /// <summary>
        /// 加载编辑器资源
        /// </summary>
        private T LoadEditorAsset<T>(string abName) where T : UnityEngine.Object
        {
            T tmp = null;
            string path = bundleResPath + "/" + Tools.FilePathHelper.RemoveExName(abName);
            // The loop stops at the first extension that returns an asset of type T; a file that
            // exists but has another type is passed over.
            for (int i = 0; i < editorResEx.Length && tmp == null; i++)
            {
                tmp = UnityEditor.AssetDatabase.LoadAssetAtPath<T>(path + "." + editorResEx[i]);
            }
            return tmp;
        }

        /// <summary>
        /// 加载编辑器图片
        /// </summary>
        UnityEngine.Sprite LoadEditorSprite(string path, string n)
        {
            // Folder and name are joined and resolved by LoadAssetDataPath, which tries each
            // editorResEx extension in editor mode.
            string abName = path + "/" + n;
            Sprite spr = LoadAssetDataPath<Sprite>(abName);
            return spr;
        }

        /// <summary>
        /// 加载ab包资源
        /// </summary>
        private UnityEngine.Object LoadFormFile(string id)
        {
            // Expects an id that is already normalized: lowercased, with RemoveExName applied and
            // ".ab" appended.
            if (!string.IsNullOrEmpty(id))
            {
                InitManifest();
                if (m_ResDatas.ContainsKey(id) && m_ResDatas[id] != null)
                {
                    // The asset name is derived from the key: "ui/main.ab" becomes "main.ab", and
                    // RemoveExName is then applied to that.
                    return m_ResDatas[id].LoadAsset(GetRealABName(id));
                }
                AssetBundle ab = null;
                ab = GetABFormFile(id);
                if (ab == null)
                {
                    return null;
                }
                ResData resData = new ResData(id, ab);
                AddOneResData(resData);
                UnityEngine.Object back = resData.LoadAsset(GetRealABName(id));
                if (back != null)
                {
                    return back;
                }
                // When no asset with the derived name exists, the bundle itself is returned, and
                // callers cast the result.
                return ab;
            }
            return null;
        }

        /// <summary>
        /// 加载ab包依赖
        /// </summary>
        private void LoadDepends(string id)
        {
            // GetAllDependencies already returns the full transitive list, so each dependency is
            // loaded on its own, without its dependencies again; two bundles that depend on each
            // other load once each. Without a manifest nothing is loaded. Entries not listed in the
            // manifest are skipped with an error.
            string dpid = id.ToLower();
            AssetBundle ab = null;
            string[] dps = _mainfest != null ? _mainfest.GetAllDependencies(dpid) : null;
            if (dps == null || dps.Length <= 0) 
            {                          
                return;
            }
            for (int i = 0; i < dps.Length; i++)
            {
                string one = dps[i];
                if (!pathList.Contains(one))
                {
                    Util.LogError("dp is not inclube in mainfest");
                    continue;
                }
                if (m_ResDatas.ContainsKey(one) && m_ResDatas[one] != null)
                {
                    continue;
                }
                // Dependency names from the manifest are used as cache keys and file names exactly
                // as listed, without further normalization.
                ab = LoadAssetBundle(GamePath.Instance.PlatformFolder + "/" + one);
                if (ab == null)
                {
                    Util.LogWarning(one + " is not found!!");
                    continue;
                }
                ResData resData = new ResData(one, ab);
                AddOneResData(resData);
            }
        }

        /// <summary>
        /// 加载实际ab包或获取缓存的包
        /// </summary>
        private AssetBundle GetABFormFile(string path)
        {
            // The cache lookup uses the lowercased path, while LoadDepends receives the path as
            // given and lowercases it itself.
            string p = path.ToLower();
            if (m_ResDatas.ContainsKey(p) && m_ResDatas[p] != null)
            {
                return m_ResDatas[p].assetBundle;
            }

            string realPath = GamePath.Instance.PlatformFolder + "/" + p;
            LoadDepends(path);
            // A newly opened bundle is not cached here; each caller wraps it in a ResData and adds
            // it to m_ResDatas.
            AssetBundle ab = LoadAssetBundle(realPath);
            return ab;
        }

        /// <summary>
        /// 根据平台不同加载
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        AssetBundle LoadAssetBundle(string path)
        {
            AssetBundle assetBundle = null;
            
            // All three platform groups build the same ResourcePath plus relative path. On any
            // platform not listed, the result stays null and nothing is logged.
            if (Application.platform == RuntimePlatform.Android)
            {
                string resourcePath = GamePath.Instance.ResourcePath;
                string realPath = resourcePath + path;
                assetBundle = LoadFromBundle(realPath);
            }
            else if (Application.platform == RuntimePlatform.OSXPlayer
                || Application.platform == RuntimePlatform.IPhonePlayer
                || Application.platform == RuntimePlatform.OSXEditor)
            {
                string resourcePath = GamePath.Instance.ResourcePath;
                string realPath = resourcePath + path;
                assetBundle = LoadFromBundle(realPath);
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor
                || Application.platform == RuntimePlatform.WindowsPlayer)
            {

                string resourcePath = GamePath.Instance.ResourcePath;
                string realPath = resourcePath + path;
                assetBundle = LoadFromBundle(realPath);
            }
            return assetBundle;
        }

        private AssetBundle LoadFromBundle(string path)
        {
            AssetBundle assetBundle = null;
            try
            {
                // The file is opened only after an existence check through FileManager. A missing
                // file and a failed open both log the same "not find" error and return null.
                if (Tools.FileManager.Instance.IsFileExists(path))
                {
                    assetBundle = AssetBundle.LoadFromFile(path);
                }

                if (assetBundle == null)
                {
                    Util.LogError("load error:" + path + " not find!");
                }
            }
            finally { }
            return assetBundle;
        }

        /// <summary>
        /// 加载本地AB文件
        /// </summary>
        AssetBundle LoadLocalFileBundle(string path)
        {
            AssetBundle assetBundle = null;
            // Used only for the manifest: the whole file is read into memory and opened with
            // LoadFromMemory instead of LoadFromFile.
            string tmpPath = GamePath.Instance.ResourcePath + path;
            // A missing file returns null without logging, leaving InitManifest to log and retry
            // on a later request.
            if (!System.IO.File.Exists(tmpPath))
            {
                return null;
            }

            byte[] stream = Tools.FileManager.Instance.ReadFileBytes(tmpPath);
            assetBundle = AssetBundle.LoadFromMemory(stream);
            return assetBundle;
        }

        /// <summary>
        /// 加载Android AB文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        AssetBundle LoadAndroidBundle(string path)
        {
            AssetBundle assetBundle = null;
            // Asks the current Unity Android activity for the bundle bytes through its Java method
            // "LoadAB". A null or empty byte array yields null.
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = null;
            if (unityPlayer != null)
            {
                currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
            byte[] stream = currentActivity.Call<byte[]>("LoadAB", path);
            if (stream != null && stream.Length > 0)
            {
                assetBundle = AssetBundle.LoadFromMemory(stream);
                return assetBundle;
            }
            return null;
        }

        /// <summary>
        /// 获取真实的AB包资源名字
        /// </summary>
        private string GetRealABName(string id)
        {
            // Example: "UI/Main.ab" is lowercased to "ui/main.ab", cut after the last slash to
            // "main.ab", and then passed through RemoveExName.
            id = id.ToLower();
            string tmpName = string.Empty;
            int lastIndex = id.LastIndexOf("/");
            if (lastIndex >= 0)
            {
                tmpName = id.Substring(lastIndex + 1, id.Length - lastIndex - 1);
            }
            else
            {
                tmpName = id;
            }
            tmpName = Tools.FilePathHelper.RemoveExName(tmpName);
            return tmpName;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        private void AddTimeListener()
        {
            // Removing the previous registration first keeps at most one timer alive, and the new
            // id replaces timeId.
            if (timeId >= 0)
            {
                TimeManager.RemoveTime(timeId);
            }
            timeId = TimeManager.SetEveryMinute(CheckUseByTime, checkUnLoadTimes);
        }

        /// <summary>
        /// 定时检查并清除资源
        /// </summary>
        private void CheckUseByTime(int id, long time)
        {
            // Callbacks from a timer that has since been replaced carry an old id and are ignored.
            if (this.timeId < 0)
            {
                return;
            }

            if (timeId != id)
            {
                return;
            }

            if (m_ResDatas == null)
            {
                return;
            }

            // Cleanup here only runs garbage collection and Lua memory cleanup; no cached bundle
            // is unloaded.
            if (m_ResDatas.Count > maxCacheNum)
            {
                UnLoadFixedCountAssets();
            }
        }

        /// <summary>
        /// 卸载全部资源
        /// </summary>
        public void UnLoadAllAssets()
        {
            // The order is: stop the timer, dispose and clear every bundle, collect managed
            // garbage, unload unused Unity assets, clear Lua memory, and register a fresh timer. A
            // timer is registered even when no manifest has loaded yet.
            if (timeId >= 0)
            {
                TimeManager.RemoveTime(timeId);
            }
            RemoveAllAssetBundle();
            GC.Collect();
            Resources.UnloadUnusedAssets();
            Util.ClearLuaMemory();
            AddTimeListener();
        }

        /// <summary>
        /// 回收内存
        /// </summary>
        private void UnLoadFixedCountAssets()
        {
            GC.Collect();
            Util.ClearLuaMemory();
        }

        /// <summary>
        /// 有序的移除使用过的资源包
        /// </summary>
        private void RemoveUsedResByCount(int count)
        {
            // Sorts cached entries by lastUseTime, newest first, using insertion with a strict
            // comparison, so ties keep the order they were met in. It keeps the first count
            // entries and disposes the rest.
            List<ResData> tmpResData = new List<ResData>();
            if (m_ResDatas == null || m_ResDatas.Count <= 0)
            {
                return;
            }

            foreach (var o in m_ResDatas)
            {
                if (o.Value == null) continue;
                int pos = -1;
                for (int i = 0; i < tmpResData.Count; i++)
                {
                    if (o.Value.lastUseTime > tmpResData[i].lastUseTime)
                    {
                        tmpResData.Insert(i, o.Value);
                        pos = i;
                        break;
                    }
                }

                if (pos == -1)
                {
                    tmpResData.Add(o.Value);
                }
            }

            string path = string.Empty;
            // Example: last-use times 5, 9 and 2 with count 1 sort to 9, 5, 2, and the bundles
            // last used at 5 and 2 are disposed and removed.
            for (int i = count; i < tmpResData.Count; i++)
            {
                path = tmpResData[i].path;
                if (m_ResDatas.ContainsKey(path))
                {
                    m_ResDatas[path].Dispose();
                    m_ResDatas.Remove(path);
                }
            }
        }

        /// <summary>
        /// 移除所有加载的assetbundle
        /// </summary>
        private void RemoveAllAssetBundle()
        {
            // AddOneResData never stores null, so every entry can be disposed before the map is
            // cleared.
            if (m_ResDatas == null || m_ResDatas.Count <= 0)
            {
                return;
            }
            foreach (var o in m_ResDatas)
            {
                o.Value.Dispose();
            }
            m_ResDatas.Clear();
        }

        /// <summary>
        /// 添加已加载完成的ab包信息
        /// </summary>
        private void AddOneResData(ResData resDatas)
        {
            // Entries with a null or empty path are ignored. An existing key is overwritten, and
            // the ResData it held is not disposed here.
            if (resDatas != null && !string.IsNullOrEmpty(resDatas.path))
            {
                m_ResDatas[resDatas.path] = resDatas;
            }
        }
    }
}
