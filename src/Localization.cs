using GameWork.Data;
using UnityEngine;

/// <summary>
/// Texts by key in the current language ("en" reads the en column, any other the ch column): the
/// hot-update table first, which LoadHotFixLanguageData reads before any bundle exists, then
/// std_language once StaticData is loaded. A key found nowhere is returned as it is.
/// </summary>
public static class Localization
{
    private const string HotfixPath = "JsonConfig/std_hotfixLanguage";
    private static string s_Language = "ch";
    private static std_hotfixLanguage s_Hotfix;

    public static void SwitchLanguage(string lang)
    {
        s_Language = lang;
        if (LocalizationManager.OnLocalize != null)
        {
            LocalizationManager.OnLocalize();
        }
    }

    public static void LoadHotFixLanguageData()
    {
        TextAsset text = Resources.Load<TextAsset>(HotfixPath);
        s_Hotfix = text == null ? null : LitJson.JsonMapper.ToObject<std_hotfixLanguage>(text.text);
        if (s_Hotfix != null)
        {
            s_Hotfix.FillDic();
        }
    }

    public static string Get(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return string.Empty;
        }
        string text = null;
        std_hotfixLanguage_data hotfix = s_Hotfix == null ? null : s_Hotfix.GetData<std_hotfixLanguage_data>(key);
        if (hotfix != null)
        {
            text = s_Language == "en" ? hotfix.en : hotfix.ch;
        }
        else
        {
            std_language_data data = StaticData.GetData<std_language_data>(ConfigType.std_language, key);
            if (data != null)
            {
                text = s_Language == "en" ? data.en : data.ch;
            }
        }
        return text ?? key;
    }
}
