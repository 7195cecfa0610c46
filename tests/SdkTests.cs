/*
 * Checks the request and reply paths of NetManager and NetRequest, the login and loading screen,
 * the rewarded-ad pools, SDKManager and the vibrator. It drives them from Lua scripts and C# calls
 * and reads the log lines that the Android-side calls and TinySDK requests print, captured through
 * Application.logMessageReceived. A test must call StartLua before it uses Lua. The constructor
 * clears the static user info, and Dispose removes the log handler and clears EventManager, so no
 * session state or listener carries into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FairyGUI;
using GameFramework;
using GameFramework.Lua;
using TinySDK;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

/// <summary>The HTTP game API (NetRequest, NetManager), login, rewarded ads and the Android side, on the TinySDK stand-in.</summary>
public class SdkTests : GameTest
{
    /// <summary>
    /// Binding flags for the non-public static Instance field replaced by reflection in the ad-pool
    /// test.
    /// </summary>
    const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
    /// <summary>
    /// Prefix of each Android activity call's log line; the method name and its arguments follow
    /// it.
    /// </summary>
    const string Activity = "[Android] com.unity3d.player.UnityPlayerActivity.";
    /// <summary>
    /// Every Application log message of the test, in arrival order.
    /// </summary>
    readonly List<string> logs = new List<string>();
    LuaManager lua;

    public SdkTests()
    {
        // The session data is static: each test starts without a user.
        GlobalStaticData.UserInfoData = null;
        Application.logMessageReceived += OnLog;
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        EventManager.ForceClearAll();
        base.Dispose();
    }

    void OnLog(string text, string stack, LogType type) { logs.Add(text); }

    void StartLua(string script)
    {
        // InitStart must run before DoString so the script has a started Lua state.
        lua = Utility.GetSystemModule<LuaManager>();
        lua.InitStart();
        lua.DoString(script);
    }

    /// <summary>
    /// Redefines a global get on each call and returns its first result, so only the last
    /// expression asked for is evaluated.
    /// </summary>
    object Lua(string expr) { lua.DoString("function get() return " + expr + " end"); return lua.CallFunction("get")[0]; }

    [Fact]
    public void RequestsHandTheAndroidSideAndTinySdkWhatTheirCodeBuilds()
    {
        new GameObject("AdsInit").AddComponent<AdsInit>();
        StartLua("req = NetManager.Instance.RequestServer");
        // The Android method name can differ from the request's: WatchAdChangeUserCoin('5') is
        // logged as UserServer_ChangeUserCoin with 771 ahead of the 5.
        lua.DoString("req:UserServer_GetUserTaskInvite('C1') req:UserServer_WatchAdChangeUserCoin('5') req:UserServer_GetTiXian()");
        NetManager.Instance.RequestServer.TaskServer_GetLevelRewardMore("7", "3");
        Assert.Contains(Activity + "UserServer_GetUserTaskInvite(C1)", logs);
        Assert.Contains(Activity + "UserServer_ChangeUserCoin(771, 5)", logs);
        Assert.Contains(Activity + "TaskServer_GetLevelRewardMore(7, 3)", logs);
        // No user yet: the TinySDK requests are skipped.
        Assert.DoesNotContain(logs, l => l.StartsWith("TinySDK RequestHttpInfo"));
        // Logged in, the user info the SDK hands over is kept for the requests.
        TinySDKMgr.EnterLogin();
        TinySDKMgr.RequestUserInfo();
        // After RequestUserInfo, the user code comes from the user info the SDK handed over.
        Assert.Equal("A1B2C3", Lua("req:UserServer_GetUserCode()"));
        lua.DoString("req:UserServer_GetTiXian() req:UserServer_ServerEnvelopeStoreList(9)");
        NetManager.Instance.RequestServer.UserServer_ServerGetEnvelope(4);
        NetManager.Instance.RequestServer.UserServer_GetDogSpecialResult();
        // Each TinySDK line is method, path, the message type's int value and the JSON body.
        // GetTiXian is logged under UserServer_TiXianYongHu, with only the token in its body.
        Assert.Contains($"TinySDK RequestHttpInfo get /task/cashes/index {(int)SendMessageType.UserServer_TiXianYongHu} {{\"token\":\"token-1\"}}", logs);
        // The envelope store list adds app_id and the lid argument 9 to the token; the envelope
        // request below carries only its lid.
        Assert.Contains($"TinySDK RequestHttpInfo post /task/prizes/store {(int)SendMessageType.UserServer_RequestEnvelopeStoreList} {{\"app_id\":\"20\",\"token\":\"token-1\",\"lid\":\"9\"}}", logs);
        Assert.Contains($"TinySDK RequestHttpInfo get /task/prizes/prize-log {(int)SendMessageType.UserServer_RequestGetEnvelope} {{\"lid\":\"4\"}}", logs);
        // GetDogSpecialResult goes to the Android side with argument 1 even when a user is logged
        // in.
        Assert.Contains(Activity + "UserServer_GetDogSpecialResult(1)", logs);
    }

    [Fact]
    public void RepliesReachTheCallbacksRegisteredForTheirMessage()
    {
        // Collects what the C# callbacks receive, while the Lua callbacks append to the Lua global
        // got.
        var got = new List<string>();
        StartLua(@"
            got = ''
            ok = function(json) got = got .. 'ok ' .. json .. ';' end
            err = function(json) got = got .. 'err ' .. json .. ';' end
            nm = NetManager.Instance
            nm:OnInitNetManager()
            nm:AddOneReceiveCallBack(SendMessageType.UserServer_TiXianYongHu, ok, err)");
        // C# registers under NetRequest's name for the same message.
        NetManager.Instance.AddOneReceiveCallBack(SendMessageType.Task_GetTiXianInfo, json => got.Add(json), json => got.Add("err " + json));
        // A reply is "id;code;json". Code 0 goes to the ok callback and a non-zero code such as 5
        // goes to err, each with the JSON part only.
        int id = (int)SendMessageType.UserServer_TiXianYongHu;
        lua.DoString($"nm:OnHttpReceive('{id};0;{{\"code\":0}}') nm:OnHttpReceive('{id};5;{{\"code\":5}}')");
        // Unknown ids are ignored.
        NetManager.Instance.OnHttpReceive("999;0;{}");
        Assert.Equal("ok {\"code\":0};err {\"code\":5};", Lua("got"));
        // The C# callbacks, added under Task_GetTiXianInfo, also get the UserServer_TiXianYongHu
        // replies.
        Assert.Equal(new[] { "{\"code\":0}", "err {\"code\":5}" }, got);
        // After the Lua callbacks are removed, the '[]' reply reaches only the C# callback, so the
        // Lua got stays unchanged.
        lua.DoString($"nm:RemoveOneReceiveCallBack(SendMessageType.UserServer_TiXianYongHu, ok, err) nm:OnHttpReceive('{id};0;[]')");
        Assert.Equal("ok {\"code\":0};err {\"code\":5};", Lua("got"));
        Assert.Equal("[]", got.Last());
        // A manager of its own knows only the messages added to it.
        lua.DoString(@"
            got = ''
            local m = NetManager.New()
            m:AddOneReceiveCallBack(SendMessageType.UserServer_GetUserTaskInvite, ok)
            m:OnHttpReceive('12;0;a')
            m:AddUpdateServer(100)
            m:AddOneReceiveCallBack(SendMessageType.IntToEnum(100), ok)
            m:OnHttpReceive('100;0;b')");
        // On the new manager, the '12;0;a' reply adds nothing to got. Id 100, made known with
        // AddUpdateServer and registered through IntToEnum(100), does reach ok.
        Assert.Equal("ok b;", Lua("got"));
    }

    /// <summary>
    /// FairyGUI package for the loading component with the children the test reads: the progress
    /// bar, the login button, the check-mode agree button, the protocol text and its group.
    /// </summary>
    const string LoadingPackage = @"{""name"": ""loading"", ""items"": [{""name"": ""loading"", ""children"": [
        {""name"": ""loadingBar"", ""type"": ""ProgressBar""}, {""name"": ""logInBtn"", ""type"": ""Button""},
        {""name"": ""agreeBtn"", ""type"": ""Button"", ""mode"": ""Check""}, {""name"": ""protocolText"", ""type"": ""RichTextField""},
        {""name"": ""protocolCans"", ""type"": ""Group""}]}]}";

    [Fact]
    public void LoginFromTheLoadingScreenOpensTheMainHudAndLogoutShowsItAgain()
    {
        // Written before LoadingViewManager.Init, which loads the loading package and its resource
        // package.
        WriteData("Resources/Loading/loading.json", LoadingPackage);
        WriteData("Resources/Loading/loading_res.json", @"{""name"": ""loading_res""}");
        new GameObject("AdsInit").AddComponent<AdsInit>();
        // openMainHud only sets the global hud, so the test can see the main HUD being opened.
        StartLua("NetManager.Instance:OnInitNetManager() main = {openMainHud = function() hud = true end}");
        // As Main starts it.
        LoadingViewManager.Instance.Init();
        LoadingViewManager.Instance.ShowLoading();
        LoadingViewManager.Instance.UpdateProgress(1f);
        GComponent page = Lua2CSharp.GetFUI("loading").inst;
        var login = (GButton)page.GetChild("logInBtn");
        var agree = (GButton)page.GetChild("agreeBtn");
        // Once progress reaches 1 the login button shows, the agree box is already ticked and the
        // bar is hidden.
        Assert.True(login.visible && agree.selected);
        Assert.False(page.GetChild("loadingBar").visible);
        // Unticked, the button does nothing; ticked again, it logs in.
        agree.onClick.Call();
        login.onClick.Call();
        Assert.False(TinySDKMgr.IsLogined());
        agree.onClick.Call();
        login.onClick.Call();
        Assert.True(TinySDKMgr.IsLogined());
        Assert.Contains(Activity + "UserServer_GetWeChatUserInfo()", logs);
        // A code-0 WeChat user-info reply stores the head image and nickname in RrPlayerPrefs,
        // opens the main HUD and removes the loading UI.
        int id = (int)SendMessageType.UserServer_GetWeChatUserInfo;
        lua.DoString($"NetManager.Instance:OnHttpReceive('{id};0;{{\"code\":0,\"data\":{{\"headimgurl\":\"http://img/1.png\",\"nickname\":\"Ann\"}}}}')");
        Assert.Equal("http://img/1.png", RrPlayerPrefs.GetString("UserIconPath", ""));
        Assert.Equal("Ann", RrPlayerPrefs.GetString("UserName", ""));
        Assert.Equal(true, Lua("hud"));
        Assert.Null(Lua2CSharp.GetFUI("loading"));
        // Logging out brings the loading UI back with its login button shown.
        TinySDKMgr.Logout();
        Assert.True(Lua2CSharp.GetFUI("loading").inst.GetChild("logInBtn").visible);
    }

    [Fact]
    public void AdPoolsLoadTheirSlotsAndAFinishedRewardReloadsTheLastPool()
    {
        // A fresh AdsLoadManager from its non-public constructor replaces the static Instance, so
        // this test starts with no pool state.
        var fresh = (AdsLoadManager)Activator.CreateInstance(typeof(AdsLoadManager), true);
        typeof(AdsLoadManager).GetField("Instance", Static).SetValue(null, fresh);
        new GameObject("AdsInit").AddComponent<AdsInit>();
        StartLua(@"
            EventManager.Subscribe('UpdateGameCoinCount', function(d) coin = d.coinCount end)
            EventManager.Subscribe('UpdatePlayerUserInfo', function(d) code = NetManager.Instance.RequestServer:UserServer_GetUserCode() end)");
        // Counts how many times a slot's LoadReward line was logged.
        int Loads(string slot) => logs.Count(l => l == "TinySDK LoadReward " + slot);
        // The first frame asks for every pool's slot; the next poll, 6 s on, finds them loaded.
        Engine.PlayFrame();
        Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "440001", "440002", "440003", "440004" }.Select(Loads));
        Engine.PlayFrame(6f);
        // The None pool has no slot, while NewUserGift maps to 440002.
        Assert.Null(AdsLoadManager.mInstance.GetMyRealSlotid(IAdsPoolTypes.None));
        Assert.Equal("440002", AdsLoadManager.mInstance.GetMyRealSlotid(IAdsPoolTypes.NewUserGift));
        Engine.PlayFrame(6f);
        // Polling again while a pool's ad is loaded does not load it again.
        Assert.Equal(1, Loads("440002"));
        // The ad is shown and finishes: that pool, the one asked for last, loads again at once.
        TinySDKMgr.ShowReward("440002");
        Engine.PlayFrame();
        Assert.Equal(2, Loads("440002"));
        Assert.Equal(1, Loads("440001"));
        // An ad of another pool used up: the finish still resets only the last requested pool, and the
        // other pool finds its ad gone at its 10 s check and loads it again.
        TinySDKMgr.ShowReward("440001");
        Engine.PlayFrame(11f);
        Engine.PlayFrame();
        Assert.Equal(2, Loads("440001"));
        Assert.Equal(2, Loads("440002"));
        // FlyerBridPanel gives 440002 and DailyTask gives 440005, while a value outside the enum
        // gives the empty string.
        Assert.Equal("440002", AdsInit.GetAdsBannerByType(AdsBannerType.FlyerBridPanel));
        Assert.Equal("440005", AdsInit.GetAdsBannerByType(AdsBannerType.DailyTask));
        Assert.Equal("", AdsInit.GetAdsBannerByType((AdsBannerType)99));
        // Coin and user-info events reach the scripts' listeners.
        TinySDKCallBackCenter.OnCoinUpdateEvent(50);
        TinySDKMgr.EnterLogin();
        TinySDKMgr.RequestUserInfo();
        // The coin count reaches Lua as a number, so it reads back as 50.0.
        Assert.Equal(50.0, Lua("coin"));
        Assert.Equal("A1B2C3", Lua("code"));
    }

    [Fact]
    public void TheSdkManagerAndVibratorReachTheAndroidSide()
    {
        SDKManager.Instance.AFEventSubmit("level", "3");
        // Before Init, AFEventSubmit logs nothing.
        Assert.Empty(logs);
        SDKManager.Instance.Init();
        SDKManager.Instance.AFEventSubmit("level", "3", "win");
        // After Init the event's values, joined by commas and without the event name, are logged
        // before being passed on.
        Assert.Contains("将要传输给安卓的数据为：3,win", logs);
        PluginsUtil.SetVibrator(new long[] { 100, 200 });
        // The vibration pattern goes to the activity with -1 as the second argument.
        Assert.Contains(Activity + "setVibrator(System.Int64[], -1)", logs);
    }
}
