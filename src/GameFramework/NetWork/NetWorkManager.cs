/*
 * Runs one TCP connection to a game server and passes traffic between a shared packet pool and Lua
 * handlers. Each LateUpdate sends the queued outgoing packets. It then reports at most one status
 * change and one error, and hands received packets to Lua. The current status lives in the
 * NetWorkStatus singleton, and each real change dispatches NET_STATUS_CHANGE. The manager turns
 * that event into a pool entry, which a later frame reports to Lua. Sending while not in NS_COMM
 * starts a capped reconnect; the file also holds CRC16, WELLRNG512 and byte-array helpers.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;
using GameFramework;
using GameFramework.Lua;

namespace GameFramework.NetWork
{
    internal sealed class NetWorkManager : GameFrameModule
    {
        /// <summary>
        /// The live connection, or null when there is none; Connect replaces it and OnRelease
        /// clears it.
        /// </summary>
        private NetTCP _mTcpService = null;

        /// <summary>
        /// Address and port are kept so ReConnect can reopen the same endpoint without the caller
        /// passing them again.
        /// </summary>
        private string _mNetIP = string.Empty;
        private int _mNetPort = 0;

        /// <summary>
        /// ReConnect gives up once the counter reaches this; only Start and Shutdown set the
        /// counter back to zero.
        /// </summary>
        private const int reConnectMaxCount = 99;
        private int m_NowReConnectNum = 0;

        /// <summary>
        /// Set by CheckErrorMsg just before CallLuaErrorMessage reads it, so the two must run in
        /// that order.
        /// </summary>
        private NetErrorInfo m_ErrorMsg = null;

        /// <summary>
        /// Looked up again on every access instead of being cached.
        /// </summary>
        LuaManager m_LuaMgr { get { return Utility.GetSystemModule<LuaManager>(); } }
        internal override int Priority => ModulePriority.NetWorkPriority;
        internal override void Start()
        {
            m_NowReConnectNum = 0;
            // Removing before adding means a repeated Start still leaves one registration.
            MsgDispatcher.RemoveEventListener("NET_STATUS_CHANGE", OnNetStatusChange);
            MsgDispatcher.AddEventListener("NET_STATUS_CHANGE", OnNetStatusChange);
        }
      
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
      
        }
        internal override void LateUpdate()
        {
            // All network work runs here; Update is empty.
            _UpdateNet();
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public void ConnectService(string address, int port)
        {
            _mNetIP = address;
            _mNetPort = port;
            Connect(); 
        }

        private void Connect()
        {
            // The old connection is closed first so only one NetTCP is ever held.
            if (_mTcpService != null)
            {
                _mTcpService.Disconnect(0);
                _mTcpService = null;
            }
            _mTcpService = new NetTCP();
            _mTcpService.Connect(_mNetIP, _mNetPort);
        }


        /// <summary>
        /// 添加网络协议消息
        /// </summary>
        public void AddNetMsg(NetPacket packet)
        {
            // With no service yet, the packet is queued and waits, because SendPacket returns
            // early until a service exists. With a service that is not in NS_COMM, the packet is
            // not queued and a reconnect is attempted instead.
            bool isReady = CheckReconnect();
            if (isReady)
            {
                NetPoolManager.Instance().AddSendPacket(packet);

            }
        }
        public void AddNetMsg(short msgId, byte[] buffers)
        {
            NetPacket packet = new NetPacket(msgId, buffers);
            AddNetMsg(packet);
        }

        internal override void Shutdown()
        {
            OnRelease();
            m_NowReConnectNum = 0;
            MsgDispatcher.RemoveEventListener("NET_STATUS_CHANGE", OnNetStatusChange);
        }

        /// <summary>
        /// Returns null both when no service exists and when the service has no socket.
        /// </summary>
        public Socket GetTCPSocket()
        {
            if (_mTcpService == null)
            {
                return null;
            }
            if (_mTcpService.Socket == null)
            {
                return null;
            }
            return _mTcpService.Socket;
        }

        /// <summary>
        /// 网络重连
        /// </summary>
        public void ReConnectNet()
        {
            ReConnect();
        }
        /// <summary>
        /// 断开网络
        /// </summary>
        public void DisConnectNet()
        {
            // Releases only when some status other than NS_NONE is recorded; NetWorkStatus itself
            // is not reset here.
            NetStatus status = NetWorkStatus.Instance().GetNetStatus();
            if (status != NetStatus.NS_NONE)
            {
                OnRelease();
            }
        }
        #region 私有方法

        private void _UpdateNet()
        {
            // Sending happens before status, errors and received packets are handled in the same
            // frame.
            SendPacket();
            CheckNetStatus();
            CheckErrorMsg();
            CheckBroadcastPacket();
        }

        private void SendPacket()
        {
            if (_mTcpService == null)
            {
                return;
            }
            // The count is read once, so packets added during the loop wait for the next frame; a
            // null packet ends the loop early.
            int sendCount = NetPoolManager.Instance().GetSendPacketCount();
            if (sendCount <= 0)
                return;
            for (int i = 0; i < sendCount; i++)
            {

                var packet = NetPoolManager.Instance().GetSendPacket();
                if (packet == null)
                    break;
                _mTcpService.SendToSrv(packet);
            }


        }
        /// <summary>
        /// 错误消息检测
        /// </summary>
        void CheckErrorMsg()
        {
            // Only one error is taken per frame, so a backlog of errors is reported one frame at a
            // time.
            m_ErrorMsg = NetPoolManager.Instance().GetOneErrorMsg();
            if (m_ErrorMsg != null)
            {
                CallLuaErrorMessage();
            }
        }

        /// <summary>
        /// 网络状态检测
        /// </summary>
        void CheckNetStatus()
        {
            NetStatus netStatus = NetPoolManager.Instance().GetNetStatus();
            // A status whose numeric value is zero is never reported to Lua.
            if (netStatus != 0)
            {
                CallLuaNetStatusMessage(netStatus);
            }
        }

        /// <summary>
        /// 包广播
        /// </summary>
        void CheckBroadcastPacket()
        {
            // The receive size is read once, which bounds the packets delivered this frame; the
            // loop stops at the first null packet.
            int recv = NetPoolManager.Instance().RecvPacketSize;
            if (recv <= 0)
            {
                return;

            }
            for (int i = 0; i < recv; i++)
            {
                bool hasPacket = BroadcastPacket();
                if (hasPacket == false)
                    break;
            }
        }
        bool BroadcastPacket()
        {
            var pkt = NetPoolManager.Instance().GetRecvPacket();

            if (pkt != null)
            {
                int msgId = pkt.MsgId;
                byte[] buffs = pkt.GetBuffer;
                // The packet has already been taken from the pool, so it is not retried if Lua
                // lacks a handler.
                CallLuaMessage(msgId, buffs);
                pkt = null;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 回调事件
        /// <summary>
        /// 网络状态改变时记录当前状态
        /// </summary>
        private void OnNetStatusChange(object[] parms)
        {
            // NS_COMM is passed on only if the NetTCP reports ConnectStatus true, otherwise it is
            // reported as NS_NONE. Only the value queued to the pool changes; NetWorkStatus keeps
            // NS_COMM.
            NetStatus status= NetWorkStatus.Instance().GetNetStatus();
            if (status ==  NetStatus.NS_COMM)
            {
                bool isOk = false;
                if (_mTcpService != null)
                {
                    isOk = _mTcpService.ConnectStatus;
                }
                if (isOk == false)
                {
                    status = NetStatus.NS_NONE;
                  
                }
            }
            NetPoolManager.Instance().AddNetStatus(status);
         
       


        }
        #endregion

        #region Lua回调事件
        void CallLuaMessage(int msgId, byte[] buffs)
        {
            if (m_LuaMgr != null)
            {
                // The Lua function is looked up by name on every packet.
                LuaInterface.LuaFunction luafuncitonEvent = m_LuaMgr.GetFunction("network.onReceive");
                if (luafuncitonEvent != null)
                {
                    // A null or empty payload is sent with the message id alone, so the Lua
                    // handler must cope with a missing second argument.
                    if (buffs != null && buffs.Length > 0)
                    {
                        LuaInterface.LuaByteBuffer _buffer = new LuaInterface.LuaByteBuffer(buffs);
                        luafuncitonEvent.Call(msgId, _buffer);
                    }
                    else
                    {
                        luafuncitonEvent.Call(msgId);
                    }
                }
            }
        }
        /// <summary>
        /// 错误消息处理
        /// </summary>
        void CallLuaErrorMessage()
        {
            if (m_LuaMgr != null)
            {
                LuaInterface.LuaFunction luafuncitonEvent = m_LuaMgr.GetFunction("network.onErrorMsg");
                if (luafuncitonEvent != null)
                {
                    // The enum is passed to Lua as its integer value.
                    int statu = (int)m_ErrorMsg.ErrorStatus;
                    string message = m_ErrorMsg.ErrorStr;
                    luafuncitonEvent.Call(statu, message);

                }
            }
        }
        /// <summary>
        /// 网络状态消息
        /// </summary>
        /// <param name="netStatus">当前网络状态</param>
        void CallLuaNetStatusMessage(NetStatus netStatus)
        {
            if (m_LuaMgr != null)
            {
                LuaInterface.LuaFunction luafuncitonEvent = m_LuaMgr.GetFunction("network.onNetStatusChange");
                if (luafuncitonEvent != null)
                {
                    int status = (int)netStatus;
                    luafuncitonEvent.Call(status);
                }
            }
        }
        #endregion

        #region 网络重连
        bool CheckReconnect()
        {
            // Starts true so that, before any connection exists, packets are still queued.
            bool isNormal = true;
            if (_mTcpService != null)
            {
               isNormal= NetWorkStatus.Instance().GetNetStatus() == NetStatus.NS_COMM;
                if (isNormal == false)
                {
                    ReConnect();
                }
            }
            return isNormal;
          
        }
        /// <summary>
        /// 重连服务器
        /// </summary>
        private void ReConnect()
        {
            // After reconnectMaxCount attempts, further calls do nothing.
            if (m_NowReConnectNum >= reConnectMaxCount)
            {
                return;
            }
            NetStatus netStatus = NetWorkStatus.Instance().GetNetStatus();
            // A connect already under way is not interrupted by a second one.
            if (netStatus == NetStatus.NS_RECONNECT || netStatus == NetStatus.NS_READY_CONNECT)
            {
                return;
            }
            if (netStatus != NetStatus.NS_NONE)
            {
                OnRelease();
            }

            // The status is set before Connect, so calls arriving during the attempt stop at the
            // NS_RECONNECT check above.
            NetWorkStatus.Instance().SetNetStatus(NetStatus.NS_RECONNECT);
            Util.LogWarning("cslog:重新连接服务器");
            Connect();
            // The attempt counts whether or not the connection later succeeds.
            m_NowReConnectNum += 1;
        }
        #endregion

        private void OnRelease()
        {
            // The pool is released before the socket is closed.
            NetPoolManager.Instance().OnRelease();
            if (_mTcpService != null)
            {
                _mTcpService.Disconnect(0);
                _mTcpService = null;
            }

        }
    }

}

namespace GameFramework.NetWork
{
    /// <summary>
    /// 错误消息
    /// </summary>
    public class NetErrorInfo
    {
        /// <summary>
        /// Pairs an error status with its text, as later passed to network.onErrorMsg.
        /// </summary>
        public NetErrorStatus ErrorStatus;
        public string ErrorStr;
        public NetErrorInfo(NetErrorStatus eStatus, string errorStr)
        {
            ErrorStatus = eStatus;
            ErrorStr = errorStr;
        }
    }

}

namespace GameFramework.NetWork
{
    /// <summary>
    /// 网络状态量保存
    /// </summary>
    public class NetWorkStatus
    {
        private NetStatus _mStatus = NetStatus.NS_NONE;
        /// <summary>
        /// Only stored and cleared in this class; nothing here reads it to make decisions.
        /// </summary>
        private bool _mIsBroKen = false;
        public NetWorkStatus()
        {
            _mStatus = NetStatus.NS_NONE;
        }

        /// <summary>
        /// Created on the first Instance call and shared by every caller after that.
        /// </summary>
        protected static NetWorkStatus _mInstance = null;
        public static NetWorkStatus Instance()
        {
            if (_mInstance == null)
            {
                _mInstance = new NetWorkStatus();
            }
            return _mInstance;
        }
        /// <summary>
        /// 是否断线，用来判断哪些状态形势下断线提示或者应该重连的情况下使用
        /// </summary>
        public bool IsBroKen
        {

            get { 
                return _mIsBroKen; 
            }
            set { 

                _mIsBroKen = value; 
            }
        }
        /// <summary>
        /// 设置当前网络状态
        /// </summary>
        /// <param name="status">新的网络状态</param>
        public void SetNetStatus(NetStatus status)
        {
            // Setting the same status again sends no event, so listeners see only real changes.
            if(_mStatus==status)
            {
                return;
            }
            _mStatus = status;
            ChangeNetStatus();

        }
        /// <summary>
        /// 获取当前网络状态
        /// </summary>
        public NetStatus GetNetStatus()
        {
            return _mStatus;
        }

        /// <summary>
        /// 改变网络状态，记得通知上层以及显示ui
        /// </summary>
        private void ChangeNetStatus()
        {
            MsgDispatcher.SendMessage("NET_STATUS_CHANGE");
            

        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void OnRelease()
        {
            // Resets the fields directly, so no NET_STATUS_CHANGE is sent for this reset.
            _mStatus = NetStatus.NS_NONE;
            _mIsBroKen = false;
           
        }


    }

}

namespace GameFramework.NetWork
{
    /// <summary>
    /// 网络工具类
    /// </summary>
    public class Utils
    {
        #region CRC16
        /// <summary>
        /// The 256-entry lookup table, built once by CRC16Init on first use.
        /// </summary>
        private static ulong[] _M_ULTABLE = null;

        /// <summary>
        /// The CRC-16-CCITT generator polynomial, x^16 + x^12 + x^5 + 1.
        /// </summary>
        private static ulong _mCRC16_POLYNOMIAL = 0x1021;

        static bool _mHAS_INITED = false;
        /// <summary>
        /// 初始化CRC表
        /// </summary>
        public static void CRC16Init()
        {
            if (_mHAS_INITED == true)
            {
                return;
            }
            _M_ULTABLE = new ulong[256];

            for (int dividend = 0; dividend < 256; dividend++)
            {
                // The dividend starts in the top byte of a 16-bit register. Because the register
                // is a ulong, bits above 16 are kept. For dividend 1, 0x100 shifts up to 0x8000 in
                // seven steps, and the eighth step gives 0x10000 ^ 0x1021 = 0x11021.
                ulong remainder = (uint)(dividend << 8);
                for (int bit = 8; bit > 0; bit--)
                {
                    if ((remainder & 0x8000) != 0)
                    {
                        remainder = (remainder << 1) ^ _mCRC16_POLYNOMIAL;
                    }
                    else
                    {
                        remainder = (remainder << 1);
                    }
                }
                _M_ULTABLE[dividend] = remainder;
            }
            _mHAS_INITED = true;
        }
        /// <summary>
        /// 反转
        /// </summary>
        private static uint CRCBitReflect(ulong ulData, int nBits)
        {
            // Reverses the low nBits bits; for nBits 8, 0x01 becomes 0x80 and 0x03 becomes 0xC0.
            ulong ulReflection = 0;
            for (int bit = 0; bit < nBits; bit++)
            {

                if ((ulData & 1) != 0)
                {
                    ulReflection |= 1UL << (nBits - 1 - bit);
                }

                ulData = ulData >> 1;

            }

            return (uint)ulReflection;
        }
        /// <summary>
        /// CRC16计算
        /// </summary>
        public static uint CRC16Calc(byte[] pucData, int nBytes)
        {
            if (_mHAS_INITED == false)
            {
                CRC16Init();
            }
            uint ulCRC = 0;
            uint ulCRCResult;
            ulong[] ultable = _M_ULTABLE;
            ulCRC = 0;
            // nBytes must not exceed pucData.Length. Bits above 16 only shift further up, and the
            // dividend uses bits 8 to 15 alone. So the low 16 bits match a masked 16-bit register.
            for (int i = 0; i < nBytes; i++)
            {
                // 反转

                byte dividend = (byte)(CRCBitReflect((pucData[i]), 8) ^ (ulCRC >> 8));

                // 表运算
                ulCRC = (uint)ultable[dividend] ^ (ulCRC << 8);
            }

            // Each input byte is reflected and so is the 16-bit result. The register starts at
            // zero and the final XOR is zero. Only the low 16 bits of ulCRC enter the reflection.
            ulCRCResult = CRCBitReflect(ulCRC, 16) ^ 0;

            return ulCRCResult;

        }
        #endregion
        #region WELLRNG512
        /// <summary>
        /// The 16-word generator state is shared by all callers and advances on every call. It is
        /// never reseeded here, so the sequence repeats from the same start each run. Words are
        /// ulong, so left shifts keep bits above bit 31.
        /// </summary>
        private static ulong[] _mSTATE = { 0x8C12D566, 0xC2793E, 0x5016EECF, 0x234869FA, 
    0x6E4C8852, 0x32574386, 0x3573DC34, 0x7E4C00F0, 
    0xC830516B, 0x85437E9, 0x32478EAC, 0xDEFCDCD0,
    0xFE09BBC2, 0x34EA087D, 0x112F367C, 0x0324EFAA };
        private static int _mINDEX = 0;
        /// <summary>
        /// 伪随机数
        /// </summary>
        public static ulong WELLRNG512()
        {
            ulong a, b, c, d;
            a = _mSTATE[_mINDEX];
            // The & 15 keeps every index inside the 16-word state, for example (5 + 13) & 15 = 2.
            c = _mSTATE[(_mINDEX + 13) & 15];
            b = a ^ c ^ (a << 16) ^ (c << 15);
            c = _mSTATE[(_mINDEX + 9) & 15];
            c ^= (c >> 11);
            a = _mSTATE[_mINDEX] = b ^ c;
            d = a ^ ((a << 5) & 0xDA442D20UL);
            // The index steps back by one with wraparound, so 0 becomes 15.
            _mINDEX = (_mINDEX + 15) & 15;
            a = _mSTATE[_mINDEX];
            _mSTATE[_mINDEX] = a ^ b ^ d ^ (a << 2) ^ (b << 18) ^ (c << 28);
            return _mSTATE[_mINDEX];
        }

        #endregion

        public static int ConvertDateTimeInt(DateTime time)
        {
            // The Unix epoch is converted to local time, so the result counts seconds from the
            // epoch as seen in the local zone.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (int)(time - startTime).TotalSeconds;
        }


        public static int Wrand(int max)
        {
            // Bit 31 and above are dropped, so the remainder is never negative.
            int rd = (int)(WELLRNG512() & 0x7FFFFFFF);

            // max must be positive; zero throws DivideByZeroException. For example, rd 10 with max
            // 3 returns 1.
            return rd % max;

        }

        /// <summary>
        /// Allocates a new array and copies len bytes from source starting at index. source must
        /// hold at least index + len bytes.
        /// </summary>
        public static void CopyTo(ref byte[] source, out byte[] dst, int index, int len)
        {

            dst = new byte[len];

            for (int i = 0; i < len; i++)
            {

                dst[i] = source[i + index];
                if (i == len - 1)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 合并两个数组，返回新的数组
        ///  不建议使用linq，效率底下
        /// </summary>
        public static byte[] MergeBuff(ref byte[] source, ref byte[] dst)
        {
            // The result holds source first and then dst; neither input is changed.
            byte[] entSrc = new byte[source.Length + dst.Length];

            source.CopyTo(entSrc, 0);
            dst.CopyTo(entSrc, source.Length);
            return entSrc;
        }
    }

}
