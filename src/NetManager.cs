/*
 * Routes native HTTP replies to per-message listeners. OnInitNetManager fills a dictionary with
 * one NetMessage per SendMessageType except Unknown, and callers then attach success and error
 * handlers with AddOneReceiveCallBack. DispatcherMsg splits an incoming string into a numeric
 * message id, a code and a JSON body. The id is parsed back into SendMessageType, and the matching
 * NetMessage raises success when the code is "0" and error otherwise. The singleton also creates
 * the shared NetRequest used to send requests.
 */
using System;
using System.Collections.Generic;
using TinySDK;
using UnityEngine;
using Tools;
using LitJson;
using HttpsServer.ServerData;
using HttpsServer;

public class NetManager
{
    /// <summary>
    /// 实例
    /// </summary>
    private static NetManager m_Instance;

    /// <summary>
    /// 日志开关量
    /// </summary>
    private bool IsShowLog = true;

    /// <summary>
    /// 接收类型
    /// </summary>
    private static NetRequest mServerRequest;

    /// <summary>
    /// 服务器协议消息集
    /// </summary>
    private Dictionary<SendMessageType, NetMessage> mServerMessageDic = new Dictionary<SendMessageType, NetMessage>();

    /// <summary>
    /// 更新金币列表
    /// </summary>
    private static List<string> CoinUpdateList;
    /// <summary>
    /// Ids are stored as the decimal text of the enum value, the same form the JSON reply carries
    /// in msgId, so a plain string comparison finds them.
    /// </summary>
    static NetManager()
    {
        List<string> list = new List<string>();
        list.Add(((int)SendMessageType.TaskServer_FinishTaskInfo).ToString());
        list.Add(((int)SendMessageType.TaskServer_GetRewardNormal).ToString());
        list.Add(((int)SendMessageType.TaskServer_GetRewardMore).ToString());
        list.Add(((int)SendMessageType.SignInServer_GetSignNewRewardSucc).ToString());
        CoinUpdateList = list;
    }
    /// <summary>
    /// 实例对象
    /// </summary>
    public static NetManager Instance
    {
        get
        {
            // The first access creates both the manager and the static NetRequest. RequestServer
            // returns that NetRequest only after this getter has run once.
            if (m_Instance == null)
            {
                m_Instance = new NetManager();
                mServerRequest = new NetRequest();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// 初始化网络上下文
    /// </summary>
    public void OnInitNetManager()
    {
        foreach (SendMessageType type in Enum.GetValues(typeof(SendMessageType)))
        {
            // Skipping types already present lets this method run more than once. It also keeps
            // entries added earlier through AddUpdateServer, along with their handlers.
            if (!mServerMessageDic.ContainsKey(type))
            {
                if (type != SendMessageType.Unknown)
                {
                    mServerMessageDic.Add(type, new NetMessage(type));
                }
            }
        }
    }

    public void AddUpdateServer(int LuaMessageIndex)
    {
        // Enum.ToObject accepts any int, including values with no named member, so an id the enum
        // does not name can still be registered. Unknown is not filtered here, but GetOneReceive
        // never returns it.
        SendMessageType sendMessageType = (SendMessageType)Enum.ToObject(typeof(SendMessageType), LuaMessageIndex);
        if (!mServerMessageDic.ContainsKey(sendMessageType))
        {
            mServerMessageDic.Add(sendMessageType, new NetMessage(sendMessageType));
        }
    }

    /// <summary>
    /// 网络请求通道
    /// </summary>
    public NetRequest RequestServer
    {
        get { return mServerRequest; }
    }

    /// <summary>
    /// 添加协议监听
    /// </summary>
    public void AddOneReceiveCallBack(SendMessageType serverNum, Action<string> successAction, Action<string> errorAction = null)
    {
        // If the type was never registered, GetOneReceive returns null and the handlers are
        // dropped without notice. OnInitNetManager or AddUpdateServer must therefore run first.
        NetMessage sendMessage = GetOneReceive(serverNum);
        if (sendMessage != null)
        {
            sendMessage.SuccessCallBack += successAction;
            if (errorAction != null)
            {
                sendMessage.ErrorCallBack += errorAction;
            }
        }
    }

    /// <summary>
    /// 移除协议监听
    /// </summary>
    public void RemoveOneReceiveCallBack(SendMessageType serverNum, Action<string> successAction, Action<string> errorAction = null)
    {
        NetMessage sendMessage = GetOneReceive(serverNum);
        if (sendMessage != null)
        {
            // Removal only takes effect when the same delegate instances are passed as were added.
            sendMessage.SuccessCallBack -= successAction;
            if (errorAction != null)
            {
                sendMessage.ErrorCallBack -= errorAction;
            }
        }
    }


    /// <summary>
    /// 获取一个接收消息接口
    /// </summary>
    /// <returns></returns>
    private NetMessage GetOneReceive(SendMessageType serverNum)
    {
        if (serverNum != SendMessageType.Unknown && mServerMessageDic.ContainsKey(serverNum))
        {
            return mServerMessageDic[serverNum];
        }
        return null;
    }

    private NetMessage GetOneReceive(string serverNum)
    {
        int num = -1;

        // The id is decimal text. int.TryParse with its default style also accepts surrounding
        // whitespace, so " 12" maps to value 12, while null, empty or "1_2" fail and are logged.
        if (int.TryParse(serverNum, out num))
        {
            SendMessageType sendMessage = (SendMessageType)Enum.ToObject(typeof(SendMessageType), num);
            if (sendMessage != SendMessageType.Unknown && mServerMessageDic.ContainsKey(sendMessage))
            {
                return mServerMessageDic[sendMessage];
            }
        }
        else
        {
            UnityEngine.Debug.LogError("协议错误：" + serverNum);
        }

        return null;
    }

    public void OnHttpReceive(string msg)
    {
        // Every reply goes through the "id;code;" text format, not the JSON format handled by
        // ParseServerData_IOS.
        ParseServerData_Android(msg);
    }

    private void ParseServerData_IOS(string msg)
    {
        // Here the reply is JSON with msgId, data and error fields, and an empty or missing error
        // means success.
        ReceiveBaseStruct receiveStruct = LitJson.JsonMapper.ToObject<ReceiveBaseStruct>(msg);
        string msgId = receiveStruct.msgId;
        string data = receiveStruct.data;
        string error = receiveStruct.error;
        NetMessage netMessage = GetOneReceive(msgId);
        if (netMessage != null)
        {
            if (string.IsNullOrEmpty(error))
            {
                netMessage.OnSuccess(data);
                // The SDK refresh runs after the success handlers, at most once, and only for ids
                // listed in CoinUpdateList.
                for (int i = 0; i < CoinUpdateList.Count; i++)
                {
                    if (CoinUpdateList[i] == msgId)
                    {
                        TinySDK.IOS.TinySDK_IOS.UpdateUserInfoAndGetCoins();
                        break;
                    }
                }
            }
            else
            {
                // The error path passes data, not the error text, to the handlers.
                netMessage.OnError(data);
            }
        }
    }

    private void ParseServerData_Android(string msg)
    {

        string serverNum = null;
        string jsonData = null;
        string errorCode = null;
        DispatcherMsg(msg, ref serverNum, ref errorCode, ref jsonData);
        NetMessage netMessage = GetOneReceive(serverNum);
        if (netMessage != null)
        {
            // Only the exact code "0" counts as success. A code such as "" from a doubled
            // semicolon goes to the error handlers.
            if (errorCode == "0")
            {
                netMessage.OnSuccess(jsonData);
            }
            else
            {
                netMessage.OnError(jsonData);
            }
        }
    }

    /// <summary>
    /// 解析接收端的信息
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="jsonData"></param>
    private void DispatcherMsg(string msg, ref string serverNum, ref string errorCode, ref string jsonData)
    {
        UnityEngine.Debug.LogError("=====DispatcherMsg=====" + msg);
        // The pattern matches digits, whitespace or underscores, then one or more semicolons, then
        // the same again and a closing semicolon. For example, "12;0;{"a":1}" gives protolStr
        // "12;0;", a body of {"a":1}, id "12" and code "0".
        string protolStr = StringTools.GetFirstMatch(msg, @"[\s0-9_]+[;]+[\s0-9_]+[;]");
        UnityEngine.Debug.LogError("=====protolStr=====" + protolStr);
        if (protolStr == null)
        {
            // No id;code; prefix: serverNum stays null, which GetOneReceive reports.
            jsonData = msg;
            return;
        }
        // Replace removes every occurrence of the matched text in msg, not only the leading one.
        string removeStrs = msg.Replace(protolStr, string.Empty);
        // A match holds at least two semicolons, so Split yields at least three parts and index 1
        // exists. With "12;;0;" the parts are "12", "", "0" and "", so the code read is empty.
        string[] splitStrs = protolStr.Split(';');
        if (splitStrs != null && splitStrs.Length > 0)
        {
            serverNum = splitStrs[0];
            errorCode = splitStrs[1];
        }
        jsonData = removeStrs;
    }
}
