/*
 * Represents a framed network message. An outgoing packet is built from an id and a payload
 * through the NetBitStream header constructor. An incoming packet starts empty, and UnPacket fills
 * it from a received frame, extracting the message id and the payload.
 */
using System;
using System.Net;

namespace GameFramework.NetWork
{
    public class NetPacket : NetBitStream
    {
        /// <summary>
        /// OldCheckValidPacket expects this value in the first two bytes of a frame.
        /// </summary>
        public const ushort TAG_VALUE = 0xCCEE;
        public const ushort HEAD_SUM = 0x765D;
        private byte[] _mBuffer;
        private int _mMsgId = 1;

        public int MsgId
        {
            get
            {
                return _mMsgId;
            }
        }

        /// <summary>
        /// Holds only the payload after the 12-byte header. It stays null for a received frame with
        /// no payload, such as one whose length is exactly 12.
        /// </summary>
        public byte[] GetBuffer
        {
            get
            {
                return _mBuffer;
            }
        }

        public NetPacket()
        {
            _mMsgId = 1;
        }

        public NetPacket(short msgId, byte[] buffer)
            : base(msgId, buffer)
        {
            _mMsgId = msgId;
            _mBuffer = buffer;
        }

        public byte[] GetData()
        {
            return BYTES;
        }

        private void _EndWrite()
        {
            WriteUShortInHead(TAG_VALUE);
            WriteUShortInHead((ushort)BodyLength);

            //包体+payload
            byte[] dataBytes;
            getDateBytes(out dataBytes);

            ushort crc = Encrypt.CRC16(dataBytes, BodyLength);
            WriteUShortInHead(crc);
            WriteUShortInHead(HEAD_SUM);
        }

        public void Packet(Encrypt encrypt)
        {
            _EndWrite();

            byte[] buffer;

            getHeadByIndex(0, 8, out buffer);
            ushort checkSum = Encrypt.CRC16(buffer, buffer.Length);
            WriteUShortInHead(checkSum, 6);

            getHeadByIndex(4, 4, out buffer);
            byte[] encryptOld = new byte[4];
            encrypt.Encode(buffer, buffer.Length, ref encryptOld);
            WriteByteInHeader(ref encryptOld, 4);
        }

        /// <summary>
        /// Copies the frame into the stream and reads the big-endian length and id, then skips the
        /// 8-byte field, leaving the cursor at 12. For example, a 32-byte frame gives a 20-byte
        /// payload copied from offset 12.
        /// </summary>
        public void UnPacket(ref byte[] buff, int size)
        {
            Utils.CopyTo(ref buff, out _mBytes, 0, size);
            short bodyLenghtEx = IPAddress.NetworkToHostOrder(ReadShort());
            _mMsgId = IPAddress.NetworkToHostOrder(ReadShort());
            ReadInt64();
            int len = bodyLenghtEx - (HEADER_LENGTH + sizeof(ushort) + sizeof(ushort) + sizeof(ulong));
            if (len > 0)
            {
                byte[] dst = null;
                Utils.CopyTo(ref _mBytes, out dst, (HEADER_LENGTH + sizeof(ushort) + sizeof(ushort) + sizeof(ulong)), len);
                _mBuffer = dst;
            }
        }

        private int _GetMsgId()
        {
            return ReadShort();
        }

        private short _GetPackLenght()
        {
            return ReadShort();
        }

    }
}
