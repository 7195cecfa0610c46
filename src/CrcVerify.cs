/*
 * Hashes a file's contents with SHA-1 and returns the digest as Base64, through one lazily created
 * shared instance that uses a single static SHA-1 provider.
 */
using System;
using System.IO;
using System.Security.Cryptography;

public class CrcVerify
{
    private static CrcVerify _mInstance = null;
    private CrcVerify()
    {

    }
    public static CrcVerify Instance()
    {
        if (_mInstance == null)
        {
            _mInstance = new CrcVerify();
        }

        return _mInstance;
    }

    public string GetHash(string file)
    {
        using (Stream fileStream = File.OpenRead(file))
        {
            // A 20-byte SHA-1 digest becomes a 28-character Base64 string.
            byte[] hash = osha1.ComputeHash(fileStream);
            return System.Convert.ToBase64String(hash);
        }
    }
    //创建SHA1对象
    private static SHA1CryptoServiceProvider osha1 = new SHA1CryptoServiceProvider();
}
