/*
 * Maps Unity's LogType values onto three integer severities, where a lower number is more severe.
 */
using UnityEngine;

namespace GameFramework.Debugger
{
    public class LogLevel
    {
        public const int LOG = 3;
        public const int WARNNING = 2;
        public const int ERROR = 1;

        /// <summary>
        /// Error, Assert and Exception all map to ERROR; any other type falls back to LOG.
        /// </summary>
        public static int GetLoggerLevel(LogType type)
        {	
            if (type == LogType.Log) {
				return LOG;
            }
			else if (type == LogType.Warning)
            {
                return WARNNING;
            }
			else if (type == LogType.Error || type == LogType.Assert 
				|| type == LogType.Exception)
            {
                return ERROR;
            }
            //默认为Log
			return LOG;
        }

    }
}
