/*
 * Base for one playing sound, driven from its constructor: it looks up the std_audio row,
 * registers for volume and pause messages and for per-frame updates, runs the subclass's OnAwake
 * and OnPlay, and only then keeps the returned source and reports the start. Dispose removes those
 * registrations once and then calls OnDispose. Subclasses decide when to call Dispose and
 * OnEndCall.
 */
using System;
using GameWork.Data;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// One sound being played: reads its std_audio row, plays it through the subclass's OnPlay,
    /// reports start and end, updates every frame, follows the volume settings ("GlobalVolumeChange")
    /// and the game's pause ("GamePause"). Ids from 1001 up are music, lower ids are sounds.
    /// </summary>
    public abstract class AudioActionBase
    {
        /// <summary>
        /// Counter shared by all instances; each new instance takes the next value, so the first
        /// one made gets 1.
        /// </summary>
        private static int s_Guid;
        private readonly int m_Guid = ++s_Guid;
        private readonly int m_AudioId;
        private readonly Action<int> m_EndCall;
        private readonly int m_UpdateId;
        /// <summary>
        /// Set only by Dispose; it stops Stop, Update and the end of the constructor from reaching
        /// a disposed sound.
        /// </summary>
        private bool m_Disposed;

        protected AudioSource m_AudioSource;
        protected GameObject m_AudioRoot;
        protected VoiceType m_VoiceType;
        protected float m_Vol;

        protected AudioActionBase(GameObject root, int audioId, Action<int> startCall, Action<int> endCall)
        {
            m_AudioRoot = root;
            m_AudioId = audioId;
            m_EndCall = endCall;
            // For example, id 1001 follows the music volume and id 1000 the sound volume.
            m_VoiceType = audioId >= 1001 ? VoiceType.Music : VoiceType.Sound;
            std_audio_data config = StaticData.GetData<std_audio_data>(ConfigType.std_audio, audioId);
            // A missing row or a Vol of 0 or less gives 1, so the source plays at the setting
            // volume alone; a Vol of 0.5 halves it.
            m_Vol = config == null || config.Vol <= 0 ? 1 : (float)config.Vol;
            // The registrations come before OnAwake and OnPlay, so a subclass that calls Dispose
            // inside them removes them again.
            MsgDispatcher.AddEventListener("GlobalVolumeChange", OnVolumeChange);
            MsgDispatcher.AddEventListener("GamePause", OnGamePause);
            m_UpdateId = UpdateManager.AddHandle(Update);
            OnAwake();
            AudioSource source = OnPlay(config);
            // When OnAwake or OnPlay disposed the sound, the source is not kept and startCall is
            // not invoked.
            if (!m_Disposed)
            {
                // Until this assignment m_AudioSource is null, so RefreshAudioVolume changes
                // nothing during OnAwake and OnPlay.
                m_AudioSource = source;
                startCall?.Invoke(audioId);
            }
        }

        public void Stop()
        {
            if (!m_Disposed)
            {
                OnStop();
            }
        }

        protected float GetSettingVolume()
        {
            return m_VoiceType == VoiceType.Music ? SettingManager.MusicVolume : SettingManager.SoundVolume;
        }

        protected int GetAudioGuid()
        {
            return m_Guid;
        }

        protected void Dispose()
        {
            // A second call returns here, so Dispose may be called more than once.
            if (m_Disposed)
            {
                return;
            }
            m_Disposed = true;
            UpdateManager.RemoveHandleById(m_UpdateId);
            MsgDispatcher.RemoveEventListener("GlobalVolumeChange", OnVolumeChange);
            MsgDispatcher.RemoveEventListener("GamePause", OnGamePause);
            OnDispose();
        }

        /// <summary>
        /// The base class never calls this itself; a subclass calls it when its sound ends.
        /// </summary>
        protected void OnEndCall()
        {
            m_EndCall?.Invoke(m_AudioId);
        }

        protected abstract void OnAwake();

        protected abstract void OnDispose();

        protected abstract void OnPause(bool isPause);

        protected abstract AudioSource OnPlay(std_audio_data audioConfig);

        protected abstract void OnStop();

        protected abstract void OnUpdate();

        /// <summary>The setting's volume times this sound's own volume.</summary>
        protected virtual void RefreshAudioVolume(VoiceType voiceType, float vol)
        {
            if (voiceType == m_VoiceType && m_AudioSource != null)
            {
                // For example, a setting of 0.8 and a row volume of 0.5 give 0.4.
                m_AudioSource.volume = vol * m_Vol;
            }
        }

        private void Update()
        {
            if (!m_Disposed)
            {
                OnUpdate();
            }
        }

        private void OnVolumeChange(params object[] args)
        {
            // The message must carry a VoiceType and then a boxed float; any other types throw an
            // InvalidCastException here.
            RefreshAudioVolume((VoiceType)args[0], (float)args[1]);
        }

        private void OnGamePause(params object[] args)
        {
            // The message must carry a bool: true pauses, false resumes.
            OnPause((bool)args[0]);
        }
    }
}
