/*
 * Reply shape for the coin record. code and message wrap a list of CoinRecordInfo entries, and
 * each entry holds a coin amount, ids, an update time and the full task definition as a nested
 * CoinRecordData.
 */
using CymeRio;
using System.Collections.Generic;

namespace HttpsServer.ServerData
{
    public class CoinRecordServerInfo
    {
        public int code;
        public string message;
        public List<CoinRecordInfo> data;
    }

    public class CoinRecordInfo
    {
        public int app;
        public int coin;
        public int id;
        /// <summary>
        /// task carries the whole task record, while task_id repeats only its id at the top level.
        /// </summary>
        public CoinRecordData task;
        public int task_id;
        public int tuid;
        public int update_time;
    }

    public class CoinRecordData
    {
        public int app;
        public int coin;
        public int create_time;
        public int daily_limit;
        public string data;
        public string description;
        public int end_usable;
        public int first_online;
        public string icon;
        public int id;
        public int interval;
        public int key;
        public string name;
        public int overall_daily_limit;
        public int sort;
        public int start_usable;
        public int status;
        public int type;
        public int uid;
        public int update_time;
        public string url;
    }
}
