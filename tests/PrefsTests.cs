/*
 * Checks two stores. RrPlayerPrefs prefixes each key with the current user key in PlayerPrefs and
 * copies values to a new user on ChangeAllPrefKeys. SettingManager volumes announce each change
 * through GlobalVolumeChange and reach the UserData JSON only when UserDataPrefs.OnSave runs.
 */
using GameFramework;
using UnityEngine;
using UnityEngine.Host;
using Xunit;

public class PrefsTests : GameTest
{
    [Fact]
    public void RrPlayerPrefsKeepsValuesPerUserAndCarriesThemOnLogin()
    {
        RrPlayerPrefs.InitUserKey("default");
        RrPlayerPrefs.SetInt("gold", 7);
        RrPlayerPrefs.SetString("name", "guest");
        // With user key "default", the key gold is stored as "default_gold".
        Assert.Equal(7, PlayerPrefs.GetInt("default_gold"));

        RrPlayerPrefs.InitUserKey("42");
        Assert.False(RrPlayerPrefs.HasKey("gold"));
        RrPlayerPrefs.ChangeAllPrefKeys();
        Assert.Equal(7, RrPlayerPrefs.GetInt("gold"));
        Assert.Equal("guest", PlayerPrefs.GetString("42_name"));

        RrPlayerPrefs.DeleteKey("name");
        Assert.Equal("none", RrPlayerPrefs.GetString("name", "none"));
        Assert.Equal("guest", PlayerPrefs.GetString("default_name"));

        // The prefs file outlives the run.
        Engine.Configure(DataPath, PersistentPath);
        // After the engine is configured again the value is read back from disk under user 42.
        Assert.Equal(7, RrPlayerPrefs.GetInt("gold"));
        // Resets the user key so later tests start with the "default" prefix.
        RrPlayerPrefs.InitUserKey("default");
    }

    [Fact]
    public void SettingVolumesAreAnnouncedAndStoredOnSave()
    {
        object[] announced = null;
        MsgDispatcher.EventHandler onChange = p => announced = p;
        MsgDispatcher.AddEventListener("GlobalVolumeChange", onChange);
        SettingManager.MusicVolume = 0.25f;
        MsgDispatcher.RemoveEventListener("GlobalVolumeChange", onChange);

        Assert.Equal(new object[] { VoiceType.Music, 0.25f }, announced);
        Assert.Equal(0.25f, SettingManager.MusicVolume);
        // Setting the volume alone does not write it into UserData; only OnSave does.
        Assert.DoesNotContain("userDataKey_musicVolume", PlayerPrefs.GetString("UserData"));

        UserDataPrefs.OnSave();
        var saved = LitJson.JsonMapper.ToObject<UserData>(PlayerPrefs.GetString("UserData"));
        UserVariable music = saved.UserDataList.Find(v => v.Key == UserDataKey.musicVolume);
        Assert.Equal(0.25f, music.FloatVar);
    }
}
