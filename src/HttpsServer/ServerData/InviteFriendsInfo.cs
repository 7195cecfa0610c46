/*
 * Reply listing invited friends. code and message wrap entries whose fields, coin and ids
 * included, all arrive as strings. An entry's code field is separate from the wrapper's int code.
 */
using System.Collections.Generic;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class InviteFriendsInfo
    {
        public int code;
        public string message;
        public List<InviteFriendsData> data;
    }
    public class InviteFriendsData
    {
        public string id;
        public string app;
        public string mobile;
        public string code;
        public string invite_id;
        public string coin;
        public string avatar;
        public string nickname;
    }
}
