/*
 * Two shapes for today's cash list. CashTodayDataInfo holds numeric entries with short keys, while
 * the Real variant keeps every field as a string.
 */
using System.Collections.Generic;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class CashTodayDataInfo
    {
        public List<CashTodayData> data = new List<CashTodayData>();
    }

    public class CashTodayData
    {
        public string nic;
        public string ava;
        public int num;
        public int money;
        public int time;
    }



    public class CashTodayDataInfoReal
    {
        public List<CashTodayDataReal> data = new List<CashTodayDataReal>();
    }

    public class CashTodayDataReal
    {
        public string tuid;
        /// <summary>
        /// num and amount are text here, so any numeric use needs parsing first.
        /// </summary>
        public string num;
        public string amount;
        public string nickname;
        public string headimgurl;
        public string avatar;
    }

}
