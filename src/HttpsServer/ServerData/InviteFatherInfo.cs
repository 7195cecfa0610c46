/*
 * Reply for the inviting account. code and message wrap a list of entries, each with token, imei,
 * nickname, avatar and an int income.
 */
using System.Collections.Generic;

namespace HttpsServer.ServerData
{
    public class InviteFatherInfo
    {
        public int code;
        public string message;
        public List<InviteFatherInfoData> data;
    }

    public class InviteFatherInfoData
    {
        public string token;
        public string imei;
        public string nickname;
        public string avatar;
        public int income;
    }
}
