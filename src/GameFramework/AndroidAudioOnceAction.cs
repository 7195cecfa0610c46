/*
 * Plays one audio entry once through the Android native audio plugin rather than a Unity
 * AudioSource, and decides when it has finished by elapsed time. OnPlay loads the native sound id
 * and the clip, uses the clip only for its length, records the start time and starts a
 * volume-scaled stream. OnUpdate compares the elapsed time with that length and calls Stop. OnStop
 * then stops the stream, fires the end callback and disposes. OnPause moves the start time forward
 * by the paused span.
 */
using GameWork.Data;
using System;
using UnityEngine;

namespace GameFramework
{
    public class AndroidAudioOnceAction : AudioActionBase
    {
        private bool m_IsPause;
        private int m_AndroidStreamId;
        private double m_AudioLength;
        private double m_AfterStartTime;
        private double m_PauseTime;

        public AndroidAudioOnceAction(GameObject root, int audioId, Action<int> startCall, Action<int> endCall) : base(root, audioId, startCall, endCall)
        {

        }
        protected override void OnAwake()
        {
            
        }
        protected override void OnDispose()
        {
            m_AudioSource = null;
        }

        protected override void OnPause(bool isPause)
        {
            // The time spent paused moves the start on, so it does not count as playback.
            if (!isPause && m_IsPause)
            {
                // This runs only when going from paused to playing. For example, a pause at 5000
                // and a resume at 7000 move the start forward by 2000.
                m_AfterStartTime += TimeManager.GetNowTime() - m_PauseTime;
            }
            // This is stamped on every call, including resumes, so only the time of the latest
            // pause is used.
            m_PauseTime = TimeManager.GetNowTime();
            m_IsPause = isPause;

            // A stream id of 0 means no stream was started, so the plugin is not called.
            if(m_AndroidStreamId != 0)
            {
                if (isPause)
                {
                    AndroidNativeAudio.pause(m_AndroidStreamId);
                }
                else
                {
                    AndroidNativeAudio.resume(m_AndroidStreamId);
                }
            }
        }

        protected override AudioSource OnPlay(std_audio_data audioConfig)
        {
            if (audioConfig != null)
            {
                string resPath = audioConfig.ResPath;
                // A volume of zero or less falls back to full volume, 1.
                double vol = audioConfig.Vol <= 0 ? 1 : audioConfig.Vol;

                float settingVolume = GetSettingVolume();

                int streamID = 0;
                int audioID = 0;
                // The config volume is scaled by the settings volume. For example, 0.5 × 0.8 gives
                // 0.4.
                float realVol = (float)(vol * settingVolume);

                //--由于native 插件对audioPath处理异常处理，所以需要对audio path进行重新处理--
                audioID = AudioTools.LoadAudioId(resPath);

                AudioClip audioClip = AudioTools.LoadAudioClip(resPath);
                if (audioClip != null)
                {
                    // Unity reports the length in seconds, so a 2.5 s clip becomes 2500 here. If
                    // the clip fails to load, this stays 0 and the first OnUpdate stops the
                    // action.
                    m_AudioLength = audioClip.length * 1000;
                }

                m_AfterStartTime = TimeManager.GetNowTime();

                if (audioID != 0)
                {
                    streamID = AndroidNativeAudio.play(audioID, 1f, -1f, 1, 0, 1f);
                    m_AndroidStreamId = streamID;

                    // The volume is only applied when the plugin returned a real stream.
                    if (streamID != 0)
                    {
                        AndroidNativeAudio.setVolume(streamID, realVol, realVol);
                    }
                }
            }
            else
            {
                Stop();
            }

            // Playback runs entirely on the native stream, so no AudioSource is handed back.
            return null;
        }

        protected override void OnStop()
        {
            if (m_AndroidStreamId != 0)
            {
                AndroidNativeAudio.stop(m_AndroidStreamId);
            }

            OnEndCall();
            Dispose();
        }

        protected override void RefreshAudioVolume(VoiceType voiceType, float vol)
        {
            float volume = vol * m_Vol;

            // Other voice types are ignored, and so is a stream that never started.
            if (voiceType == m_VoiceType && m_AndroidStreamId != 0)
            {
                AndroidNativeAudio.setVolume(m_AndroidStreamId, volume, volume);
            }
        }

        protected override void OnUpdate()
        {
            if (TimeManager.GetNowTime() - m_AfterStartTime >= m_AudioLength)
            {
                Stop();
            }
        }
    }
}
