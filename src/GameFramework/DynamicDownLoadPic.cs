using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using UnityEngine.Networking;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// Accepts a server certificate only when a chain can be built for it. Data that cannot be
    /// parsed as a certificate is refused.
    /// </summary>
    public class CertHandler : CertificateHandler
    {
        protected override bool ValidateCertificate(byte[] certificateData)
        {
            try
            {
                var certificate = new X509Certificate2(certificateData);
                var chain = new X509Chain();
                return chain.Build(certificate);
            }
            catch (CryptographicException)
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// Downloads one picture per instance and tells listeners once when it succeeds.
    /// </summary>
    public class DynamicDownLoadPic {
        private Texture2D _texture2D;
        private LoadState loadState = LoadState.None;
        public Texture2D Texture
        {
            get { return _texture2D;}
        }

        #region 下载图片
        Coroutine curCoro;
        UnityWebRequest curRequest;
        public delegate void LoadTexture2d(Texture2D texture2D);
        LoadTexture2d _loadTexture2d;

        /// <summary>
        /// A download starts only from None. Calls made while loading, or after success, do
        /// nothing.
        /// </summary>
        public void Load(string url, int width, int height)
        {
            if (loadState == LoadState.LoadOver)
            {
                return;
            }
            else if (loadState == LoadState.None)
            {
                loadState = LoadState.Loading;
                curCoro = UpdateManager.Instance.StartCoroutine(DownSprite(url));
            }
        }

        public event LoadTexture2d OnLoadTexture2d
        {
            add {
                _loadTexture2d += value;
            }
            remove {
                _loadTexture2d -= value;
            }
        }

        /// <summary>
        /// The texture handler is created readable. The request is disposed when the coroutine
        /// leaves the using block, or by Dispose when the coroutine is stopped.
        /// </summary>
        System.Collections.IEnumerator DownSprite(string url)
        {
            using (var wr = curRequest = new UnityWebRequest(url))
            {
                var textureHandler = new DownloadHandlerTexture(true);
                wr.downloadHandler = textureHandler;
                yield return wr.SendWebRequest();

                if (!(wr.isNetworkError || wr.isHttpError))
                {
                    _texture2D = textureHandler.texture;
                    if (_loadTexture2d!=null)
                    {
                        _loadTexture2d(_texture2D);
                    }

                    // Listeners are called once and then cleared. Anyone who subscribes after
                    // success must read Texture instead.
                    _loadTexture2d = null;
                    loadState = LoadState.LoadOver;
                }
                else
                {
                    // A failed download goes back to None so a later Load can try again. The
                    // listeners stay registered.
                    loadState = LoadState.None;
                }
            }
        }

        #endregion

        public enum LoadState
        {
            None = 0,
            Loading = 1,
            LoadOver = 2
        }

        /// <summary>
        /// Stops a running download, destroys the texture and drops all listeners.
        /// </summary>
        public void Dispose()
        {
            if (curCoro != null)
            {
                UpdateManager.Instance.StopCoroutine(curCoro);
                curCoro = null;
                curRequest.Dispose();
                curRequest = null;
            }

            if (_texture2D != null)
            {
                Object.DestroyImmediate(_texture2D);
                _texture2D = null;
            }
            _loadTexture2d = null;
        }
    }
}
