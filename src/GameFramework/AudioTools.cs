/*
 * Static helpers that create and release pooled AudioSource objects and look up the clips and
 * native ids cached by AudioResManager.
 */
using GameWork.Data;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{

    public static class AudioTools
    {
        public static int RandomId(int min, int max, List<int> arise_lst)
        {
          return  Util.RandomId(min, max, arise_lst);
        }

        //创建带AudioSource的对象
        public static AudioSource CreateAudioSource(GameObject root, string name)
        {
            // Returns null when there is no root; otherwise spawns the NormalAudio prefab through
            // GameAudioCreate under root, renames it, and returns its AudioSource component.
            if (root != null)
            {
                AudioSource audioSource = null;
                GameObject audioSourceObj = GameAudioCreate.CreateAudioObj(root, normalAudio);
                audioSourceObj.name = name;
                audioSource = audioSourceObj.GetComponent<AudioSource>();
                return audioSource;
            }
            else
            {
                return null;
            }
        }

        public static void DestroyAudioSource(AudioSource audioSource)
        {
            if (audioSource != null)
            {
                // The source is stopped before its object goes back to the pool, so the object is
                // returned silent.
                audioSource.Stop();
                GameAudioCreate.DestroyAudioObj(audioSource.gameObject);
            }
        }

        public static AudioClip LoadAudioClip(string resPath)
        {
            return AudioResManager.Instance.GetAudioClip(resPath);
        }

        /// <summary>
        /// Returns 0 until AudioResManager has loaded the path as a short sound.
        /// </summary>
        public static int LoadAudioId(string resPath)
        {
            return AudioResManager.Instance.GetAndroidAudioId(resPath);
        }
        private const string normalAudio = "Prefabs/Audio/NormalAudio";
    }
}
