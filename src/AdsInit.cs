/*
 * Keeps one persistent component that carries TinySDK callbacks into the game and drives reward-ad
 * preloading. Awake keeps the object alive across scene loads and subscribes handlers to the SDK's
 * static events; OnDestroy unsubscribes them. Each frame, Update passes Time.deltaTime to the
 * AdsLoadManager singleton. A finished reward ad is forwarded through MsgDispatcher as
 * "AdsRewardComponet", the message AdsLoadManager listens for. Coin and user-info changes are
 * raised again through EventManager.
 */
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TinySDK;

public class AdsInit : MonoBehaviour
{
    /// <summary>
    /// Maps each banner type to its slot id; SignAndTaskPanel, DailyTask and CombineNewDogTask all
    /// share Reward4.
    /// </summary>
    private static Dictionary<AdsBannerType, string> AdsBannerTypes = new Dictionary<AdsBannerType, string>
    {
        {AdsBannerType.FlyerBridPanel,AdsDefine.Reward2},
        { AdsBannerType.MoveCoinPanel,AdsDefine.Reward3},
        { AdsBannerType.SignAndTaskPanel,AdsDefine.Reward4},
        { AdsBannerType.WorkPanel,AdsDefine.Reward5},
        { AdsBannerType.PlayerLevel,AdsDefine.Reward6},
        { AdsBannerType.DailyTask,AdsDefine.Reward4},
        { AdsBannerType.CombineNewDogTask,AdsDefine.Reward4},
    };
    
    #region Unity方法

    //获取广告bannerId
    public static string GetAdsBannerByType(AdsBannerType myType)
    {
        // A type missing from the map yields string.Empty rather than null.
        if (AdsBannerTypes.ContainsKey(myType))
        {
            return AdsBannerTypes[myType];
        }
        return string.Empty;
    }
    private static int m_NowCloudLoaderNum = 0;
    private const int maxCloudLoaderNum = 10;
    #endregion
    private void Awake()
    {
        // Keeps this object alive across scene loads, and with it the SDK subscriptions and the
        // per-frame ad update.
        GameObject.DontDestroyOnLoad(gameObject);
        AddTinySDKCallBack();
    }
    private void Start()
    {
    }
    #region SDK加载广告系统
    private void Update()
    {
        AdsLoadManager.mInstance.UpdateForAdLoad(Time.deltaTime);
    }
    #endregion
    #region 处理广告返回事件
    /// <summary>
    /// 添加插件的回调信息
    /// </summary>
    private void AddTinySDKCallBack()
    {
        // The SDK events are static, so each handler added here is removed again in OnDestroy;
        // otherwise the events would keep calling into a destroyed component.
        TinySDKCallBackCenter.OnBindWXResultEvent += OnBindWXResult;
        TinySDKCallBackCenter.OnLoginEvent += OnLogin;
        TinySDKCallBackCenter.OnLoginOutEvent += OnLoginOut;
        TinySDKCallBackCenter.OnShowRewardFinshEvent += OnShowRewardFinsh;
        TinySDKCallBackCenter.OnCoinUpdateEvent += OnCoinUpdate;
        TinySDKCallBackCenter.OnBindMobileEvent += OnBindMobile;
        TinySDKCallBackCenter.OnReceiveUserInfoEvent += OnReceiveUserInfo;
    }
    /// <summary>
    /// 移除插件的回调信息
    /// </summary>
    private void RemoveTinySDKCallBack()
    {
        TinySDK.TinySDKCallBackCenter.OnBindWXResultEvent -= OnBindWXResult;
        TinySDK.TinySDKCallBackCenter.OnLoginEvent -= OnLogin;
        TinySDK.TinySDKCallBackCenter.OnLoginOutEvent -= OnLoginOut;
        TinySDK.TinySDKCallBackCenter.OnShowRewardFinshEvent -= OnShowRewardFinsh;
        TinySDK.TinySDKCallBackCenter.OnCoinUpdateEvent -= OnCoinUpdate;
        TinySDKCallBackCenter.OnBindMobileEvent -= OnBindMobile;
        TinySDKCallBackCenter.OnReceiveUserInfoEvent -= OnReceiveUserInfo;
    }
    /// <summary>
    /// 绑定微信的回调
    /// </summary>
    /// <param name="info"></param>
    private void OnBindWXResult(string info)
    {
        if (info == "0")
        {
        }
    }

    /// <summary>
    /// 登录的回调
    /// </summary>
    /// <param name="loginType"></param>
    private void OnLogin(LoginType loginType, bool state)
    {
        // This is sent before state is checked, so the message goes out after both failed and
        // successful logins.
        GameFramework.MsgDispatcher.SendMessage("Logic_InitScenceNewSatet");
        Debug.LogError("-------------Login---------" + state);
        if (state)
        {
            Debug.LogError("==========OpenMainHud=======loginTrue=======");
            // 登录成功
            Singleton<LoadingViewManager>.Instance.GetWeChatClass();
        }
    }
    /// <summary>
    /// 退出登录的插件回调
    /// </summary>
    private void OnLoginOut(bool state)
    {
        if (state)
        {
            Debug.LogError("=============LoginOut=======true========");
            // A successful logout shows the loading view already at full progress (1f).
            Singleton<LoadingViewManager>.Instance.ShowLoading();
            Singleton<LoadingViewManager>.Instance.UpdateProgress(1f);
        }
    }

    /// <summary>
    /// 广告播放完成的回调
    /// </summary>
    /// <param name="slotId"></param>
    /// <param name="isReward">播放的状态，false为跳过，true为看完广告返回，奖励</param>
    private void OnShowRewardFinsh(string slotId, bool isReward)
    {
        // Passes slotId and isReward along as message arguments; AdsLoadManager.RefreshAdsReward
        // reads the first one as a string.
        GameFramework.MsgDispatcher.SendMessage("AdsRewardComponet",slotId,isReward);
    }

    /// <summary>
    /// 当金币改变时回调
    /// </summary>
    /// <param name="coinCount"></param>
    private void OnCoinUpdate(int coinCount)
    {
        Debug.LogError("========OnCoinUpdate==========="+coinCount);
        // Listeners of "UpdateGameCoinCount" read the new total from the "coinCount" key.
        Dictionary<string,int> _GoldParm = new Dictionary<string, int>();
        _GoldParm["coinCount"] = coinCount;
        EventManager.Fire("UpdateGameCoinCount", _GoldParm);
    }

    /// <summary>
    /// 绑定手机号
    /// </summary>
    /// <param name="result"></param>
    private void OnBindMobile(string result)
    {
        StartCoroutine(WaitRefreshData());
    }
    private IEnumerator WaitRefreshData()
    {

        // Waits one second after the bind callback before asking the server for the user's mobile
        // number.
        yield return new WaitForSeconds(1f);

        string mobileStr = NetManager.Instance.RequestServer.UserServer_GetUserMobile();
        if (!string.IsNullOrEmpty(mobileStr))
        {
        }
    }
    private void OnReceiveUserInfo()
    {
        // Stores the deserialized user info in GlobalStaticData before firing the event, so
        // listeners read the new data; the event itself carries an empty dictionary.
        GlobalStaticData.UserInfoData = CymeRio.Json.ToObject<HttpsServer.ServerData.UserInfo>(TinySDKMgr.UserInfoJson);
        Dictionary<string,int> _GoldParm = new Dictionary<string, int>();
        EventManager.Fire("UpdatePlayerUserInfo", _GoldParm);
    }
    /// <summary>
    /// 销毁调用
    /// </summary>
    private void OnDestroy()
    {
        RemoveTinySDKCallBack();
    }
    #endregion
}
