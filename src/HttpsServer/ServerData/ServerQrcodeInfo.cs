/*
 * The reply's data is a plain string. ServerQrcodeData is a separate id, name and preview shape
 * and is not nested in it.
 */
namespace HttpsServer.ServerData
{
    public class ServerQrcodeInfo
    {
        public int code;
        public string message;
        public string data;
    }

    public class ServerQrcodeData
    {
        public int id;
        public string name;
        public string preview;
    }
}
