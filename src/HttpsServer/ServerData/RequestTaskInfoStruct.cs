/*
 * Request body shapes. NetRequest turns several of them into JSON with LitJson's
 * JsonMapper.ToJson, so each public field name becomes a JSON key and renaming one changes the
 * request. Every field except page in RequestCoinRecordSerialized is a string, so only page is
 * written as a JSON number.
 */
namespace HttpsServer.ServerData
{
    public class RequestRewardTaskSerialized
    {
        public string token;
        public string task_id;
        public string status;
        public string coin;
    }

    /// <summary>
    /// Kept separate from RequestRewardTaskSerialized so that a request without coins leaves out
    /// the coin key instead of sending it empty.
    /// </summary>
    public class RequestRewardTaskNotCoinSerialized
    {
        public string token;
        public string task_id;
        public string status;
    }

    public class RequestWeChatInfoSerialized
    {
        public string token;
        public string app_id;
    }

    public class RequestTaskInviteInfoSerialized
    {
        public string token;
        public string code;
    }


    public class RequestNormalTokenSerialized
    {
        public string token;
    }

    public class RequestCoinRecordSerialized
    {
        public string token;
        public int page;
    }

    public class RequestWorkingStatusSerialized
    {
        public string token;
        public string task_id;
        public string type;
    }

    public class RequestWorkingTimeSerialized
    {
        public string token;
        public string task_id;
    }

    public class RequestUserExtendSerialized
    {
        public string token;
        public string extend;
    }

    public class RequestSpecialResultSerialized
    {
        public string user_id;
    }

    public class RequestSignNewSerialized
    {
        public string token;
        public string task_id;
        public string status;
        public string signNew;
    }

    /// <summary>
    /// Has the same fields as RequestSignNewSerialized plus key. The two are unrelated types, so a
    /// change to one does not carry over to the other.
    /// </summary>
    public class RequestSignNewRedSerialized
    {
        public string token;
        public string task_id;
        public string status;
        public string signNew;
        public string key;
    }

    public class RequestEnvelopePrizeListSerialized
    {
        public string app_id;
    }
    public class RequestEnvelopeStoreListSerialized
    {
        public string app_id;
        public string token;
        public string lid;
    }

    public class RequestGetEnvelopeSerialized
    {
        public string lid;
    }
}
