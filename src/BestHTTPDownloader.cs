using System;
using System.IO;
using BestHTTP;
using HotUpdate;

/// <summary>A background request or download, named by the id its starter gave it.</summary>
public interface IAsyncTask
{
    string CustomID { get; }
}

/// <summary>How a request or download ended; its number is shown to the user as the error code.</summary>
public enum CommonStateCode
{
    NoError = 0,
    HttpError = 1,
    NetworkError = 2,
    TimeOut = 3,
    Aborted = 4,
    SizeMismatch = 5,
    CrcMismatch = 6,
    WriteError = 7,
}

namespace HotUpdate
{
    /// <summary>A BestHTTP request whose end is reported as a CommonStateCode.</summary>
    public abstract class BestHTTPRequestBase : IAsyncTask
    {
        protected int _mStateCode;

        public string CustomID { get; protected set; }

        protected HTTPRequest CurrentRequest { get; set; }

        protected void OnReceived(HTTPRequest req, HTTPResponse resp)
        {
            OnResponseFinish(ToStateCode(req, resp), req, resp);
        }

        private static CommonStateCode ToStateCode(HTTPRequest req, HTTPResponse resp)
        {
            switch (req.State)
            {
                case HTTPRequestStates.Finished:
                    return resp != null && resp.StatusCode >= 200 && resp.StatusCode < 300 ? CommonStateCode.NoError : CommonStateCode.HttpError;
                case HTTPRequestStates.TimedOut:
                case HTTPRequestStates.ConnectionTimedOut:
                    return CommonStateCode.TimeOut;
                case HTTPRequestStates.Aborted:
                    return CommonStateCode.Aborted;
                default:
                    return CommonStateCode.NetworkError;
            }
        }

        protected abstract void OnResponseFinish(CommonStateCode state, HTTPRequest request, HTTPResponse response);

        protected abstract void OnResponseStream(HTTPResponse response);

        protected abstract void OnResponseWrite(HTTPResponse response);
    }
}

/// <summary>
/// Downloads a file to its save path (folders are made), trying up to the given number of times;
/// the finish callback runs once, on the main thread.
/// </summary>
public class BestHTTPDownloader : BestHTTPRequestBase
{
    protected readonly string m_SavePath;
    private readonly string m_Url;
    private readonly Action<IAsyncTask, CommonStateCode> m_OnFinished;
    private Action<IAsyncTask, int, int> m_OnProgress;
    private int m_TriesLeft;
    private bool m_IsKeepAlive;

    public BestHTTPDownloader(string url, string savePath, Action<IAsyncTask, CommonStateCode> onFinished)
    {
        m_Url = url;
        m_SavePath = savePath;
        m_OnFinished = onFinished;
    }

    /// <summary>Bytes already on disk when the download started; downloads here always start afresh.</summary>
    public long FileOffset { get; protected set; }

    public void Download(string customId, int tryTimes, bool isKeepAlive, object userData, Action<IAsyncTask, int, int> onProgress)
    {
        CustomID = customId;
        m_TriesLeft = Math.Max(1, tryTimes);
        m_IsKeepAlive = isKeepAlive;
        m_OnProgress = onProgress;
        Send();
    }

    private void Send()
    {
        CurrentRequest = new HTTPRequest(new Uri(m_Url), HTTPMethods.Get, m_IsKeepAlive, true, OnReceived);
        CurrentRequest.Send();
    }

    protected override void OnResponseFinish(CommonStateCode state, HTTPRequest request, HTTPResponse response)
    {
        if (state == CommonStateCode.NoError)
        {
            OnResponseStream(response);
            OnResponseWrite(response);
            state = _mStateCode == 0 ? Verify() : (CommonStateCode)_mStateCode;
        }
        _mStateCode = 0;
        if (state != CommonStateCode.NoError && --m_TriesLeft > 0)
        {
            Send();
            return;
        }
        m_OnFinished?.Invoke(this, state);
    }

    protected override void OnResponseStream(HTTPResponse response)
    {
        m_OnProgress?.Invoke(this, response.Data.Length, response.Data.Length);
    }

    protected override void OnResponseWrite(HTTPResponse response)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(m_SavePath));
            File.WriteAllBytes(m_SavePath, response.Data);
        }
        catch (IOException)
        {
            _mStateCode = (int)CommonStateCode.WriteError;
        }
    }

    protected virtual CommonStateCode Verify()
    {
        return CommonStateCode.NoError;
    }
}

/// <summary>A download checked against the size and the Base64 SHA-1 (CrcVerify) the record gives.</summary>
public class BestHTTPFileUpdater : BestHTTPDownloader
{
    private long m_Size = -1;
    private string m_Crc;

    public BestHTTPFileUpdater(string url, string savePath, Action<IAsyncTask, CommonStateCode> onFinished) : base(url, savePath, onFinished)
    {
    }

    /// <summary>Given after Download starts; checked when the file has arrived.</summary>
    public void SetFileCRC(long size, string crc)
    {
        m_Size = size;
        m_Crc = crc;
    }

    protected override CommonStateCode Verify()
    {
        if (m_Size >= 0 && new FileInfo(m_SavePath).Length != m_Size)
        {
            return CommonStateCode.SizeMismatch;
        }
        if (!string.IsNullOrEmpty(m_Crc) && CrcVerify.Instance().GetHash(m_SavePath) != m_Crc)
        {
            return CommonStateCode.CrcMismatch;
        }
        return CommonStateCode.NoError;
    }
}
