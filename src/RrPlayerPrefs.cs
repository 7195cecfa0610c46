/*
 * Wraps Unity PlayerPrefs so that keys passed through it are stored as "<code>_<key>", where code
 * is the current user key, "default" until InitUserKey sets another. Each Set call also records
 * the plain key and its prefixed form in one of three in-memory maps, one per value type.
 * ChangeAllPrefKeys uses those maps to copy the recorded values under the prefix set by a later
 * InitUserKey. The getters, HasKey and DeleteKey look only under the current prefix, so after
 * InitUserKey without ChangeAllPrefKeys, earlier values are no longer visible.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 因PlayerPrefs存储在程序保存的本地所以有漏洞,通过此类重组Key值
/// </summary>
public class RrPlayerPrefs
{
    const string defaultCode = "default";
    static string m_UserKey = defaultCode;

    /// <summary>
    /// One builder is reused by every GetUserCodeKey call; the returned string comes from ToString,
    /// so clearing the builder on the next call does not alter it.
    /// </summary>
    static StringBuilder m_AppendStr = new StringBuilder();

    /// <summary>
    /// Key缓存  
    /// key:重组之前的Key
    /// value:重组后的Key
    /// </summary>
    static Dictionary<string, string>
        m_AllFloatKeys = new Dictionary<string, string>();
    /// <summary>
    /// Int counterpart of the float map. Only keys written through the setters during this run are
    /// recorded, not keys only read or keys saved in earlier runs.
    /// </summary>
    static Dictionary<string, string>
        m_AllIntKeys = new Dictionary<string, string>();
    static Dictionary<string, string>
        m_AllStringKeys = new Dictionary<string, string>();

    public RrPlayerPrefs() { }

    /// <summary>
    /// 此方法用来初始化修改字符串
    /// </summary>
    /// <param name="userKey"></param>
    public static void InitUserKey(string userKey)
    {
        // Changes only the prefix used by later calls; stored values stay under the old prefix
        // until ChangeAllPrefKeys copies them.
        m_UserKey = userKey;
    }

    /// <summary>
    /// 清除所有
    /// </summary>
    public static void DeleteAll()
    {
        // Clears every stored pref under every prefix, not just the current user's, and the keys
        // ChangeAllPrefKeys would carry over.
        PlayerPrefs.DeleteAll();
        m_AllFloatKeys.Clear();
        m_AllIntKeys.Clear();
        m_AllStringKeys.Clear();
    }

    /// <summary>
    /// 获取KEY值
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string GetUserKey(string key)
    {
        return GetUserCodeKey(key, m_UserKey);
    }

    /// <summary>
    /// Example: with the default code, "Gold" becomes "default_Gold"; with code "42" it becomes
    /// "42_Gold".
    /// </summary>
    public static string GetUserCodeKey(string key, string code = defaultCode)
    {
        m_AppendStr.Clear();
        m_AppendStr.Append(code);
        m_AppendStr.Append("_");
        m_AppendStr.Append(key);
        return m_AppendStr.ToString();
    }

    /// <summary>
    /// 删除某key
    /// </summary>
    /// <param name="key"></param>
    public static void DeleteKey(string key)
    {
        // Removing the key from all three maps keeps ChangeAllPrefKeys from copying it; only the
        // entry under the current prefix is deleted from storage.
        m_AllFloatKeys.Remove(key);
        m_AllIntKeys.Remove(key);
        m_AllStringKeys.Remove(key);
        key = GetUserKey(key);
        PlayerPrefs.DeleteKey(key);
    }

    public static float GetFloat(string key, float defaultValue)
    {
        key = GetUserKey(key);
        return PlayerPrefs.GetFloat(key, defaultValue);
    }

    public static float GetFloat(string key)
    {
        key = GetUserKey(key);
        return PlayerPrefs.GetFloat(key);
    }

    public static int GetInt(string key, int defaultValue)
    {
        key = GetUserKey(key);
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public static int GetInt(string key)
    {
        key = GetUserKey(key);
        return PlayerPrefs.GetInt(key);
    }

    public static string GetString(string key, string defaultValue)
    {
        key = GetUserKey(key);
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public static string GetString(string key)
    {
        key = GetUserKey(key);
        return PlayerPrefs.GetString(key);
    }

    public static bool HasKey(string key)
    {
        key = GetUserKey(key);
        return PlayerPrefs.HasKey(key);
    }

    public static void SetFloat(string key, float value)
    {
        // The plain key is kept because the maps are indexed by it, which ChangeAllPrefKeys needs
        // in order to build the new prefixed key.
        string plainKey = key;
        key = GetUserKey(key);
        SetFloatUseKey(plainKey, key);
        PlayerPrefs.SetFloat(key, value);
    }

    public static void SetInt(string key, int value)
    {
        string plainKey = key;
        key = GetUserKey(key);
        SetIntUseKey(plainKey,key);
        PlayerPrefs.SetInt(key, value);
    }

    public static void SetString(string key, string value)
    {
        string plainKey = key;
        key = GetUserKey(key);
        SetStringUseKey(plainKey,key);
        PlayerPrefs.SetString(key, value);
    }

    /// <summary>
    /// 玩家登录后 更改关于玩家数据的key值
    /// </summary>
    public static void ChangeAllPrefKeys()
    {
        // The copies are needed because SetFloat, SetInt and SetString write back into these same
        // maps during the loops, and enumerating a Dictionary while it changes throws. Clearing
        // first leaves the maps holding only the new prefixed keys.
        Dictionary<string, string> tempFloatKeySet = new Dictionary<string, string>(m_AllFloatKeys);
        Dictionary<string, string> tempIntKeySet = new Dictionary<string, string>(m_AllIntKeys);
        Dictionary<string, string> tempStringKeySet = new Dictionary<string, string>(m_AllStringKeys);

        m_AllFloatKeys.Clear();
        m_AllIntKeys.Clear();
        m_AllStringKeys.Clear();

        foreach (KeyValuePair<string, string> pair in tempFloatKeySet)
        {
            string key = pair.Key;
            string userKey = pair.Value;
            // Reads through the old prefixed key stored in the map and writes under the current
            // prefix; the old entry stays in PlayerPrefs. Keys never written in this run are not
            // carried over.
            float value = PlayerPrefs.GetFloat(userKey);
            SetFloat(key, value);
        }
        foreach (KeyValuePair<string, string> pair in tempIntKeySet)
        {
            string key = pair.Key;
            string userKey = pair.Value;
            int value = PlayerPrefs.GetInt(userKey);
            SetInt(key, value);
        }
        foreach (KeyValuePair<string, string> pair in tempStringKeySet)
        {
            string key = pair.Key;
            string userKey = pair.Value;
            string value = PlayerPrefs.GetString(userKey);
            SetString(key, value);
        }
    }

    /// <summary>
    /// 添加某Key
    /// </summary>
    /// <param name="key"></param>
    /// <param name="userKey"></param>
    static void SetFloatUseKey(string key, string userKey)
    {
        // A repeated write overwrites the entry, so each plain key maps to the latest prefixed
        // form.
        m_AllFloatKeys[key] = userKey;
    }

    static void SetIntUseKey(string key, string userKey)
    {
        m_AllIntKeys[key] = userKey;
    }
    static void SetStringUseKey(string key, string userKey)
    {
        m_AllStringKeys[key] = userKey;
    }
}
