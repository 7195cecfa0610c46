// Stand-in for the engine's WWW and UnityWebRequest (file:// and plain paths read at once, http(s)://
// through HttpClient), the Android bridge (a plain activity that logs each call), scene loading (no
// scene content: loading a scene replaces the objects not kept by DontDestroyOnLoad), and the
// namespaces the code imports without using.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal static class Fetch
    {
        private static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>Reads a local path or file:// URL at once, or starts an HTTP GET.</summary>
        public static Task<(byte[] data, string error, long code)> Get(string url)
        {
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return Task.Run(async () =>
                {
                    try
                    {
                        using HttpResponseMessage r = await s_Client.GetAsync(url);
                        byte[] body = await r.Content.ReadAsByteArrayAsync();
                        return (body, r.IsSuccessStatusCode ? null : (int)r.StatusCode + " " + r.ReasonPhrase, (long)(int)r.StatusCode);
                    }
                    catch (Exception e) { return ((byte[])null, e.Message, 0L); }
                });
            string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring(7) : url;
            if (path.StartsWith("//")) path = path.Substring(1);
            (byte[], string, long) result = File.Exists(path) ? (File.ReadAllBytes(path), null, 200L) : (null, "Couldn't open file " + path, 404L);
            return Task.FromResult(result);
        }
    }

    public class WWW : IDisposable
    {
        private readonly Task<(byte[] data, string error, long code)> m_Task;
        private AssetBundle m_Bundle;

        public WWW(string url)
        {
            this.url = url;
            m_Task = Fetch.Get(url);
        }

        public string url { get; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        /// <summary>
        /// A fixed 0.5 until the fetch completes, unlike Unity, which reports the fraction actually
        /// downloaded.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0.5f; } }
        /// <summary>
        /// Reading bytes, text, error or assetBundle before isDone waits on the task and blocks the
        /// caller, unlike Unity, which does not block and errors instead.
        /// </summary>
        public byte[] bytes { get { return m_Task.Result.data ?? new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public string error { get { return m_Task.Result.error; } }
        public AssetBundle assetBundle { get { return m_Bundle ?? (m_Bundle = AssetBundle.LoadFromMemory(m_Task.Result.data)); } }

        /// <summary>A clip of the fetched data; none when the fetch brought no data.</summary>
        public AudioClip GetAudioClip(bool threeD, bool stream)
        {
            if (m_Task.Result.data == null || m_Task.Result.data.Length == 0)
            {
                return null;
            }
            return AudioClip.FromBytes(Path.GetFileNameWithoutExtension(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).LocalPath : url), m_Task.Result.data);
        }

        public void Dispose() { }
    }

    public class AndroidJavaObject : IDisposable
    {
        internal readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

        public void Call(string methodName, params object[] args) { Log(methodName, args); }

        public T Call<T>(string methodName, params object[] args) { Log(methodName, args); return default(T); }

        public T GetStatic<T>(string fieldName)
        {
            // Only currentActivity is recognised, and every other static field gives default(T),
            // unlike Unity, which reads the Java field.
            if (typeof(T) == typeof(AndroidJavaObject) && fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
            return default(T);
        }

        private void Log(string methodName, object[] args)
        {
            Debug.Log("[Android] " + m_ClassName + "." + methodName + "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a?.ToString() ?? "null")) + ")");
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Networking
{
    public class CertificateHandler : IDisposable
    {
        /// <summary>
        /// Returns true, unlike Unity's base class, which returns false and so rejects the
        /// certificate; Fetch never calls it either, so HttpClient's own certificate checks apply.
        /// </summary>
        protected virtual bool ValidateCertificate(byte[] certificateData) { return true; }
        public void Dispose() { }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data == null ? null : System.Text.Encoding.UTF8.GetString(m_Data); } }
        internal virtual void Receive(byte[] body) { m_Data = body; }
        public void Dispose() { }
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        public DownloadHandlerTexture(bool readable) { }
        public Texture2D texture { get; private set; }

        internal override void Receive(byte[] body)
        {
            base.Receive(body);
            texture = new Texture2D(2, 2);
            ImageConversion.LoadImage(texture, body);
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequest m_Request;
        internal override void Tick() { m_Request.Poll(); }
    }

    public class UnityWebRequest : IDisposable
    {
        private System.Threading.Tasks.Task<(byte[] data, string error, long code)> m_Task;
        private UnityWebRequestAsyncOperation m_Operation;

        public UnityWebRequest(string url) { this.url = url; }

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public CertificateHandler certificateHandler { get; set; }
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_Task = Fetch.Get(url);
            m_Operation = new UnityWebRequestAsyncOperation { m_Request = this };
            Host.Engine.AddOperation(m_Operation);
            Poll();
            return m_Operation;
        }

        internal void Poll()
        {
            if (isDone || !m_Task.IsCompleted) return;
            (byte[] data, string err, long code) = m_Task.Result;
            error = err;
            isNetworkError = code == 0;
            isHttpError = code >= 400;
            if (data != null && downloadHandler != null) downloadHandler.Receive(data);
            isDone = true;
            m_Operation.m_Done = true;
            m_Operation.m_Progress = 1f;
        }

        public void Dispose() { }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string s_Active = "Main";

        public static Scene GetActiveScene() { return new Scene { name = s_Active }; }

        /// <summary>Progress rises over frames to 0.9, then waits for allowSceneActivation.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new SceneLoad { m_Scene = sceneName, m_Mode = mode };
            Host.Engine.AddOperation(op);
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            // Completes at once and removes no objects, unlike Unity, which unloads the scene's
            // objects.
            return new AsyncOperation { m_Done = true, m_Progress = 1f };
        }

        private sealed class SceneLoad : AsyncOperation
        {
            internal string m_Scene;
            internal LoadSceneMode m_Mode;

            internal override void Tick()
            {
                // The load takes a fixed number of frames rather than real loading time: at 0.3
                // per Tick, progress reaches 0.3, 0.6 and then 0.9 after three ticks, so
                // activation can happen on the fourth.
                if (m_Progress < 0.9f) { m_Progress = Math.Min(0.9f, m_Progress + 0.3f); return; }
                if (!allowSceneActivation) return;
                if (m_Mode == LoadSceneMode.Single)
                    foreach (GameObject go in Host.Engine.Roots())
                        if (!go.m_DontDestroy) go.DestroyNow();
                // Additive loads also become the active scene here, unlike Unity, where an
                // additive load leaves the active scene unchanged.
                s_Active = m_Scene;
                m_Progress = 1f;
                m_Done = true;
            }
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour { }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1 }
}

namespace UnityEngine.Profiling
{
    public static class Profiler { }
}
