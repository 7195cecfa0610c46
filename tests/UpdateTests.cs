/*
 * Runs the update procedures from ProcedureCheckUpdate against a CDN tree served from a folder by
 * CdnServer. Installed writes what a first run leaves behind: the encrypted config and record and
 * the files under ResourcePath. Serve writes the CDN side: entry.json, update.json describing the
 * base64 config and record by size and SHA1, and the files. Run starts the procedure once per test
 * and plays frames with short sleeps so the server's replies can arrive. PATCH_* messages are kept
 * in m_Sent as comma-joined arguments, and CdnServer.Requests lists each request as status and
 * path.
 */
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
    /// <summary>
    /// Disposed in Dispose, or earlier in a test that needs the CDN unreachable.
    /// </summary>
    private readonly CdnServer m_Cdn;
    private readonly List<string> m_Sent = new List<string>();
    /// <summary>
    /// m_Started makes Run start the procedure only once. m_ServerDown is written into entry.json
    /// by Serve, so it must be set before Serve.
    /// </summary>
    private bool m_Started, m_ServerDown;
    /// <summary>
    /// m_ForceVer becomes forceInfo.ver. m_ConfigName is the config file name that update.json
    /// gives.
    /// </summary>
    private string m_ForceVer = "", m_ConfigName = "AppConfig.txt";
    private string CdnRoot => Path.Combine(Root, "cdn");
    private static string Res => GamePath.Instance.ResourcePath;

    public UpdateTests()
    {
        Directory.CreateDirectory(CdnRoot);
        m_Cdn = new CdnServer(CdnRoot);
        // English hotfix texts keyed HOTFIX_COMMON_n. Keys missing from this table, such as 2 and
        // 7, show up as the key itself in the asserts below.
        WriteData("Resources/JsonConfig/std_hotfixLanguage.json", "{\"varList\":[" + string.Join(",", new[]
        {
            ("3", "entry"), ("4", "update"), ("6", "new version {0}"), ("8", "failed ("), ("9", ")"), ("101", "{0} failed {1}"), ("105", "{0} error {1}"),
            ("201", "{0} files, {1}"), ("213", "local {0}"), ("214", "latest {0}"),
        }.Select(t => "{\"key\":\"HOTFIX_COMMON_" + t.Item1 + "\",\"ch\":\"\",\"en\":\"" + t.Item2 + "\"}")) + "]}");
        // Builds a view prefab. Each "field=child" pair binds the view's field to a child with
        // that name, whose component is Button if the pair contains Btn, Slider if it contains
        // Slider, or Text. So "ConfirmBtn=Confirm" gives a Button child named Confirm.
        string Fields(string view, params string[] names) =>
            "{\"name\":\"" + view + "\",\"components\":[{\"type\":\"UnityEngine.RectTransform\"},{\"type\":\"System.GameProcedureStatus.UI." + view + "\",\"fields\":{"
            + string.Join(",", names.Select(n => "\"" + n.Split('=')[0] + "\":\"" + n.Split('=')[1] + "\"")) + "}}],\"children\":["
            + string.Join(",", names.Select(n => "{\"name\":\"" + n.Split('=')[1] + "\",\"components\":[{\"type\":\"UnityEngine.UI." + (n.Contains("Btn") ? "Button" : n.Contains("Slider") ? "Slider" : "Text") + "\"}]}")) + "]}";
        WriteData("Resources/prefabs/CheckUpdateView.prefab", Fields("CheckLoadingView", "mainSlider=Slider", "TitleLabel=Title"));
        WriteData("Resources/prefabs/DownLoadTipView.prefab", Fields("DownLoadTipView", "TitleText=Title", "DownTipText=Tip", "VersionsText=Versions", "ConfirmBtn=Confirm", "CancelBtn=Cancel"));
        WriteData("Resources/prefabs/NoticeTipView.prefab", Fields("NoticeTipView", "TipTitleText=Title", "TipDescText=Desc", "ConfirmBtn=Confirm", "CancelBtn=Cancel"));
        foreach (string name in new[] { "PATCH_START_DOWNLOAD", "PATCH_DOWNLOAD_PROGRESS", "PATCH_DOWN_STATE" })
        {
            // Subscribed here and removed in Dispose, so every test starts with an empty m_Sent.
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

    /// <summary>
    /// The record crc used throughout these tests: base64 of the SHA1 of the bytes.
    /// </summary>
    private static string Crc(byte[] bytes) => Convert.ToBase64String(SHA1.HashData(bytes));

    /// <summary>
    /// Both the entry and the CDN setting point at the test server, and the entry file is named
    /// entry.json.
    /// </summary>
    private static string Config(string version, string url) =>
        $"\"version\":\"{version}\"    --v    index=1\r\n\"develop\":true    --d    index=2\r\n\"language\":\"en\"    --l    index=3\r\n"
        + $"\"channelEntryDebug\":\"{url}\"    --e    index=4\r\n\"channelCdnDebug\":\"{url}\"    --c    index=5\r\n\"channelCName\":\"entry.json\"    --n    index=6";

    /// <summary>
    /// A size is the file's byte length; the Lua list stays empty.
    /// </summary>
    private static string RecordOf(params (string path, byte[] data)[] files) => "{\"dataList\":[" + string.Join(",", files.Select(f =>
        $"{{\"path\":\"{f.path}\",\"size\":{f.data.Length},\"crc\":\"{Crc(f.data)}\"}}")) + "],\"luaList\":[]}";

    private static (string, byte[]) F(string path, string text) => (path, Encoding.UTF8.GetBytes(text));

    /// <summary>
    /// Built once and shared by every file set through Base.
    /// </summary>
    private static readonly byte[] s_Manifest = Manifest();

    private static byte[] Manifest()
    {
        var zip = new MemoryStream();
        using (var archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true))
        using (var w = new StreamWriter(archive.CreateEntry("AssetBundleManifest.json").Open())) w.Write("{}");
        return zip.ToArray();
    }

    /// <summary>What every installed version holds as well: the (empty) bundle manifest and main.lua, whose onInit marks the game started.</summary>
    private static IEnumerable<(string, byte[])> Base(IEnumerable<(string, byte[])> files) => files.Append(("Android/Android", s_Manifest))
        .Append(F("Android/Lua/LuaScript/main.lua", "main = {onInit = function() started = true end} function isStarted() return started end"));

    /// <summary>The player after its first run: the saved config and record, the files unpacked under ResourcePath.</summary>
    private void Installed(params (string path, byte[] data)[] files)
    {
        // The installed config always says 1.0.0, and it is also loaded into AppConfigMgr as a
        // first run would have it.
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
    private void Serve(string topVer, params (string path, byte[] data)[] files)
    {
        files = Base(files).ToArray();
        CdnFile("entry.json", Encoding.UTF8.GetBytes($"{{\"channelId\":1,\"isServerDown\":{(m_ServerDown ? "true" : "false")},\"serverDownNotice\":\"down today\",\"gameNotice\":\"welcome\"}}"));
        // The CDN holds the base64 text, so the size and crc given in update.json are those of the
        // base64's ASCII bytes, which are what the client downloads.
        string Info(string name, string text)
        {
            string base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            CdnFile("appconfig/" + name, Encoding.ASCII.GetBytes(base64));
            return $"{{\"fileName\":\"{name}\",\"size\":{base64.Length},\"fileCrc\":\"{Crc(Encoding.ASCII.GetBytes(base64))}\"}}";
        }
        // topVer sets both the served config's version and update.json's topVer.
        CdnFile("update.json", Encoding.UTF8.GetBytes($"{{\"appConfig\":{Info(m_ConfigName, Config(topVer, m_Cdn.Url))},\"recordConfig\":{Info("ResRecord.record", RecordOf(files))},"
            + $"\"forceInfo\":{{\"notice\":\"get it\",\"url\":\"http://store.example/game\",\"ver\":\"{m_ForceVer}\"}},\"topVer\":\"{topVer}\"}}"));
        foreach (var f in files)
        {
            CdnFile(f.path, f.data);
        }
    }

    /// <summary>
    /// The Unity bool conversion on looper treats a destroyed component as missing before isStarted
    /// is called.
    /// </summary>
    private static bool Started() => GameComponent.Instance.GetComponent<LuaInterface.LuaLooper>() is { } looper && looper
        && Utility.GetSystemModule<LuaManager>().CallFunction("isStarted")[0] is true;

    private static T View<T>() where T : Component => Utility.GetSystemModule<GameFramework.UI.UIManager>().UIRoot.GetComponentInChildren<T>();

    /// <summary>A click once the view has had its Start (which binds the buttons).</summary>
    private static void Click(UnityEngine.UI.Button button)
    {
        // One frame first, so the view's Start has bound the buttons.
        Engine.PlayFrame();
        button.onClick.Invoke();
    }

    /// <summary>
    /// Starts ProcedureCheckUpdate the first time, as ProcedureCheckVersion hands on to it (no editor mode), then plays frames
    /// until done() or 600 frames.
    /// </summary>
    private void Run(Func<bool> done)
    {
        if (!m_Started)
        {
            m_Started = true;
            // Editor mode off and update checking on, so the procedure does its checks instead of
            // skipping them.
            AppConfigMgr.Instance.IsEditorMode = false;
            AppConfigMgr.Instance.IsCheckUpdate = true;
            var procedures = Utility.GetSystemModule<ProcedureManager>();
            procedures.Initialize(Utility.GetSystemModule<FsmManager>());
            procedures.StartProcedure(typeof(ProcedureCheckUpdate));
        }
        Play(done);
    }

    private static void Play(Func<bool> done)
    {
        for (int i = 0; i < 600 && !done(); i++)
        {
            Engine.PlayFrame();
            // The short sleep gives the server thread time to answer; 600 frames bound the wait.
            System.Threading.Thread.Sleep(5);
        }
    }

    [Fact]
    public void UpToDateVerifiesAndStartsTheGame()
    {
        Installed(F("Android/a.ab", "aaa"));
        Serve("1.0.0", F("Android/a.ab", "aaa"));
        Run(Started);
        Assert.True(Started());
        Assert.Equal(new[] { "True", "True" }, m_Sent);
        // Up to date: entry.json, update.json twice, then the config and the record are fetched,
        // and only two True messages are sent.
        Assert.Equal(new[] { "entry.json", "update.json", "update.json", "appconfig/AppConfig.txt", "appconfig/ResRecord.record" },
            m_Cdn.Requests.Select(r => r.Replace("200 /Android/", "")));
    }

    [Fact]
    public void PatchShowsTheTipDownloadsTheChangedFilesOnConfirmAndStartsTheGame()
    {
        Installed(F("Android/a.ab", "aaa"), F("Android/old.ab", "old"));
        Serve("1.0.1", F("Android/a.ab", "a2"), F("Android/ui/b.ab", "bbbb"));
        Run(() => View<DownLoadTipView>() != null);
        DownLoadTipView tip = View<DownLoadTipView>();
        // 6B is "a2" (2 bytes) plus "bbbb" (4 bytes). old.ab is not counted because it is removed,
        // not downloaded.
        Assert.Equal(("HOTFIX_COMMON_2", "2 files, 6B", "local 1.0.0\nlatest 1.0.1"), (tip.TitleText.text, tip.DownTipText.text, tip.VersionsText.text));
        Click(tip.ConfirmBtn);
        Run(Started);
        Assert.True(Started());
        // The start message carries the title key, the new and old versions, 2 files and 6 bytes,
        // and the two True messages come after the downloads.
        Assert.Equal(new[] { "HOTFIX_COMMON_2,1.0.1,1.0.0,2,6", "1,1,2", "2,2,2", "1,2,2", "2,4,4", "True", "True" }, m_Sent);
        // old.ab, absent from the new record, is deleted.
        Assert.Equal(("a2", "bbbb", false), (File.ReadAllText(Res + "Android/a.ab"), File.ReadAllText(Res + "Android/ui/b.ab"), File.Exists(Res + "Android/old.ab")));
        Assert.Equal("1.0.1", AppConfigMgr.Instance.Path2Config(GamePath.Instance.ConfigPath + "AppConfig.txt").GetValue("version"));
        // The new config is saved to the config path, and no copy is left in ResourcePath.
        Assert.False(File.Exists(Res + "AppConfig.txt"));
    }

    [Fact]
    public void ANewVersionWithNoChangedFileSavesItsConfigAndStartsTheGame()
    {
        Installed(F("Android/a.ab", "aaa"));
        Serve("1.0.1", F("Android/a.ab", "aaa"));
        Run(Started);
        Assert.True(Started());
        // With no changed file no tip is shown, but the 1.0.1 config is still saved.
        Assert.Equal(new[] { "True", "True" }, m_Sent);
        Assert.Equal("1.0.1", AppConfigMgr.Instance.Path2Config(GamePath.Instance.ConfigPath + "AppConfig.txt").GetValue("version"));
        Assert.False(File.Exists(Res + "AppConfig.txt"));
    }

    [Fact]
    public void CancellingTheDownloadTipQuits()
    {
        Installed(F("Android/a.ab", "aaa"));
        Serve("1.0.1", F("Android/a.ab", "a2"));
        Run(() => View<DownLoadTipView>() != null);
        Click(View<DownLoadTipView>().CancelBtn);
        Assert.True(Engine.QuitRequested);
        // Cancelling requests quit before any file download.
        Assert.DoesNotContain(m_Cdn.Requests, r => r.EndsWith("a.ab"));
    }

    [Theory, InlineData(true), InlineData(false)]
    public void MaintenanceShowsItsNoticeAndBothButtonsQuit(bool confirm)
    {
        Installed();
        m_ServerDown = true;
        Serve("1.0.0");
        Run(() => View<NoticeTipView>() != null);
        NoticeTipView notice = View<NoticeTipView>();
        // With isServerDown set, the notice shows serverDownNotice, gameNotice is stored in
        // GlobalData, and nothing past entry.json is fetched.
        Assert.Equal(("HOTFIX_COMMON_2", "down today", "welcome"), (notice.TipTitleText.text, notice.TipDescText.text, GlobalData.GlobalData.GameNotice));
        Click(confirm ? notice.ConfirmBtn : notice.CancelBtn);
        Assert.True(Engine.QuitRequested);
        Assert.Equal(new[] { "200 /Android/entry.json" }, m_Cdn.Requests);
    }

    [Fact]
    public void ForceUpdateNoticeOpensItsUrlAndQuits()
    {
        Installed();
        m_ForceVer = "1.1.0";
        Serve("1.0.1");
        Run(() => View<NoticeTipView>() != null);
        NoticeTipView notice = View<NoticeTipView>();
        // forceInfo.ver 1.1.0 triggers the notice, and key 6, "new version {0}" with {0} set to
        // "get it", gives this text.
        Assert.Equal("new version get it", notice.TipDescText.text);
        var logs = new List<string>();
        Application.LogCallback log = (text, stack, type) => logs.Add(text);
        Application.logMessageReceived += log;
        Click(notice.ConfirmBtn);
        Application.logMessageReceived -= log;
        // Confirming logs OpenURL with forceInfo's url and then quits; only entry.json and
        // update.json were requested.
        Assert.Contains("Application.OpenURL http://store.example/game", logs);
        Assert.True(Engine.QuitRequested);
        Assert.Equal(2, m_Cdn.Requests.Length);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void A404OrAnUnreachableCdnShowsTheMatchingNoticeAndQuits(bool unreachable)
    {
        // Without Serve, entry.json is a 404 and the text is key 101 with key 3: "entry failed
        // 404". A disposed server gives key 105 with -1: "entry error -1".
        Installed();
        if (unreachable)
        {
            m_Cdn.Dispose();
        }
        Run(() => View<NoticeTipView>() != null);
        NoticeTipView notice = View<NoticeTipView>();
        Assert.Equal(unreachable ? "entry error -1" : "entry failed 404", notice.TipDescText.text);
        Click(notice.ConfirmBtn);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void AFileThatDoesNotMatchItsRecordIsTriedFourTimesThenThePatchFails()
    {
        Installed(F("Android/a.ab", "aaa"));
        Serve("1.0.1", F("Android/a.ab", "a2"));
        // Written after Serve: "xx" has the right size but not the record's crc for "a2", so each
        // download fails the check.
        CdnFile("Android/a.ab", Encoding.UTF8.GetBytes("xx"));
        Run(() => View<DownLoadTipView>() != null);
        Click(View<DownLoadTipView>().ConfirmBtn);
        Run(() => m_Sent.Contains("False"));
        Assert.Equal("False", m_Sent.Last());
        Assert.Equal(4, m_Cdn.Requests.Count(r => r.EndsWith("Android/Android/a.ab")));
        Assert.False(Started());
    }

    [Theory, InlineData(true), InlineData(false)]
    public void ConfigNamesAndRecordPathsOutsideResourcePathAreRefused(bool badConfigName)
    {
        Installed(F("Android/a.ab", "aaa"));
        // "../AppConfig.txt" leads outside the appconfig folder. It is refused with False after
        // only two requests, entry.json and update.json.
        m_ConfigName = badConfigName ? "../AppConfig.txt" : "AppConfig.txt";
        Serve("1.0.1", F("Android/a.ab", "a2"), F("../evil.ab", "evil"));
        Run(() => m_Sent.Count > 0);
        Assert.Equal(badConfigName ? "False" : "HOTFIX_COMMON_2,1.0.1,1.0.0,1,2", m_Sent[0]);
        Assert.DoesNotContain(m_Cdn.Requests, r => r.Contains("evil") || r.Contains(".."));
        // With the good name, the tip counts only a.ab (1 file, 2 bytes), and the record's
        // ../evil.ab is never requested.
        Assert.Equal(badConfigName ? 2 : 4, m_Cdn.Requests.Length);
    }

    [Fact]
    public void VerifyFetchesChangedAndMissingLocalFilesAndRemovesStaleOnes()
    {
        Installed(F("Android/a.ab", "aaa"), F("Android/b.ab", "bbb"));
        Serve("1.0.0", F("Android/a.ab", "aaa"), F("Android/b.ab", "bbb"));
        // Same version, but local a.ab is changed, b.ab is gone and stale.ab is extra, so the
        // verify pass finds them.
        File.WriteAllText(Res + "Android/a.ab", "changed");
        File.Delete(Res + "Android/b.ab");
        File.WriteAllText(Res + "Android/stale.ab", "x");
        Run(() => View<DownLoadTipView>() != null);
        Click(View<DownLoadTipView>().ConfirmBtn);
        Run(Started);
        Assert.True(Started());
        // The first True comes before the verify tip; the tip uses key 7 and counts 2 files and 6
        // bytes, "aaa" plus "bbb".
        Assert.Equal(new[] { "True", "HOTFIX_COMMON_7,1.0.0,1.0.0,2,6", "1,1,2", "2,3,3", "1,2,2", "2,3,3", "True" }, m_Sent);
        // stale.ab, which is on disk but in no record, is deleted.
        Assert.Equal(("aaa", "bbb", false), (File.ReadAllText(Res + "Android/a.ab"), File.ReadAllText(Res + "Android/b.ab"), File.Exists(Res + "Android/stale.ab")));
    }

    [Fact]
    public void SimpleRequestReportsTheStateAndResponseToItsCallback()
    {
        CdnFile("hello.txt", Encoding.UTF8.GetBytes("hi"));
        // A server disposed at once, so its URL refuses connections.
        var gone = new CdnServer(CdnRoot);
        gone.Dispose();
        var request = new BestHTTPSimpleRequest();
        var got = new List<(IAsyncTask, CommonStateCode, int, string)>();
        foreach (string url in new[] { m_Cdn.Url + "Android/hello.txt?123", m_Cdn.Url + "missing", gone.Url })
        {
            // The same request object is prepared again for each URL. A missing response is
            // reported as -1 with null text.
            request.Prepare(url, BestHTTP.HTTPMethods.Get, false, true, (task, state, response) => got.Add((task, state, response?.StatusCode ?? -1, response?.DataAsText)));
            request.Send();
            int n = got.Count;
            Play(() => got.Count > n);
        }
        Assert.Equal(new (IAsyncTask, CommonStateCode, int, string)[]
        {
            (request, CommonStateCode.NoError, 200, "hi"), (request, CommonStateCode.HttpError, 404, "404 Not Found\n"), (request, CommonStateCode.NetworkError, -1, null),
        }, got);
    }
}
