/*
 * Stores sound and music volume through UserDataPrefs and sends a GlobalVolumeChange message with
 * the voice type and new value on every set. Getters re-read storage each time and default to 1
 * when nothing has been saved, so the static fields only mirror the last read or write.
 */
using GameFramework;
using UnityEngine;

/// <summary>
/// 设置管理器
/// </summary>
public static class SettingManager
{
    /// <summary>
    /// 按键音量
    /// </summary>
    static float m_SoundVolume = 0f;

    /// <summary>
    /// 背景音量
    /// </summary>
    static float m_MusicVolume = 0f;


    public static float SoundVolume
    {
        get
        {
            m_SoundVolume = UserDataPrefs.GetFloat("userDataKey_soundVolume", 1);
            return m_SoundVolume;
        }
        set
        {
            m_SoundVolume = value;
            // The value is saved before the message is sent, so a listener that reads SoundVolume
            // sees the new value.
            UserDataPrefs.SetFloat("userDataKey_soundVolume", m_SoundVolume);
            MsgDispatcher.SendMessage("GlobalVolumeChange", VoiceType.Sound, m_SoundVolume);
        }
    }


    public static float MusicVolume
    {
        get
        {
            m_MusicVolume = UserDataPrefs.GetFloat("userDataKey_musicVolume", 1);
            return m_MusicVolume;
        }
        set
        {
            m_MusicVolume = value;
            UserDataPrefs.SetFloat("userDataKey_musicVolume", m_MusicVolume);

            MsgDispatcher.SendMessage("GlobalVolumeChange", VoiceType.Music, m_MusicVolume);
        }
    }
}
