/*
 * Loads every configured audio asset once and caches it by resource path. OnLoadAudios registers a
 * per-frame tick with UpdateManager, reads the std_audio config, loads short sounds (ptype 1) into
 * the AndroidNativeAudio pool, and queues each entry's path with ".mp3" appended. Clips are then
 * loaded one at a time: each dequeued path yields an enumerator that OnUpdate advances every
 * frame, and LoadResRecord, called with the result, caches the clip and starts the next load. When
 * the remaining count reaches zero, the tick is removed and OnAudioResLoadFinishHandle subscribers
 * are notified.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using GameWork.Data;
using GameWork;
using ICSharpCode.SharpZipLib.Zip;
using Tools;

namespace GameFramework
{
    //负责加载所有的Audio资产
    public class AudioResManager
    {
        private static string[] resSuffix = new string[] { ".mp3", ".MP3", ".ogg", ".wav" };//常见的音频资源后缀

        private static AudioResManager _Instance = null;
        public static AudioResManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new AudioResManager();
                }
                return _Instance;
            }
        }
        
        /// <summary>
        /// Non-zero only while OnUpdate is registered with UpdateManager; 0 means no handle, so
        /// OnLoadAudios registers at most one tick at a time.
        /// </summary>
        private int m_UpdateId = 0;                                    // 主逻辑时钟Id
        private System.Collections.IEnumerator m_TickYield = null;

        /// <summary>
        /// Maps the config ResPath, without the ".mp3" suffix, to the id returned by
        /// AndroidNativeAudio.load.
        /// </summary>
        private Dictionary<string, int> m_AndroidAudioDics = new Dictionary<string, int>();

        private Dictionary<string, AudioClip> mAudioClipDics = new Dictionary<string, AudioClip>();                 // 所有的资源引用缓存

        private Queue<string> m_AudioLoadQueue = new Queue<string>();                  // 资源加载等待队列

        /// <summary>
        /// Clips still to be loaded, set to the number of distinct queued paths; for example,
        /// config paths a, a, b give 2.
        /// </summary>
        private int m_AudioClipCount = 0;

        private Action AudioResLoadFinishHandle;

        public event Action OnAudioResLoadFinishHandle
        {
            add { AudioResLoadFinishHandle += value; }
            remove { AudioResLoadFinishHandle -= value; }
        }


        public void OnLoadAudios()
        {
            if (m_UpdateId == 0) {
                m_UpdateId = UpdateManager.AddHandle(OnUpdate);
            }
            OnLoadAndroidAudios();
            OnLoadNativeAudios();
        }

        private void OnLoadAndroidAudios()
        {
            Debug.LogWarning("即将执行makePool方法");
            AndroidNativeAudio.makePool(16);//最大的并发播放的短音频媒体数量要<=32。 more than 32 then block other bg music

            List<std_audio_data> std_audio_config = StaticData.GetDataList<std_audio_data>(ConfigType.std_audio);
       
            // With no config list, nothing is queued, so completion is signalled right away.
            if (std_audio_config == null)
            {
                if (this.AudioResLoadFinishHandle != null)
                {
                    this.AudioResLoadFinishHandle();
                }
            }
            else
            {
                for (int i = 0; i < std_audio_config.Count; i++)
                {
                    string resPath = std_audio_config[i].ResPath;

                    int ptype = std_audio_config[i].Ptype;
                    string resDisPath = std_audio_config[i].ResPath + ".mp3";
                    Debug.LogWarning("即将加载的资源ptype为：" + ptype + "  resDisPath: "+ resDisPath);

                 
                    if (ptype == 1)   //1表示短音频，把所有的短音频采用AndroidNativeAudio.load(path, false, null)进行加载到调动池中
                    {
                        int id = AndroidNativeAudio.load(resDisPath, false, null);
                        m_AndroidAudioDics[resPath] = id;
                    }

                    // A repeated path is queued only once, so each file is fetched a single time.
                    if (!m_AudioLoadQueue.Contains(resDisPath))
                    {
                        Debug.LogWarning("当前添加的资源路径为:"+ resDisPath);
                        m_AudioLoadQueue.Enqueue(resDisPath);
                    }
                 }
                m_AudioClipCount = m_AudioLoadQueue.Count;
            }
        }


        //加载所有的原生AudioClip
        private void OnLoadNativeAudios()
        {
            DequeueLoadAudioClip();
        }

        private void LoadResRecord(string path, AudioClip clip)
        {
            if (!mAudioClipDics.ContainsKey(path) && clip != null)
            {
                path = FilePathHelper.RemoveExName(path);
                
                mAudioClipDics[path] = clip;
                // Clearing the enumerator stops OnUpdate from advancing the finished load until
                // DequeueLoadAudioClip assigns the next one.
                m_TickYield = null;
                m_AudioClipCount--;
                
                // The last clip removes the per-frame tick before notifying subscribers; the
                // dequeue that follows finds an empty queue and does nothing.
                if (m_AudioClipCount <=0)
                {
                    RemoveUpdate();
                    if (this.AudioResLoadFinishHandle != null)
                    {
                        this.AudioResLoadFinishHandle();
                    }
                    Debug.LogWarning("AudioClip加载完成！！");
                }
                DequeueLoadAudioClip();
            }
            else
            {

            }
        }

        private void DequeueLoadAudioClip()
        {
            if (m_AudioLoadQueue.Count > 0)
            {
                string resPath = m_AudioLoadQueue.Dequeue();
                // Only the enumerator is stored here; progress depends on OnUpdate calling
                // MoveNext each frame, and LoadResRecord receives the finished clip.
                m_TickYield = ResourceManager.Instance.WWWLoadAudioClip(resPath, LoadResRecord);
            }
        }

        private void OnUpdate()
        {
            if (m_TickYield != null)
            {
                m_TickYield.MoveNext();
            }
        }

        private void RemoveUpdate()
        {
            if (m_UpdateId != 0)
            {
                UpdateManager.RemoveHandleById(m_UpdateId);
            }
            // Reset so that a later OnLoadAudios call registers a fresh tick.
            m_UpdateId = 0;
        }

        /// <summary>
        /// Returns 0 when the path has no native id, which covers entries whose ptype is not 1 and
        /// calls made before loading.
        /// </summary>
        public int GetAndroidAudioId(string resPath)
        {
            int AudioId = 0;
            if (m_AndroidAudioDics.ContainsKey(resPath))
            {
                AudioId = m_AndroidAudioDics[resPath];
            }
            return AudioId;
        }

        /// <summary>
        /// Returns null for unknown paths and for clips whose load has not finished yet.
        /// </summary>
        public AudioClip GetAudioClip(string resPath)
        {
            AudioClip clip = null;
            if (mAudioClipDics.ContainsKey(resPath))
            {
                clip = mAudioClipDics[resPath];
            }
            return clip;
        }
    }
}
