/*
 * Writes small JSON tables into the temporary data folder, then reads them back through
 * StaticData, DataManager and the localization layer. StaticData.OnInit loads the tables the
 * queries and Localization use, and LoadHotFixLanguageData adds the hot-fix strings kept under
 * Resources. SwitchLanguage then fills a LocalizationText already bound to a key and raises
 * OnLocalize.
 */
using System.Collections.Generic;
using GameFramework;
using GameWork.Data;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
    /// <summary>
    /// Each test writes these files afresh, since GameTest gives it a new data folder.
    /// </summary>
    public DataTests()
    {
        // Editor mode: ResourceManager reads the tables from Assets/BundleRes.
        ResourceManager.Instance.IsEditorAsset = true;
        // Two audio rows that differ in Id, Ptype and Vol, so each lookup below has one right
        // answer.
        WriteData("BundleRes/JsonConfig/std_audio.json", "{\"varList\":[{\"Id\":1,\"Ptype\":0,\"Vol\":1.0,\"ResPath\":\"Audio/bgm\"},{\"Id\":2,\"Ptype\":1,\"Vol\":0.5,\"ResPath\":\"Audio/click\"}]}");
        WriteData("BundleRes/JsonConfig/std_language.json", "{\"varList\":[{\"key\":\"IDS_COMMON_1\",\"ch\":\"确定\",\"en\":\"OK\"}]}");
        // The second row has no en column, which the missing-language case below relies on.
        WriteData("Resources/JsonConfig/std_hotfixLanguage.json", "{\"varList\":[{\"key\":\"HOTFIX_COMMON_213\",\"ch\":\"本地版本：{0}\",\"en\":\"Local version: {0}\"},{\"key\":\"HOTFIX_COMMON_1\",\"ch\":\"提示\"}]}");
    }

    [Fact]
    public void StaticDataAndLocalizationServeTheTables()
    {
        StaticData.OnInit();
        Assert.Equal("Audio/click", StaticData.GetData<std_audio_data>(ConfigType.std_audio, 2).ResPath);
        List<std_audio_data> audio = StaticData.GetDataList<std_audio_data>(ConfigType.std_audio);
        Assert.Equal(2, audio.Count);
        // Every pair in the dictionary must match, so only row 2 qualifies and its Vol is 0.5.
        var find = new Dictionary<string, int> { { "Ptype", 1 }, { "Id", 2 } };
        Assert.Equal(0.5, DataManager.Instance.GetSpecialKey(audio, find).Vol);
        Assert.Equal(new[] { audio[0] }, DataManager.Instance.GetMatchData<std_audio_data>(ConfigType.std_audio, a => a.Ptype == 0));

        // The key is set before any language is chosen; the switch below is what fills the text.
        var text = new GameObject("label").AddComponent<LocalizationText>();
        text.KeyString = MultiLanguageDefine.IDS_COMMON_1;
        Localization.LoadHotFixLanguageData();
        Localization.SwitchLanguage("en");
        Assert.Equal("OK", text.text);
        Assert.Equal("Local version: 1.0.2", string.Format(Localization.Get("HOTFIX_COMMON_213"), "1.0.2"));
        Localization.SwitchLanguage("ch");
        Assert.Equal("确定", text.text);
        // The placeholder comes back unformatted; formatting is left to the caller.
        Assert.Equal("本地版本：{0}", Localization.Get("HOTFIX_COMMON_213"));
    }

    [Fact]
    public void LocalizationNeverGivesNullAndRelocalizesOnSwitch()
    {
        // Counts OnLocalize raises; one SwitchLanguage raises it once.
        int raised = 0;
        System.Action onLocalize = () => raised++;
        // The event is static, so the handler is removed in finally to keep it from counting in
        // later tests.
        LocalizationManager.OnLocalize += onLocalize;
        try
        {
            StaticData.OnInit();
            Localization.LoadHotFixLanguageData();
            Localization.SwitchLanguage("en");
            Assert.Equal(1, raised);
            // A null key gives an empty string, while an unknown key gives the key itself.
            Assert.Equal("", Localization.Get(null));
            Assert.Equal("IDS_COMMON_404", Localization.Get("IDS_COMMON_404"));
            // A row without the language's column gives the key too.
            Assert.Equal("HOTFIX_COMMON_1", Localization.Get("HOTFIX_COMMON_1"));
            // An id with no row gives null rather than throwing.
            Assert.Null(StaticData.GetData<std_audio_data>(ConfigType.std_audio, 99));
            // A reload after a dispose serves the tables again.
            StaticData.OnDispose();
            StaticData.OnInit();
            Assert.Equal("Audio/click", StaticData.GetData<std_audio_data>(ConfigType.std_audio, 2).ResPath);
        }
        finally
        {
            LocalizationManager.OnLocalize -= onLocalize;
        }
    }
}
