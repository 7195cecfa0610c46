/*
 * Wraps one BestHTTP request: Prepare builds the HTTPRequest with the base class's OnReceived as
 * its handler and stores a finish callback, Send starts it, and on completion the state is
 * recorded and passed with the response to that callback, so Prepare must run before Send.
 */
using System;
using Configs;
using HotUpdate;
using UnityEngine;
using BestHTTP;

public class BestHTTPSimpleRequest : BestHTTPRequestBase
{
    protected Action<IAsyncTask, CommonStateCode, HTTPResponse> _mOnFinishCallback = null;

    public BestHTTPSimpleRequest()
    {

    }

    public void Prepare(string url, HTTPMethods methodType, bool isKeepAlive, bool disableCache, Action<IAsyncTask, CommonStateCode, HTTPResponse> finishCallback)
    {
        CurrentRequest = new HTTPRequest(new Uri(url), methodType, isKeepAlive, disableCache, OnReceived);

        _mOnFinishCallback = finishCallback;
    }

    public void Send()
    {
        CurrentRequest.Send();
    }

    protected override void OnResponseFinish(CommonStateCode state, HTTPRequest request, HTTPResponse response)
    {
        // Stored before the callback runs, so the callback already sees the new state.
        _mStateCode = (int)state;

        if (_mOnFinishCallback != null)
            _mOnFinishCallback(this, state, response);
    }

    protected override void OnResponseStream(HTTPResponse response)
    {

    }

    protected override void OnResponseWrite(HTTPResponse response)
    {

    }
}
