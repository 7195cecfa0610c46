/*
 * Task status reply. In each entry, num and task_id are strings, while daily_limit, key, status
 * and type are ints.
 */
using System.Collections.Generic;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class TaskStatusServerInfo
    {
        public int code;
        public string message;
        public List<TaskStatusData> data;
    }

    public class TaskStatusData
    {
        public int daily_limit;
        public int key;
        public string num;
        public int status;
        public string task_id;
        public int type;
    }

}
