/*
 * Boots the example Host's scene and follows the start from the logo message to Lua's main hooks.
 * On the way it may copy the bundled config and unpack res.zip from StreamingAssets into
 * ResourcePath. The constructor writes the prefab, the loading package and main.lua that every
 * boot needs and logs TinySDK out, and Dispose logs out again. main.lua notes each hook it
 * receives, so tests read the call order through LuaLog or through the "main." log lines. Restart
 * resets the engine and the modules but reuses the same data and persistent folders, which lets a
 * later run see the files of an earlier one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Text;
using Configs;
using Example;
using GameFramework;
using GameFramework.Lua;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

/// <summary>The start as the example host runs it: boot scene, first and later runs, editor mode, Lua.</summary>
public class StartTests : GameTest
{
    /// <summary>
    /// Each hook appends its name to main.calls (pause adds its flag) and prints it with a "main."
    /// prefix; main.log joins the names with commas.
    /// </summary>
    private const string MainLua = @"main = { calls = {} }
local function note(name) table.insert(main.calls, name) print('main.' .. name) end
function main.onInit() note('onInit') end
function main.openMainHud() note('openMainHud') end
function main.onApplicationPause(p) note('pause:' .. tostring(p)) end
function main.onApplicationQuit() note('quit') end
function main.onDispose() note('dispose') end
function main.log() return table.concat(main.calls, ',') end";

    private readonly List<string> m_Logs = new List<string>();

    public StartTests()
    {
        Application.logMessageReceived += OnLog;
        TinySDK.TinySDKMgr.Logout();
        // The CheckLoadingView fields mainSlider and StatusLabel are bound to the Slider and
        // Status children.
        WriteData("Resources/prefabs/CheckUpdateView.prefab", "{\"name\":\"CheckUpdateView\",\"components\":[{\"type\":\"UnityEngine.RectTransform\"},"
            + "{\"type\":\"System.GameProcedureStatus.UI.CheckLoadingView\",\"fields\":{\"mainSlider\":\"Slider\",\"StatusLabel\":\"Status\"}}],"
            + "\"children\":[{\"name\":\"Slider\",\"components\":[{\"type\":\"UnityEngine.UI.Slider\"}]},{\"name\":\"Status\",\"components\":[{\"type\":\"UnityEngine.UI.Text\"}]}]}");
        WriteData("Resources/Loading/loading.json", "{\"name\":\"loading\",\"items\":[{\"name\":\"loading\",\"children\":[{\"name\":\"loadingBar\",\"type\":\"ProgressBar\"},"
            + "{\"name\":\"logInBtn\",\"type\":\"Button\"},{\"name\":\"agreeBtn\",\"type\":\"Button\",\"mode\":\"Check\"}]}]}");
        WriteData("Resources/Loading/loading_res.json", "{\"name\":\"loading_res\",\"items\":[]}");
        WriteData("Lua/LuaScript/main.lua", MainLua);
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        TinySDK.TinySDKMgr.Logout();
        base.Dispose();
    }

    private void OnLog(string message, string stack, LogType type)
    {
        m_Logs.Add(message);
    }

    /// <summary>The bundled config and record, and res.zip holding the platform folder with main.lua and the manifest.</summary>
    private void WriteStreamingAssets(string version, bool withResZip = true)
    {
        // Each config line is a quoted key and value, then a short tag and an index. Both the
        // config and the record are stored base64-encoded.
        string config = "\"version\":\"" + version + "\"    --v    index=1\r\n\"develop\":true    --d    index=2\r\n\"language\":\"en\"    --l    index=3";
        WriteData("StreamingAssets/appconfig/AppConfig.txt", Convert.ToBase64String(Encoding.UTF8.GetBytes(config)));
        WriteData("StreamingAssets/appconfig/ResRecord.record", Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"dataList\":[],\"luaList\":[]}")));
        if (!withResZip)
        {
            return;
        }
        // ZipArchiveMode.Create opens the file as new and fails if it exists, so a second call
        // within a test removes the earlier res.zip first.
        File.Delete(Path.Combine(DataPath, "StreamingAssets/res.zip"));
        using var zip = ZipFile.Open(Path.Combine(DataPath, "StreamingAssets/res.zip"), ZipArchiveMode.Create);
        // main.lua goes under the Android folder, the platform folder the first-run test asserts.
        using (var w = new StreamWriter(zip.CreateEntry("Android/Lua/LuaScript/main.lua").Open()))
        {
            w.Write(MainLua);
        }
        // The manifest entry is itself a zip holding AssetBundleManifest.json. leaveOpen keeps the
        // MemoryStream usable after the inner archive is disposed, which is when its bytes are
        // complete.
        var manifest = new MemoryStream();
        using (var inner = new ZipArchive(manifest, ZipArchiveMode.Create, true))
        using (var w = new StreamWriter(inner.CreateEntry("AssetBundleManifest.json").Open()))
        {
            w.Write("{}");
        }
        using (Stream s = zip.CreateEntry("Android/Android").Open())
        {
            s.Write(manifest.ToArray());
        }
    }

    private Host Boot(bool editorMode = false, bool logoEnds = true)
    {
        var host = new Host { EditorMode = editorMode, RealTime = false };
        host.BuildScene();
        if (logoEnds)
        {
            // Sent right after the scene is built; with logoEnds false the message is never sent.
            MsgDispatcher.SendMessage("GameLogoVideoPlayOver");
        }
        return host;
    }

    private static string LuaLog()
    {
        object[] result = Util.CallMethod("main", "log");
        // A null result from the call gives the empty string.
        return result == null ? "" : (string)result[0];
    }

    private static void PlayUntil(Func<bool> done, int frames = 300)
    {
        // done is checked before each frame, so a condition that already holds plays no frame;
        // otherwise the loop stops after frames frames, 300 by default.
        for (int i = 0; i < frames && !done(); i++)
        {
            Engine.PlayFrame();
        }
    }

    /// <summary>Ends this run's game and starts a new process state over the same folders.</summary>
    private void Restart()
    {
        Engine.Reset();
        ClearModules();
        Engine.Configure(DataPath, PersistentPath);
    }

    [Fact]
    public void BootCopiesTheInspectorValuesAndStartsTheModules()
    {
        WriteData("BundleRes/Data/note.txt", "editor asset");
        // These are the inspector values the scene's components are built with.
        var host = new Host { EditorMode = true, TargetFps = 45, RealTime = false };
        host.BuildScene();

        Assert.True(AppConfigMgr.Instance.IsEditorMode);
        Assert.False(AppConfigMgr.Instance.IsCheckUpdate);
        // GameGlobal handed its editor-asset flag to ResourceManager.
        Assert.Equal("editor asset", ResourceManager.Instance.LoadAssetDataPath<TextAsset>("Data/note").text);
        Assert.NotNull(Utility.GetSystemModule<LuaManager>());
        Assert.Equal(45, Application.targetFrameRate);

        // Set after Awake: the frame rate and the LogComponent take effect once the logo message
        // and frames have run.
        host.MainComponent.targetFps = 20;
        host.MainComponent.debug = true;
        host.MainComponent.SetJenkinsBuildParameter(false, true);
        MsgDispatcher.SendMessage("GameLogoVideoPlayOver");
        Engine.PlayFrames(3);
        Assert.Equal(20, Application.targetFrameRate);
        Assert.True(GameObject.Find("LogComponent").activeSelf);
        bool editor = false, update = false;
        host.MainComponent.GetJenkinsBuildParameter(ref editor, ref update);
        // The build parameters set with (false, true) read back as editor false and update true.
        Assert.True(!editor && update);
        // Values set after Awake never reach AppConfigMgr.
        Assert.True(AppConfigMgr.Instance.IsEditorMode);
    }

    [Fact]
    public void FirstRunCopiesTheConfigUnpacksResZipAndStartsLua()
    {
        WriteStreamingAssets("1.0.0");
        var progress = new List<float>();
        // Records each unpack progress value; the last one sent is 1.
        MsgDispatcher.AddEventListener("UNZIP_PROGRESSBAR_UI", p => progress.Add((float)p[0]));
        Boot();
        PlayUntil(() => LuaLog().Contains("onInit"));

        Assert.Equal("onInit", LuaLog());
        Assert.True(File.Exists(GamePath.Instance.ConfigPath + "AppConfig.txt"));
        Assert.True(File.Exists(GamePath.Instance.ConfigPath + "ResRecord.record"));
        Assert.True(File.Exists(GamePath.Instance.ResourcePath + "Android/Lua/LuaScript/main.lua"));
        Assert.Equal(1f, progress[progress.Count - 1]);
        Assert.Equal("Android", GamePath.Instance.PlatformFolder);
        // Not logged in: the login controls stay up on the loading screen.
        Assert.True(FairyGUI.GRoot.inst.GetChild("loading").asCom.GetChild("logInBtn").visible);
    }

    [Fact]
    public void MissingResZipStopsOnTheLoadingScreenWithTheErrorLogged()
    {
        WriteStreamingAssets("1.0.0", withResZip: false);
        Boot();
        // Without res.zip, 60 frames pass and Lua never starts.
        Engine.PlayFrames(60);

        Assert.Equal("", LuaLog());
        Assert.Contains(m_Logs, m => m.Contains("res.zip"));
        Assert.NotNull(FairyGUI.GRoot.inst.GetChild("loading"));
    }

    [Fact]
    public void LaterRunUnpacksAgainOnlyForAHigherBundledVersion()
    {
        WriteStreamingAssets("1.0.0");
        Boot();
        PlayUntil(() => LuaLog().Contains("onInit"));
        // The marker is in neither the zip nor a record, so it survives only if no unpack runs.
        string marker = GamePath.Instance.ResourcePath + "Android/marker.txt";
        File.WriteAllText(marker, "kept");

        foreach (string version in new[] { "1.0.0", "1.0.1" })
        {
            Restart();
            WriteStreamingAssets(version);
            var unzip = new List<object>();
            MsgDispatcher.AddEventListener("IS_NEED_UNZIP", p => unzip.Add(p[0]));
            Boot();
            PlayUntil(() => LuaLog().Contains("onInit"));
            Assert.Equal("onInit", LuaLog());
            // For 1.0.0 the marker is kept and every IS_NEED_UNZIP value is false; for 1.0.1 the
            // unpack removes the marker and the values are true. Assert.All also passes when no
            // message arrived.
            Assert.Equal(version == "1.0.0", File.Exists(marker));
            Assert.All(unzip, needed => Assert.Equal(version != "1.0.0", needed));
        }
    }

    [Fact]
    public void EditorModeGoesStraightToTheGame()
    {
        Boot(editorMode: true);
        Engine.PlayFrames(3);

        Assert.Equal("onInit", LuaLog());
        // Editor mode copies no config into the config path.
        Assert.False(File.Exists(GamePath.Instance.ConfigPath + "AppConfig.txt"));
    }

    [Fact]
    public void StartGameWithALoggedInUserOpensTheMainHudAndClosesLoading()
    {
        int userInfo = 0;
        // Counts user-info events; the handler is removed in finally so a failing boot leaves none
        // behind.
        Action onUserInfo = () => userInfo++;
        TinySDK.TinySDKCallBackCenter.OnReceiveUserInfoEvent += onUserInfo;
        TinySDK.TinySDKMgr.EnterLogin();
        try
        {
            Boot(editorMode: true);
            Engine.PlayFrames(3);
        }
        finally
        {
            TinySDK.TinySDKCallBackCenter.OnReceiveUserInfoEvent -= onUserInfo;
        }

        // Logged in at start, Lua's openMainHud follows onInit.
        Assert.Equal("onInit,openMainHud", LuaLog());
        Assert.True(userInfo > 0);
        Assert.Null(FairyGUI.GRoot.inst.GetChild("loading"));
    }

    [Fact]
    public void PauseAndQuitReachLuaAndTheGameAndQuitEndsIt()
    {
        using var server = new GameServerStub.LoopbackServer();
        Host host = Boot(editorMode: true);
        Engine.PlayFrames(3);
        Lua2CSharp.ConnectNet("127.0.0.1", server.Port);
        // Sleep always returns false, so it only slows each check by 5 ms without ending the loop
        // early.
        PlayUntil(() => server.ConnectionCount == 1 || Sleep());
        int quits = 0;
        MsgDispatcher.AddEventListener("GameQuit", p => quits++);

        Engine.Broadcast("OnApplicationPause", true);
        // Pausing sets timeScale to 0 and resuming sets it back to 1.
        Assert.Equal(0f, Time.timeScale);
        Engine.Broadcast("OnApplicationPause", false);
        Assert.Equal(1f, Time.timeScale);
        host.Quit();

        // The scene's end reaches GameComponent.OnDestroy: Lua's onDispose, then the modules shut down.
        Assert.Equal(new[] { "main.onInit", "main.quit", "main.pause:true", "main.pause:false", "main.quit", "main.dispose" }, m_Logs.Where(m => m.StartsWith("main.")));
        Assert.Equal(2, quits);
        // Waits up to 200 sleeps of 5 ms for the server to see the connection closed.
        for (int i = 0; i < 200 && server.ConnectionCount > 0; i++) Sleep();
        Assert.Equal(0, server.ConnectionCount);
    }

    private static bool Sleep()
    {
        // Returns false so it can sit inside an || condition.
        System.Threading.Thread.Sleep(5);
        return false;
    }
}
