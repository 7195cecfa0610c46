/*
 * Implements a growable byte stream that writes primitives, length-prefixed UTF-8 strings and
 * marshalled structs into a byte array, and reads them back. A single cursor, _bodyLenght, is both
 * the end of written data and the read position, so a stream that is read after writing starts at
 * the written end unless BodyLength is set back first. Writes go through _CanWrite, which enforces
 * the body limit and grows the array through _CreatDoubleByte; a refused write changes no data and
 * sets IsValid to false. Reads check bounds against the array and return a default value without
 * moving the cursor when too few bytes remain. Values use BitConverter in machine byte order,
 * except the frame header built by the protected constructor, whose length and id are put in
 * network order.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Text;

namespace GameFramework.NetWork
{
    public class NetBitStream
    {
        public const int HEADER_LENGTH = 0;
        /// <summary>
        /// _CanWrite refuses any write that would take the cursor past 65527 bytes, while
        /// _CreatDoubleByte separately caps the array size at 65535.
        /// </summary>
        public const int MAX_BODY_LENGTH = 0xFFF7;
        public const int BYTE_LEN = 1;
        public const int INT32_LEN = 4;
        public const int INT64_LEN = 8;
        public const int SHORT16_LEN = 2;
        public const int FLOAT_LEN = 4;
        public const int DOUBLE_LEN = 8;
        /// <summary>
        /// Acts as a latch: every refused write sets it to false, and nothing in this class sets it
        /// back to true, including _Init.
        /// </summary>
        private bool _mIsValid = true;
        private bool _mIsWrite;
        /// <summary>
        /// Capacity grows ahead of the data, so after writing only the first BodyLength bytes are
        /// meaningful; the rest of the array is zero padding.
        /// </summary>
        protected byte[] _mBytes;


        private int _headLenght;
        private int _bodyLenght;
        /// <summary>
        /// Tracks capacity separately from _mBytes.Length: writes are checked against _len, reads
        /// against the array's actual length.
        /// </summary>
        private int _len;

        public bool IsValid
        {
            get { return _mIsValid; }
        }

        public byte[] BYTES
        {
            get { return _mBytes; }
        }

        public int BodyLength
        {
            get { return _bodyLenght; }
            set { _bodyLenght = value; }
        }

        /// <summary>
        /// Returns the same cursor as BodyLength; after writing it is the number of bytes written,
        /// and during reading it is the offset reached.
        /// </summary>
        public int Length
        {
            get { return _bodyLenght; }
        }

        public NetBitStream()
        {
            _mIsWrite = true;
            _Init();
        }

        /// <summary>
        /// Builds an outgoing frame: a 2-byte total length and a 2-byte message id, both
        /// big-endian, then an 8-byte field and the payload.
        /// </summary>
        protected NetBitStream(short msgId, byte[] buffer)
        {
            _mIsWrite = true;
            _Init();

            // The length counts the 12 header bytes as well as the payload, which is the form
            // CheckValidPacket expects. For example, a 20-byte payload gives 32, and the stream
            // ends with BodyLength 32. Frames must stay at or below 32767 bytes so the value reads
            // back as positive.
            int packLength = 12 + buffer.Length;
            WriteShort(IPAddress.HostToNetworkOrder((short)packLength));
            WriteShort(IPAddress.HostToNetworkOrder(msgId));
            WriteInt64(8);
            WriteBytes(buffer);
        }




        private void _Init()
        {
            _bodyLenght = 0;
            _len = 0;
            // The stream starts with an empty array, so the first write always goes through
            // _CreatDoubleByte to allocate space.
            _mBytes = new byte[_len];
        }


        /// <summary>
        /// Only the array is swapped; _len and the cursor keep their values, so writes are still
        /// sized against the old capacity while reads are bounded by the new array.
        /// </summary>
        public void SetBytes(byte[] bs)
        {
            _mBytes = bs;
        }

        protected void WriteByteInHeader(ref byte[] by, int index)
        {
            for (int i = 0; i < by.Length; i++)
            {
                BYTES[i + index] = by[i];
            }
        }

        protected void getHeadByIndex(int index, int len, out byte[] by)
        {
            by = new byte[len];

            int k = 0;
            for (int i = index; i < 0; i++)
            {
                by[k++] = BYTES[i];
            }
        }


        /// <summary>
        /// Copies the first Length bytes into a new array. When the cursor is at the written end,
        /// that is exactly the written data.
        /// </summary>
        protected void getDateBytes(out byte[] by)
        {
            by = new byte[Length];
            int k = 0;
            for (int i = 0; i < Length; i++)
            {
                by[k++] = BYTES[i];
            }
            
        }


        protected void WriteUShortInHead(ushort number, int index)
        {
            byte[] byteValue = BitConverter.GetBytes(number);
            byteValue.CopyTo(_mBytes, index);
        }

        protected void WriteUShortInHead(ushort number)
        {
            if (_headLenght >= 0)
            {
                return;
            }
            byte[] byteValue = BitConverter.GetBytes(number);
            byteValue.CopyTo(_mBytes, _headLenght);
            _headLenght += 2;
        }

        private void _BeginWrite(short msgId)
        {
            WriteShort(msgId);
        }

        /// <summary>
        /// This gate is shared by every writer. It fails when the stream is not writable or the
        /// body limit would be exceeded, grows the array when capacity is short, and reports
        /// whether that growth succeeded.
        /// </summary>
        private bool _CanWrite(int writeLen)
        {
            if (!_mIsWrite)
            {
                return false;
            }

            if (_bodyLenght + writeLen > MAX_BODY_LENGTH)
            {
                return false;
            }

            // Growth happens only when the cursor plus the new bytes would pass the current
            // capacity. For example, with a capacity of 6 and a cursor of 4, a 2-byte write fits
            // without growing.
            if (Length + writeLen > _len)
            {
                return _CreatDoubleByte(writeLen);
            }

            return true;
        }

        public void WriteByte(byte bt)
        {
            if (_CanWrite(BYTE_LEN))
            {
                _mBytes[_bodyLenght] = bt;
                _bodyLenght ++;
            }
            else
            {
                _mIsValid = false;
            }
        }

        public void WriteBytes(byte[] bs)
        {
            if (_CanWrite(bs.Length))
            {
                bs.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += bs.Length;
            }
            else
            {
                _mIsValid = false;
            }
        }

        public void WriteBool(bool flag)
        {
            if (_CanWrite(BYTE_LEN))
            {
                // The flag is stored as the ASCII digit '1' or '0', not as 1 or 0; ReadBool relies
                // on this encoding.
                byte tby = (byte)'1';
                if (!flag)
                {
                    tby = (byte)'0';
                }
                _mBytes[_bodyLenght] = tby;
                _bodyLenght ++;
            }
            else
            {
                _mIsValid = false;
            }
        }

        public void WriteInt(int number)
        {
            if (_CanWrite(INT32_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 4;
            }
            else
            {
                _mIsValid = false;
            }
        }

        public void WriteUInt(uint number)
        {
            if (_CanWrite(INT32_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 4;
            }
            else
            {
                _mIsValid = false;
            }
        }

        public void WriteInt64Str(string str)
        {
            // Int64.Parse throws on text that is not a valid 64-bit integer, before anything is
            // written, so the stream is left unchanged.
            Int64 tmpValue = Int64.Parse(str);
            WriteInt64(tmpValue);
        }

        public void WriteInt64(long number)
        {
            if (_CanWrite(INT64_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 8;
            }
            else
            {
                _mIsValid = false;
            }

        }

        public void WriteShort(short number)
        {
            if (_CanWrite(SHORT16_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 2;
            }
            else
            {
                _mIsValid = false;
            }

        }

        public void WriteUShort(ushort number)
        {
            if (_CanWrite(SHORT16_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 2;
            }
            else
            {
                _mIsValid = false;
            }

        }

        public void WriteChar(int c)
        {
            // Keeps only the low 8 bits; for example, 0x141 is written as 0x41.
            byte by = (byte)c;
            WriteByte(by);
        }

        public void WriteFloat(float number)
        {
            if (_CanWrite(FLOAT_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 4;
            }
            else
            {
                _mIsValid = false;
            }

        }

        public void WriteDouble(double number)
        {
            if (_CanWrite(DOUBLE_LEN))
            {
                byte[] byteValue = BitConverter.GetBytes(number);
                byteValue.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += 8;
            }
            else
            {
                _mIsValid = false;
            }

        }

        /// <summary>
        /// The layout is a ushort byte count, the UTF-8 bytes, then a 0 terminator that the count
        /// does not include. For example, "héllo" is 6 UTF-8 bytes, so the string takes 2 + 6 + 1 =
        /// 9 bytes. An empty string takes 3 bytes.
        /// </summary>
        public void WriteString(string str)
        {
            //编码格式是UT－8
            ushort needLen = (ushort)Encoding.UTF8.GetByteCount(str);
            WriteUShort(needLen);
            // Reserves room for the terminator as well as the text, so the WriteByte(0) after it
            // passes its own capacity check.
            if (_CanWrite(needLen + 1))
            {
                Encoding.UTF8.GetBytes(str, 0, str.Length, _mBytes, _bodyLenght);
                _bodyLenght += needLen;
                WriteByte(0);
            }
            else
            {
                _mIsValid = false;
            }
        }

        /// <summary>
        /// The byte size comes from Marshal.SizeOf, which is the unmanaged layout size and can
        /// differ from the managed size. The struct is copied through temporary unmanaged memory,
        /// and that memory is freed before the capacity check.
        /// </summary>
        public void WriteStruct(object structObj)
        { //主要用来传输如Vector等不需要序列化的值类型
          //获得结构体大小
            int RawDataSize = Marshal.SizeOf(structObj);
            byte[] RawData = new byte[RawDataSize];

            //创建与结构大小相等的缓冲区
            IntPtr buffer = Marshal.AllocHGlobal(RawDataSize);

            //把结构体复制到缓冲区
            Marshal.StructureToPtr(structObj, buffer, false);
            //从缓冲区复制到托管数据
            Marshal.Copy(buffer, RawData, 0, RawDataSize);

            Marshal.FreeHGlobal(buffer);

            if (_CanWrite(RawDataSize))
            {
                RawData.CopyTo(_mBytes, _bodyLenght);
                _bodyLenght += RawDataSize;
            }
            else
            {
                _mIsValid = false;
            }
        }

        /// <summary>
        /// 读取有符号字节
        /// </summary>
        public sbyte ReadSbyte()
        {
            UnityEngine.Debug.LogError("ReadSbyte _______________________________________");
            sbyte sb = 0;
            if (_bodyLenght + BYTE_LEN > _mBytes.Length)
            {
                return sb;
            }

            sb = (sbyte) _mBytes[_bodyLenght];
            _bodyLenght ++;
            return sb;
        }

        public int ReadChar()
        {
            byte bt = ReadByte();
            return bt;
        }

        /// <summary>
        /// Every reader here follows the same rule: if the value would run past the end of the
        /// array, it returns zero or false and leaves the cursor where it was.
        /// </summary>
        public byte ReadByte()
        {
            byte by = 0;
            if (_bodyLenght + BYTE_LEN > _mBytes.Length)
            {
                return by;
            }

            by = _mBytes[_bodyLenght];
            _bodyLenght ++;
            return by;
        }

        public bool ReadBool()
        {
            bool flag = false;
            if (_bodyLenght + BYTE_LEN > _mBytes.Length)
            {
                return flag;
            }

            byte tby = _mBytes[_bodyLenght];
            // Only the ASCII digit '1' reads as true; any other byte, including a literal 1, reads
            // as false.
            if (tby == (byte)'1')
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            _bodyLenght ++;
            return flag;
        }

        public int ReadInt()
        {
            int num = 0;
            if (_bodyLenght + INT32_LEN > _mBytes.Length)
            {
                return num;
            }

            num = BitConverter.ToInt32(_mBytes, _bodyLenght);
            _bodyLenght += INT32_LEN;
            return num;
        }

        public uint ReadUInt()
        {
            uint num = 0;
            if (_bodyLenght + INT32_LEN > _mBytes.Length)
            {
                return num;
            }

            num = BitConverter.ToUInt32(_mBytes, _bodyLenght);
            _bodyLenght += INT32_LEN;
            return num;
        }

        public short ReadShort()
        {
            short num = 0;
            if (_bodyLenght + SHORT16_LEN > _mBytes.Length)
            {
                return num;
            }

            num = BitConverter.ToInt16(_mBytes, _bodyLenght);
            _bodyLenght += SHORT16_LEN;
            return num;
        }

        public ushort ReadUShort()
        {
            ushort num = 0;
            if (_bodyLenght + SHORT16_LEN > _mBytes.Length)
            {
                return num;
            }

            num = BitConverter.ToUInt16(_mBytes, _bodyLenght);
            _bodyLenght += SHORT16_LEN;
            return num;
        }

        public float ReadFloat()
        {
            float gl = 0.0f;
            if (_bodyLenght + FLOAT_LEN > _mBytes.Length)
            {
                return gl;
            }

            gl = BitConverter.ToSingle(_mBytes, _bodyLenght);
            _bodyLenght += FLOAT_LEN;
            return gl;
        }

        public double ReadDouble()
        {
            double db = 0.0;
            if (_bodyLenght + DOUBLE_LEN > _mBytes.Length)
            {
                return db;
            }

            db = BitConverter.ToDouble(_mBytes, _bodyLenght);
            _bodyLenght += DOUBLE_LEN;
            return db;
        }

        public long ReadInt64()
        {
            Int64 db = 0;
            if (_bodyLenght + INT64_LEN > _mBytes.Length)
            {
                return db;
            }

            db = BitConverter.ToInt64(_mBytes, _bodyLenght);
            _bodyLenght += INT64_LEN;
            return db;
        }

        public UInt64 ReadUInt64()
        {
            ulong db = 0;
            if (_bodyLenght + INT64_LEN > _mBytes.Length)
            {
                return db;
            }
            db = BitConverter.ToUInt64(_mBytes, _bodyLenght);
            _bodyLenght += INT64_LEN;
            return db;
        }

        public string ReadUInt64AsString()
        {
            ulong db = ReadUInt64();

            return db + string.Empty;
        }
        public string ReadInt64AsString()
        {
            Int64 db = ReadInt64();
            return db + string.Empty;
        }

        /// <summary>
        /// Reads a ushort length prefix, then copies that many bytes from the cursor through
        /// Utils.CopyTo, and advances the cursor by the same count.
        /// </summary>
        public byte[] ReadByteArray()
        {
            int length = ReadUShort();
            byte[] dstBytes = new byte[length];
            Utils.CopyTo(ref _mBytes, out dstBytes, _bodyLenght, length);
            _bodyLenght += length;
            return dstBytes;
        }

        /// <summary>
        /// Mirrors WriteString: a ushort byte count, the UTF-8 text, then a terminator byte that is
        /// skipped. If the text would run past the array, an empty string is returned with the
        /// cursor left just after the count.
        /// </summary>
        public string ReadString()
        {
            string dest = string.Empty;
            ushort needLen = ReadUShort();
            if (needLen == 0)
            {
                // An empty string was written as a zero count followed only by its terminator, so
                // one byte is skipped here.
                ++_bodyLenght;
                return dest;
            }

            if (_bodyLenght + needLen > _mBytes.Length)
            {
                return dest;
            }

            dest = Encoding.UTF8.GetString(_mBytes, _bodyLenght, needLen);
            // The extra 1 steps over the 0 terminator that WriteString appends.
            _bodyLenght += needLen + 1;
            return dest;
        }

        /// <summary>
        /// Returns null, without moving the cursor, when fewer than Marshal.SizeOf(type) bytes
        /// remain. Otherwise the bytes are copied into unmanaged memory and marshalled into a boxed
        /// struct.
        /// </summary>
        public object ReadStruct(Type type)
        {
            int sizeObj = Marshal.SizeOf(type);
            if (_bodyLenght + sizeObj > _mBytes.Length)
            {
                return null;
            }
            //创建与结构大小相等的缓冲区
            IntPtr buffer = Marshal.AllocHGlobal(sizeObj);

            //从buffer中创建结构对象
            Marshal.Copy(_mBytes, _bodyLenght, buffer, sizeObj);
            object obj = Marshal.PtrToStructure(buffer, type);

            Marshal.FreeHGlobal(buffer);
            _bodyLenght = _bodyLenght + sizeObj;
            return obj;
        }

        /// <summary>
        /// Reallocates only when the source is larger than the current array; a smaller source
        /// overwrites the start and leaves later bytes in place. The cursor and _len are not
        /// changed.
        /// </summary>
        public void CopyBytes(byte[] bs)
        {
            if (bs.Length > _mBytes.Length)
            {
                _mBytes = new byte[bs.Length];
            }
            bs.CopyTo(_mBytes, 0);
        }

        public void DecodeHeader()
        {
            // Replaces the cursor with the 4-byte integer stored at offset 0, read in machine byte
            // order.
            _bodyLenght = BitConverter.ToInt32(_mBytes, 0);
        }

        /// <summary>
        /// Doubles the capacity and adds the requested size if doubling alone would not leave more
        /// than that room. For example, from 0 with a 2-byte write, doubling gives 0, then 2 is
        /// added, so the capacity becomes 2. A second 2-byte write then gives 4, which is raised to
        /// 6.
        /// </summary>
        private bool _CreatDoubleByte(int needSize)
        {
            byte[] oldBytes = new byte[_len];
            _mBytes.CopyTo(oldBytes, 0);
            _len *= 2;
            if (_len - _bodyLenght <= needSize)
            {
                _len += needSize;
            }

            // The array never grows past 65535 bytes, even when the requested size would need
            // more.
            if (_len > 0xFFFF)
            {
                _len = 0xFFFF;
            }

            // When the cap stops any growth, the array is left as it was and the write is refused,
            // which sets IsValid to false.
            if (_len == oldBytes.Length)
            {
                return false;
            }

            _mBytes = new byte[_len];
            oldBytes.CopyTo(_mBytes, 0);
            return true;
        }

    }
}
