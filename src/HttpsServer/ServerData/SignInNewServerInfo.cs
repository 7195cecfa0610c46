/*
 * New sign-in reply. data maps string keys to ints and carries coin tables as string-to-int
 * dictionaries plus period and auto-day counts.
 */
using CymeRio;
using System.Collections.Generic;

namespace HttpsServer.ServerData
{
    public class SignInNewServerInfo
    {
        public int code;
        public string message;
        public SignInNewData data;
    }

    public class SignInNewData
    {
        public Dictionary<string,int> key;
        public CoinsData coins;
    }

    public class CoinsData
    {
        public Dictionary<string, int> @base;
        public Dictionary<string, int> multiple;
        public int signPeriod;
        public int signin_autoday;
    }
}
