/*
 * Generic reply with an int code, a message, and data kept as a raw string.
 */
namespace HttpsServer.ServerData
{
    public class SuccessResultInfo
    {
        public int code;
        public string message;
        public string data;
    }
}
