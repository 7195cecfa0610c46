/*
 * Plays a clip on its own AudioSource, fading it in and out over m_FadeTime milliseconds. OnPlay
 * creates the source at volume 0, seeks to the configured start, plays it and starts a fade up to
 * m_MaxVolume. OnUpdate watches the playback position and calls Stop one fade length before the
 * configured end time or the clip's end. OnStop fades down from the current volume. When that fade
 * completes, it stops the source, fires the end callback and disposes. A second Stop during the
 * fade-out disposes at once. Only one fade timer, m_FadeTimeId, is kept live at a time.
 */
using GameWork.Data;
using System;
using UnityEngine;

namespace GameFramework
{
    public class AudioFadeAction : AudioActionBase
    {
        private float m_MaxVolume;
        private float m_ClipLenght;
        private bool m_IsFadeEnding;
        private float m_StartTime;
        private float m_EndTime;
        private int m_FadeTimeId;
        private int m_FadeTime = 1000;

        public AudioFadeAction(GameObject root, int audioId, Action<int> startCall, Action<int> endCall) : base(root, audioId, startCall, endCall)
        {

        }
        protected override void OnAwake()
        {

        }
        protected override void OnDispose()
        {
            // Any pending fade timer is removed so that its callbacks do not touch the destroyed
            // source.
            if (m_FadeTimeId != 0)
            {
                TimeManager.RemoveTime(m_FadeTimeId);
                
            }

            AudioTools.DestroyAudioSource(m_AudioSource);
            m_AudioSource = null;
        }
        protected override void OnPause(bool isPause)
        {
        }

        protected override AudioSource OnPlay(std_audio_data audioConfig)
        {
            if (audioConfig != null)
            {
                string resPath = audioConfig.ResPath;

                int startTime = audioConfig.StartTime;
                int endTime = audioConfig.EndTime;

                AudioMode mode = (AudioMode)audioConfig.Atype;
                double vol = audioConfig.Vol <= 0 ? 1 : audioConfig.Vol;

                float settingVolume = GetSettingVolume();

                // Each source gets its own name, built from the audio guid.
                string audioName = "fade_" + GetAudioGuid();

                m_StartTime = startTime;
                m_EndTime = endTime;
                m_MaxVolume = (float)(vol * settingVolume);

                AudioClip audioClip = AudioTools.LoadAudioClip(resPath);
                if (audioClip != null)
                {
                    AudioSource targetAudio = AudioTools.CreateAudioSource(m_AudioRoot, audioName);
                    targetAudio.playOnAwake = false;
                    // 2D mode gives a spatial blend of 0, and any other mode gives fully 3D.
                    targetAudio.spatialBlend = (mode == AudioMode.A2D ? 0 : 1);
                    if (mode == AudioMode.A3D)
                    {
                        targetAudio.minDistance = (float)audioConfig.MinDistance;
                        targetAudio.dopplerLevel = 0;
                    }
                    targetAudio.clip = audioClip;
                    // The source starts silent so the fade-in begins from zero.
                    targetAudio.volume = 0;
                    m_ClipLenght = audioClip.length;
                    // StartTime is used as the playback position in seconds.
                    targetAudio.time = startTime;
                    targetAudio.loop = false;
                    targetAudio.Play();

                    OnFade(targetAudio, true);

                    m_IsFadeEnding = false;

                    return targetAudio;
                }
            }
            else
            {
                Stop();
            }

            return null;
        }

        protected override void OnStop()
        {
            // The first Stop starts the fade-out. A Stop that comes while that fade is running
            // skips the fade and disposes immediately.
            if (!m_IsFadeEnding)
            {
                Action onFadeEnd = () =>{
                    if (m_AudioSource != null)
                    {
                        m_AudioSource.Stop();
                    }

                    OnEndCall();
                    Dispose();

                    // The flag is cleared only after disposal, so OnUpdate cannot call Stop again
                    // while the fade-out is finishing.
                    m_IsFadeEnding = false;
                };

                m_IsFadeEnding = true;

                if (m_AudioSource != null)
                {
                    // The fade-out starts from the live volume, so stopping partway through a
                    // fade-in causes no jump upward.
                    m_MaxVolume = m_AudioSource.volume;
                }
                OnFade(m_AudioSource, false, onFadeEnd);
            }
            else
            {
                Dispose();
            }
        }

        protected override void RefreshAudioVolume(VoiceType voiceType, float vol)
        {
            if (m_VoiceType == voiceType)
            {
                // The fade target follows settings changes for this voice type, so a fade still
                // running reaches the new level.
                m_MaxVolume = vol * m_Vol;
            }

            base.RefreshAudioVolume(voiceType, vol);
        }

        private void OnFade(AudioSource audio, bool isHigh, Action onFadeEnd = null)
        {
            if (audio != null)
            {
                // The completion callback removes its own timer and sets the exact end volume.
                // Only a fade-out then runs onFadeEnd.
                TimeManager.CompleteHandler completeCallback = (id) => {
                    TimeManager.RemoveTime(id);

                    if (audio == null)
                    {
                        return;
                    }

                    if (isHigh)
                    {
                        //高音
                        audio.volume = m_MaxVolume;
                    }
                    else
                    {
                        //低音
                        audio.volume = 0;
                        if (onFadeEnd != null)
                        {
                            onFadeEnd();
                        }
                    }
                };

                TimeManager.EveryHandle everyCallback = (id, time) => {
                    if (audio == null)
                    {
                        return;
                    }

                    float val = 0;
                    if (isHigh)
                    {
                        // The fade-in and fade-out formulas mirror each other. With time at 250 of
                        // 1000, the fade-in gives 0.75 × m_MaxVolume and the fade-out gives 0.25 ×
                        // m_MaxVolume.
                        val = m_MaxVolume * ((m_FadeTime - (float)time) / m_FadeTime);
                    }
                    else
                    {
                        val = m_MaxVolume * ((float)time / m_FadeTime);
                    }

                    // Negative results are clamped to silence.
                    val = val < 0 ? 0 : val;
                    audio.volume = val;
                };

                // The earlier fade is cancelled so that a fade-in and a fade-out never drive the
                // volume at the same time.
                if (m_FadeTimeId != 0)
                {
                    TimeManager.RemoveTime(m_FadeTimeId);
                }

                m_FadeTimeId = TimeManager.SetCountDownByMillisecond(m_FadeTime, completeCallback, everyCallback);
            }
            else if (onFadeEnd != null)
            {
                // With no source there is nothing to fade: the fade ends at once.
                onFadeEnd();
            }
        }

        protected override void OnUpdate()
        {
            if (m_AudioSource != null && !m_IsFadeEnding)
            {
                //淡出停止播放
                if (m_EndTime <= 0)
                {
                    bool isPlaying = m_AudioSource.isPlaying;
                    float nowTime = m_AudioSource.time;
                    float limitTime = m_ClipLenght - (m_FadeTime / 1000f);
                    if (isPlaying && nowTime >= limitTime)
                    {
                        Stop();
                    }
                }
                else
                {
                    float nowTime = m_AudioSource.time;
                    
                    // With an EndTime of 8 and a 1000 ms fade, Stop is called once the source
                    // reaches 7 s.
                    if (nowTime >= m_EndTime - (m_FadeTime / 1000f))
                    {
                        Stop();
                    }
                }
            }
        }
    }
}
