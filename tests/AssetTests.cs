/*
 * Exercises resource, bundle, streaming-asset, audio, effect, common-pool and avatar loading
 * against files each test writes first, then checks what the loaders return as simulated frames
 * advance. Bundles are zip files written under PersistentPath/res/Android, and the one named
 * Android holds the dependency manifest as JSON. Setting IsEditorAsset switches loads to plain
 * files under BundleRes. Lua calls share one LuaState per test, created on first use, bound
 * through LuaBinder and disposed with the test, so globals set by one chunk can be read back later
 * through m_Lua.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Character;
using GameFramework;
using GameWork.Data;
using LuaInterface;
using UnityEngine;
using UnityEngine.Host;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Resources, audio, effects, the common pool and the avatar, on files each test writes.</summary>
public class AssetTests : GameTest
{
    /// <summary>
    /// Reflection flags that UpdateHandles uses to reach a private static field.
    /// </summary>
    private const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

    /// <summary>
    /// xUnit builds a new instance for every test, so this clearing runs before each one.
    /// </summary>
    public AssetTests()
    {
        // The pools are static: each test starts with empty ones.
        Lua2CSharp.OnDisposeEffect();
        CommonPool.ClearCommonPool();
        GameAudioCreate.ClearAudioPool();
    }

    private ResourceManager Res => ResourceManager.Instance;

    /// <summary>
    /// Created lazily by Lua and kept for the whole test, so tests can read globals such as hit
    /// straight from it after a chunk has run.
    /// </summary>
    private LuaState m_Lua;

    /// <summary>Runs a chunk on a bound Lua state (C = GameFramework.Lua2CSharp, root given) and returns its global r.</summary>
    private object Lua(string chunk, GameObject root = null)
    {
        // The state is bound only once, on first use; later calls reuse the same globals.
        if (m_Lua == null)
        {
            m_Lua = new LuaState();
            LuaBinder.Bind(m_Lua);
        }
        // Each call overwrites the global root, with null when no root is given, so a chunk never
        // sees the root passed to an earlier call.
        m_Lua["root"] = root;
        // The prefix resets r to nil, so a chunk that never assigns r returns null instead of the
        // value left by the previous chunk.
        m_Lua.DoString("C = GameFramework.Lua2CSharp r = nil " + chunk);
        return m_Lua["r"];
    }

    public override void Dispose()
    {
        // The Lua state is released before the base cleanup; it stays null when no test chunk ever
        // ran.
        m_Lua?.Dispose();
        base.Dispose();
    }

    /// <summary>
    /// WriteData creates the file with empty text and returns its full path, which is then
    /// overwritten with the raw bytes.
    /// </summary>
    private void WriteBytes(string relativePath, byte[] data)
    {
        string path = WriteData(relativePath, "");
        File.WriteAllBytes(path, data);
    }

    /// <summary>A bundle file: a zip of the named entries (text or bytes).</summary>
    private static void Zip(string path, params (string name, object data)[] entries)
    {
        // ZipFile.Open in Create mode needs the folder to exist already.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
        foreach (var (name, data) in entries)
        {
            using Stream s = zip.CreateEntry(name).Open();
            // Entry data must be a byte array or a string; a string is stored as UTF-8, and any
            // other type fails the cast.
            byte[] b = data as byte[] ?? System.Text.Encoding.UTF8.GetBytes((string)data);
            s.Write(b, 0, b.Length);
        }
    }

    /// <summary>
    /// Bundle names are relative paths under the Android bundle folder, for example
    /// "prefabs/hero.ab"; the name "Android" gives the manifest bundle.
    /// </summary>
    private void Bundle(string name, params (string, object)[] entries) => Zip(Path.Combine(PersistentPath, "res/Android", name), entries);

    private static byte[] Png(int w, int h)
    {
        // Only a 24-byte header is built; all other bytes stay zero.
        var b = new byte[24];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }.CopyTo(b, 0);
        // Width and height go big-endian into the low two bytes of the header's width field (bytes
        // 16 to 19) and height field (bytes 20 to 23), so sizes up to 65535 fit; Png(32, 16) sets
        // b[19] = 32 and b[23] = 16.
        b[18] = (byte)(w >> 8); b[19] = (byte)w; b[22] = (byte)(h >> 8); b[23] = (byte)h;
        return b;
    }

    /// <summary>WAV data of the given length (100 bytes a second).</summary>
    private static byte[] Wav(int seconds)
    {
        // A 44-byte header plus 100 data bytes a second: Wav(2) is 244 bytes, and the test below
        // expects a clip length of 2.
        var b = new byte[44 + seconds * 100];
        b[0] = (byte)'R'; b[8] = (byte)'W';
        // Writes the rate of 100 at offset 28, which the loader divides the data size by; 300 data
        // bytes give 3 seconds.
        BitConverter.GetBytes(100).CopyTo(b, 28);
        return b;
    }

    /// <summary>
    /// Counts the entries in UpdateManager's private static s_Handles, so a test can check that
    /// loading leaves no update handles registered.
    /// </summary>
    private static int UpdateHandles() => ((ICollection)typeof(UpdateManager).GetField("s_Handles", Static).GetValue(null)).Count;

    [Fact]
    public void ResourcesAndBundlesLoadWithDependenciesFirstAndStayCachedUntilUnloaded()
    {
        WriteData("Resources/prefabs/CheckUpdateView.prefab", "{\"name\":\"CheckUpdateView\"}");
        WriteData("Resources/JsonConfig/a.json", "A");
        WriteData("Resources/JsonConfig/b.json", "B");
        Assert.Equal("CheckUpdateView", Res.ResourceLoad("prefabs/CheckUpdateView").name);
        Assert.Equal("A", Res.ResourceLoad<TextAsset>("JsonConfig/a").text);
        // ResourceLoadAll returns the folder's assets in file order, A before B.
        Assert.Equal(new[] { "A", "B" }, Res.ResourceLoadAll<TextAsset>("JsonConfig").Select(t => t.text));

        // The hero and its material depend on each other.
        Bundle("Android", ("AssetBundleManifest.json", "{\"prefabs/hero.ab\":[\"materials/common.ab\"],\"materials/common.ab\":[\"prefabs/hero.ab\"],"
            + "\"config/lines.ab\":[],\"ui/atlas/common.ab\":[],\"ui/tex/bg.ab\":[],\"prefabs/items.ab\":[\"ui/tex/bg.ab\"]}"));
        // Each bundle is a zip holding one asset entry.
        Bundle("prefabs/hero.ab", ("hero.prefab", "{\"name\":\"Hero\"}"));
        Bundle("materials/common.ab", ("common.mat", ""));
        Bundle("config/lines.ab", ("lines.txt", "a\nb"));
        Bundle("ui/atlas/common.ab", ("icon.png", Png(32, 16)));
        Bundle("ui/tex/bg.ab", ("bg.png", Png(64, 48)));
        Bundle("prefabs/items.ab", ("sword.prefab", "{\"name\":\"Sword\"}"));
        // A bundle loaded by its path first reads the manifest, so its dependency comes with it
        // (the background, served below with its file gone), and it is cached.
        AssetBundle items = Res.LoadAssetBundlePath("Prefabs/Items");
        File.Delete(Path.Combine(PersistentPath, "res/Android/ui/tex/bg.ab"));
        Assert.NotNull(items);
        // A different case and the ".ab" extension still resolve to the same cache entry, so the
        // same bundle object comes back.
        Assert.Same(items, Res.LoadAssetBundlePath("Prefabs/Items.ab"));

        Object loaded = null;
        // The asynchronous load runs as a coroutine and reports through its callback; two frames
        // are enough for it to finish.
        UpdateManager.Instance.StartCoroutine(Res.LoadAssetDataPathAsync<Object>("Prefabs/Hero.prefab", o => loaded = o));
        Engine.PlayFrames(2);
        // The name is lower-case, as the bundle entry hero.prefab is, not the Hero written in its
        // JSON.
        Assert.Equal("hero", loaded.name);
        // LoadObj from Lua returns the instance the asynchronous load already cached.
        Assert.Same(loaded, Lua("r = C.LoadObj('Prefabs/Hero')"));
        Assert.Equal("a\nb", Lua("r = C.LoadLinesFromFile('Config/Lines')"));
        // "ui/atlas.ab" is tried first and is missing; "ui/atlas/common.ab" holds the sprite.
        var icon = (Sprite)Lua("r = C.LoadSprite('UI/Atlas/Common', 'icon')");
        // The sprite rect takes the 32 by 16 size written into the PNG header.
        Assert.Equal((32f, 16f), (icon.rect.width, icon.rect.height));
        // Another atlas name in the same folder bundle shares it.
        Assert.Same(icon, Lua("r = C.LoadSprite('UI/Atlas/Common/Icons', 'icon')"));
        var bg = (Sprite)Lua("r = C.LoadTextureSpriteByPath('UI/Tex/Bg')");
        Assert.Equal(48, bg.texture.height);
        Assert.Same(bg, Lua("r = C.LoadTextureSpriteByPath('UI/Tex/Bg')"));
        // The folder path selects the bundle prefabs/items.ab and the last segment selects the
        // asset inside it.
        Assert.Equal("sword", Res.LoadAssetByFolderPath<GameObject>("Prefabs/Items/sword").name);

        // The dependency was loaded and cached with the prefab: it is served with the files gone,
        // also after the five-minute check, which only reclaims memory.
        Directory.Delete(Path.Combine(PersistentPath, "res/Android/materials"), true);
        // Five 60-second frames add up to the five minutes the periodic check waits for.
        for (int i = 0; i < 5; i++) Engine.PlayFrame(60f);
        Assert.IsType<Material>(Lua2CSharp.LoadObj("Materials/Common"));
        // Unloading drops the cache, so the material whose files are gone can no longer be found,
        // and the hero is read again from disk as a new object.
        Res.UnLoadAllAssets();
        Assert.Null(Lua2CSharp.LoadObj("Materials/Common"));
        Assert.NotSame(loaded, Lua2CSharp.LoadObj("Prefabs/Hero"));
    }

    [Fact]
    public void StreamingAssetsLoadThroughWwwAndEditorModeReadsTheBundleResFolder()
    {
        // WWW paths are relative to StreamingAssets; bundles there sit under its Android folder.
        WriteData("StreamingAssets/appconfig/AppConfig.txt", "cfg");
        WriteBytes("StreamingAssets/Audio/a.wav", Wav(2));
        Zip(Path.Combine(DataPath, "StreamingAssets/Android/ui/extra.ab"), ("panel.prefab", "{\"name\":\"Panel\"}"));
        byte[] bytes = null;
        AudioClip clip = null;
        var panels = new List<GameObject>();
        UpdateManager.Instance.StartCoroutine(Res.WWWLoadBytes("appconfig/AppConfig.txt", b => bytes = b));
        // The audio callback receives the path and the clip; only the clip is kept.
        UpdateManager.Instance.StartCoroutine(Res.WWWLoadAudioClip("Audio/a.wav", (p, c) => clip = c));
        UpdateManager.Instance.StartCoroutine(Res.WWWLoadBundle<GameObject>("ui/extra.ab", "panel", panels.Add));
        Engine.PlayFrames(2);
        // The first bundle request has finished by now, so deleting the file shows that the second
        // request is served from the cache (panels[0] and panels[1] are the same object).
        File.Delete(Path.Combine(DataPath, "StreamingAssets/Android/ui/extra.ab"));
        UpdateManager.Instance.StartCoroutine(Res.WWWLoadBundle<GameObject>("ui/extra.ab", "panel", panels.Add));
        // A bundle that can't be fetched is answered with null.
        UpdateManager.Instance.StartCoroutine(Res.WWWLoadBundle<GameObject>("ui/none.ab", "panel", panels.Add));
        Engine.PlayFrames(2);
        Assert.Equal("cfg", System.Text.Encoding.UTF8.GetString(bytes));
        Assert.Equal(("a", 2f), (clip.name, clip.length));
        // Three answers come back: the loaded panel, the cached one and null for the missing
        // bundle.
        Assert.Equal(3, panels.Count);
        Assert.Same(panels[0], panels[1]);
        Assert.Null(panels[2]);

        // In editor mode loads read files straight from BundleRes, with the extension on disk,
        // instead of bundles.
        Res.IsEditorAsset = true;
        WriteData("BundleRes/Prefabs/Hero.prefab", "{\"name\":\"Hero\"}");
        WriteBytes("BundleRes/UI/Atlas/Common/icon.png", Png(8, 4));
        Assert.Equal("Hero", Lua2CSharp.LoadObj("Prefabs/Hero").name);
        Assert.Equal("Hero", Res.LoadAssetByFolderPath<GameObject>("Prefabs/Hero").name);
        // The sprite width is the 8 written into the PNG header.
        Assert.Equal(8f, Lua2CSharp.LoadSprite("UI/Atlas/Common", "icon").rect.width);
    }

    [Fact]
    public void AudioLoadsTheTableClipsFadesMusicAndPlaysSoundsOnce()
    {
        Res.IsEditorAsset = true;
        // Two table rows: id 1001 at volume 0.8 from Audio/bgm, and id 2 at 0.5 from Audio/click.
        WriteData("BundleRes/JsonConfig/std_audio.json", "{\"varList\":[{\"Id\":1001,\"Atype\":0,\"Ptype\":0,\"Vol\":0.8,\"ResPath\":\"Audio/bgm\"},"
            + "{\"Id\":2,\"Atype\":1,\"Ptype\":1,\"Vol\":0.5,\"ResPath\":\"Audio/click\"}]}");
        // Copies the project's own NormalAudio prefab, reached four folders above the test output
        // directory, so the audio objects have their real components.
        WriteData("BundleRes/Prefabs/Audio/NormalAudio.prefab", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../Assets/BundleRes/Prefabs/Audio/NormalAudio.prefab")));
        // The file is named .mp3 but holds WAV bytes for 3 seconds; the clip length below is
        // asserted as 3.
        WriteBytes("StreamingAssets/Audio/bgm.mp3", Wav(3));
        // Music plays at MusicVolume times the row volume: 0.5 × 0.8 = 0.4 is the level the
        // fade-in reaches below.
        SettingManager.MusicVolume = 0.5f;
        StaticData.OnInit();
        bool loaded = false;
        // Taken before loading, so the later comparison shows that the table load removes every
        // update handle it adds.
        int handles = UpdateHandles();
        AudioResManager.Instance.OnAudioResLoadFinishHandle += () => loaded = true;
        AudioResManager.Instance.OnLoadAudios();
        Engine.PlayFrames(4);
        // A clip with no file is not loaded, so the table is not reported loaded until a later load finds it.
        Assert.False(loaded);
        Assert.Null(AudioTools.LoadAudioClip("Audio/click"));
        WriteBytes("StreamingAssets/Audio/click.mp3", Wav(1));
        // The second load only has to find the click clip that was just written before the finish
        // handler fires.
        AudioResManager.Instance.OnLoadAudios();
        Engine.PlayFrames(4);
        Assert.True(loaded);
        Assert.Equal(handles, UpdateHandles());
        Assert.Equal(3f, AudioTools.LoadAudioClip("Audio/bgm").length);
        Assert.Equal(0, AudioTools.LoadAudioId("Audio/bgm"));
        Assert.NotEqual(0, AudioTools.LoadAudioId("Audio/click"));

        var root = new GameObject("root");
        var started = new List<int>();
        var ended = new List<int>();
        // The fade action starts the music at volume 0 and reports id 1001 through the start
        // callback straight away.
        new AudioFadeAction(root, 1001, started.Add, ended.Add);
        AudioSource music = root.GetComponentInChildren<AudioSource>();
        Assert.Equal((0f, true, 1001), (music.volume, music.isPlaying, started.Single()));
        Engine.PlayFrame(0.5f);
        // The range brackets 0.2, half of the target 0.4, half-way through the fade-in.
        Assert.InRange(music.volume, 0.15f, 0.25f);
        Engine.PlayFrame(0.6f);
        Assert.Equal(0.4f, music.volume, 3);
        // Changing the setting rescales the playing music at once: 0.25 × 0.8 = 0.2.
        SettingManager.MusicVolume = 0.25f;
        Assert.Equal(0.2f, music.volume, 3);
        // One fade length before the clip's end the fade-out starts from the volume reached.
        Engine.PlayFrame(0.85f);
        Assert.Empty(ended);
        // The clip is 3 s and the fade is 1 s, so fading out starts at 2 s; elapsed time was 0.5 +
        // 0.6 + 0.85 = 1.95 s, and these two frames bring it to 2.15 s, 0.15 s into the fade down
        // from 0.2.
        Engine.PlayFrame(0.1f);
        Engine.PlayFrame(0.1f);
        Assert.InRange(music.volume, 0.15f, 0.195f);
        // This frame passes the 3-second end, so the music stops at volume 0 and the end callback
        // fires once.
        Engine.PlayFrame(1f);
        Assert.Equal((0f, false, 1001), (music.volume, music.isPlaying, ended.Single()));
        // The finished source goes back, inactive, under the AudioPool object, and the next
        // CreateAudioSource hands out that same source.
        Assert.Equal(("AudioPool", false), (music.transform.parent.name, music.gameObject.activeSelf));
        Assert.Same(music, AudioTools.CreateAudioSource(root, "again"));

        // Id 2 is the one-second click clip: after 0.9 s it has not ended, and after 1.1 s it has.
        new AndroidAudioOnceAction(root, 2, started.Add, ended.Add);
        Assert.Equal(new[] { 1001, 2 }, started);
        Engine.PlayFrame(0.9f);
        Assert.Single(ended);
        Engine.PlayFrame(0.2f);
        Assert.Equal(new[] { 1001, 2 }, ended);

        // The game's pause holds the native stream and its resume lets it go on.
        var native = new List<string>();
        // Keeps only the word after "[AndroidNativeAudio] ", split at a space or an opening
        // parenthesis, so each matching log line records "pause" or "resume".
        Application.LogCallback onLog = (text, stack, type) => { if (text.StartsWith("[AndroidNativeAudio] pause") || text.StartsWith("[AndroidNativeAudio] resume")) native.Add(text.Split(' ', '(')[1]); };
        Application.logMessageReceived += onLog;
        new AndroidAudioOnceAction(root, 2, null, null);
        // The pause message with true and then false should produce exactly one pause log followed
        // by one resume log.
        MsgDispatcher.SendMessage("GamePause", true);
        MsgDispatcher.SendMessage("GamePause", false);
        Application.logMessageReceived -= onLog;
        Assert.Equal(new[] { "pause", "resume" }, native);
    }

    [Fact]
    public void EffectsSpawnOnTheirLayerEndByLoopTypeAndReturnToThePool()
    {
        Res.IsEditorAsset = true;
        // The child's particle duration of 0.5 becomes the effect's EndTime, as asserted below.
        WriteData("BundleRes/Prefabs/Effect/hit.prefab", "{\"name\":\"hit\",\"children\":[{\"name\":\"spark\",\"components\":[{\"type\":\"ParticleSystem\",\"fields\":{\"m_Duration\":0.5}}]}]}");
        // An animator with a looping state gives an effect that never ends on its own; glow uses
        // the same prefab but is played as NotLooping with 0.2 s.
        const string aura = "{\"name\":\"aura\",\"components\":[{\"type\":\"Animator\",\"fields\":{\"m_StateLoop\":true}}]}";
        WriteData("BundleRes/Prefabs/Effect/aura.prefab", aura);
        WriteData("BundleRes/Prefabs/Effect/glow.prefab", aura);
        var done = new List<int>();
        // Collects the effect id sent with every completion message.
        MsgDispatcher.EventHandler onDone = args => done.Add((int)args[0]);
        MsgDispatcher.AddEventListener("EffectPlayComplete", onDone);
        try
        {
            var root = new GameObject("root");
            // The third argument, 8, is a layer, applied to the effect's children as well as to
            // its root object.
            GameObject hitObj = (GameObject)Lua("hit = C.PlayEffect(root, 'Prefabs/Effect/hit', 8) r = C.GetEffectData(hit).EffectObj", root);
            // Convert.ToInt32 accepts whichever numeric type the Lua global comes back as.
            int hit = Convert.ToInt32(m_Lua["hit"]);
            Assert.Equal((root.transform, 8, 0.5f), (hitObj.transform.parent, hitObj.transform.GetChild(0).gameObject.layer, Lua2CSharp.GetEffectData(hit).EffectInfo.EndTime));
            int glow = Convert.ToInt32(Lua("aura = C.PlayEffect(root, 'Prefabs/Effect/aura') r = C.PlayEffect(root, 'Prefabs/Effect/glow', 0, GameFramework.EffectLoopType.NotLooping, 0.2)", root));
            Engine.PlayFrames(20);
            // Glow, at 0.2 s, completes before hit, at 0.5 s; aura loops, so it never reports
            // completion.
            Assert.Equal(new[] { glow, hit }, done);
            Assert.Null(Lua2CSharp.GetEffectData(hit));
            // A finished effect loses its data and its object goes back, inactive, under the
            // EffectPool object.
            Assert.Equal(("EffectPool", false), (hitObj.transform.parent.name, hitObj.activeSelf));
            Assert.Equal(true, Lua("r = C.GetEffectData(aura) ~= nil"));
            Assert.Equal(true, Lua("C.StopEffect(aura) r = C.GetEffectData(aura) == nil"));
            // Playing hit again reuses the pooled object instead of creating a new one.
            Assert.Same(hitObj, Lua("r = C.GetEffectData(C.PlayEffect(root, 'Prefabs/Effect/hit')).EffectObj", root));
            Lua("C.OnDisposeEffect()");
            // Destruction takes effect only after a frame, and Unity's == null reports it.
            Engine.PlayFrame();
            Assert.True(hitObj == null);
            // An effect destroyed with its parent is dropped when its time is up; later one-shots still end.
            var doomed = new GameObject("doomed");
            int lost = Lua2CSharp.PlayEffect(doomed, "Prefabs/Effect/glow", 0, EffectLoopType.NotLooping, 0.2f);
            Object.Destroy(doomed);
            int hitAgain = Lua2CSharp.PlayEffect(root, "Prefabs/Effect/hit");
            Engine.PlayFrames(20);
            Assert.Null(Lua2CSharp.GetEffectData(lost));
            // The destroyed effect is still reported when its 0.2 s run out, before the 0.5 s hit;
            // the first two entries are the earlier ones.
            Assert.Equal(new[] { lost, hitAgain }, done.Skip(2));
        }
        finally
        {
            // Removed in finally, so later tests never feed this listener.
            MsgDispatcher.RemoveEventListener("EffectPlayComplete", onDone);
        }
    }

    [Fact]
    public void CommonPoolPreloadsDistinctInstancesAndReusesReturnedOnes()
    {
        Res.IsEditorAsset = true;
        WriteData("BundleRes/Prefabs/Common/item.prefab", "{\"name\":\"item\"}");
        // Preloads three instances of the prefab under the CommonPool object; Distinct confirms
        // that they are separate objects.
        CommonPool.PreLoadNormalCommon(new[] { "Prefabs/Common/item" }, 3);
        Transform pool = GameObject.Find("CommonPool").transform;
        GameObject[] items = Enumerable.Range(0, pool.childCount).Select(i => pool.GetChild(i).gameObject).Distinct().ToArray();
        Assert.Equal(3, items.Length);
        var root = new GameObject("root");
        var a = (GameObject)Lua("r = C.CommonCloneObj(root, 'Prefabs/Common/item')", root);
        Assert.Contains(a, items);
        // Taking a clone moves one pooled instance under root, activates it and leaves two in the
        // pool.
        Assert.Equal((root.transform, true, 2), (a.transform.parent, a.activeSelf, pool.childCount));
        m_Lua["a"] = a;
        // Returning the object deactivates it and puts it back, so the pool holds three again and
        // the next clone is again one of the preloaded instances.
        Lua("C.DestroyCommonObj(a)");
        Assert.Equal((false, 3), (a.activeSelf, pool.childCount));
        Assert.Contains(Lua("r = C.CommonCloneObj(root, 'Prefabs/Common/item')", root), items);
        CommonPool.ClearCommonPool();
        // Clearing destroys every pooled instance once the frame has run.
        Engine.PlayFrame();
        Assert.All(items, i => Assert.True(i == null));
    }

    [Fact]
    public void AvatarBuildsACharacterFromSkeletonPartsAndPendants()
    {
        Res.IsEditorAsset = true;
        WriteData("BundleRes/Character/Skeleton/hero.prefab", "{\"name\":\"hero\",\"components\":[{\"type\":\"Animator\"}],\"children\":[{\"name\":\"Spine\",\"children\":[{\"name\":\"Hand_R\"}]}]}");
        WriteData("BundleRes/Character/Body/hero/body.prefab", "{\"name\":\"body\",\"components\":[{\"type\":\"SkinnedMeshRenderer\",\"fields\":{\"sharedMesh\":\"bodyMesh\",\"sharedMaterials\":[\"skin\"]}}]}");
        // Tail is missing from the skeleton, so the skin's bones are only the two found, Spine and
        // Hand_R; both pendants are listed but only cape can mount.
        WriteData("BundleRes/Character/Body/hero/body_config.json", "{\"name\":\"Body\",\"skinType\":1,\"bones\":[\"Spine\",\"Hand_R\",\"Tail\"],\"pendants\":[\"cape\",\"hat\"]}");
        WriteData("BundleRes/character/pendant/hero/cape.prefab", "{\"name\":\"cape\"}");
        // The cape mounts under Spine with the configured offset and scale, asserted below as y
        // 1.5 and scale 2.
        WriteData("BundleRes/character/pendant/hero/cape_config.json", "{\"name\":\"Cape\",\"skinType\":2,\"parent\":\"Spine\",\"pos\":{\"x\":0,\"y\":1.5,\"z\":0},\"rota\":{\"x\":0,\"y\":0,\"z\":0},\"scale\":{\"x\":2,\"y\":2,\"z\":2}}");
        // A pendant whose mount bone the skeleton lacks is not mounted.
        WriteData("BundleRes/character/pendant/hero/hat.prefab", "{\"name\":\"hat\"}");
        WriteData("BundleRes/character/pendant/hero/hat_config.json", "{\"name\":\"Hat\",\"skinType\":2,\"parent\":\"Head\"}");
        WriteData("BundleRes/Character/Weapon/hero/sword.prefab", "{\"name\":\"sword\",\"components\":[{\"type\":\"SkinnedMeshRenderer\",\"fields\":{\"sharedMesh\":\"swordMesh\",\"sharedMaterials\":[\"steel\"]}}]}");
        // A part whose config is there but whose prefab is not is skipped.
        WriteData("BundleRes/Character/Weapon/hero/bow_config.json", "{\"name\":\"Bow\",\"pendants\":[]}");
        WriteData("BundleRes/Character/Weapon/hero/sword_config.json", "{\"name\":\"Sword\",\"pendants\":[]}");
        WriteData("BundleRes/Character/Weapon/hero/axe.prefab", "{\"name\":\"axe\"}");
        // The axe config has a name that does not follow the _config pattern, so it is passed
        // explicitly through AvatarWeaponPart.
        WriteData("BundleRes/Character/Weapon/hero/axe_cfg.json", "{\"name\":\"Axe\",\"pendants\":[]}");
        WriteData("BundleRes/Materials/red.mat", "");
        WriteData("BundleRes/Animators/hero.controller", "");

        var avatar = new AvatarCtrl(new GameObject("player"));
        avatar.CreateBoneRoot("Character/Skeleton/hero");
        // The skeleton instance is the first child of AvatarRoot and is tagged EntityModel.
        Transform skeleton = avatar.AvatarRoot.transform.GetChild(0);
        Transform spine = skeleton.Find("Spine");
        Assert.Equal("EntityModel", skeleton.tag);
        Assert.True(avatar.IsHaveRoot(avatar.AvatarRoot, "Hand_R"));
        Assert.False(avatar.IsHaveRoot(avatar.AvatarRoot, "Tail"));

        avatar.SetBody("Character/Body/hero/body");
        // The part's child is named after its config's name, Body, not after its prefab.
        var skin = skeleton.Find("Body").GetComponent<SkinnedMeshRenderer>();
        Assert.Equal(new[] { spine, spine.Find("Hand_R") }, skin.bones);
        Assert.Equal(new[] { "skin" }, skin.materials.Select(m => m.name));
        Transform cape = spine.Find("Cape");
        Assert.Equal((1.5f, 2f), (cape.localPosition.y, cape.localScale.x));
        avatar.ChangeBodyMaterial("Character/Body/hero/body", "Materials/red");
        Assert.Equal("red", skin.sharedMaterial.name);
        avatar.SetAnimator("Animators/hero");
        // PlayAnimatorClip sets the animator's "state" integer parameter.
        avatar.PlayAnimatorClip(3);
        var animator = skeleton.GetComponent<Animator>();
        Assert.Equal((true, 3), (animator.runtimeAnimatorController != null, animator.GetInteger("state")));

        avatar.SetWeapon("Character/Weapon/hero/bow", "Character/Weapon/hero/sword");
        // Not skinType 1: the sword keeps its own mesh and materials.
        var blade = skeleton.Find("Sword").GetComponent<SkinnedMeshRenderer>();
        Assert.Equal(("swordMesh", "steel"), (blade.sharedMesh.name, blade.sharedMaterial.name));
        // The second part has an empty path and a config that does not exist, so only the axe
        // replaces the sword, and that shows after one frame.
        avatar.SetWeaponByConfig(new AvatarWeaponPart("Character/Weapon/hero/axe", "Character/Weapon/hero/axe_cfg"), new AvatarWeaponPart("", "none"));
        Engine.PlayFrame();
        Assert.Equal((false, true), (skeleton.Find("Sword") != null, skeleton.Find("Axe") != null));
        avatar.DestroyBody();
        avatar.DestroyWeapon();
        Engine.PlayFrame();
        // Destroying body and weapon removes their children and the cape, leaving only Spine under
        // the skeleton and only Hand_R under Spine.
        Assert.Equal(new[] { "Spine" }, Enumerable.Range(0, skeleton.childCount).Select(i => skeleton.GetChild(i).name));
        Assert.Equal(1, spine.childCount);
        avatar.DestroyRoot();
        Engine.PlayFrame();
        Assert.True(skeleton == null);
    }

    [Fact]
    public void MissingAssetsGiveNullOrNothing()
    {
        // The manifest lists a dependency, materials/gone.ab, that is never written.
        Bundle("Android", ("AssetBundleManifest.json", "{\"prefabs/hero.ab\":[\"materials/gone.ab\"]}"));
        Bundle("prefabs/hero.ab", ("hero.prefab", "{\"name\":\"Hero\"}"));
        // Without the manifest file a bundle still loads, with no dependencies.
        File.Move(Path.Combine(PersistentPath, "res/Android/Android"), Path.Combine(PersistentPath, "res/Android/later"));
        Bundle("prefabs/solo.ab", ("solo.prefab", "{\"name\":\"Solo\"}"));
        Assert.Equal("solo", Lua2CSharp.LoadObj("Prefabs/Solo").name);
        File.Move(Path.Combine(PersistentPath, "res/Android/later"), Path.Combine(PersistentPath, "res/Android/Android"));
        // Missing bundles, atlases and textures each give null rather than an exception.
        Assert.Null(Lua2CSharp.LoadObj("Prefabs/None"));
        Assert.Null(Lua2CSharp.LoadSprite("UI/Atlas/None", "icon"));
        Assert.Null(Lua2CSharp.LoadTextureSpriteByPath("UI/None"));
        // A dependency missing from disk is skipped with a warning.
        Assert.Equal("hero", Lua2CSharp.LoadObj("Prefabs/Hero").name);
        Assert.Null(AudioTools.LoadAudioClip("Audio/none"));
        // A null parent gives no audio source.
        Assert.Null(AudioTools.CreateAudioSource(null, "x"));
        // PlayEffect returns 0 when no effect was created.
        Assert.Equal(0, Lua2CSharp.PlayEffect(null, "Prefabs/Effect/none"));
        var avatar = new AvatarCtrl(null);
        avatar.CreateBoneRoot("Character/Skeleton/none");
        avatar.SetBody("Character/Body/none");
        // Without the skeleton no root is built, and SetBody does nothing, so AvatarRoot stays
        // null.
        Assert.Null(avatar.AvatarRoot);
    }
}
