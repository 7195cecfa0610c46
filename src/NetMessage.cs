/*
 * Holds the success and error handlers for one SendMessageType. The private events are exposed
 * only through add/remove accessors, so outside code can subscribe and unsubscribe but only
 * OnSuccess and OnError can raise them.
 */
using UnityEngine;
using System;

/// <summary>
/// 网络消息结构体
/// </summary>
public class NetMessage : INetMessage
{
    /// <summary>
    /// 成功回调
    /// </summary>
    private event Action<string> OnSuccessCallBack;
    /// <summary>
    /// 错误回调
    /// </summary>
    private event Action<string> OnErrorCallBack;

    /// <summary>
    /// 消息类型
    /// </summary>
    public SendMessageType mMessageType = SendMessageType.Unknown;

    public NetMessage(SendMessageType MessageType)
    {
        mMessageType = MessageType;
    }

    public event Action<string> SuccessCallBack
    {
        add
        {
            OnSuccessCallBack += value;
        }
        remove
        {
            OnSuccessCallBack -= value;
        }
    }

    public event Action<string> ErrorCallBack
    {
        add
        {
            OnErrorCallBack += value;
        }
        remove
        {
            OnErrorCallBack -= value;
        }
    }

    public void OnError(string errorInfo)
    {
        // With no handlers attached, the message is dropped. Otherwise handlers run in
        // subscription order, and an exception in one stops the rest.
        if (OnErrorCallBack == null)
        {
            return;
        }
        OnErrorCallBack(errorInfo);
    }

    public void OnSuccess(string jsonData)
    {
        if (OnSuccessCallBack == null)
        {
            return;
        }
        OnSuccessCallBack(jsonData);
    }

}
