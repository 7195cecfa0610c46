// Stand-in for the BestHTTP library (namespace BestHTTP), which no registry serves: a request sent
// through System.Net.Http.HttpClient whose finish callback runs on the main thread in a later frame.
// Finished requests wait in a queue that a hidden MonoBehaviour (made on the first Send, kept across
// scene loads) drains in its Update, so the callback never runs on a worker thread or inside Send.
// States: Finished for any HTTP answer (the status code tells success from 404 and the like),
// TimedOut when the whole request takes over 60 s, ConnectionTimedOut when the connection cannot be made
// within ConnectTimeout, Error for any other failure (refused port, bad host); the response is null
// unless Finished.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public enum HTTPMethods { Get, Post }

    public enum HTTPRequestStates { Initial, Processing, Finished, Error, Aborted, ConnectionTimedOut, TimedOut }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPResponse
    {
        internal HTTPResponse(int statusCode, byte[] data) { StatusCode = statusCode; Data = data; }

        public int StatusCode { get; }
        public byte[] Data { get; }
        /// <summary>The body as UTF-8 text (a leading BOM is kept, as the bytes hold it).</summary>
        public string DataAsText { get { return Data == null ? null : Encoding.UTF8.GetString(Data); } }
    }

    public class HTTPRequest
    {
        private static readonly SocketsHttpHandler s_Handler = new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(20) };
        private static readonly HttpClient s_Client = new HttpClient(s_Handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        private static readonly TimeSpan s_RequestTimeout = TimeSpan.FromSeconds(60);
        private readonly OnRequestFinishedDelegate m_Callback;
        private readonly HTTPMethods m_Method;
        private readonly bool m_KeepAlive;

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, true, false, callback) { }

        public HTTPRequest(Uri uri, HTTPMethods methodType, bool isKeepAlive, bool disableCache, OnRequestFinishedDelegate callback)
        {
            m_Uri = uri; m_Method = methodType; m_KeepAlive = isKeepAlive; DisableCache = disableCache; m_Callback = callback;
        }

        private readonly Uri m_Uri;
        /// <summary>Asks caches along the way not to answer from a stored copy (Cache-Control: no-cache).</summary>
        public bool DisableCache { get; set; }
        public HTTPRequestStates State { get; private set; } = HTTPRequestStates.Initial;

        /// <summary>Starts the request; the callback runs from a later frame's Update.</summary>
        public HTTPRequest Send()
        {
            State = HTTPRequestStates.Processing;
            Pump pump = Pump.Get();
            Task.Run(() => Run(pump));
            return this;
        }

        private async Task Run(Pump pump)
        {
            HTTPRequestStates state;
            HTTPResponse response = null;
            using var timeout = new CancellationTokenSource(s_RequestTimeout);
            try
            {
                using var message = new HttpRequestMessage(m_Method == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, m_Uri);
                if (DisableCache) message.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };
                message.Headers.ConnectionClose = !m_KeepAlive;
                using HttpResponseMessage r = await s_Client.SendAsync(message, timeout.Token);
                byte[] data = await r.Content.ReadAsByteArrayAsync(timeout.Token);
                response = new HTTPResponse((int)r.StatusCode, data);
                state = HTTPRequestStates.Finished;
            }
            catch (OperationCanceledException) when (timeout.IsCancellationRequested) { state = HTTPRequestStates.TimedOut; }
            catch (Exception e) when (IsConnectTimeout(e)) { state = HTTPRequestStates.ConnectionTimedOut; }
            catch (Exception e)
            {
                Debug.LogWarning("HTTPRequest " + m_Uri + " failed: " + e.Message);
                state = HTTPRequestStates.Error;
            }
            pump.Finished.Enqueue(() =>
            {
                State = state;
                m_Callback?.Invoke(this, response);
            });
        }

        private static bool IsConnectTimeout(Exception e)
        {
            for (; e != null; e = e.InnerException)
                if (e is TimeoutException || (e is SocketException s && s.SocketErrorCode == SocketError.TimedOut)) return true;
            return false;
        }

        // The frame-loop side: runs the finished requests' callbacks on the main thread.
        private sealed class Pump : MonoBehaviour
        {
            private static Pump s_Instance;
            internal readonly ConcurrentQueue<Action> Finished = new ConcurrentQueue<Action>();

            internal static Pump Get()
            {
                if (s_Instance == null)
                {
                    var go = new GameObject("BestHTTP");
                    DontDestroyOnLoad(go);
                    s_Instance = go.AddComponent<Pump>();
                }
                return s_Instance;
            }

            private void Update()
            {
                for (int n = Finished.Count; n > 0 && Finished.TryDequeue(out Action done); n--)
                {
                    try { done(); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
        }
    }
}
