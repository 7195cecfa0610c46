/*
 * Starts the game's Lua runtime from a main.lua written into the temporary data folder and checks
 * how C# and Lua reach each other through it: Util.CallMethod into main, wraps used from script,
 * LuaBehaviour callbacks across an object's life, control handlers added from Lua, the per-frame
 * Update calls, and Obj2Lua output loaded as a script. StartLua must run before Eval or any other
 * call on lua, since it creates the LuaManager module through Utility.GetSystemModule. Error logs
 * are collected through Application.logMessageReceived so tests can assert on them.
 */
using System.Collections.Generic;
using GameFramework;
using GameFramework.Debugger;
using GameFramework.Lua;
using GameFramework.ObjectPool;
using LuaInterface;
using UnityEngine;
using UnityEngine.Host;
using UnityEngine.UI;
using Xunit;

/// <summary>The game's Lua, started as ProcedureStartGame starts it: the LuaManager module, InitStart, then DoFile("main").</summary>
public class LuaRuntimeTests : GameTest
{
    /// <summary>
    /// Only LogType.Error messages are kept.
    /// </summary>
    readonly List<string> errors = new List<string>();
    LuaManager lua;

    public LuaRuntimeTests() { Application.logMessageReceived += OnLog; }

    void OnLog(string text, string stack, LogType type) { if (type == LogType.Error) errors.Add(text); }

    public override void Dispose()
    {
        // The log event is static; unhooking here keeps later tests from adding to this list.
        Application.logMessageReceived -= OnLog;
        base.Dispose();
    }

    /// <summary>Writes main.lua where LuaRootPath + "/LuaScript" finds it and starts Lua with it.</summary>
    void StartLua(string main)
    {
        // Written before the module starts, so DoFile finds it on disk.
        WriteData("Lua/LuaScript/main.lua", main);
        lua = Utility.GetSystemModule<LuaManager>();
        lua.InitStart();
        lua.DoFile("main");
    }

    /// <summary>The value of a Lua expression.</summary>
    object Eval(string expr)
    {
        // Each call replaces the global eval and calls it; CallFunction gives the results as an
        // array or null, and only the first result is returned.
        lua.DoString("function eval() return " + expr + " end");
        return lua.CallFunction("eval")?[0];
    }

    [Fact]
    public void TheGameScriptsRunAndMainIsCalledBack()
    {
        // A module under Lua/ToLuaScript, reached by require 'util.math'.
        WriteData("Lua/ToLuaScript/util/math.lua", "return { twice = function(x) return x * 2 end }");
        StartLua(@"
            local util = require 'util.math'
            main = {}
            function main.onInit() main.inited = util.twice(IsWindows and 1 or 2) end
            function main.onApplicationPause(paused) main.paused = paused end
            function main.onApplicationQuit() main.quit = true end
            function main.fail() error('boom') end");
        // Set after main loads; onInit reads it only when called, so twice(1) gives 2.
        lua.SetGlobalValue("IsWindows", true);
        Util.CallMethod("main", "onInit");
        Assert.Equal(2.0, Eval("main.inited"));
        // The engine's pause reaches main through GameComponent.
        Engine.Broadcast("OnApplicationPause", true);
        Assert.Equal(new object[] { true, true }, new[] { Eval("main.paused"), Eval("main.quit") });
        Engine.Broadcast("OnApplicationPause", false);
        // GetFunction follows the dotted path into the main table and gives null when the field is
        // missing.
        Assert.NotNull(lua.GetFunction("main.fail"));
        Assert.Null(lua.GetFunction("main.none"));
        Assert.Null(Util.CallMethod("main", "none"));
        // A failing script is reported: logged by Util.CallMethod, thrown as a LuaException by DoString.
        Assert.Null(Util.CallMethod("main", "fail"));
        // The verbatim script opens with a newline, so main.fail is on the script's seventh line,
        // as the message reports.
        Assert.Contains(errors, e => e.Contains("main.lua:7: boom"));
        Assert.Contains("oops", Assert.Throws<LuaException>(() => lua.DoString("error('oops')")).Message);
        lua.DoString("function add(a, b) return a + b, 'sum' end");
        // Several Lua results come back as one array, numbers as double.
        Assert.Equal(new object[] { 5.0, "sum" }, lua.CallFunction("add", 2, 3));
    }

    [Fact]
    public void CSharpIsCalledFromLuaThroughTheWraps()
    {
        // ResourceLoad('hello') below reads this file as a TextAsset.
        WriteData("Resources/hello.txt", "hello");
        StartLua("main = {}");
        var parent = new GameObject("pool");
        lua.SetGlobalValue("parent", parent.transform);
        // The doubled quotes are the verbatim-string escape for one quote, so OnHttpReceive gets
        // id;0;{"t":1} and the callback receives the JSON after the second semicolon.
        lua.DoString(@"
            debug = GameFramework.Lua2CSharp.IsDebug()
            text = GameFramework.ResourceManager.Instance:ResourceLoad('hello')
            loading = Singleton_LoadingViewManager.Instance
            local id = SendMessageType.UserServer_ServerNowTimestamp
            local net = NetManager.New()
            net:AddUpdateServer(id:ToInt())
            net:AddOneReceiveCallBack(id, function(data) got = data end)
            net:OnHttpReceive(id:ToInt() .. ';0;{""t"":1}')
            pool = GameFramework.ObjectPool.NormalPool.New()
            pool:CreateObjectPool('p', 2, 10, parent)
            ok, err = pcall(pool.CreateObjectPool, pool, 'p', 'two', 10, parent)");
        // IsDebug reports the LogManager's IsDebugLog.
        Assert.Equal(Utility.GetSystemModule<LogManager>().IsDebugLog, Eval("debug"));
        Assert.Equal("hello", ((TextAsset)Eval("text")).text);
        Assert.Same(Singleton<LoadingViewManager>.Instance, Eval("loading"));
        Assert.Equal("{\"t\":1}", Eval("got"));
        // A pool made in Lua is registered in ObjectPoolManager.s_Pools.
        Assert.Contains((NormalPool)Eval("pool"), ObjectPoolManager.s_Pools);
        Assert.Equal(false, Eval("ok"));
        // The text 'two' where a number is wanted fails the wrap's type check, and pcall catches
        // it.
        Assert.Contains("number expected", (string)Eval("err"));
    }

    /// <summary>A Lua class for LuaBehaviour: New(go) makes the object's table, each onBase* call is logged in it.</summary>
    const string Panel = @"
        main = {}
        panel = {}
        panel.__index = panel
        function panel.New(go) panel.last = setmetatable({go = go, log = {}}, panel) return panel.last end
        function panel:add(s) self.log[#self.log + 1] = s end
        function panel:onBaseInit() self:add('init ' .. tostring(self.lb:GetLuaSelf() == self)) end
        function panel:onBaseOpen() self:add('open') end
        function panel:onBaseClose() self:add('close') end
        function panel:onBaseDestroy() self:add('destroy') end";

    [Fact]
    public void ALuaBehaviourFollowsItsObject()
    {
        // The behaviour is added after main has loaded, so the panel class already exists when it
        // starts.
        StartLua(Panel);
        var go = new GameObject("Panel");
        var behaviour = go.AddComponent<LuaBehaviour>();
        // One frame runs the init and open callbacks.
        Engine.PlayFrame();
        behaviour.OnClose();
        // The destroy callback runs only once the next frame has played.
        Object.Destroy(go);
        Engine.PlayFrame();
        Assert.Equal("init true open close destroy", Eval("table.concat(panel.last.log, ' ')"));
        // The table is let go: the behaviour's field is cleared.
        Assert.Null(Eval("panel.last.lb"));
    }

    [Fact]
    public void TheHandlersLuaAddsFireOnTheControls()
    {
        StartLua(Panel + @"
            function panel:onBaseInit()
                self.lb:AddClick(button, function(self, go) self:add('click ' .. tostring(go == button)) end)
                self.lb:AddClick(image, function(self, go) self:add('image') end)
                self.lb:AddToggle(toggle, function(go, on) panel.last:add('toggle ' .. tostring(on)) end)
                self.lb:AddInputFieldEndEditHandler(input, function(text) panel.last:add('end ' .. text) end)
                self.lb:AddInputFieldValueChangedHandler(input, function(text) panel.last:add('change ' .. text) end)
                self.lb:AddInputFieldSumbitHandler(input, function(text) panel.last:add('submit ' .. text) end)
            end");
        var button = new GameObject("ok").AddComponent<Button>();
        var toggle = new GameObject("sound").AddComponent<Toggle>();
        var input = new GameObject("name").AddComponent<InputFieldSubmit>().GetComponent<InputField>();
        lua.SetGlobalValue("button", button.gameObject);
        lua.SetGlobalValue("toggle", toggle.gameObject);
        lua.SetGlobalValue("input", input.gameObject);
        var image = new GameObject("icon");
        lua.SetGlobalValue("image", image);
        // Made last: its onBaseInit reads the globals set above.
        new GameObject("Panel").AddComponent<LuaBehaviour>();
        button.onClick.Invoke();
        // image has no Button; AddClick gave it a UGUIEventListener, and the click goes to that.
        image.GetComponent<UGUIEventListener>().OnPointerClick(null);
        toggle.isOn = true;
        // Setting the text raises the value-changed handler, logged as change ab.
        input.text = "ab";
        input.onEndEdit.Invoke("ab");
        // Enter typed in the field submits it.
        Assert.Equal('\0', input.onValidateInput("ab", 2, '\n'));
        // After RemoveClick and ClearClick a click calls nothing.
        lua.DoString("panel.last.lb:RemoveClick(button)");
        // After RemoveClick this click adds nothing to the log.
        button.onClick.Invoke();
        lua.DoString("panel.last.lb:ClearClick()");
        image.GetComponent<UGUIEventListener>().OnPointerClick(null);
        // Click callbacks get the panel table as self; the toggle and input callbacks do not and
        // reach it through panel.last.
        Assert.Equal("click true image toggle true change ab end ab submit ab", Eval("table.concat(panel.last.log, ' ')"));
    }

    [Fact]
    public void TwoButtonsOfOneNameEachKeepTheirClickAndASecondAddClickReplacesTheFirst()
    {
        StartLua(Panel + @"
            function panel:onBaseInit()
                self.lb:AddClick(first, function(self) self:add('first') end)
                self.lb:AddClick(second, function(self) self:add('second') end)
                self.lb:AddClick(second, function(self) self:add('again') end)
            end");
        var first = new GameObject("ok").AddComponent<Button>();
        // Same name as first: the clicks are kept per object, not per name.
        var second = new GameObject("ok").AddComponent<Button>();
        lua.SetGlobalValue("first", first.gameObject);
        lua.SetGlobalValue("second", second.gameObject);
        new GameObject("Panel").AddComponent<LuaBehaviour>();
        first.onClick.Invoke();
        second.onClick.Invoke();
        // The again handler replaced second's earlier one instead of adding to it.
        Assert.Equal("first again", Eval("table.concat(panel.last.log, ' ')"));
        // Re-adding a click on the same button logs no error.
        Assert.Empty(errors);
    }

    [Fact]
    public void TheLooperDrivesLuaEachFrameUntilShutdown()
    {
        // Update and LateUpdate are globals the looper calls each frame, Update with the frame
        // time.
        StartLua(@"
            main = {frames = 0, late = 0, time = 0}
            function Update(dt) main.frames = main.frames + 1 main.time = main.time + dt end
            function LateUpdate() main.late = main.late + 1 end");
        Engine.PlayFrames(3);
        Assert.Equal(new object[] { 3.0, 3.0 }, new[] { Eval("main.frames"), Eval("main.late") });
        // dt sums to three frame times, compared to 5 decimal places.
        Assert.Equal(3 * Engine.FrameTime, (double)Eval("main.time"), 5);
        // Garbage Lua no longer holds is collected.
        lua.DoString("junk = {} for i = 1, 100000 do junk[i] = {} end junk = nil");
        double before = (double)Eval("collectgarbage('count')");
        // After the 100000 tables are dropped, a collection brings the count under half.
        Util.ClearLuaMemory();
        Assert.True((double)Eval("collectgarbage('count')") < before / 2);
        LuaFunction update = lua.GetFunction("Update");
        // Shutdown disposes the state, so functions taken from it are dead afterwards.
        lua.Shutdown();
        Assert.False(update.IsAlive);
        // A frame after shutdown calls no Lua, and CallMethod returns null.
        Engine.PlayFrame();
        Assert.Null(Util.CallMethod("main", "onInit"));
    }

    /// <summary>
    /// The name holds a quote, a backslash, CR and LF, so the writer's escaping is exercised.
    /// </summary>
    public class Item { public int id = 7; public string name = "sword \"a\\b\"\r\n"; public bool rare = true; public float weight = 1.5f; }
    public class Config
    {
        public Item item = new Item();
        public List<int> levels = new List<int> { 10, 20 };
        public string[] tags = { "a", "b" };
        public Dictionary<string, int> prices = new Dictionary<string, int> { { "gold", 3 }, { "gem", 1 } };
        public Dictionary<int, string> names = new Dictionary<int, string> { { 2, "two" } };
        /// <summary>
        /// Left null, so Lua reads it back as nil.
        /// </summary>
        public string none;
    }

    [Fact]
    public void AnObjectWrittenAsALuaTableLoadsInLua()
    {
        const string mould = "Editor/Mould/Map2Lua/luaMould.txt";
        // The template is copied from the project's Assets folder, four levels above the test
        // binaries, into the temporary data folder.
        WriteData(mould, System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "../../../../Assets", mould)));
        StartLua("main = {}");
        // Written under a comma-decimal locale, the numbers keep their dot.
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            // Written to Lua/LuaScript so DoFile("config") loads it.
            WriteData("Lua/LuaScript/config.lua", Obj2Lua.Instance.ToLua("config", new Config()));
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
        lua.DoFile("config");
        // String dictionary keys become fields and int keys numeric indices, so prices.gold and
        // names[2] read back 3 and two.
        Assert.Equal("7 sword \"a\\b\"\r\n true 1.5 10 20 a b 3 1 two nil", Eval(@"table.concat({config.item.id, config.item.name, tostring(config.item.rare),
            config.item.weight, config.levels[1], config.levels[2], config.tags[1], config.tags[2],
            config.prices.gold, config.prices.gem, config.names[2], tostring(config.none)}, ' ')"));
    }
}
