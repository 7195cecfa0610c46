/*
 * Exercises the modules that GameComponent registers, mostly through Lua scripts that call
 * GameFramework.Lua2CSharp, and then checks the state on the C# side. Tests share one LuaManager,
 * started lazily by Lua() and read back through Get(). The host engine advances one frame at a
 * time through Engine.PlayFrame and PlayFrames, and PlayUntil polls with real sleeps for
 * asynchronous work such as HTTP loads. Fixture assets are small JSON files written through
 * WriteData before a module loads them. Dispose resets the global switches that tests change, so
 * one test's state does not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DragonBones;
using FairyGUI;
using GameFramework;
using GameFramework.Debugger;
using GameFramework.Fsm;
using GameFramework.Lua;
using GameFramework.Procedure;
using GameFramework.Scene;
using GameFramework.UI;
using TinySDK;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

/// <summary>The framework's modules as GameComponent starts them, driven from Lua where the game's users are Lua scripts.</summary>
public class ModuleTests : GameTest
{
    /// <summary>
    /// A format string for a 600x400 component, where {0} is the component name and {1} the JSON of
    /// its children. The literal braces are doubled so that string.Format keeps them. For example,
    /// string.Format(Page, "item", "") gives a component named item with an empty children array.
    /// </summary>
    const string Page = "{{\"name\":\"{0}\",\"type\":\"Component\",\"width\":600,\"height\":400,\"children\":[{1}]}}";
    /// <summary>
    /// The package the loading screen reads. Its page holds the bar, the login button, the agree
    /// button in check mode, the protocol text and the protocol group, and the loading tests look
    /// each of these up by name.
    /// </summary>
    const string Loading = "{\"name\":\"loading\",\"items\":[{\"name\":\"loading\",\"children\":[{\"name\":\"loadingBar\",\"type\":\"ProgressBar\"},"
        + "{\"name\":\"logInBtn\",\"type\":\"Button\"},{\"name\":\"agreeBtn\",\"type\":\"Button\",\"mode\":\"Check\"},"
        + "{\"name\":\"protocolText\",\"type\":\"RichTextField\"},{\"name\":\"protocolCans\",\"type\":\"Group\"}]}]}";

    /// <summary>
    /// Created by the first Lua call in a test and reused by later calls; Get assumes it is already
    /// set.
    /// </summary>
    LuaManager lua;

    /// <summary>
    /// Restores the global switches that tests change before the base teardown runs: the
    /// editor-asset flag, the SDK login, and Time.timeScale, which a pause sets to 0.
    /// </summary>
    public override void Dispose()
    {
        ResourceManager.Instance.IsEditorAsset = false;
        TinySDKMgr.Logout();
        Time.timeScale = 1;
        base.Dispose();
    }

    /// <summary>Starts the game's Lua as the editor does and runs the script.</summary>
    void Lua(string script)
    {
        // Only the first call sets editor mode and runs InitStart. Later calls reuse the same Lua
        // state, so globals from earlier scripts stay visible.
        if (lua == null)
        {
            Configs.AppConfigMgr.Instance.IsEditorMode = true;
            lua = Utility.GetSystemModule<LuaManager>();
            lua.InitStart();
        }
        lua.DoString(script);
    }

    object Get(string expr)
    {
        // Wraps expr in a global function __get, calls it and keeps the first return value. Each
        // call redefines __get. Lua numbers come back as double, which is why the assertions
        // compare with values such as 1.0.
        lua.DoString("function __get() return " + expr + " end");
        return lua.CallFunction("__get")[0];
    }

    void WriteLoading()
    {
        // Writes both the loading package and its empty resource list, since the loading screen
        // reads both.
        WriteData("Resources/Loading/loading.json", Loading);
        WriteData("Resources/Loading/loading_res.json", "{\"name\":\"loading_res\",\"items\":[]}");
    }

    void PlayUntil(Func<bool> done)
    {
        // Runs at most 300 frames with 10 ms of real sleep each, about three seconds, so that
        // real-time work can finish. The assert after the loop fails the test if done never
        // becomes true.
        for (int i = 0; i < 300 && !done(); i++)
        {
            Engine.PlayFrame();
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(done());
    }

    /// <summary>
    /// A module fetched through GameFrameEntry.GetModule that records each lifecycle call as a
    /// string, so tests can check the order of calls and the elapsed and real times that Update
    /// receives.
    /// </summary>
    class Probe : GameFrameModule
    {
        public readonly List<string> Calls = new List<string>();
        internal override int Priority => 90;
        internal override void Start() { Calls.Add("start"); }
        /// <summary>
        /// Records both times; for example, a paused frame of 0.5 s is recorded as "update 0 0.5".
        /// </summary>
        internal override void Update(float elapse, float real) { Calls.Add("update " + elapse + " " + real); }
        internal override void LateUpdate() { Calls.Add("late"); }
        internal override void Shutdown() { }
    }

    [Fact]
    public void GameComponentStartsTheTenModulesOnceDrivesThemAndPausesTime()
    {
        LogManager log = Utility.GetSystemModule<LogManager>();
        GameComponent game = GameComponent.Instance;
        // Assert.Equal on the sequence checks order as well as types, so this fixes both which
        // modules are registered and the order they are registered in.
        Type[] expected = { typeof(LogManager), typeof(ProcedureManager), typeof(FsmManager), typeof(LuaManager), typeof(GameFramework.ObjectPool.ObjectPoolManager),
            typeof(UIManager), typeof(FairyUIManager), typeof(GameFramework.NetWork.NetWorkManager), typeof(SceneManager), typeof(PreLoadManager) };
        Assert.Equal(expected, GameFrameEntry.s_Modules.Select(m => m.GetType()));
        Assert.Same(log, Utility.GetSystemModule<LogManager>());
        Assert.NotNull(Utility.GetSystemModule<UIManager>().UIRoot);
        Assert.Equal(10, GameFrameEntry.s_Modules.Count);

        // The list expected below has no "start" entry, so the probe must record only the Update
        // and LateUpdate of the next frame.
        var probe = GameFrameEntry.GetModule<Probe>();
        // Defines main.onApplicationPause and main.onApplicationQuit so the test can see which
        // callbacks the component forwards to Lua; quits counts the calls.
        Lua("main = {} function main.onApplicationPause(p) paused = p end function main.onApplicationQuit() quits = (quits or 0) + 1 end");
        Engine.PlayFrame(0.5f);
        Assert.Equal(new[] { "update 0.5 0.5", "late" }, probe.Calls);
        // A pause of true must set the time scale to 0, give Update an elapse of 0 with a real
        // time of 0.5, set paused in Lua, and also call main.onApplicationQuit once.
        Engine.Broadcast("OnApplicationPause", true);
        Engine.PlayFrame(0.5f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("update 0 0.5", probe.Calls[2]);
        Assert.Equal(true, Get("paused"));
        Assert.Equal(1.0, Get("quits"));
        // Resuming must restore a time scale of 1 and pass false to Lua.
        Engine.Broadcast("OnApplicationPause", false);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(false, Get("paused"));

        // Destroying the component's object tears the modules down. After one frame the module
        // lookup returns null and Instance is cleared.
        UnityEngine.Object.Destroy(game.gameObject);
        Engine.PlayFrame();
        Assert.Null(Utility.GetSystemModule<LogManager>());
        Assert.Null(GameComponent.Instance);
    }

    class Step : ProcedureBase
    {
        /// <summary>
        /// Static and shared by every Step subclass, so it outlives test instances and is cleared
        /// at the start of the test.
        /// </summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>
        /// Prefixes the name of the concrete class, for example "First enter".
        /// </summary>
        void Note(string what) { Log.Add(GetType().Name + " " + what); }
        protected internal override void OnInit(IFsm<IProcedureManager> owner) { Note("init"); }
        protected internal override void OnEnter(IFsm<IProcedureManager> owner) { Note("enter"); }
        protected internal override void OnLeave(IFsm<IProcedureManager> owner, bool isShutdown) { Note("leave"); }
        protected internal override void OnUpdate(IFsm<IProcedureManager> owner, float elapse, float real)
        {
            Note("update");
            // Every update sends "next" with the owning FSM. Only First listens for it, so Second
            // and Third ignore it.
            MsgDispatcher.SendMessage("next", owner);
        }
    }

    class First : Step
    {
        /// <summary>
        /// The message's parameter array carries the FSM as its first element, which is cast back
        /// here to change state.
        /// </summary>
        void Next(object[] p) { ChangeState<Second>((IFsm<IProcedureManager>)p[0]); }
        protected internal override void OnEnter(IFsm<IProcedureManager> owner) { base.OnEnter(owner); MsgDispatcher.AddEventListener("next", Next); }
        /// <summary>
        /// The listener is removed before the base logs the leave, so a later "next" cannot reach a
        /// state that has already been left.
        /// </summary>
        protected internal override void OnLeave(IFsm<IProcedureManager> owner, bool isShutdown) { MsgDispatcher.RemoveEventListener("next", Next); base.OnLeave(owner, isShutdown); }
    }

    class Second : Step
    {
        /// <summary>
        /// Changing to Third inside its own OnEnter makes the log show "Second enter" and then
        /// "Second leave" with no Second update.
        /// </summary>
        protected internal override void OnEnter(IFsm<IProcedureManager> owner) { base.OnEnter(owner); ChangeState<Third>(owner); }
    }

    class Third : Step
    {
        /// <summary>
        /// Overrides the update without sending "next", so the machine stays in Third.
        /// </summary>
        protected internal override void OnUpdate(IFsm<IProcedureManager> owner, float elapse, float real) { Log.Add("Third update"); }
    }

    /// <summary>Procedures as states of a machine the FSM module drives: OnInit first, OnLeave before the next OnEnter, ChangeState from a message handler and from OnEnter.</summary>
    [Fact]
    public void ProceduresRunInTheFsmModuleAndChangeState()
    {
        Step.Log.Clear();
        var procedures = Utility.GetSystemModule<ProcedureManager>();
        // All three procedures are given at creation, and the expected log shows every OnInit
        // running before any enter.
        var fsm = Utility.GetSystemModule<FsmManager>().CreateFsm<IProcedureManager>(procedures, new ProcedureBase[] { new First(), new Second(), new Third() });
        fsm.ChangeState(typeof(First));
        // "First update" through "Third enter" are adjacent in the expected log, so the whole
        // chain runs inside one update with no frame in between. A single "Third update" then ends
        // the log.
        Engine.PlayFrames(2);
        Assert.Equal(new[] { "First init", "Second init", "Third init", "First enter", "First update", "First leave",
            "Second enter", "Second leave", "Third enter", "Third update" }, Step.Log);
    }

    [Fact]
    public void UguiFormsOpenInTheirGroupWithTheirLuaAndCloseFromLua()
    {
        // Editor assets make the resource manager load the BundleRes prefabs written as JSON.
        ResourceManager.Instance.IsEditorAsset = true;
        WriteData("BundleRes/UI/Login.prefab", "{\"name\":\"Login\"}");
        WriteData("BundleRes/UI/Tip.prefab", "{\"name\":\"Tip\"}");
        // Each global table's New returns hooks that append to events. The script opens Login in
        // group 2 and Tip in group 3, checks forms by id and by path, closes the top form with
        // CloseUI, locks UI events and fetches the camera.
        Lua(@"
            events = {}
            for _, name in ipairs({'login', 'tip'}) do
                _G[name] = {New = function(go) return {onBaseOpen = function() table.insert(events, name .. ' open') end,
                    onBaseClose = function() table.insert(events, name .. ' close') end} end}
            end
            local ui = GameFramework.Lua2CSharp
            ids = {ui.OpenUI('UI/Login', 2), ui.OpenUI('UI/Tip', 3)}
            has = {ui.HasUIForm(ids[1]), ui.HasUIForm('UI/Tip'), ui.HasUIForm('UI/None')}
            ui.CloseUI()
            has[4] = ui.HasUIForm(ids[2])
            ui.LockUIEvent()
            camera = ui.GetUICamera()");
        UIManager ui = Utility.GetSystemModule<UIManager>();
        // Ids start at 1 and rise with each open; Lua returns them as doubles.
        Assert.Equal(new object[] { 1.0, 2.0 }, new[] { Get("ids[1]"), Get("ids[2]") });
        // Forms are found by id and by path, an unknown path gives false, and after CloseUI the
        // Tip id is gone.
        Assert.Equal(new object[] { true, true, false, false }, Enumerable.Range(1, 4).Select(i => Get("has[" + i + "]")));
        // Opening with group 2 placed Login under the Normal node of the UI root.
        Transform form = ui.UIRoot.transform.Find("Normal/Login");
        Assert.NotNull(form.GetComponent<LuaBehaviour>());
        Assert.Same(ui.UICamera, Get("camera"));
        // While events are locked, every CanvasGroup under the root stops blocking raycasts.
        Assert.All(ui.UIRoot.GetComponentsInChildren<CanvasGroup>(), g => Assert.False(g.blocksRaycasts));
        // Unlocks events, reopens Tip in group 3 and closes group 2, which holds Login, so only
        // Tip remains open.
        Lua("GameFramework.Lua2CSharp.UnLockUIEvent() GameFramework.Lua2CSharp.OpenUI('UI/Tip', 3) GameFramework.Lua2CSharp.CloseGroupUIForms(2)");
        Assert.All(ui.UIRoot.GetComponentsInChildren<CanvasGroup>(), g => Assert.True(g.blocksRaycasts));
        Assert.False(ui.HasUIForm("UI/Login"));
        Assert.True(ui.HasUIForm("UI/Tip"));
        Lua("GameFramework.Lua2CSharp.CloseAllUI()");
        // Trace: login and tip open, CloseUI closes tip, tip reopens, closing group 2 closes
        // login, and CloseAllUI closes tip.
        Assert.Equal(new object[] { "login open", "tip open", "tip close", "tip open", "login close", "tip close" },
            Enumerable.Range(1, 6).Select(i => Get("events[" + i + "]")));
        Engine.PlayFrame();
        // Uses Unity's overloaded bool, which is false once the object is destroyed; that happens
        // on the next frame.
        Assert.False(form);
    }

    [Fact]
    public void FairyPagesOpenOfEachTypeAndCloseFromLua()
    {
        // Each package holds a page named after the package, with a "title" child, plus an empty
        // component named "item".
        foreach (string name in new[] { "home", "bag", "tip" })
        {
            WriteData("Resources/ui/" + name + ".json", "{\"name\":\"" + name + "\",\"items\":[" + string.Format(Page, name, "{\"name\":\"title\"}")
                + "," + string.Format(Page, "item", "") + "]}");
        }
        // Opens home, bag and tip with types 0, 1 and 2, bag with an argument. current gathers six
        // checks: the last page opened is current, GetFUI finds pages, CloseFUI with no name
        // closes the current page, closing by name removes it, and a missing component returns nil
        // without disturbing bag.
        Lua(@"
            local ui = GameFramework.Lua2CSharp
            ui.OnInitFGUIPackage({'ui/home', 'ui/bag', 'ui/tip'}, function() inited = true end)
            home = ui.OpenFUI('home', 'home', 0)
            bag = ui.OpenFUI('bag', 'bag', 1, 'arg')
            tip = ui.OpenFUI('tip', 'tip', 2)
            current = {ui.GetCurrentFUI() == tip, ui.GetFUI('home') == home, home ~= bag}
            ui.CloseFUI()
            current[4] = ui.GetCurrentFUI() == bag
            ui.CloseFUI('home')
            current[5] = ui.GetFUI('home') == nil
            current[6] = ui.OpenFUI('bag', 'NoSuchPage', 1) == nil and ui.GetFUI('bag') == bag
            ui.CreateGObject('bag', 'item', function(obj) made = obj end)");
        // No frame has played, so the callback of OnInitFGUIPackage must have run during the call.
        Assert.Equal(true, Get("inited"));
        Assert.Equal(new object[] { true, true, true, true, true, true }, Enumerable.Range(1, 6).Select(i => Get("current[" + i + "]")));
        // A type 1 page is wrapped in a window whose content pane is the page and whose parent is
        // GRoot.
        var bag = (FairyUI)Get("bag");
        Assert.Same(bag.inst, bag.window.contentPane);
        Assert.Same(GRoot.inst, bag.window.parent);
        // Tip was closed by CloseFUI, so it has no parent, but it keeps its x: half the root width
        // minus 300, which is half of the 600 page width.
        var tip = ((FairyUI)Get("tip")).inst;
        Assert.Null(tip.parent);
        Assert.Equal(GRoot.inst.width / 2 - 300, tip.x);
        // Home was closed by name and is also detached, yet it still holds its "title" child.
        GComponent home = ((FairyUI)Get("home")).inst;
        Assert.Null(home.parent);
        Assert.NotNull(home.GetChild("title"));
        Assert.Equal("item", ((GObject)Get("made")).name);
        // CloseAllFUI takes the bag window off GRoot and leaves no current page.
        Lua("GameFramework.Lua2CSharp.CloseAllFUI()");
        Assert.Null(bag.window.parent);
        Assert.Null(Get("GameFramework.Lua2CSharp.GetCurrentFUI()"));
    }

    [Fact]
    public void LoadingScreenShowsLoginBeforeSignInAndTheBarAfter()
    {
        WriteLoading();
        LoadingViewManager loading = LoadingViewManager.Instance;
        // Init runs before ShowLoading, which the page lookup below relies on.
        loading.Init();
        loading.ShowLoading();
        GComponent page = Utility.GetSystemModule<FairyUIManager>().GetUI("loading").inst;
        GObject Child(string name) => page.GetChild(name);
        Assert.Same(GRoot.inst, page.parent);
        // Before sign-in the page hides the bar and shows the login button and protocol group,
        // with agree already checked.
        Assert.False(Child("loadingBar").visible);
        Assert.True(Child("logInBtn").visible && Child("protocolCans").visible && Child("agreeBtn").asButton.selected);
        // The first click on agree unchecks it, so logging in fails; the second click checks it
        // again and logging in succeeds.
        Child("agreeBtn").onClick.Call();
        Child("logInBtn").onClick.Call();
        Assert.False(TinySDKMgr.IsLogined());
        Child("agreeBtn").onClick.Call();
        Child("logInBtn").onClick.Call();
        Assert.True(TinySDKMgr.IsLogined());

        // After sign-in the page is fetched again and shows the bar with the login controls
        // hidden.
        loading.ShowLoading();
        page = Utility.GetSystemModule<FairyUIManager>().GetUI("loading").inst;
        Assert.True(Child("loadingBar").visible);
        Assert.False(Child("logInBtn").visible || Child("agreeBtn").visible || Child("protocolText").visible);
        loading.UpdateProgress(0.42f);
        // UpdateProgress takes a fraction from 0 to 1, and 0.42 shows as 42 on the bar, compared
        // to three decimal places.
        Assert.Equal(42, Child("loadingBar").asProgress.value, 3);
        // Closing detaches the page and fills the bar to 100.
        loading.CloseLoading();
        Assert.Null(page.parent);
        Assert.Equal(100, Child("loadingBar").asProgress.value);
    }

    [Fact]
    public void ASecondLoadingInitKeepsOneHandlerPerSceneEvent()
    {
        WriteLoading();
        // Init runs twice. Reflection reads SceneManager's private m_SceneLoadStart and expects
        // one handler, so a repeated Init does not add another.
        LoadingViewManager.Instance.Init();
        LoadingViewManager.Instance.Init();
        var field = typeof(SceneManager).GetField("m_SceneLoadStart", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        Assert.Single(((Delegate)field.GetValue(Utility.GetSystemModule<SceneManager>())).GetInvocationList());
    }

    [Fact]
    public void EnterSceneReportsStartProgressAndCompleteToLuaAndTheLoadingScreen()
    {
        WriteLoading();
        TinySDKMgr.EnterLogin();
        LoadingViewManager.Instance.Init();
        Lua("progress = {}");
        // Passes the enum value into Lua; the start and done callbacks receive the name as the
        // string "PrisonCity10".
        lua.SetGlobalValue("scene", SceneName.PrisonCity10);
        Lua(@"GameFramework.Lua2CSharp.AddSceneLoadEvent(function(n) started = n end, function(n, p) table.insert(progress, p) end,
            function(n) done = n end)
            GameFramework.Lua2CSharp.EnterScene(scene)");
        FairyUIManager pages = Utility.GetSystemModule<FairyUIManager>();
        // One frame is enough for the start callback to run.
        Engine.PlayFrame();
        Assert.Equal("PrisonCity10", Get("started"));
        GProgressBar bar = pages.GetUI("loading").inst.GetChild("loadingBar").asProgress;
        Engine.PlayFrames(2);
        // Two more frames bring the bar to 60, which matches the third progress report of 0.6
        // scaled to 100.
        Assert.Equal(60, bar.value, 3);
        Engine.PlayFrames(2);
        Assert.Equal("PrisonCity10", Get("done"));
        Assert.Equal("PrisonCity10", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // Progress is reported from 0 in steps of 0.3, rounded to three places. After four reports
        // the load completes, the scene becomes active and the loading page is gone.
        Assert.Equal(new[] { 0, 0.3, 0.6, 0.9 }, Enumerable.Range(1, 4).Select(i => Math.Round((double)Get("progress[" + i + "]"), 3)));
        Assert.Null(pages.GetUI("loading"));
    }

    [Fact]
    public void PreloadSendsProgressAndEndAndIgnoresACallWhileBusy()
    {
        ResourceManager.Instance.IsEditorAsset = true;
        WriteData("BundleRes/Prefabs/a.prefab", "{\"name\":\"a\"}");
        WriteData("BundleRes/Prefabs/b.prefab", "{\"name\":\"b\"}");
        var heard = new List<string>();
        // The handlers record "type fraction" for progress and "end type" for the end.
        MsgDispatcher.EventHandler progress = p => heard.Add(p[0] + " " + p[1]), end = p => heard.Add("end " + p[0]);
        MsgDispatcher.AddEventListener("PreLoadProgress", progress);
        MsgDispatcher.AddEventListener("PreLoadEnd", end);
        PreLoadManager preload = Utility.GetSystemModule<PreLoadManager>();
        // a appears twice, yet only two progress steps are heard, 0.5 and 1. The second StartTask
        // also returns true while the first is running, but Prefs/c produces no message of its
        // own.
        Assert.True(preload.StartTask(PreLoadType.Normal, new[] { "Prefabs/a", "Prefabs/b", "Prefabs/a" }));
        Assert.True(preload.StartTask(PreLoadType.Normal, new[] { "Prefabs/c" }));
        Engine.PlayFrames(4);
        Assert.Equal(new[] { "Normal 0.5", "Normal 1", "end Normal" }, heard);
        // An empty batch ends at once and leaves the manager free.
        Assert.False(preload.StartTask(PreLoadType.Normal, new string[0]));
        // A single path gives one progress step of 1 and then its end.
        Assert.True(preload.StartTask(PreLoadType.Normal, new[] { "Prefabs/b" }));
        Engine.PlayFrames(2);
        // The second "end Normal" comes from the empty batch.
        Assert.Equal(new[] { "Normal 0.5", "Normal 1", "end Normal", "end Normal", "Normal 1", "end Normal" }, heard);
        MsgDispatcher.RemoveEventListener("PreLoadProgress", progress);
        MsgDispatcher.RemoveEventListener("PreLoadEnd", end);
    }

    [Fact]
    public void PicturesComeFromAUrlAndDragonBonesPlayAndChangeSkin()
    {
        byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
        // WriteData returns the path of the file it creates, and the test overwrites that empty
        // file with the image bytes so the CDN stub serves them.
        System.IO.File.WriteAllBytes(WriteData("cdn/head.png", ""), png);
        WriteData("Resources/Dragon/hero.json", "{\"name\":\"hero\",\"animations\":{\"idle\":0.5}}");
        WriteData("Resources/Dragon/hero2.json", "{\"name\":\"hero2\"}");
        // Serves the cdn folder over HTTP; the using declaration stops the server when the test
        // ends.
        using var cdn = new CdnStub.CdnServer(System.IO.Path.Combine(DataPath, "cdn"));
        Lua("ui = GameFramework.Lua2CSharp");
        lua.SetGlobalValue("url", cdn.Url + "head.png");
        lua.SetGlobalValue("loader", new GLoader());
        lua.SetGlobalValue("loader3d", new GLoader3D());
        // Loads the picture into a callback and into a GLoader, plays 'idle' on the hero armature
        // placed in loader3d at x 1, y 2, then switches the armature to the skin of
        // 'Dragon/hero2'.
        Lua(@"ui.LoadHttpsPic(url, function(t) pic = t end)
            ui.LoadHttpsPicWithLoader(loader, url)
            arm = ui.PlayDragonBone(loader3d, {x = 1, y = 2}, 'Dragon/hero', 'idle', 2, function(a) played = a end)
            ui.dragonBones(arm, 'Dragon/hero2')");
        var loader = (GLoader)Get("loader");
        // The HTTP loads are asynchronous, so frames play with real sleeps until both the callback
        // and the loader have a texture.
        PlayUntil(() => Get("pic") != null && loader.texture != null);
        Assert.Equal(1, ((Texture2D)Get("pic")).width);
        Assert.Equal(cdn.Url + "head.png", loader.url);
        var arm = (UnityArmatureComponent)Get("arm");
        // Reflection reads Armature's private m_Skin to check that the skin is hero2's default
        // skin.
        var skin = typeof(Armature).GetField("m_Skin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        Assert.Same(UnityFactory.factory.GetArmatureData("Dragon/hero2").defaultSkin, skin.GetValue(arm.armature));
        Assert.Equal(new Vector3(1, 2, 0), arm.transform.localPosition);
        Assert.Same(arm.gameObject, ((GLoader3D)Get("loader3d")).wrapTarget);
        // Forty frames let the idle play finish, after which the callback receives the armature
        // itself.
        Engine.PlayFrames(40);
        Assert.Same(arm, Get("played"));
    }

    [Fact]
    public void LogsFollowThePrintLevelToTheFileAndTheOverlay()
    {
        LogManager log = Utility.GetSystemModule<LogManager>();
        string file = GamePath.Instance.LogPath + "DebugLog.txt";
        Util.Log("kept log");
        // Set after the first log, so "kept log" is already in the file. At ERROR the warning is
        // dropped and the error is written.
        log.SetPrintLevel(LogLevel.ERROR);
        Util.LogWarning("dropped warning");
        Util.LogError("kept error");
        string text = System.IO.File.ReadAllText(file);
        Assert.Contains("kept log", text);
        Assert.Contains("kept error", text);
        Assert.DoesNotContain("dropped", text);

        // An empty script only starts Lua so that IsDebug can be queried.
        Lua("");
        Assert.Equal(false, Get("GameFramework.Lua2CSharp.IsDebug()"));
        // IsDebug turns true one frame after the overlay is created.
        GameObject overlay = LogComponent.CreateLogComponent();
        Engine.PlayFrame();
        Assert.Equal(true, Get("GameFramework.Lua2CSharp.IsDebug()"));
        log.LogError("shown");
        // Reads the overlay's private mLogs list, where the error appears wrapped in a red color
        // tag with the prefix "1:".
        var logs = (List<string>)typeof(LogComponent).GetField("mLogs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(overlay.GetComponent<LogComponent>());
        Assert.Contains(logs, l => l.Contains("<color=red>1:shown</color>"));
    }

    /// <summary>Ids from 1; a handle may remove itself or a later one while the handles run; paused handles wait while delayed messages still arrive.</summary>
    [Fact]
    public void UpdateHandlesRemoveThemselvesAndWaitWhilePaused()
    {
        var ran = new List<string>();
        int first = 0, second = 0;
        // first removes itself and second during its first run, so second never runs.
        first = UpdateManager.AddHandle(() => { ran.Add("first"); UpdateManager.RemoveHandleById(first); UpdateManager.RemoveHandleById(second); });
        second = UpdateManager.AddHandle(() => ran.Add("second"));
        int late = UpdateManager.AddLateHandle(() => ran.Add("late"));
        // Ids start at 1 and rise across normal and late handles alike.
        Assert.True(first >= 1 && second > first && late > second);
        MsgDispatcher.EventHandler heard = p => ran.Add("message");
        MsgDispatcher.AddEventListener("delayed", heard);
        // While paused, the delayed message still arrives in the next frame but no handle runs.
        // The two unpaused frames then run first once and late twice.
        UpdateManager.SetPauseState(true);
        MsgDispatcher.SendMessageDelay("delayed");
        Engine.PlayFrame();
        UpdateManager.SetPauseState(false);
        Engine.PlayFrames(2);
        UpdateManager.RemoveHandleById(late);
        MsgDispatcher.RemoveEventListener("delayed", heard);
        Assert.Equal(new[] { "message", "first", "late", "late" }, ran);
    }

    /// <summary>A pool hands idle instances out again, keeps at most its capacity idle, and the pool module releases them when they expire.</summary>
    [Fact]
    public void PoolsReuseIdleObjectsUpToCapacityUntilTheyExpire()
    {
        ResourceManager.Instance.IsEditorAsset = true;
        WriteData("BundleRes/Prefabs/a.prefab", "{\"name\":\"a\"}");
        // Fetching the pool module makes sure it exists, since it is the module that expires idle
        // objects.
        Utility.GetSystemModule<GameFramework.ObjectPool.ObjectPoolManager>();
        var parent = new GameObject("pool").transform;
        var pool = new GameFramework.ObjectPool.NormalPool();
        // The test's timing treats 1 as the number of idle objects kept and 10 as the expiry in
        // seconds.
        pool.CreateObjectPool("test", 1, 10, parent);
        GameObject a = pool.Spawn("Prefabs/a", true);
        pool.UnSpawn(a);
        Assert.False(a.activeSelf);
        Assert.Same(a, pool.Spawn("Prefabs/a", true));
        GameObject b = pool.Spawn("Prefabs/a", true);
        Assert.NotSame(a, b);
        // An unknown path gives null rather than an object.
        Assert.Null(pool.Spawn("Prefabs/none", true));
        pool.UnSpawn(a);
        pool.UnSpawn(b);
        Engine.PlayFrame(5);
        // Only one idle slot exists, so unspawning b destroys it. a survives 5 seconds but is gone
        // after 11.
        Assert.True(a && !b);
        Engine.PlayFrame(6);
        Assert.False(a);
        GameObject c = pool.Spawn("Prefabs/a", true);
        // Destroying the pool also destroys c, which is still out, after a frame.
        pool.DestroyObjectPool();
        Engine.PlayFrame();
        Assert.False(c);
    }

    [Fact]
    public void AFormThatCannotOpenGivesNoId()
    {
        ResourceManager.Instance.IsEditorAsset = true;
        WriteData("BundleRes/UI/Login.prefab", "{\"name\":\"Login\"}");
        UIManager ui = Utility.GetSystemModule<UIManager>();
        // An unknown path and UIGroupType.None both give id 0 and register no form. CloseUIForm(0)
        // and BackUIForm must then run without throwing.
        Assert.Equal(0, ui.OpenUIForm("UI/None", UIGroupType.Normal));
        Assert.Equal(0, ui.OpenUIForm("UI/Login", UIGroupType.None));
        Assert.False(ui.HasUIForm("UI/Login"));
        ui.CloseUIForm(0);
        ui.BackUIForm();
    }
}
