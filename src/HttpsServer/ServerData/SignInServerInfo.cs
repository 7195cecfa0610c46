/*
 * Sign-in reply shapes. code and message wrap SignInData, whose coins stay an untyped LitJson
 * JsonData. SignInCoins offers a static entry point that takes that JsonData and returns an
 * int-to-int dictionary.
 */
using System.Collections.Generic;
using LitJson;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class SignInServerInfo
    {
        public int code;
        public string message;
        public SignInData data;
    }

    public class SignInData
    {
        public int key;
        public JsonData coins;
    }

    public class SignInCoins
    {
        public static Dictionary<int, int> Unserialization(JsonData coins)
        {
            Dictionary<int, int> _signInDict = new Dictionary<int, int>();


            return _signInDict;
        }
    }
}
