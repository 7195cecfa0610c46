/*
 * Runs a loading screen that follows scene loads and, before login, offers a login button gated by
 * an agreement toggle. Init loads the two UI packages and hooks the scene manager's start,
 * progress and complete events, which open the panel, move its bar and close it. ShowLoading reads
 * the SDK login state: a logged-in player sees only the progress bar, anyone else sees the login
 * button, toggle and protocol text instead. GetWeChatClass requests the WeChat user info, and
 * either reply opens the main HUD through a named script call and closes the screen. ShowLoading
 * sets the bar and CloseLoading clears it, so UpdateProgress does nothing outside that window.
 */
using CymeRio;
using DG.Tweening;
using FairyGUI;
using GameFramework;
using GameFramework.Scene;
using HttpsServer.ServerData;
using System;
using System.Timers;
using TinySDK;
using UnityEngine;

public class LoadingViewManager : Singleton<LoadingViewManager>
{
    /// <summary>
    /// Init adds both package paths and a repeat Init removes them; loadingPackage names both the
    /// package and the component that ShowLoading opens.
    /// </summary>
    private string loadingPackagePath = "Loading/loading";
    private string loadingResPackagePath = "Loading/loading_res";
    private string loadingPackage = "loading";
    private FairyUI loadingPanel;
    private GProgressBar pBar;
    private GButton LogInBtn;
    private GButton agreeBtn;
    private GRichTextField protocolText;
    private GGroup protocolCans;
    /// <summary>
    /// Mirrors the agreement toggle; OnLogInBtnClick starts the SDK login only while it is true.
    /// </summary>
    private bool isCanLogIn = true;
    private bool inited = false;

    public void Init()
    {
        SceneManager sceneManager = Utility.GetSystemModule<SceneManager>();

        // A repeat Init first removes the packages and unhooks the scene events and the login
        // handler, so handlers are not attached twice and each scene event reaches ShowLoading,
        // UpdateProgress or CloseLoading only once.
        if (inited)
        {
            UIPackage.RemovePackage(loadingPackagePath);
            UIPackage.RemovePackage(loadingResPackagePath);

            sceneManager.SceneLoadStart -= SceneLoadStart;
            sceneManager.SceneProgress -= SceneProgress;
            sceneManager.SceneLoadComplete -= SceneLoadComplete;
            TinySDKCallBackCenter.OnLoginEvent -= logInBack;
        }
        inited = true;
        UIPackage.AddPackage(loadingPackagePath);
        UIPackage.AddPackage(loadingResPackagePath);

        sceneManager.SceneLoadStart += SceneLoadStart;
        sceneManager.SceneProgress += SceneProgress;
        sceneManager.SceneLoadComplete += SceneLoadComplete;

        // The handler sits in a static field so a later Init can unsubscribe this exact delegate
        // before building a new one.
        logInBack = (LoginType loginType, bool isOk) =>
        {
            Debug.LogWarning($"logintype : {loginType},  loginOk : {isOk}");
        };
        TinySDKCallBackCenter.OnLoginEvent += logInBack;
    }

    private void SceneLoadComplete(string sceneName)
    {
        CloseLoading();  
    }

    private void SceneProgress(string sceneName, float progres)
    {
        UpdateProgress(progres);
    }

    private void SceneLoadStart(string sceneName)
    {
        ShowLoading();
    }

    private static Action<LoginType, bool> logInBack;
    public void ShowLoading()
    {
        // The login state is read once per open, so the visibility split below matches the state
        // at the moment the panel appears.
        bool isLogined = TinySDKMgr.IsLogined();
        
        loadingPanel = Lua2CSharp.OpenFUI(loadingPackage, loadingPackage, FairyUIType.HUD);

        // Each lookup uses ?. so a missing child leaves its field null and the matching block
        // below is skipped.
        pBar = loadingPanel.inst.GetChild("loadingBar")?.asProgress;
        if (pBar != null)
        {
            pBar.visible = isLogined;
            pBar.value = 0;
        }

        LogInBtn = loadingPanel.inst.GetChild("logInBtn")?.asButton;
        agreeBtn = loadingPanel.inst.GetChild("agreeBtn")?.asButton;
        protocolText = loadingPanel.inst.GetChild("protocolText")?.asRichTextField;
        protocolCans = loadingPanel.inst.GetChild("protocolCans")?.asGroup;
        if (LogInBtn != null)
        {
            LogInBtn.visible = !isLogined;
            LogInBtn.onClick.Add(OnLogInBtnClick);
        }
        if (agreeBtn != null)
        {
            agreeBtn.visible = !isLogined;
            // The toggle starts selected and isCanLogIn is reset with it, so login is allowed
            // until the player clears the toggle.
            agreeBtn.selected = true;
            isCanLogIn = true;
            agreeBtn.onClick.Add(OnAgreeBtnClick);
        }
        if (protocolText != null)
        {
            protocolText.visible = !isLogined;
            // The href values in the anchors are what onClickLink compares context.data against.
            protocolText.text = "我已阅读并同意<a href='link1'>隐私声明</a>与<a href='link2'>用户协议</a>";
            protocolText.onClickLink.Add(onClickLink);
        }
        if (protocolCans != null)
        {
            protocolCans.visible = !isLogined;
        }
    
    }
    public void GetWeChatClass()
    {
        // Removing the pair before adding it keeps repeated calls from registering the same
        // handlers twice.
        NetManager.Instance.RemoveOneReceiveCallBack(SendMessageType.UserServer_GetWeChatUserInfo, FinishSuccess, FinishFaied);
		NetManager.Instance.AddOneReceiveCallBack(SendMessageType.UserServer_GetWeChatUserInfo, FinishSuccess, FinishFaied);
		NetManager.Instance.RequestServer.UserServer_GetWeChatUserInfo();
    }

    private void GetServerQrcodeSuccess(string jsonData)
    {
        // When the parsed reply has data, that string is stored under the ShareStr preference key.
        var info = CymeRio.Json.ToObject<ServerQrcodeInfo>(jsonData);
		
        NetManager.Instance.RemoveOneReceiveCallBack(SendMessageType.UserServer_GetServerQrcode, FinishSuccess, null);

        if (info != null)
        {
            if (info.data != null)
            {
               
                Debug.LogError($"===========ShareStr==="+info.data);
                RrPlayerPrefs.SetString("ShareStr", info.data);
             
            }
        }
    }
    private void FinishSuccess(string jsonData)
    {
        // Unregistering first makes this a one-shot handler; the icon URL and nickname are stored
        // only when data is present, and the main HUD opens either way.
        var info = CymeRio.Json.ToObject<WeChatUserInfo>(jsonData);
		
        NetManager.Instance.RemoveOneReceiveCallBack(SendMessageType.UserServer_GetWeChatUserInfo, FinishSuccess, FinishFaied);
        Debug.LogError($"---------WeChatUserInfo----true--InfoData-"+info.data?.headimgurl);
        if (info.data != null)
        {
            RrPlayerPrefs.SetString("UserIconPath", info.data.headimgurl);
			RrPlayerPrefs.SetString("UserName", info.data.nickname);
        }
       

        Debug.LogError($"==========OpenMainHud=======1=======");
        GameFramework.Util.CallMethod("main", "openMainHud");
      
        CloseLoading();
    }
    private void FinishFaied(string jsonData)
    {
        NetManager.Instance.RemoveOneReceiveCallBack(SendMessageType.UserServer_GetWeChatUserInfo, FinishSuccess, FinishFaied);
        // As a reply without data: the main HUD opens and the screen closes.
        GameFramework.Util.CallMethod("main", "openMainHud");
        CloseLoading();
    }
    /// <summary>
    /// The value is scaled by 100 to match the bar's range, which CloseLoading fills to 100; a
    /// percent of 0.45 gives 45.
    /// </summary>
    public void UpdateProgress(float percent)
    {
        if (pBar != null)
            pBar.value = percent * 100;
    }


    public void CloseLoading()
    {
        // The bar is shown and filled even if it was hidden for a logged-out player; clearing pBar
        // afterward makes UpdateProgress a no-op until the next ShowLoading.
        if (pBar != null)
        {
            pBar.visible = true;
            pBar.value = 100;
        }
        pBar = null;

        Lua2CSharp.CloseFUI("loading");
        loadingPanel = null;
    }


    public void OnLogInBtnClick()
    {
        if (isCanLogIn)
        {
            TinySDKMgr.EnterLogin();
        }
        else
        {
            
        }
    }
    public void OnAgreeBtnClick()
    {
        // Copied after each click, so clearing the toggle blocks OnLogInBtnClick from starting the
        // login.
        isCanLogIn = agreeBtn.selected;
    }
    /// <summary>
    /// context.data carries the href of the clicked anchor, link1 or link2 from the protocol text.
    /// </summary>
    public void onClickLink(EventContext context)
    {
        if (context.data == "link1")
        {

        }
        if (context.data == "link2")
        {

        }
    }

    public void DestroyLoading()
    {
    
    }
}
