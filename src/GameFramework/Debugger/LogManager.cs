/*
 * Routes game log calls and Unity's own log messages to the console or to DebugLog.txt under the
 * log path. Start runs InitLogData, which subscribes HandleLog to Application.logMessageReceived
 * and a handler to unhandled AppDomain exceptions, sets the threshold to LOG and trims the file;
 * Shutdown undoes this. Log, LogWarning and LogError join their arguments and pass them to
 * LogInside with a level. In the editor or debug mode LogInside prints through Debug, and the
 * registered callback then passes those messages to LogMsg for the file; otherwise it calls LogMsg
 * directly.
 */
using System;
using System.Collections.Generic;
using Tools;
using UnityEngine;

namespace GameFramework.Debugger
{
    internal class LogManager : GameFrameModule
    {
        private const int logMaxLenght = 2000;
		/// <summary>
		/// Kept so Shutdown can unregister the same delegate that InitLogData registered.
		/// </summary>
		Application.LogCallback _mCallBack;
        public bool IsDebugLog
        {
            get
            {
                return isDebugLog;
            }
            set
            {
                isDebugLog = value;
            }
        }

        internal override int Priority
        {
            get
            {
                return ModulePriority.DebuggerPriority;
            }
        }

        internal override void Start()
        {
            InitLogData();
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            AppDomain.CurrentDomain.UnhandledException -= UnhandledExceptionEventHandler;
			UnRegisterLogCallBack(_mCallBack);
            _mCallBack = null;
            isInit = false;
            // Zero is below every level (ERROR is 1), so LogMsg and LogInside filter out
            // everything until InitLogData runs again.
            printLogLevel = 0;
            nowLogCount = 0;
        }

        //callback是个委托，他负责接收日志信息
        void RegisterLogCallBack(Application.LogCallback callBack)
        {
            Application.logMessageReceived += callBack;
        }

        //同理，取消回调函数的注册
        void UnRegisterLogCallBack(Application.LogCallback callBack)
        {
            Application.logMessageReceived -= callBack;
        }

        /// <summary>
        /// Receives every message Unity logs, including the ones LogInside prints, and maps its
        /// LogType to a level before the threshold check in LogMsg.
        /// </summary>
        void HandleLog(string logString, string stackTrace, LogType type)
        {
            var level = LogLevel.GetLoggerLevel(type);
            var fileStr = logString + "\r\n" + stackTrace;
            LogMsg(fileStr, level);
        }

        private void SaveLogFile(string str)
        {
            string dirPath = GamePath.Instance.LogPath;
            FileManager.Instance.CheckDirectory(dirPath);
            // Each entry gets a sortable 'u' timestamp and the literal tag on a header line, then
            // the message on the next line.
            string msg = string.Format("[{0:u}][{1}]\r\n{2}", DateTime.Now, "tag", str);
            try
            {
                FileManager.Instance.SaveLine(dirPath + "DebugLog.txt", msg);
            }
            catch
            {
            }
        }

        void LogMsg(string msg, int level)
        {
            // Lower numbers are more severe, so with the threshold at WARNNING (2) an ERROR (1) or
            // warning is saved and a LOG (3) is dropped.
            if (level <= printLogLevel)
            {
                this.SaveLogFile(msg);
            }
        }

        void LogInside(object msg, int level)
        {
            if (Application.platform == RuntimePlatform.WindowsEditor
                || Application.platform == RuntimePlatform.OSXEditor
                || isDebugLog)
            {
                // The counter rises before the level check, so filtered messages still use up a
                // number in the printed prefix.
                nowLogCount++;
                if (level <= printLogLevel)
                {
                    if (level == LogLevel.ERROR)
                    {
                        Debug.LogError(GetColorStr("red", nowLogCount + ":" + msg));
                    }
                    else if (level == LogLevel.WARNNING)
                    {
                        Debug.LogWarning(GetColorStr("yellow", nowLogCount + ":" + msg));
                    }
                    else
                    {
                        Debug.Log(GetColorStr("green", nowLogCount + ":" + msg));
                    }
                }
            }
            else
            {
                // Outside the editor without debug mode nothing is printed; the plain message is
                // only offered to the file.
                LogMsg(msg.ToString(), level);
            }
        }

        void InitLogData()
        {
            // Guards against subscribing the handlers twice if Start is called again before
            // Shutdown.
            if (isInit)
            {
                return;
            }
            _mCallBack = HandleLog;
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionEventHandler;
            RegisterLogCallBack(_mCallBack);
            this.printLogLevel = LogLevel.LOG;
            this.nowLogCount = 0;
            CheckLogFileSize();
            isInit = true;
        }

        void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Log(new object[]
            {
                "UnhandledExceptionEventHandler-->" + e.ExceptionObject
            });
        }

        /// <summary>
        /// Trims the log file to its newest 2000 lines once at start-up: a 2500-line file loses its
        /// first 500 lines and is rewritten; a file shorter than 2000 lines is left alone.
        /// </summary>
        void CheckLogFileSize()
        {
            var file = GamePath.Instance.LogPath + "DebugLog.txt";
            if (!FileManager.Instance.IsFileExists(file))
            {
                return;
            }
            var strs = FileManager.Instance.ReadAllLines(file);
            if (strs.Length < logMaxLenght)
            {
                return;
            }
            List<string> newStrs = new List<string>(strs);
            newStrs.RemoveRange(0, newStrs.Count - logMaxLenght);
            FileManager.Instance.SaveAllLines(file, newStrs.ToArray());
        }

        string Obj2String(object[] msg)
        {
            return Util.Obj2String(msg);
        }


        string GetColorStr(string color, string msg)
        {
            if (string.IsNullOrEmpty(color) || string.IsNullOrEmpty(msg))
            {
                return msg;
            }
            return string.Format("<color={0}>{1}</color>", color, msg);
        }

        public void SetPrintLevel(int level)
        {
            printLogLevel = level;
        }

        public void Log(params object[] msg)
        {
            // Calls before Start or after Shutdown are dropped silently.
            if (!isInit)
            {
                return;
            }
            var str = Obj2String(msg);
            LogInside(str, LogLevel.LOG);
        }

        public void LogWarning(params object[] msg)
        {
            if (!isInit)
            {
                return;
            }
            string str = Obj2String(msg);
            LogInside(str, LogLevel.WARNNING);
        }

        public void LogError(params object[] msg)
        {
            if (!isInit)
            {
                return;
            }
            string str = Obj2String(msg);
            LogInside(str, LogLevel.ERROR);
        }

        int printLogLevel;
        int nowLogCount;
        bool isInit;
        private bool isDebugLog;
    }
}
