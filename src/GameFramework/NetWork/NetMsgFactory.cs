/*
 * Splits a receive buffer into complete frames, builds a NetPacket from each one, and queues it in
 * NetPoolManager. Any bytes left over are moved to the front of the buffer to wait for more data.
 * The factory is a lazily created singleton that Release discards, so the next access to Instance
 * creates a new one.
 */
using System;

namespace GameFramework.NetWork
{
    public class NetMsgFactory
    {
        private byte[] _mByte;
        private static NetMsgFactory _mInstance = null;

        public static NetMsgFactory Instance
        {
            get
            {
                if (_mInstance == null)
                {
                    _mInstance = new NetMsgFactory();
                }
                return _mInstance;
            }
        }

        public NetMsgFactory()
        {
            ;
        }

        /// <summary>
        /// Checks an 8-byte header that begins with NetPacket.TAG_VALUE and carries the body length
        /// at offset 2. It returns 0 when more data is needed, -1 when the tag does not match, or
        /// the body length plus 8.
        /// </summary>
        public int OldCheckValidPacket(ref byte[] buff, int size)
        {
            if (size < 8)
            {
                return 0;
            }

            ushort tag = BitConverter.ToUInt16(buff, 0);
            if (tag == NetPacket.TAG_VALUE)
            {
                ushort len = BitConverter.ToUInt16(buff, 2);
                len += 8;

                if (size < len)
                {
                    return 0;
                }

                return len;
            }
            return -1;
        }

        /// <summary>
        /// Returns 0 when more bytes are needed, -1 when the declared length is below the 12-byte
        /// header, or the full frame length. The length is read as a signed big-endian short, so
        /// values above 32767 come out negative and are rejected.
        /// </summary>
        public int CheckValidPacket(byte[] buff, int size)
        {
            if (size < sizeof(short))
            {
                return 0;
            }

            int needSize = System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buff, 0));
            if (needSize < sizeof(short) + sizeof(short) + sizeof(long))
            {
                return -1;
            }

            if (size < needSize)
            {
                return 0;
            }

            return needSize;
        }

        public void ProcessNetMsg(ref byte[] buff, ref int end)
        {
            // For example, with 40 bytes buffered and a 32-byte first frame, that frame is queued,
            // end drops to 8, and bytes 32 to 39 move to the front. The loop then checks those 8
            // bytes, and stops with 0 if their declared length exceeds 8.
            while (end > 0)
            {
                int nRet = CheckValidPacket(buff, end);
                if (nRet > 0) //当前长度够读取完整的包
                {
                    NetPacket netPack = new NetPacket();
                    netPack.UnPacket(ref buff, nRet);
                    NetPoolManager.Instance().AddRecvPacket(netPack);
                    end -= nRet;
                    //前面数据已处理，需要把超出的数据往前移
                    for (int i = 0; i < end; i++)
                    {
                        buff[i] = buff[i + nRet];
                    }
                }
                else if (nRet == 0)
                {
                    break;
                }
                else
                {
                    // An invalid length discards everything buffered, because frame boundaries can
                    // no longer be found.
                    end = 0;
                    break;
                }
            }
        }

        public void ProcessErrorMsg(NetErrorStatus eStatus, string errStr)
        {
            NetPoolManager.Instance().AddErrorMsg(new NetErrorInfo(eStatus, errStr));
        }

        public static void Release()
        {
            if (_mInstance == null) return;
            _mInstance.OnRelease();
        }


        public void OnRelease()
        {
            _mByte = null;
            _mInstance = null;
        }

    }
}
