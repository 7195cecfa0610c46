/*
 * Shared request constants and two small request shapes. NetRequest inherits the abstract
 * CommonRequestData so it can use the get/post mode strings and status codes without a class
 * prefix.
 */
namespace HttpsServer
{
    public abstract class CommonRequestData
    {
        public const string requestMode_Get = "get";
        public const string requestMode_Post = "post";

        /// <summary>
        /// finishTaskStatus and specialTaskStatus both hold "1", so a status string alone does not
        /// show which group it belongs to.
        /// </summary>
        public const string finishTaskStatus = "1";
        public const string getRewardTaskStatus = "2";

        public const string specialTaskStatus = "1";
        public const string noviceTaskStatus = "2";
        public const string dailyTaskStatus = "3";

        public const string startWorkStatus = "1";
        public const string endWorkStatus = "0";

        public const string TestSelfApp = "20";
    }

    public class ReportPlayerLevel
    {
        public string extend;
    }

    public class GetRandomCoin
    {
        public string token;
        public string app_id;
        public string task_id;
    }
}
