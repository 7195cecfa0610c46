/*
 * Task list reply. code and message wrap TaskServerData entries whose fields are a subset of
 * CoinRecordData's task record, with coin, limits, usable window, sort and type as ints.
 */
using System.Collections.Generic;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class TaskListServerInfo
    {
        public int code;
        public string message;
        public List<TaskServerData> data;
    }

    public class TaskServerData
    {
        public int coin;
        public int daily_limit;
        public string data;
        public string description;
        public int end_usable;
        public string icon;
        public int id;
        public int interval;
        public int key;
        public string name;
        public int sort;
        public int start_usable;
        public int type;
        public string url;
    }

}
