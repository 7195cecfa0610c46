/*
 * Defines the string names used to raise and listen for events. They are grouped by area: ads and
 * player data, hot-update unzipping and patch downloads, local and server resource checks, pause
 * and network state, audio, preloading, and client game state. A nested class holds the
 * logic-triggered events. Each value repeats its constant's name exactly, so the strings stay
 * distinct as long as the names do, and a listener matches only the exact string it registered.
 */
using UnityEngine;

public class GlobalEventType
{
    //广告事件
    public const string AdsRewardComponet = "AdsRewardComponet";//广告
    public const string UpdateGameCoinCount = "UpdateGameCoinCount";//更新金币数量
    public const string UpdatePlayerUserInfo = "UpdatePlayerUserInfo";//更新玩家信息

    //热更资源解压-------------
    public const string UNZIP_MUL_PROGRESS = "UNZIP_MUL_PROGRESS";// 多个包进度
    public const string UNZIP_ERROR = "UNZIP_ERROR";// 解压出错
    public const string UNZIP_ONE_SUCCESS = "UNZIP_ONE_SUCCESS";// 一个压缩包解压成功
    public const string UNZIP_PROGRESSBAR_UI = "UNZIP_PROGRESSBAR_UI";//进度条UI类
    public const string UNZIP_COMPLETE = "UNZIP_COMPLETE";//解压完成
    public const string IS_NEED_UNZIP = "IS_NEED_UNZIP";//是否需要解压
     
    public const string PATCH_START_DOWNLOAD = "PATCH_START_DOWNLOAD";//开始下载补丁
    public const string PATCH_DOWNLOAD_PROGRESS = "PATCH_DOWNLOAD_PROGRESS";//下载补丁进度
    public const string PATCH_DOWN_STATE = "PATCH_DOWN_STATE";//下载补丁状态、异常
    public const string USER_ENTER_DOWNLOAD_RES = "USER_ENTER_DOWNLOAD_RES";//需要玩家确认下载

    public const string VERIFY_LOCALFILE_COMPLETE = "VERIFY_LOCALFILE_COMPLETE";//检查本地资源文件完成
    public const string COMPARE_DIFFRES_PROGRESS = "COMPARE_DIFFRES_PROGRESS";//对比本地和服务器资源文件的进度
    public const string GET_LOCALRESFILE_PROGRESS = "GET_LOCALRESFILE_PROGRESS";//获取本地资源文件的版本进度

    /// <summary>
    /// Not the same event as GamePause below: the strings differ, so a listener registered for one
    /// never receives the other.
    /// </summary>
    public const string GAME_PAUSE = "GAME_PAUSE";//游戏暂停与否响应,供游戏逻辑相关接口内部响应使用

    public const string NET_STATUS_CHANGE = "NET_STATUS_CHANGE";//网络状态改变的响应 


    //新音频事件
    public const string GlobalVolumeChange = "GlobalVolumeChange";
    public const string AudioPlayStart = "AudioPlayStart";
    public const string AudioPlayEnd = "AudioPlayEnd";
    public const string EffectPlayComplete = "EffectPlayComplete";

    //预加载事件
    public const string PreLoadStart = "PreLoadStart";
    public const string PreLoadProgress = "PreLoadProgress";
    public const string PreLoadEnd = "PreLoadEnd";

    //客户端游戏状况
    /// <summary>
    /// 游戏开始
    /// </summary>
    public const string GameStart = "GameStart";
    /// <summary>
    /// 游戏暂停
    /// </summary>
    public const string GamePause = "GamePause";
    /// <summary>
    /// 游戏退出
    /// </summary>
    public const string GameQuit = "GameQuit";
    /// <summary>
    /// 游戏视频播放结束
    /// </summary>
    public const string GameLogoVideoPlayOver = "GameLogoVideoPlayOver";

    


    #region 逻辑触发的事件
    /// <summary>
    /// Nested class, so callers write GlobalEventType.LogicEvent.Logic_InitScenceNewSatet. The
    /// misspelled name is also the value, and both sides must use it as written.
    /// </summary>
    public class LogicEvent
    {
        public const string Logic_InitScenceNewSatet = "Logic_InitScenceNewSatet";
    }
    #endregion 逻辑触发的事件

}
