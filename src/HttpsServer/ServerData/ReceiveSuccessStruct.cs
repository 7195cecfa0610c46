/*
 * Reply envelopes keyed by message id. NetManager's JSON parser reads ReceiveBaseStruct and treats
 * an empty error as success. The success and fail shapes carry code/message and error fields
 * respectively.
 */
namespace HttpsServer.ServerData
{
    public class ReceiveBaseStruct
    {
        public string msgId;   // 消息id
        public string error;   // 错误消息
        public string data;   // 数据信息
    }

    public class ReceiveSuccessStruct
    {
        public string msgId;   // 消息id
        public string message;   // 消息
        public string code;   // 代码
        public string data;   // 数据信息
    }

    public class ReceiveFailStruct
    {
        public string msgId;   // 消息id
        public string error;   // 错误信息
        public string data;   // 数据
    }
}
