/*
 * Reads and writes the app settings as encrypted text, one setting per line in the form
 * "key":value    --description    index=N, and picks which config becomes AppConfig.Instance at
 * startup. LoadAppConfig reads the saved copy from the config path and compares its version with
 * the built-in config. It uses the built-in one when the file is missing or the version check asks
 * for an update, and the saved one otherwise. It then applies language and log level and
 * broadcasts whether resources must be unpacked. Str2Config and Str2Data parse that line format,
 * and SaveAppConfig writes it back with numbers in the invariant culture so they parse again.
 */
using GameFramework;
using System;
using System.Collections.Generic;
using System.Globalization;
using Tools;
using UnityEngine;

namespace Configs
{
    public class AppConfigMgr
    {
        private static AppConfigMgr _instance;

        /// <summary>
        /// Mode flags: editor mode and update checking start on, the rest off; this class only
        /// stores and returns them.
        /// </summary>
        private bool m_isEditorMode = true;
        private bool m_isCheckUpdate = true;
        private bool m_isPublicServer;
        private bool m_isOffline;
        private bool m_isResetAccount;
        private bool m_isNetDebugOpen;

        /// <summary>
        /// Marker that starts the order number at the end of each saved line.
        /// </summary>
        private const string indexSymbol = "index=";//顺序号

        public AppConfigMgr()
        {

        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static AppConfigMgr Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AppConfigMgr();
                }
                return _instance;
            }
        }

        public bool IsEditorMode
        {
            get
            {
                return m_isEditorMode;
            }
            set
            {
                m_isEditorMode = value;
            }
        }

        public bool IsCheckUpdate
        {
            get
            {
                return m_isCheckUpdate;
            }
            set
            {
                m_isCheckUpdate = value;
            }
        }

        public bool IsPublicServer
        {
            get
            {
                return m_isPublicServer;
            }
            set
            {
                m_isPublicServer = value;
            }
        }

        public bool IsOffline
        {
            get
            {
                return m_isOffline;
            }
            set
            {
                m_isOffline = value;
            }
        }

        public bool IsNetDebugOpen
        {
            get
            {
                return m_isNetDebugOpen;
            }
            set
            {
                m_isNetDebugOpen = value;
            }
        }

        public bool IsResetAccount
        {
            get
            {
                return m_isResetAccount;
            }
            set
            {
                m_isResetAccount = value;
            }
        }

        /// <summary>
        /// 从文件加载本地(资源热更新)的配置，覆盖app代码的配置AppConfig
        /// 判断是否需要强更
        /// </summary>
        public void LoadAppConfig(AppConfig insideConfig)
        {
            Debug.LogWarning("ProcedureCheckUpdate EnterUpdateState  >>>>>>  LoadAppConfig ");
            // Same path that SaveAppConfig writes when isInterior is false.
            string appCfgPath = GamePath.Instance.ConfigPath + "AppConfig.txt";
            bool needUpdate = false;
            AppConfig oldInitConfig = null;
            // With no saved config yet, the update flag is set, so the built-in config is used.
            if (!FileManager.Instance.IsFileExists(appCfgPath))
            {
                needUpdate = true;
            }
            else
            {
                string appConfigStr = FileManager.Instance.ReadEncryptText(appCfgPath);

                oldInitConfig = Str2Config(appConfigStr);

                string newVer = (insideConfig.GetValue(AppConfigDefine.version) as string);
                string oldVer = (oldInitConfig.GetValue(AppConfigDefine.version) as string);
                // The decision comes from StringTools.isNeedUpdata applied to the built-in and
                // saved versions.
                needUpdate = StringTools.isNeedUpdata(newVer, oldVer);
            }
            //强更
            AppConfig usedConfig = null;
            if (needUpdate)
            {
                usedConfig = insideConfig;
            }
            else
            {
                usedConfig = oldInitConfig;
            }

            // Installs a shallow clone as AppConfig.Instance, which the base-data step below then
            // reads.
            AppConfig.InitConfigData(usedConfig);

            //初始化
            InitConfigBaseData();

            //是否需要更新资源
            MsgDispatcher.SendMessage("IS_NEED_UNZIP", needUpdate);

        }

        private void InitConfigBaseData()
        {
            if (AppConfig.Instance != null)
            {
                object language = AppConfig.Instance.GetValue(AppConfigDefine.language);
                object logValue = AppConfig.Instance.GetValue(AppConfigDefine.log);
                if (language != null)
                {
                    string curLanguage = language as string;
                    Localization.SwitchLanguage(curLanguage);
                }
                if (logValue != null)
                {
                    int loggerLevel = 0;
                    // Parsed numbers are boxed floats, so the value is unboxed to float before
                    // converting to int; a direct int cast of the boxed float would throw
                    // InvalidCastException. A stored 3 gives print level 3.
                    loggerLevel = (int)(float)logValue;
                    Utility.GetSystemModule<GameFramework.Debugger.LogManager>().SetPrintLevel(loggerLevel);
                }

            }

            //加载热更语言表
            Localization.LoadHotFixLanguageData();
        }

        /// <summary>
        /// A null or empty path gives null; a missing file gives an empty config rather than null.
        /// </summary>
        public AppConfig Path2Config(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                if (!FileManager.Instance.IsFileExists(path))
                {
                    return new AppConfig();
                }

                string str = FileManager.Instance.ReadEncryptText(path);

                AppConfig config = AppConfigMgr.Instance.Str2Config(str);

                if (config == null) config = new AppConfig();

                return config;
            }

            return null;
        }

        public AppConfig Str2Config(string str)
        {
            // Saved lines end in "\r\n", so each piece after the first starts with '\n'. The
            // patterns below match only after a quote, colon or marker, so that leading character
            // stays out of the results.
            string[] list = str.Split('\r');
            AppConfig config = new AppConfig();
            for (int i = 0; i < list.Length; i++)
            {
                Debug.LogWarning("AppConfig Str2Config >>>>>>>>>>>>>>  " + list[i]);

                AppConfigData data = Str2Data(list[i]);
                // Lines without a "key": part, such as blank ones, are skipped; a repeated key
                // replaces the earlier one.
                if (data != null && !string.IsNullOrEmpty(data.key))
                {
                    config.SetValue(data);
                }
            }

            return config;
        }

        /// <summary>
        /// Worked example: for "version":"1.0.2"    --app version    index=3 the key is version.
        /// The value text "1.0.2" is typed STRING and stored as 1.0.2, the description is app
        /// version, and the index is 3.
        /// </summary>
        public AppConfigData Str2Data(string str)
        {
            string key = GetKey(str);
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            string valueStr = GetValueStr(str);
            int valueType = GetValueType(valueStr);
            string desc = GetDesc(str);
            int index = GetIndex(str);
            object realValue = GetRealValue(valueType, valueStr);
            return new AppConfigData
            {
                index = index,
                key = key,
                value = realValue,
                type = valueType,
                desc = desc
            };
        }

        private string GetKey(string str)
        {
            // Takes the first quoted text that is followed directly by ":, which is the key
            // between the quotes.
            string ret = StringTools.GetFirstMatch(str, @"(?<=\"")[^\""]+(?=\"":)");
            if (ret != null)
                return ret.Trim();
            return null;
        }

        private string GetValueStr(string str)
        {
            // Takes everything after the first colon up to the line end; a value containing "--"
            // is cut at that point.
            string ret = StringTools.GetFirstMatch(str, @"(?<=:).+");
            if (ret != null)
            {
                int index = ret.IndexOf("--");

                if (index >= 0)
                {
                    return ret.Substring(0, index).Trim();
                }
                return ret.Trim();
            }

            return string.Empty;
        }

        private string GetDesc(string str)
        {
            // Takes the text after the first "--" and cuts it before index=, so the order number
            // isn't part of the description; it is empty when there is no "--".
            string ret = StringTools.GetFirstMatch(str, @"(?<=--).+");
            int index = ret != null ? ret.IndexOf(indexSymbol) : -1;
            if (index > -1)
            {
                ret = ret.Substring(0, index);
            }
            if (ret != null)
                return ret.Trim();
            return string.Empty;
        }

        /// <summary>
        /// 顺序号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int GetIndex(string str)
        {
            int index = 0;

            string valueStr = string.Empty;
            string tempValueStr = StringTools.GetFirstMatch(str, @"(?<=" + indexSymbol + ").+");
            if (tempValueStr != null)
            {
                valueStr = tempValueStr.Trim();
            }
            else
            {
                valueStr = string.Empty;
            }

            // A missing or non-numeric index leaves the result at 0.
            int.TryParse(valueStr, out index);

            return index;
        }

        private int GetValueType(string str)
        {
            // Quoted text is a string; otherwise true or false in any letter case is a bool, text
            // that StringTools.IsNumber accepts is a number, and anything else is an unquoted
            // string. For example, 3 is NUMBER, TRUE is BOOL and abc is STRING.
            if (str[0] == '"' && str[str.Length - 1] == '"')
            {
                return AppConfigDataType.STRING;
            }
            else
            {
                string tempStr = str.ToLower();
                if (tempStr == "true" || tempStr == "false")
                {
                    return AppConfigDataType.BOOL;
                }
                else
                {
                    if (StringTools.IsNumber(str))
                    {
                        return AppConfigDataType.NUMBER;
                    }
                    else
                    {
                        return AppConfigDataType.STRING;
                    }
                }
            }
        }

        private object GetRealValue(int type, string str)
        {
            if (type == AppConfigDataType.STRING)
            {
                return GetString(str);
            }
            else if (type == AppConfigDataType.BOOL)
            {
                return GetBool(str);
            }
            else if (type == AppConfigDataType.NUMBER)
            {
                return GetNumber(str);
            }
            else
            {
                return str;
            }
        }

        private string GetString(string str)
        {
            // Strips the surrounding quotes; unquoted text is returned as it is.
            if (str[0] == '"' && str[str.Length - 1] == '"')
            {
                return str.Substring(1, str.Length - 2);
            }
            else
            {
                return str;
            }
        }

        private bool GetBool(string str)
        {
            string tempStr = str.ToLower();
            // Only "true", in any letter case, gives true.
            return tempStr == "true" ? true : false;
        }

        private float GetNumber(string str)
        {
            // Read with the invariant culture, as the value was written, whatever the device's
            // locale; it throws on text it can't parse.
            return float.Parse(str, CultureInfo.InvariantCulture);
        }

        public void SaveAppConfig(AppConfig config, bool isInterior)
        {
            Dictionary<string, AppConfigData> list = config.GetValues();
            if (list == null)
            {
                return;
            }

            string context = string.Empty;
            // count is 1-based, so the separator goes between lines but not after the last one.
            int count = 1;
            int length = list.Count;
            // Lines follow the dictionary's enumeration order; the order number travels in each
            // line's index= part.
            foreach (var item in list)
            {
                context += GetDataStr(item.Value);
                if (count < length) context += "\r\n";
                count++;
            }

            string savePath = string.Empty;
            // Interior saves go to the bundled resource folder, and the others go to the runtime
            // config path that LoadAppConfig reads.
            if (!isInterior)
            {
                savePath = GamePath.Instance.ConfigPath + "AppConfig.txt";
            }
            else
            {
                savePath = ConstPath.insideBundleResPath + "appconfig/AppConfig.txt";
            }
            FileManager.Instance.SaveEncryptFile(savePath, context);
        }

        private string GetDataStr(AppConfigData d)
        {
            // Example: key log, number 3, desc level and index 5 give "log":3    --level
            // index=5, which Str2Data parses back into the same fields.
            return "\"" + d.key + "\":" + GetValueStrByData(d) + "    --" + d.desc + "    index=" + d.index;
        }

        private string GetValueStrByData(AppConfigData d)
        {
            if (d.type == AppConfigDataType.STRING)
            {
                return "\"" + d.value + "\"";
            }
            // Numbers and bools go through IConvertible with the invariant culture, matching
            // GetNumber's parsing; a bool is written True or False, which GetValueType and GetBool
            // accept in any letter case.
            return ((IConvertible)d.value).ToString(CultureInfo.InvariantCulture);
        }
    }
}
