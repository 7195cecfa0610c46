/*
 * The reply's data is a string. UserExtendData, which holds luckyCount, is a separate shape.
 */
namespace HttpsServer.ServerData
{
    public class UserExtendInfo
    {
        public int code;
        public string message;
        public string data;
    }

    public class UserExtendData
    {
        public int luckyCount;
    }
}
