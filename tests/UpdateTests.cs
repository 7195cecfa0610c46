using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using CdnStub;
using Configs;
using GameFramework;
using GameFramework.Fsm;
using GameFramework.Lua;
using GameFramework.Procedure;
using System.GameProcedureStatus;
using System.GameProcedureStatus.UI;
using Tools;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

/// <summary>The update jobs: the game's procedures from ProcedureCheckUpdate against a CDN tree served by CdnServer.</summary>
public class UpdateTests : GameTest
{
    private readonly CdnServer m_Cdn;
    private readonly List<string> m_Sent = new List<string>();
    private string CdnRoot => Path.Combine(Root, "cdn");
    private static string Res => GamePath.Instance.ResourcePath;

    public UpdateTests()
    {
        // The patch driver caches the CDN URLs of its run; each test is a new run.
        typeof(UpdatePackManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Directory.CreateDirectory(CdnRoot);
        m_Cdn = new CdnServer(CdnRoot);
        WriteData("Resources/JsonConfig/std_hotfixLanguage.json", "{\"varList\":[" + string.Join(",", new[]
        {
            ("3", "entry"), ("4", "update"), ("6", "new version {0}"), ("8", "failed ("), ("9", ")"), ("101", "{0} failed {1}"), ("105", "{0} error {1}"),
            ("201", "{0} files, {1}"), ("213", "local {0}"), ("214", "latest {0}"),
        }.Select(t => "{\"key\":\"HOTFIX_COMMON_" + t.Item1 + "\",\"ch\":\"\",\"en\":\"" + t.Item2 + "\"}")) + "]}");
        string Fields(string view, params string[] names) =>
            "{\"name\":\"" + view + "\",\"components\":[{\"type\":\"UnityEngine.RectTransform\"},{\"type\":\"System.GameProcedureStatus.UI." + view + "\",\"fields\":{"
            + string.Join(",", names.Select(n => "\"" + n.Split('=')[0] + "\":\"" + n.Split('=')[1] + "\"")) + "}}],\"children\":["
            + string.Join(",", names.Select(n => "{\"name\":\"" + n.Split('=')[1] + "\",\"components\":[{\"type\":\"UnityEngine.UI." + (n.Contains("Btn") ? "Button" : n.Contains("Slider") ? "Slider" : "Text") + "\"}]}")) + "]}";
        WriteData("Resources/prefabs/CheckUpdateView.prefab", Fields("CheckLoadingView", "mainSlider=Slider", "TitleLabel=Title"));
        WriteData("Resources/prefabs/DownLoadTipView.prefab", Fields("DownLoadTipView", "TitleText=Title", "DownTipText=Tip", "VersionsText=Versions", "ConfirmBtn=Confirm", "CancelBtn=Cancel"));
        WriteData("Resources/prefabs/NoticeTipView.prefab", Fields("NoticeTipView", "TipTitleText=Title", "TipDescText=Desc", "ConfirmBtn=Confirm", "CancelBtn=Cancel"));
        foreach (string name in new[] { "PATCH_START_DOWNLOAD", "PATCH_DOWNLOAD_PROGRESS", "PATCH_DOWN_STATE" })
        {
            MsgDispatcher.AddEventListener(name, Record);
        }
    }

    public override void Dispose()
    {
        foreach (string name in new[] { "PATCH_START_DOWNLOAD", "PATCH_DOWNLOAD_PROGRESS", "PATCH_DOWN_STATE" })
        {
            MsgDispatcher.RemoveEventListener(name, Record);
        }
        m_Cdn.Dispose();
        base.Dispose();
    }

    private void Record(params object[] args) => m_Sent.Add(string.Join(",", args));

    private static string Crc(byte[] bytes) => Convert.ToBase64String(SHA1.HashData(bytes));

    private static string Config(string version, string url) =>
        $"\"version\":\"{version}\"    --v    index=1\r\n\"develop\":true    --d    index=2\r\n\"language\":\"en\"    --l    index=3\r\n"
        + $"\"channelEntryDebug\":\"{url}\"    --e    index=4\r\n\"channelCdnDebug\":\"{url}\"    --c    index=5\r\n\"channelCName\":\"entry.json\"    --n    index=6";

    private static string RecordOf(params (string path, byte[] data)[] files) => "{\"dataList\":[" + string.Join(",", files.Select(f =>
        $"{{\"path\":\"{f.path}\",\"size\":{f.data.Length},\"crc\":\"{Crc(f.data)}\"}}")) + "],\"luaList\":[]}";

    private static (string, byte[]) F(string path, string text) => (path, Encoding.UTF8.GetBytes(text));

    /// <summary>What every installed version holds: the (empty) bundle manifest and main.lua, whose onInit marks the game started.</summary>
    private static readonly byte[] s_Manifest = Manifest();

    private static byte[] Manifest()
    {
        var zip = new MemoryStream();
        using (var archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true))
        using (var w = new StreamWriter(archive.CreateEntry("AssetBundleManifest.json").Open())) w.Write("{}");
        return zip.ToArray();
    }

    private static IEnumerable<(string, byte[])> Base(IEnumerable<(string, byte[])> files) => files.Append(("Android/Android", s_Manifest))
        .Append(F("Android/Lua/LuaScript/main.lua", "main = {onInit = function() started = true end} function isStarted() return started end"));

    /// <summary>The player after its first run: the saved config and record, the files unpacked under ResourcePath.</summary>
    private void Installed(params (string path, byte[] data)[] files)
    {
        files = Base(files).ToArray();
        FileManager.Instance.SaveEncryptFile(GamePath.Instance.ConfigPath + "ResRecord.record", RecordOf(files));
        foreach (var f in files)
        {
            FileManager.Instance.SaveBytes(Res + f.path, f.data);
        }
        string config = Config("1.0.0", m_Cdn.Url);
        FileManager.Instance.SaveEncryptFile(GamePath.Instance.ConfigPath + "AppConfig.txt", config);
        AppConfigMgr.Instance.LoadAppConfig(AppConfigMgr.Instance.Str2Config(config));
    }

    private void CdnFile(string path, byte[] data) => FileManager.Instance.SaveBytes(Path.Combine(CdnRoot, "Android", path), data);

    /// <summary>The CDN's tree: the entry file, update.json, the configs of topVer and the files its record names.</summary>
    private void Serve(string topVer, string forceVer = "", bool serverDown = false, params (string path, byte[] data)[] files)
    {
        files = Base(files).ToArray();
        CdnFile("entry.json", Encoding.UTF8.GetBytes($"{{\"channelId\":1,\"isServerDown\":{serverDown.ToString().ToLower()},\"serverDownNotice\":\"down today\",\"gameNotice\":\"welcome\"}}"));
        string Info(string name, string text)
        {
            string base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            CdnFile("appconfig/" + name, Encoding.ASCII.GetBytes(base64));
            return $"{{\"fileName\":\"{name}\",\"size\":{base64.Length},\"fileCrc\":\"{Crc(Encoding.ASCII.GetBytes(base64))}\"}}";
        }
        CdnFile("update.json", Encoding.UTF8.GetBytes($"{{\"appConfig\":{Info("AppConfig.txt", Config(topVer, m_Cdn.Url))},\"recordConfig\":{Info("ResRecord.record", RecordOf(files))},"
            + $"\"forceInfo\":{{\"notice\":\"get it\",\"url\":\"http://store.example/game\",\"ver\":\"{forceVer}\"}},\"topVer\":\"{topVer}\"}}"));
        foreach (var f in files)
        {
            CdnFile(f.path, f.data);
        }
    }

    private static bool Started() => GameComponent.Instance.GetComponent<LuaInterface.LuaLooper>() is { } looper && looper
        && Utility.GetSystemModule<LuaManager>().CallFunction("isStarted")[0] is true;

    /// <summary>Starts ProcedureCheckUpdate as ProcedureCheckVersion hands on to it (no editor mode), then plays frames until done() or 600 frames.</summary>
    private void Run(Func<bool> done)
    {
        AppConfigMgr.Instance.IsEditorMode = false;
        AppConfigMgr.Instance.IsCheckUpdate = true;
        var procedures = Utility.GetSystemModule<ProcedureManager>();
        procedures.Initialize(Utility.GetSystemModule<FsmManager>());
        procedures.StartProcedure(typeof(ProcedureCheckUpdate));
        for (int i = 0; i < 600 && !done(); i++)
        {
            Engine.PlayFrame();
            System.Threading.Thread.Sleep(5);
        }
    }

    [Fact]
    public void UpToDateVerifiesAndStartsTheGame()
    {
        Installed(F("Android/a.ab", "aaa"));
        Serve("1.0.0", files: F("Android/a.ab", "aaa"));
        Run(Started);
        Assert.True(Started());
        Assert.Equal(new[] { "True", "True" }, m_Sent);
    }
}
