/*
 * Holds the app's key–value settings in memory and keeps a 1-based display order on them.
 * AppConfig maps each key to an AppConfigData entry. SetValueByParams puts new keys after the last
 * index, RemoveValue closes the gap it leaves, and MoveUpValue and MoveDownValue swap an entry
 * with its neighbour. The indices therefore stay 1..Count only while changes go through these
 * methods. InitConfigData installs a shallow clone as the shared Instance, which the ChannelEntry
 * and ChannelCdn properties read to choose between a debug and a release key name, and saving is
 * passed on to AppConfigMgr.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Configs
{
    /// <summary>
    /// 导出app.config
    /// </summary>
    public class AppConfig : ICloneable
    {
        /// <summary>
        /// Shared config set by InitConfigData; it is null until then, which ChannelEntry and
        /// ChannelCdn check for.
        /// </summary>
        private static AppConfig _instance;
        /// <summary>
        /// Entries by key; each value's index field is its 1-based position in the saved order.
        /// </summary>
        private Dictionary<string, AppConfigData> values;

        public AppConfig()
        {
            Init();
        }

        public static AppConfig Instance
        {
            get{ return _instance;}
        }

        public static void InitConfigData(AppConfig config)
        {
            // MemberwiseClone copies only the reference to the values dictionary, so the installed
            // instance and the passed config share the same entries.
            _instance = config.Clone() as AppConfig;
        }

        public void Init()
        {
            values = new Dictionary<string, AppConfigData>();
        }

        public void SaveConfig2Res()
        {
            AppConfigMgr.Instance.SaveAppConfig(this, true);
        }

        /// <summary>
        /// Returns the stored object (a string, float or bool when it came from AppConfigMgr's
        /// parser), or null when the key is missing or no dictionary exists yet.
        /// </summary>
        public object GetValue(string key)
        {
            if (values == null)
            {
                return null;
            }


            if (values.ContainsKey(key))
            {
                return values[key].value;
            }
            return null;
        }

        /// <summary>
        /// Replaces any entry with the same key and keeps the passed object's own index; other
        /// entries aren't renumbered, so the caller supplies a fitting index.
        /// </summary>
        public void SetValue(AppConfigData value)
        {
            if (values == null)
            {
                values = new Dictionary<string, AppConfigData>();
            }

            if (values.ContainsKey(value.key))
            {
                values[value.key] = value;
            }
            else
            {
                values.Add(value.key, value);
            }
        }

        public void SetValueByParams(string key, int type, object v, string desc)
        {
            AppConfigData data = new AppConfigData();

            data.key = key;
            data.type = type;
            data.value = v;
            data.desc = desc;
            // An existing key keeps its place; a new one goes after the last.
            if (values != null && values.ContainsKey(key))
            {
                data.index = values[key].index;
            }
            else
            {
                // Example: with three entries a new key gets index 4; with no dictionary yet it
                // gets 1.
                data.index = (values != null ? values.Count : 0) + 1;
            }

            SetValue(data);
        }

        public void RemoveValue(string key)
        {
            if (values == null)
            {
                return;
            }
            if (!values.ContainsKey(key))
                return;

            // Read the index before removal so the entries after it can be shifted down.
            int removeIndex = values[key].index;
            values.Remove(key);

            MoveOtherDataIndex(removeIndex);
        }

        /// <summary>
        /// 下移配置位置
        /// </summary>
        /// <param name="removeIndex"></param>
        private void MoveOtherDataIndex(int removeIndex)
        {
            // Example: with indices 1, 2, 3 and 4, removing index 2 turns 3 into 2 and 4 into 3,
            // which keeps the order contiguous.
            Dictionary<string, AppConfigData> configData = GetValues();
            if (configData != null)
            {
                foreach (var item in configData)
                {
                    string k = item.Key;
                    // Only the index field of the entry objects changes; the dictionary's keys
                    // stay the same, so the enumeration isn't disturbed.
                    if (item.Value.index > removeIndex)
                    {
                        configData[k].index = item.Value.index - 1;
                    }
                }
            }
        }

        /// <summary>
        /// 上移配置位置
        /// </summary>
        /// <param name="key"></param>
        public void MoveUpValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                return;

            Dictionary<string, AppConfigData> configData = GetValues();
            if (configData != null && configData.ContainsKey(key))
            {
                AppConfigData curData = configData[key];
                int thisIndex = curData.index;
                // The first entry can't move up; for index 3 the loop looks for the entry at 2 and
                // swaps the two.
                if (thisIndex > 1)
                {
                    int upperIndex = thisIndex - 1;
                    foreach (var item in configData)
                    {
                        // If no entry holds the neighbouring index, as after a gap, nothing
                        // changes.
                        if (item.Value.index == upperIndex)
                        {
                            configData[item.Key].index = thisIndex;
                            configData[key].index = upperIndex;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 下降配置位置
        /// </summary>
        /// <param name="key"></param>
        public void MoveDownValue(string key)
        {
            if (string.IsNullOrEmpty(key))
                return;

            Dictionary<string, AppConfigData> configData = GetValues();
            if (configData != null && configData.ContainsKey(key))
            {
                int count = configData.Count;
                AppConfigData curData = configData[key];
                int thisIndex = curData.index;
                // Relies on indices running 1..Count, so the entry at index Count is the last and
                // stays put; an entry at index 2 of 4 swaps with the one at 3.
                if (thisIndex < count)
                {
                    int downIndex = thisIndex + 1;
                    foreach (var item in configData)
                    {
                        if (item.Value.index == downIndex)
                        {
                            configData[key].index = downIndex;
                            configData[item.Key].index = thisIndex;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 返回所有配置项
        /// </summary>
        /// <returns>The values.</returns>
        public Dictionary<string, AppConfigData> GetValues()
        {
            return values;
        }

        /// <summary>
        /// Shallow copy: the clone holds the same values dictionary as this object.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }



    public class AppConfigData
    {
        /// <summary>
        /// 1-based order position; parsed lines without an index= part get 0.
        /// </summary>
        public int index;
        public string key;
        /// <summary>
        /// One of the AppConfigDataType constants; it decides whether the value is written back in
        /// quotes.
        /// </summary>
        public int type;
        /// <summary>
        /// Boxed string, float or bool, depending on type.
        /// </summary>
        public object value;
        public string desc;
    }

    public class AppConfigDataType
    {
        /// <summary>
        /// string
        /// </summary>
        public const int STRING = 0;
        /// <summary>
        /// lua number
        /// </summary>
        public const int NUMBER = 1;
        /// <summary>
        /// bool
        /// </summary>
        public const int BOOL = 2;
    }

    public class AppConfigDefine
    {
        /// <summary>
        /// Key names to pass to AppConfig.GetValue, not the values themselves.
        /// </summary>
        public const string channelId = "channelId";
        public const string channelCName = "channelCName";

        /// <summary>
        /// 从渠道包的配置 channel.server.config  channelEntry
        /// </summary>
        public const string channelEntry = "channelEntry";

        /// <summary>
        /// 从渠道包的配置 channel.server.config  channelCdn
        /// </summary>
        public const string channelCdn = "channelCdn";

        /// <summary>
        /// 从渠道包的配置 channel.server.config  channelEntryDebug
        /// </summary>
        public const string channelEntryDebug = "channelEntryDebug";

        /// <summary>
        /// 从渠道包的配置 channel.server.config  channelCdnDebug
        /// </summary>
        public const string channelCdnDebug = "channelCdnDebug";

        public const string version = "version";
        public const string language = "language";
        public const string isLuaEncrypt = "isLuaEncrypt";
        public const string develop = "develop";//是否开发期
        public const string log = "log";

        /// <summary>
        /// Returns a key name: channelEntryDebug by default, and channelEntry only when a config is
        /// loaded and its develop value is false; for example, develop=true gives
        /// "channelEntryDebug".
        /// </summary>
        public static string ChannelEntry
        {
            get
            {
                string e = channelEntryDebug;
                if (AppConfig.Instance != null)
                {
                    // The develop entry is unboxed as bool, so the config has to hold it as true
                    // or false.
                    bool develop = (bool)(AppConfig.Instance.GetValue(AppConfigDefine.develop));
                    if (!develop)
                    {
                        e = AppConfigDefine.channelEntry;
                    }
                }

                return e;
            }
        }
        /// <summary>
        /// Makes the same choice as ChannelEntry, between channelCdnDebug and channelCdn.
        /// </summary>
        public static string ChannelCdn
        {
            get
            {
                string e = channelCdnDebug;
                if (AppConfig.Instance != null)
                {
                    bool develop = (bool)(AppConfig.Instance.GetValue(AppConfigDefine.develop));
                    if (!develop)
                    {
                        e = AppConfigDefine.channelCdn;
                    }
                }

                return e;
            }
        }
    }
}
