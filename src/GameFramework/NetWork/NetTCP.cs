/*
 * Manages a single asynchronous TCP connection: connecting, receiving into a 2 MB buffer, and
 * sending raw byte arrays. A successful connect sets the status to communicating and starts a
 * receive loop, in which each completion adds to _mOffset, hands the buffer to NetMsgFactory to
 * extract frames, and posts the next receive. Failures call Disconnect and queue an error through
 * NetMsgFactory into NetPoolManager. Disconnect resets the buffer, the offset, the coder and the
 * factory, so a later Connect starts fresh.
 */
using System;
using System.Net;
using System.Net.Sockets;
using LuaInterface;

namespace GameFramework.NetWork
{
    /// <summary>
    /// TCP网络连接层
    /// </summary>
    public class NetTCP
    {
        /// <summary>
        /// This is the receive window: each receive asks for whatever space remains after the bytes
        /// already buffered.
        /// </summary>
        private const int MAX_RECV_BUFF = 2 * 1024 * 1024;
        private int _mOffset;
        private byte[] _mRecvBuff;
        private Socket _mSocket;
        /// <summary>
        /// Holds the local salt, derived from the current time; SendKeyCrc passes it to the coder
        /// as the target salt.
        /// </summary>
        private int _mSalt;
        private string _mAddress;
        private int _mRemotePort;
        private Encrypt _mCoder;

        public NetTCP()
        {
            Init();
        }

        private void Init()
        {
            _mRecvBuff = new byte[MAX_RECV_BUFF];
            _mOffset = 0;
            _mCoder = new Encrypt();
        }

        public Socket Socket
        {
            get { return _mSocket; }
        }

        /// <summary>
        /// 开始连接到服务端（会自动断开其他套接字）
        /// </summary>
        /// <param name="address">服务器IP地址</param>
        /// <param name="remotePort">服务器端口</param>
        public bool Connect(string address, int remotePort)
        {
            // Any existing socket is closed first, so only one connection is active at a time.
            if (null != _mSocket)
            {
                Disconnect(0);
            }

            try
            {
                lock (this)
                {
                    NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_READY_CONNECT);
                    _mAddress = address;
                    _mRemotePort = remotePort;
                    // IPAddress.Parse accepts only a literal IP address; a host name throws and is
                    // reported as an NES_CONNECT error with code -1.
                    IPAddress ip = IPAddress.Parse(address);
                    IPEndPoint iPEndPoint = new IPEndPoint(ip, remotePort);
                    _mSocket = new Socket(iPEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // This only starts the connect, so returning true means the attempt began.
                    // Success or failure is reported later from ConnectionCallback.
                    _mSocket.BeginConnect(iPEndPoint, new AsyncCallback(ConnectionCallback), _mSocket);
                }
            }
            catch (Exception e)
            {
                int errNo = 0;
                if (e.GetType() == typeof(SocketException))
                {
                    SocketError err = ((SocketException)e).SocketErrorCode;
                    errNo = (int)err;
                }
                else
                {
                    errNo = -1;
                }
                SendErrorCode(NetErrorStatus.NES_CONNECT, errNo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// An error code of 0 is treated as no error: nothing is logged or queued.
        /// </summary>
        void SendErrorCode(NetErrorStatus eStatus, int err)
        {
            if (err != 0)
            {
                string errStr = "网络错误：" + err;
                Util.LogError(errStr);
                ProcessErrorMsg(eStatus, errStr);
            }
        }

        void SendErrorCode(NetErrorStatus eStatus, string errStr)
        {
            if (!string.IsNullOrEmpty(errStr))
            {
                errStr = "网络错误：" + errStr;
                Util.LogError(errStr);
                ProcessErrorMsg(eStatus, errStr);
            }
        }

        private void ConnectionCallback(IAsyncResult ar)
        {
            try
            {
                _mSocket.SendTimeout = 3000;
                _mSocket.ReceiveTimeout = 3000;
                _mSocket.ReceiveBufferSize = 65536;
                _mSocket.SendBufferSize = 65536;
                // The options are applied before EndConnect, so if any of these calls throws, the
                // attempt is treated as a failed connect.
                _mSocket.EndConnect(ar);
                NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_COMM);
                // Starts the receive loop only after the connection has been established.
                Receive();
            }
            catch (Exception ex)
            {
                int errNo = 0;
                if (ex.GetType() == typeof(SocketException))
                {
                    if (ex.GetType() == typeof(SocketException))
                    {
                        SocketError err = ((SocketException)ex).SocketErrorCode;
                        errNo = (int)err;
                    }
                    else
                    {
                        errNo = -1;
                    }
                }
                Disconnect(0);
                SendErrorCode(NetErrorStatus.NES_CONNECT, errNo);
            }
        }

        private void SetSafe()
        {

            string strFormat = string.Format("tgw_l7_forward\r\nHost:{0}:{1}\r\n\r\n", _mAddress, _mRemotePort);
            byte[] bts = new byte[strFormat.Length];
            System.Text.Encoding.UTF8.GetBytes(strFormat, 0, strFormat.Length, bts, 0);
            Send(bts, bts.Length);

            _mSalt = Utils.ConvertDateTimeInt(DateTime.Now);
            byte[] data = BitConverter.GetBytes(_mSalt);
            Send(data, data.Length);
            NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_ENCRYREQ);
        }

        public void Receive()
        {
            if (null == _mSocket) return;

            // Receives into the free space after the bytes already buffered, so a partial frame
            // from earlier reads is kept in front of the new data.
            int recvLen = MAX_RECV_BUFF - _mOffset;
            _mSocket.BeginReceive(_mRecvBuff, _mOffset, recvLen, SocketFlags.None,
                                               new AsyncCallback(ReceiveBody), null);


        }

        /// <summary>
        /// Runs as the socket's completion callback, not on the thread that called Receive, which
        /// is why the packets it produces go through the locked receive queue.
        /// </summary>
        private void ReceiveBody(IAsyncResult ar)
        {
            try
            {
                if (_mSocket == null || !_mSocket.Connected)

                    return;

                int recvLen = _mSocket.EndReceive(ar);
                // A read of zero bytes means the peer closed the connection, which is reported as
                // NES_DISCONNECT with code -1.
                if (recvLen < 1)
                {
                    Disconnect(0);
                    SendErrorCode(NetErrorStatus.NES_DISCONNECT, -1);
                    if (NetWorkStatus.Instance().GetNetStatus() != NetStatus.NS_READY_CONNECT)
                    {
                        NetWorkStatus.Instance().OnRelease();
                    }
                    return;
                }
                if (NetWorkStatus.Instance().GetNetStatus() == NetStatus.NS_ENCRYREQ)
                {
                    // During the key exchange the first 4 bytes hold the server salt, and they are
                    // not counted as frame data.
                    recvLen -= ProcessSaltMsg(_mRecvBuff, recvLen);
                }
                _mOffset += recvLen;

                // Frames are parsed only when bytes are buffered; otherwise an NES_RECEIVE error
                // is queued.
                if (_mOffset == 0)
                {
                    SendErrorCode(NetErrorStatus.NES_RECEIVE, -1);
                }
                else
                {
                    ProcessNetMsg();
                }
                // Posts the next read, so the loop continues until an error or a disconnect clears
                // the socket.
                Receive();
            }
            catch (Exception ex)
            {
                int errNo = 0;
                if (ex.GetType() == typeof(SocketException))
                {
                    SocketError err = ((SocketException)ex).SocketErrorCode;
                    errNo = (int)err;
                }
                else
                {
                    errNo = -1;
                }
                Disconnect(0);
                SendErrorCode(NetErrorStatus.NES_DISCONNECT, ex.Message);
            }
        }

        private void ProcessNetMsg()
        {
            NetMsgFactory.Instance.ProcessNetMsg(ref _mRecvBuff, ref _mOffset);
        }

        private void ProcessErrorMsg(NetErrorStatus eStatus, string errStr)
        {
            NetMsgFactory.Instance.ProcessErrorMsg(eStatus, errStr);
        }

        /// <summary>
        /// Acts only while the status is NS_ENCRYREQ and at least 4 bytes have arrived. It answers
        /// the salt and returns 4 so ReceiveBody leaves those bytes out of the count.
        /// </summary>
        private int ProcessSaltMsg(byte[] buf, int size)
        {
            if (NetWorkStatus.Instance().GetNetStatus() == NetStatus.NS_ENCRYREQ && size >= 4)
            {
                int salt = BitConverter.ToInt32(buf, 0);
                SendKeyCrc(salt);
                _mOffset = 0;
                return 4;
            }
            return 0;

        }

        /// <summary>
        /// Combines the received salt with the local one and sends the 2-byte key CRC. The status
        /// then moves through NS_ENCRYACK to NS_COMM.
        /// </summary>
        private void SendKeyCrc(int salt)
        {
            _mCoder.SetSelfSalt(salt);
            _mCoder.SetTargetSalt(_mSalt);
            ushort keyCrc = (ushort)_mCoder.GetKeyCRC();
            byte[] data = BitConverter.GetBytes(keyCrc);
            Send(data, data.Length);
            NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_ENCRYACK);
            NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_COMM);
        }

        public bool SendToSrv(NetPacket pack)
        {
            // Only the first BodyLength bytes are sent, because the packet's array can be larger
            // than its written data.
            Send(pack.GetData(), pack.BodyLength);
            return true;
        }

        public void Send(byte[] bts, int size)
        {
            // A send with no connected socket is dropped without any error.
            if (null == _mSocket || !_mSocket.Connected) return;

            NetworkStream ns;
            lock (_mSocket)
            {
                // Each send wraps the socket in a new NetworkStream. This constructor does not
                // take ownership of the socket, so closing the stream in SendCallback leaves the
                // connection open.
                ns = new NetworkStream(_mSocket);
            }
            if (ns.CanWrite)
            {
                try
                {
                    ns.BeginWrite(bts, 0, size, new AsyncCallback(SendCallback), ns);
                }
                catch (Exception ex)
                {
                    int errNo = 0;
                    if (ex.GetType() == typeof(SocketException))
                    {
                        SocketError err = ((SocketException)ex).SocketErrorCode;
                        errNo = (int)err;
                    }
                    else
                    {
                        errNo = -1;
                    }
                    Disconnect(0);
                    SendErrorCode(NetErrorStatus.NES_SEND, ex.Message);
                }
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            NetworkStream ns = (NetworkStream)ar.AsyncState;
            try
            {
                ns.EndWrite(ar);
                ns.Flush();
                // Closing the per-send stream releases it without affecting the socket it wraps.
                ns.Close();

            }
            catch (Exception ex)
            {
                Disconnect(0);
                if (ex.GetType() == typeof(SocketException))
                {
                    SocketError err = ((SocketException)ex).SocketErrorCode;
                    SendErrorCode(NetErrorStatus.NES_SEND, (int)err);
                }
                else
                {
                    SendErrorCode(NetErrorStatus.NES_SEND, ex.Message);
                }
            }
        }

        public void Disconnect(int timeout)
        {
            try
            {
                NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_NONE);
                if (null == _mSocket)
                    return;

                // Cleared before the close, so the receive the close completes ends quietly
                // instead of reporting a disconnect.
                Socket socket = _mSocket;
                _mSocket = null;
                if (socket.Connected)
                {
                    // Stops the receive side before closing, waiting up to the given timeout for
                    // queued data to be sent.
                    socket.Shutdown(SocketShutdown.Receive);
                    socket.Close(timeout);
                }
                else
                {
                    socket.Close();
                }
                // Clears the receive state and creates a new buffer and coder, so data and salts
                // from the old connection are not carried into the next one.
                _mOffset = 0;
                NetMsgFactory.Release();
                Init();
            }
            catch (Exception ex)
            {
                Util.LogError("NetTCP Disconnect:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true if the connection is established.
        /// </summary>
        public bool ConnectStatus
        {
            get
            {
                return _mSocket != null && _mSocket.Connected;
            }
        }
    }
}
