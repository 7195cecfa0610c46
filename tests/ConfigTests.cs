/*
 * Checks the app configuration text format, its encrypted save file and the string helpers these
 * depend on. Each config line has a quoted key, a colon, a value, a "--" description and
 * "index=n"; parsing gives typed entries, and saving writes them encrypted to AppConfig.txt under
 * the config path. LoadAppConfig compares the saved version with the bundled one, keeps the newer
 * config and reports through IS_NEED_UNZIP whether the bundled one won.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Configs;
using GameFramework;
using Tools;
using Xunit;

public class ConfigTests : GameTest
{
    /// <summary>
    /// Three entries, separated by CRLF, with a blank line that parsing skips (the count below is
    /// 3); TRUE reads as a bool and 1.5 as a float.
    /// </summary>
    private const string Bundled = "\"version\":\"1.0.10\"    --app version    index=1\r\n\"develop\":TRUE    --dev    index=2\r\n\r\n\"scale\":1.5    --ui scale    index=3";

    /// <summary>
    /// Plain concatenation, so ConfigPath is expected to end with a separator.
    /// </summary>
    private static string Saved => GamePath.Instance.ConfigPath + "AppConfig.txt";

    [Fact]
    public void AppConfigParsesSavesAndLoadsByVersion()
    {
        AppConfigData d = AppConfigMgr.Instance.Str2Data("\"channelCName\":\"test one\"    --channel name    index=4");
        // The quoted value gives a STRING entry; the text after "--" up to "index=" becomes the
        // description, trimmed.
        Assert.Equal(("channelCName", AppConfigDataType.STRING, "test one", "channel name", 4), (d.key, d.type, (string)d.value, d.desc, d.index));

        AppConfig bundled = AppConfigMgr.Instance.Str2Config(Bundled);
        Assert.Equal("1.0.10", bundled.GetValue("version"));
        Assert.Equal(true, bundled.GetValue("develop"));
        Assert.Equal(1.5f, bundled.GetValue("scale"));
        Assert.Equal(3, bundled.GetValues().Count);

        AppConfigMgr.Instance.SaveAppConfig(bundled, false);
        // A save and read round trip keeps each entry's value, type, description and index.
        AppConfig read = AppConfigMgr.Instance.Path2Config(Saved);
        foreach (KeyValuePair<string, AppConfigData> pair in bundled.GetValues())
        {
            AppConfigData r = read.GetValues()[pair.Key];
            Assert.Equal((pair.Value.value, pair.Value.type, pair.Value.desc, pair.Value.index), (r.value, r.type, r.desc, r.index));
        }
        // A key set by parameters goes after the last; an existing one keeps its place.
        read.SetValueByParams("channel", AppConfigDataType.STRING, "test", "c");
        read.SetValueByParams("develop", AppConfigDataType.BOOL, false, "dev");
        // channel is new and takes index 4, one past the last; develop keeps index 2.
        Assert.Equal((4, 2), (read.GetValues()["channel"].index, read.GetValues()["develop"].index));

        // A comma-decimal locale reads and writes 1.5 as the file has it.
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German culture uses a comma as its decimal sign, yet "1.5" must parse and save
        // unchanged.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            AppConfig german = AppConfigMgr.Instance.Str2Config(Bundled);
            Assert.Equal(1.5f, german.GetValue("scale"));
            AppConfigMgr.Instance.SaveAppConfig(german, false);
            Assert.Equal(1.5f, AppConfigMgr.Instance.Path2Config(Saved).GetValue("scale"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }

        var sent = new List<object>();
        MsgDispatcher.EventHandler onUnzip = args => sent.Add(args[0]);
        MsgDispatcher.AddEventListener("IS_NEED_UNZIP", onUnzip);
        try
        {
            // Saved 1.0.9 is older than the bundled 1.0.10: the bundled config wins.
            FileManager.Instance.SaveEncryptFile(Saved, "\"version\":\"1.0.9\" --v index=1\r\n\"develop\":false --d index=2");
            AppConfigMgr.Instance.LoadAppConfig(bundled);
            Assert.Equal(true, AppConfig.Instance.GetValue("develop"));
            // The same version: the saved config stays.
            FileManager.Instance.SaveEncryptFile(Saved, "\"version\":\"1.0.10\" --v index=1\r\n\"develop\":false --d index=2");
            AppConfigMgr.Instance.LoadAppConfig(bundled);
            Assert.Equal(false, AppConfig.Instance.GetValue("develop"));
            // No saved file: the bundled config.
            File.Delete(Saved);
            AppConfigMgr.Instance.LoadAppConfig(bundled);
            Assert.Equal(true, AppConfig.Instance.GetValue("develop"));
            // The messages carry true when the bundled config wins (older save, or none) and false
            // when the save is kept.
            Assert.Equal(new object[] { true, false, true }, sent);
        }
        finally
        {
            MsgDispatcher.RemoveEventListener("IS_NEED_UNZIP", onUnzip);
        }
    }

    [Fact]
    public void EncryptedFilesReadTheSameFromBytesAndPathAndRoundTrip()
    {
        const string text = "\"language\":\"ch\" --语言 index=1\r\n\"log\":2 --level index=2";
        FileManager.Instance.SaveEncryptFile(Saved, text);
        // The stored bytes are not the plain text, yet reading from the path or from the bytes
        // gives the original back, including the non-ASCII description.
        Assert.NotEqual(text, File.ReadAllText(Saved, Encoding.UTF8));
        Assert.Equal(text, FileManager.Instance.ReadEncryptText(Saved));
        Assert.Equal(text, FileManager.Instance.ReadEncryptText(File.ReadAllBytes(Saved)));
        // A saved file without a version is older than any bundled one.
        FileManager.Instance.SaveEncryptFile(Saved, "\"language\":\"ch\" --l index=1");
        AppConfigMgr.Instance.LoadAppConfig(AppConfigMgr.Instance.Str2Config(Bundled));
        Assert.Equal("1.0.10", AppConfig.Instance.GetValue("version"));
    }

    [Fact]
    public void StringRulesTheConfigAndUpdateRestOn()
    {
        // No quoted key followed by ":" gives null, not an empty string.
        Assert.Null(StringTools.GetFirstMatch("no key here", @"(?<=\"")[^\""]+(?=\"":)"));
        Assert.Null(AppConfigMgr.Instance.Str2Data("\n"));
        // Versions compare number by number: 10 beats 9 in the third part, so 1.0.10 is newer than
        // 1.0.9; 1.0 and 1.0.0 count as equal; a null old version always needs an update.
        Assert.True(StringTools.isNeedUpdata("1.0.10", "1.0.9"));
        Assert.True(StringTools.isNeedUpdata("1.1", "1.0.9"));
        Assert.False(StringTools.isNeedUpdata("1.0", "1.0.0"));
        Assert.False(StringTools.isNeedUpdata("1.0.2", "1.0.10"));
        Assert.True(StringTools.isNeedUpdata("1.0.0", null));
        // 1536 bytes is 1.5 KB, and 3 << 20 is 3 MB, each shown with two decimals.
        Assert.Equal(("512B", "1.50KB", "3.00MB"), (StringTools.GetSizeStr(512), StringTools.GetSizeStr(1536), StringTools.GetSizeStr(3 << 20)));
        // Only the format string's placeholders are filled; braces inside the arguments stay as
        // written.
        Assert.Equal("local t = {a = {1}} -- map {1}", StringTools.Format("local {0} = {1} -- {2}", "t", "{a = {1}}", "map {1}"));
        // Only the last extension is dropped, so the dot in ui.v2 stays; the file name is found
        // after either a backslash or a slash.
        Assert.Equal(("res/ui.v2/a", "a.ab"), (FilePathHelper.RemoveExName("res/ui.v2/a.ab"), FilePathHelper.GetFileName("Windows\\ui/a.ab")));
    }
}
