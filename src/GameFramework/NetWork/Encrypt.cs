/*
 * Derives a shared 4-byte key from a local salt and a peer salt, and XORs buffers with it.
 * SetSelfSalt may fix the local salt first. SetTargetSalt stores the peer's salt, generates a
 * random local one if none is set, and derives the key. After that, Encode works and GetSelfSalt
 * gives the value to send to the peer. The key's CRC16 lets both sides check that they derived the
 * same key.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;


namespace GameFramework.NetWork
{

    public class Encrypt
    {
        public Encrypt()
        {
            _mNSelfSalt = 0;
            _mNTargetSalt = 0;
            _mNKey = 0;

            _mSKeybuff = new byte[4];
        }
        /// <summary>
        /// 设置自己的随机密钥（如果传入的密钥等于0 将不做操作）
        /// </summary>
        /// <param name="salt"></param>
        public void SetSelfSalt(int salt)
        {
            // Zero is ignored because it marks an unset salt. A salt set after SetTargetSalt
            // affects the key only once GenKey runs again.
            if (salt != 0)
            {
                _mNSelfSalt = salt;
            }
        }

        /// <summary>
        /// 设置目标随机密钥  （设置目标的密钥 同时会随机产生自己的密钥和生成通讯密钥）
        /// </summary>
        /// <param name="salt"></param>
        public void SetTargetSalt(int salt)
        {
            _mNTargetSalt = salt;
            if (_mNSelfSalt == 0)
            {
                _mNSelfSalt = GenSalt();
            }
            GenKey();
        }

        public int GetSelfSalt()
        {
            return _mNSelfSalt;
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="pInBuff"></param>
        /// <param name="len"></param>
        /// <param name="pOutBuff"></param>
        /// <returns></returns>
        public bool Encode(Byte[] pInBuff, Int32 len, ref Byte[] pOutBuff)
        {
            // Encodes only once both salts are set, and returns false otherwise. Byte i is XORed
            // with key byte i & 3, so the 4-byte key repeats; for example, byte 5 uses key byte 1.
            // pOutBuff must hold at least len bytes and may be pInBuff itself.
            if ((_mNSelfSalt != 0) && (_mNTargetSalt != 0))
            {
                for (int i = 0; i < len; i++)
                {
                    pOutBuff[i] = (Byte)(pInBuff[i] ^ _mSKeybuff[i & 3]);
                }
                return true;
            }
            return false;
        }

        public bool Decode(Byte[] pInBuff, Int32 len, ref Byte[] pOutBuff)
        {
            return false;
        }

        /// <summary>
        /// 判断crc key是否正确
        /// </summary>
        /// <param name="nKeyCRC"></param>
        /// <returns></returns>
        public bool IsKeyCrcCorrect(ushort nKeyCRC)
        {
            return GetKeyCRC() == nKeyCRC;
        }

        public static UInt16 CRC16(Byte[] lpBuffer, Int32 len)
        {
            return (UInt16)Utils.CRC16Calc(lpBuffer, len);
        }

        /// <summary>
        /// 获取通讯密钥
        /// </summary>
        /// <returns></returns>
        public int GetKey()
        {
            return _mNKey;
        }
        public UInt32 GetKeyCRC()
        {
            // A CRC over the four key bytes, widened from 16 bits. IsKeyCrcCorrect compares it
            // with the value the peer sent.
            return CRC16(_mSKeybuff, 4);
        }

        /// <summary>
        /// 生成自己的随机密钥
        /// </summary>
        /// <returns></returns>
        private int GenSalt()
        {
            int ret = 0;
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                do
                {
                    rng.GetBytes(bytes);
                    // Clearing the sign bit keeps the salt non-negative, and a zero result is
                    // redrawn since zero would read as unset.
                    ret = BitConverter.ToInt32(bytes, 0) & 0x7FFFFFFF;
                } while (ret == 0);
            }
            return ret;
        }

        /// <summary>
        /// 生成通讯密钥
        /// </summary>
        public void GenKey()
        {
            if ((_mNSelfSalt != 0) && (_mNTargetSalt != 0))
            {
                // The addition wraps on overflow unless checked arithmetic is enabled. For
                // example, salts 3 and 5 give 6 + 8254 = 8260. The key bytes are stored in the
                // platform's byte order, as BitConverter produces them.
                _mNKey = (_mNSelfSalt ^ _mNTargetSalt) + 8254;
                Byte[] binKey = BitConverter.GetBytes(_mNKey);
                binKey.CopyTo(_mSKeybuff, 0);
            }
        }


        int _mNSelfSalt;  // 自己的随机密钥

        int _mNTargetSalt;   // 对方的随机密钥
        int _mNKey;   // 通信密钥
        Byte[] _mSKeybuff; // 通信密钥字节数组
    }
}
