/*
 * Cached user record. coin and todayCoin are stored as text, not numbers, so numeric use needs
 * parsing.
 */
using CymeRio;

namespace HttpsServer.ServerData
{
    public class UserInfo
    {
        public int app;
        public string code;
        public string coin;
        public int id;
        public int createTime;
        public string invite_id;
        public string mobile;
        public string todayCoin;
        public string token;
    }
}
