/*
 * Holds the queues that connect the network layer to its consumers: outgoing packets, incoming
 * packets, error messages and status changes. Receiving code adds packets and errors through
 * AddRecvPacket and AddErrorMsg, and consumers drain them one item at a time. Only the receive
 * queue, the error list and the status list are locked, each on itself. Packets queued while the
 * connection is broken go to a separate list that GetSendPacket drains first.
 */
using System.Collections;
using System.Collections.Generic;

namespace GameFramework.NetWork
{
    public class NetPoolManager
    {
        //发送包队列
        private Queue _mSendPackets = new Queue();
        //接收包队列
        private Queue _mRecvPackets = new Queue();
        //发送失败包队列
        private List<NetPacket> _mBrokenPackets = new List<NetPacket>();
        //错误消息队列

        private List<NetErrorInfo> _mNetErrors = new List<NetErrorInfo>();

        /// <summary>
        /// Status changes are consumed oldest first through GetNetStatus.
        /// </summary>
        private List<NetStatus> _mNetStatus = new List<NetStatus>();

        protected static NetPoolManager _mInstance = null;

        public NetPoolManager()
        {

        }

        /// <summary>
        /// Creates the shared instance on first call. The check-and-create step is not locked.
        /// </summary>
        public static NetPoolManager Instance()
        {
            if (_mInstance == null)
            {
                _mInstance = new NetPoolManager();
            }

            return _mInstance;
        }

        public int RecvPacketSize
        {
            get
            {
                lock (_mRecvPackets)
                {
                    return _mRecvPackets.Count;
                }
            }
        }

        /// <summary>
        /// The total counts both packets queued during a broken connection and normal outgoing
        /// packets.
        /// </summary>
        public int GetSendPacketCount()
        {
            int brokenCount = 0;
            int sendCount = 0;
            if (_mBrokenPackets != null && _mBrokenPackets.Count > 0)
            {
                brokenCount = _mBrokenPackets.Count;
            }
            if (_mSendPackets != null && _mSendPackets.Count > 0)
            {
                sendCount = _mSendPackets.Count;
            }
            return brokenCount + sendCount;
        }

        /// <summary>
        /// While NetWorkStatus reports a broken connection, each new packet is put at the front of
        /// the broken list, so among those packets the newest one is sent first.
        /// </summary>
        public void AddSendPacket(NetPacket packet)
        {
            if (NetWorkStatus.Instance().IsBroKen)
            {
                _mBrokenPackets.Insert(0, packet);
            }
            else
            {
                _mSendPackets.Enqueue(packet);
            }
        }

        /// <summary>
        /// Broken-list packets always go out before the normal queue; the method returns null when
        /// both are empty.
        /// </summary>
        public NetPacket GetSendPacket()
        {
            NetPacket back = null;

            if (_mBrokenPackets.Count > 0)
            {
                back = _mBrokenPackets[0];
                _mBrokenPackets.RemoveAt(0);
            }
            else if (_mSendPackets.Count > 0)
            {
                back = (NetPacket)_mSendPackets.Dequeue();
            }

            return back;
        }

        public void AddRecvPacket(NetPacket packet)
        {
            lock (_mRecvPackets)
            {
                _mRecvPackets.Enqueue(packet);
            }
        }

        public NetPacket GetRecvPacket()
        {
            lock (_mRecvPackets)
            {
                if (_mRecvPackets.Count == 0)
                {
                    return null;
                }

                return (NetPacket)_mRecvPackets.Dequeue();
            }
        }

        public void AddErrorMsg(NetErrorInfo errorInfo)
        {
            lock (_mNetErrors)
            {
                if (_mNetErrors != null)
                {
                    _mNetErrors.Add(errorInfo);
                }
            }
        }

        public void AddNetStatus(NetStatus netStatus)
        {
            lock (_mNetStatus)
            {
                if (_mNetStatus != null)
                {
                    _mNetStatus.Add(netStatus);
                }
            }
        }

        /// <summary>
        /// Returns a new NetErrorInfo copied from the oldest entry and removes that entry, or
        /// returns null when the list is empty.
        /// </summary>
        public NetErrorInfo GetOneErrorMsg()
        {
            lock (_mNetErrors)
            {
                if (null != _mNetErrors && _mNetErrors.Count > 0)
                {
                    NetErrorInfo info = new NetErrorInfo(_mNetErrors[0].ErrorStatus, _mNetErrors[0].ErrorStr);
                    _mNetErrors.RemoveAt(0);
                    return info;
                }
            }

            return null;
        }

        public NetStatus GetNetStatus()
        {
            // When no status is pending, the enum's zero value is returned.
            NetStatus es = (NetStatus)0;

            lock (_mNetStatus)
            {
                if (null != _mNetStatus && _mNetStatus.Count > 0)
                {
                    es = _mNetStatus[0];
                    _mNetStatus.RemoveAt(0);
                    return es;
                }
            }
            return es;
        }

        public void ClearErrorMsg()
        {
            lock (_mNetErrors)
            {
                if (_mNetErrors != null)
                {
                    _mNetErrors.Clear();
                }
            }
        }

        /// <summary>
        /// Empties the send, receive, error and status queues; the broken-packet list is left
        /// unchanged.
        /// </summary>
        public void OnRelease()
        {
            _mSendPackets.Clear();
            _mRecvPackets.Clear();
            _mNetErrors.Clear();
            _mNetStatus.Clear();
        }

    }

}
