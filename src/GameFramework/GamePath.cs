using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// The game's folders. ConfigPath, ResourcePath and LogPath end with '/'; PlatformFolder,
    /// StreamingAssetsPath and LuaRootPath do not.
    /// </summary>
    public class GamePath
    {
        private static GamePath s_Instance;

        public static GamePath Instance
        {
            get { return s_Instance ?? (s_Instance = new GamePath()); }
        }

        /// <summary>Writable: the saved AppConfig.txt and ResRecord.record.</summary>
        public string ConfigPath
        {
            get { return Application.persistentDataPath + "/config/"; }
        }

        /// <summary>Writable: res.zip is unpacked here and updates are downloaded here.</summary>
        public string ResourcePath
        {
            get { return Application.persistentDataPath + "/res/"; }
        }

        /// <summary>The bundles' output folder, which also names the manifest bundle.</summary>
        public string PlatformFolder
        {
            get
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.Android:
                        return "Android";
                    case RuntimePlatform.IPhonePlayer:
                    case RuntimePlatform.OSXPlayer:
                    case RuntimePlatform.OSXEditor:
                        return "iOS";
                    default:
                        return "Windows";
                }
            }
        }

        /// <summary>The bundled read-only data, read with WWW.</summary>
        public string StreamingAssetsPath
        {
            get { return Application.streamingAssetsPath; }
        }

        public string LogPath
        {
            get { return Application.persistentDataPath + "/log/"; }
        }

        /// <summary>
        /// Holds the LuaScript and ToLuaScript folders: unpacked with the resources, or in editor
        /// mode the project's own Lua folder.
        /// </summary>
        public string LuaRootPath
        {
            get { return Configs.AppConfigMgr.Instance.IsEditorMode ? Application.dataPath + "/Lua" : ResourcePath + PlatformFolder + "/Lua"; }
        }
    }

    /// <summary>User variables (the UserData model), kept as JSON in PlayerPrefs when OnSave is called.</summary>
    public static class UserDataPrefs
    {
        private const string PrefKey = "UserData";
        private static UserData s_Data;

        private static UserData Data
        {
            get
            {
                if (s_Data == null)
                {
                    string json = PlayerPrefs.GetString(PrefKey, "");
                    s_Data = json == "" ? new UserData() : LitJson.JsonMapper.ToObject<UserData>(json);
                    s_Data.UserDataList = s_Data.UserDataList ?? new System.Collections.Generic.List<UserVariable>();
                }
                return s_Data;
            }
        }

        public static float GetFloat(string key, float defaultValue)
        {
            UserVariable v = Data.UserDataList.Find(x => x.Key == key);
            return v == null ? defaultValue : v.FloatVar;
        }

        public static void SetFloat(string key, float value)
        {
            UserVariable v = Data.UserDataList.Find(x => x.Key == key);
            if (v == null)
            {
                Data.UserDataList.Add(UserVariable.BuildVariable(key, value));
            }
            else
            {
                v.FloatVar = value;
            }
        }

        public static void OnSave()
        {
            PlayerPrefs.SetString(PrefKey, LitJson.JsonMapper.ToJson(Data));
        }
    }
}

public static class ConstPath
{
    /// <summary>The folder that ships as StreamingAssets.</summary>
    public static string insideBundleResPath
    {
        get { return Application.streamingAssetsPath + "/"; }
    }
}
