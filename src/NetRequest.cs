/*
 * Client-side request entry points. Most methods forward to the Android side through
 * ToAndroidJavaClass.Instance.CallJavaFunction, using the method's own name as the Java function
 * name plus any arguments, and they return nothing here. The other methods build a LitJson body
 * from GlobalStaticData.UserInfoData and call TinySDKMgr.RequestHttpInfo with a mode, a path and
 * the decimal text of a SendMessageType. That is the same id form NetManager.GetOneReceive parses.
 * The getters in the GlobalStaticData region read cached user fields and fall back to 0 or empty
 * when no user is loaded.
 */
using TinySDK;
using UnityEngine;

using HttpsServer.ServerData;
using HttpsServer;

/// <summary>
/// 网络请求通道
/// </summary>
public class NetRequest : HttpsServer.CommonRequestData
{
    public static string ThirdHost = "http://172.31.0.123:7800";

    #region 请求方式
    /// <summary>
    /// 获取服务器时间
    /// </summary>
    public void UserServer_ServerNowTimestamp()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_ServerNowTimestamp");
    }

    // 获取微信二维码
    public void UserServer_GetServerQrcode()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetServerQrcode");
    }

    /// <summary>
    /// 任务——领取任务报道
    /// </summary>
    public void UserServer_GetUserTaskInvite(string code)
    {
        // The invite code is forwarded as the only argument.
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetUserTaskInvite", code);
    }

    /// <summary>
    /// 任务---获取微信资料
    /// </summary>
    public void UserServer_GetWeChatUserInfo()
    {
        Debug.LogError("---------UserServer_GetWeChatUserInfo-------");
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetWeChatUserInfo");
    }

    /// <summary>
    /// 获取金币记录
    /// </summary>
    public void UserServer_GetUserCoinRecord()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetUserCoinRecord");
    }

    /// <summary>
    /// 获取已提现记录
    /// </summary>
    public void UserServer_GetTotalCashRecord()
    {
        // The fixed string "886" is sent as the only argument, so the caller supplies nothing.
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetTotalCashRecord", "886");
    }


    /// <summary>
    /// 领取任务完成报道
    /// </summary>
    /// <param name="taskId"></param>
    public void TaskServer_FinishTaskInfo(string taskId)
    {
        // Each of the three task reward calls sends only the task id. Which Java function is named
        // is what selects finishing, a normal reward or the doubled reward.
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_FinishTaskInfo", taskId);
    }

    /// <summary>
    /// 领取任务看视频两倍奖励报道
    /// </summary>
    /// <param name="taskId"></param>
    public void TaskServer_GetRewardMore(string taskId)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetRewardMore", taskId);
    }

    /// <summary>
    /// 领取任务正常奖励报道
    /// </summary>
    /// <param name="taskId"></param>
    public void TaskServer_GetRewardNormal(string taskId)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetRewardNormal", taskId);
    }

    /// <summary>
    /// 通关关卡获取奖励
    /// </summary>
    public void TaskServer_GetLevelRewardMore(string taskId)
    {
    }

    public void TaskServer_GetLevelRewardNormal(string taskId)
    {
    }

    public void TaskServer_GetShopRewardNormal(string taskId, string Level)
    {
        // Forwards taskId and then Level to the Java function named here.
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetLevelRewardNormal", taskId, Level);
    }

    public void TaskServer_GetLevelRewardMore(string taskId, string Level)
    {
        // This overload forwards taskId and then Level to Java.
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetLevelRewardMore", taskId, Level);
    }

    /// <summary>
    /// 任务中心——随机金币
    /// </summary>
    public void TaskServer_GetRandomCoin(string taskId)
    {
        // Only the task id is sent, and the amount is not chosen on this side.
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetRandomCoin", taskId);
    }

    /// <summary>
    /// 玩家等级上传接口
    /// </summary>
    /// <param name="level"></param>

    public void UserServer_ReportPlayerLevel(string level)
    {
        // The level is forwarded as text, exactly as the caller passes it.
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_ReportPlayerLevel", level);
    }

    /// <summary>
    /// 根据任务类型获取任务信息
    /// </summary>
    /// <returns></returns>
    public void TaskServer_GetTaskInfos(string taskType)
    {
        // taskType is passed through unchanged as the only argument.
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetTaskInfos", taskType);
    }

    /// <summary>
    /// 任务状态列表
    /// </summary>
    /// <returns></returns>
    public void TaskServer_GetTaskStatusInfos()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("TaskServer_GetTaskStatusInfos");
    }

    /// <summary>
    /// 获取签到信息
    /// </summary>
    /// <returns></returns>
    public void SignInServer_RequestSignInInfo()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("SignInServer_RequestSignInInfo");
    }

    /// <summary>
    /// 获取签到信息
    /// </summary>
    /// <returns></returns>
    public void SignInServer_RequestSignInNewInfo()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("SignInServer_RequestSignInNewInfo");
    }

    /// <summary>
    /// 请求领取签到新手奖励
    /// </summary>
    public void SignInServer_GetSignNewReward(string taskId)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("SignInServer_GetSignNewReward", taskId);
    }

    /// <summary>
    /// 请求领取当天签到红包
    /// </summary>
    public void SignInServer_GetSignRedReward(string taskId, string currentDay)
    {
        // Both the red-packet and re-sign calls send taskId and then currentDay. Only the Java
        // function name separates a same-day claim from a catch-up claim.
        ToAndroidJavaClass.Instance.CallJavaFunction("SignInServer_GetSignRedReward", taskId, currentDay);
    }

    /// <summary>
    /// 请求签到日补签奖励
    /// </summary>
    public void SignInServer_GetReSignReward(string taskId, string currentDay)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("SignInServer_GetReSignReward", taskId, currentDay);
    }

    /// <summary>
    /// 签到界面打开，请求更新签到界面下的头部金币
    /// </summary>
    public void JustUpdateSignCoin()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("JustUpdateSignCoin");
    }

    /// <summary>
    /// 工位任务开始
    /// </summary>
    /// <param name="taskId"></param>
    public void DoWorkServer_StartWorkingStatus(string taskId)
    {
        // Start and end forward only the task id. The Java function name selects which working
        // state is reported.
        ToAndroidJavaClass.Instance.CallJavaFunction("DoWorkServer_StartWorkingStatus", taskId);
    }

    /// <summary>
    /// 工位任务结束
    /// </summary>
    /// <param name="taskId"></param>
    public void DoWorkServer_EndWorkingStatus(string taskId)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("DoWorkServer_EndWorkingStatus", taskId);
    }

    /// <summary>
    /// 工位任务获取工作时间
    /// </summary>
    public void DoWorkServer_GetWorkingTime(string taskId)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("DoWorkServer_GetWorkingTime", taskId);
    }

    /// <summary>
    /// 更值钱金币
    /// </summary>
    /// <param name="count"></param>
    public void UserServer_ChangeUserCoin(string count)
    {
        // This method and UserServer_WatchAdChangeUserCoin call the same Java function and differ
        // only in the fixed first argument. count.ToString() returns the same string and throws if
        // count is null.
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_ChangeUserCoin", "1362", count.ToString());
    }


    /// <summary>
    /// 看视频加金币
    /// </summary>
    /// <returns></returns>
    public void UserServer_WatchAdChangeUserCoin(string count)
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_ChangeUserCoin", "771", count.ToString());
    }

    /// <summary>
    /// 获取邀请好友明细
    /// </summary>
    public void UserServer_GetInviteFriendInfo()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetInviteFriendInfo");
    }

    /// <summary>
    /// 获取邀请收益记录
    /// </summary>
    public void UserServer_GetInviteIncomeList(int page = 1)
    {
        // page defaults to 1 and is passed as an int, not as text.
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetInviteIncomeList", page);
    }

    /// <summary>
    /// 新人任务红包下放抽奖券
    /// </summary>
    public void UserServer_SetUserExtendInfo(string luckyCount)
    {
        // luckyCount is forwarded as a string, unchanged.
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_SetUserExtendInfo", luckyCount);
    }

    /// <summary>
    /// 新人任务红包下放抽奖券
    /// </summary>
    public void UserServer_GetUserExtendInfo()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetUserExtendInfo");
    }

    /// <summary>
    /// 邀请收益详情
    /// </summary>
    public void UserServer_GetInviteIncomeInfo()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetInviteIncomeInfo");
    }

    /// <summary>
    /// 获取父账号收益，（受邀请请求的，邀请人）
    /// </summary>
    public void UserServer_GetInviteFatherInfo()
    {
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetInviteFatherInfo");
    }

    #endregion


    #region GlobalStaticData
    /// <summary>
    /// 获取用户ID
    /// </summary>
    /// <returns></returns>
    public int UserServer_GetUserId()
    {
        // 0 is returned when no user data is cached, so a caller cannot tell that case from a real
        // id of 0.
        int id = 0;
        if (GlobalStaticData.UserInfoData != null)
        {
            id = GlobalStaticData.UserInfoData.id;
        }
        return id;
    }

    /// <summary>
    /// 获取金币数量
    /// </summary>
    /// <returns></returns>
    public int UserServer_GetUserCoinCount()
    {
        int coin = 0;
        if (GlobalStaticData.UserInfoData != null)
        {
            string strCoin = GlobalStaticData.UserInfoData.coin;
            Debug.LogError("========coin====" + strCoin);
            // int.Parse throws if coin is null or not plain integer text such as "12.5"; "350"
            // gives 350. Only a missing UserInfoData yields the 0 default.
            coin = int.Parse(strCoin);
        }
        return coin;
    }

    /// <summary>
    /// 获取今日金币数量
    /// </summary>
    /// <returns></returns>
    public int UserServer_GetUserTodayCoinCount()
    {
        int coin = 0;
        if (GlobalStaticData.UserInfoData != null)
        {
            string strCoin = GlobalStaticData.UserInfoData.todayCoin;
            // The same rule applies as for the total coin getter: todayCoin must hold integer text
            // such as "40", or int.Parse throws.
            coin = int.Parse(strCoin);
        }
        return coin;
    }

    /// <summary>
    /// 获取用户邀请码
    /// </summary>
    /// <returns></returns>
    public string UserServer_GetUserCode()
    {
        // An empty string means no user is cached. When a user is cached, the field is returned as
        // it is and may itself be null.
        string code = string.Empty;
        if (GlobalStaticData.UserInfoData != null)
        {
            code = GlobalStaticData.UserInfoData.code;
        }
        return code;
    }

    /// <summary>
    /// 获取用户手机号
    /// </summary>
    /// <returns></returns>
    public string UserServer_GetUserMobile()
    {
        string mobile = string.Empty;
        if (GlobalStaticData.UserInfoData != null)
        {
            mobile = GlobalStaticData.UserInfoData.mobile;
        }
        return mobile;
    }
    #endregion

    #region GetAppId
    public string AppIdentifier()
    {
        // Application.identifier is Unity's package or bundle id for the running build.
        return Application.identifier;
    }

    #endregion

    #region DogSpecialRequest
    public void UserServer_GetDogSpecialResult()
    {
        // These requests read UserInfoData without a null check, so user data must be loaded
        // first. The int id is passed as it is.
        int userId = GlobalStaticData.UserInfoData.id;
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetDogSpecialResult", userId);
    }

    public void UserServer_GetSpecialDogInfoSelf()
    {
        int userId = GlobalStaticData.UserInfoData.id;
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetSpecialDogInfoSelf", userId);
    }

    public void UserServer_GetMarqueeDataInfo()
    {
        int userId = GlobalStaticData.UserInfoData.id;
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetMarqueeDataInfo", userId);
    }

    public void UserServer_GetMarqueeDataInfoReal()
    {
        // Sends the fixed text "877" rather than an id from UserInfoData, so this call does not
        // depend on user data being loaded.
        string userId = 877.ToString();
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetMarqueeDataInfoReal", userId);
    }

    public void UserServer_GetCashTodayRecord()
    {
        int userId = GlobalStaticData.UserInfoData.id;
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetCashTodayRecord", userId);
    }

    public void UserServer_GetCashTodayRecordReal()
    {
        // Sends the fixed text "886" instead of the cached user id.
        string userId = 886.ToString();
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_GetCashTodayRecordReal", userId);
    }
    #endregion


    public void UserServer_FinishTaskCombine()
    {
        // Sends the fixed text "877", and no user data is read.
        string userId = 877.ToString();
        ToAndroidJavaClass.Instance.CallJavaFunction("UserServer_FinishTaskCombine", userId);
    }

    public void UserServer_GetTiXian()
    {
        // Without cached user data no request is sent, so no reply handler for this message will
        // fire.
        if (GlobalStaticData.UserInfoData != null)
        {
            RequestNormalTokenSerialized requestSerialized = new RequestNormalTokenSerialized()
            {
                token = GlobalStaticData.UserInfoData.token,
            };
            // The body is JSON such as {"token":"..."}. It is sent with the get mode, and the id
            // of Task_GetTiXianInfo is the message id.
            string requestPreStr = LitJson.JsonMapper.ToJson(requestSerialized);
            TinySDKMgr.RequestHttpInfo(requestMode_Get, "/task/cashes/index", ((int)SendMessageType.Task_GetTiXianInfo).ToString(), requestPreStr);
        }
    }

    // Activity类数据-请求
    // 红包雨活动配置
    public void UserServer_ServerEnvelopePrizeList()
    {
        if (GlobalStaticData.UserInfoData != null)
        {
            // Only the app number is sent, converted with ToString, so app 5 becomes "5".
            RequestEnvelopePrizeListSerialized envelopePrizeListSerialized = new RequestEnvelopePrizeListSerialized()
            {
                app_id = GlobalStaticData.UserInfoData.app.ToString()
            };

            string requestPreStr = LitJson.JsonMapper.ToJson(envelopePrizeListSerialized);
            TinySDK.TinySDKMgr.RequestHttpInfo(requestMode_Get, "/task/prizes/list", ((int)SendMessageType.ActivityServer_EnvelopePrize).ToString(), requestPreStr);
        }
    }

    public void UserServer_ServerEnvelopeStoreList(int activity_id)
    {
        if (GlobalStaticData.UserInfoData != null)
        {
            // The store request carries the app id, the token and the activity id as lid, all as
            // strings. It is the only envelope call here sent with the post mode.
            RequestEnvelopeStoreListSerialized envelopeSerialized = new RequestEnvelopeStoreListSerialized()
            {
                app_id = GlobalStaticData.UserInfoData.app.ToString(),
                token = GlobalStaticData.UserInfoData.token,
                lid = activity_id.ToString()
            };

            string requestPreStr = LitJson.JsonMapper.ToJson(envelopeSerialized);
            TinySDK.TinySDKMgr.RequestHttpInfo(requestMode_Post, "/task/prizes/store", ((int)SendMessageType.ActivityServer_EnvelopeStore).ToString(), requestPreStr);
        }
    }

    public void UserServer_ServerGetEnvelope(int activity_id)
    {
        // The guard requires user data even though only lid goes into the body.
        if (GlobalStaticData.UserInfoData != null)
        {
            RequestGetEnvelopeSerialized requestSerialized = new RequestGetEnvelopeSerialized()
            {
                lid = activity_id.ToString()
            };

            string requestPreStr = LitJson.JsonMapper.ToJson(requestSerialized);
            TinySDKMgr.RequestHttpInfo(requestMode_Get, "/task/prizes/prize-log", ((int)SendMessageType.Activity_ServerGetEnvelope).ToString(), requestPreStr);
        }

    }

    #region TaskStatusInfo
    /// <summary>
    /// Builds the reward body and posts it with the caller's serverKey as the message id. The
    /// status string is sent as given.
    /// </summary>
    private void Request_TaskInfo(string serverKey, string taskId, string status, string coinCount = "")
    {
        if (GlobalStaticData.UserInfoData != null)
        {
            string requestPreStr = string.Empty;
            // A non-empty coinCount selects the class with a coin field. With the default "" a
            // separate class is used, so the JSON has no coin key at all. For example, coinCount
            // "50" gives {"token":…,"task_id":…,"status":…,"coin":"50"}.
            if (!string.IsNullOrEmpty(coinCount))
            {
                RequestRewardTaskSerialized requestSerialized = new RequestRewardTaskSerialized()
                {
                    token = GlobalStaticData.UserInfoData.token,
                    task_id = taskId,
                    status = status,
                    coin = coinCount
                };

                requestPreStr = LitJson.JsonMapper.ToJson(requestSerialized);
            }
            else
            {
                RequestRewardTaskNotCoinSerialized requestSerialized = new RequestRewardTaskNotCoinSerialized()
                {
                    token = GlobalStaticData.UserInfoData.token,
                    task_id = taskId,
                    status = status,
                };
                requestPreStr = LitJson.JsonMapper.ToJson(requestSerialized);
            }

            TinySDKMgr.RequestHttpInfo(requestMode_Post, "/task/tasks/coin", serverKey, requestPreStr);
        }
    }

    /// <summary>
    /// 成功更改金币值
    /// </summary>
    /// <param name="info"></param>
    private void OnSuccessChangeCoin(object info)
    {
        // Refreshes the coin count through TinySDKMgr, passing a fixed string.
        TinySDKMgr.UpdateCoinCount("1362");
    }
    #endregion


    /// <summary>
    /// 工位任务开始结束
    /// </summary>
    /// <param name="taskId"></param>
    /// <param name="type">1开始工作  0结束工作</param>
    private void Request_WorkingStatus(string serverKey, string taskId, string type)
    {
        if (GlobalStaticData.UserInfoData != null)
        {
            // type is sent as given. The inherited startWorkStatus "1" and endWorkStatus "0" hold
            // the two values the parameter doc describes.
            RequestWorkingStatusSerialized requestSerialized = new RequestWorkingStatusSerialized()
            {
                token = GlobalStaticData.UserInfoData.token,
                task_id = taskId,
                type = type,
            };

            string requestPreStr = LitJson.JsonMapper.ToJson(requestSerialized);

            // Start and end post to the same path, and only type differs in the body.
            TinySDKMgr.RequestHttpInfo(requestMode_Post, "/task/work-tasks/set-time", serverKey, requestPreStr);
        }
    }
}
