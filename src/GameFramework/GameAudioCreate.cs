/*
 * Keeps one static NormalPool of audio GameObjects, all spawned under a single "AudioPool" parent
 * marked DontDestroyOnLoad, so pooled sounds survive scene changes. The parent and pool are
 * created lazily on the first spawn. ClearAudioPool destroys both, and the next CreateAudioObj
 * builds them again.
 */
using UnityEngine;
using GameFramework.ObjectPool;

namespace GameFramework
{
    public sealed class GameAudioCreate
    {
        private const string spawnParentName = "AudioPool";
        private static NormalPool m_NormalPool = null;
        private static GameObject m_AudioSpawnParent = null;

        /// <summary>
        /// The parent must exist first because its transform is handed to the pool as the spawn
        /// root.
        /// </summary>
        private static void CreatePool()
        {
            //1.先创建GameObject,这里创建的GameObject是AudioSpawnParent
            CreateAudioParent();

            //2.创建对应的NormalPool
            if (m_NormalPool == null)
            {
                m_NormalPool = new NormalPool();
                m_NormalPool.CreateObjectPool(spawnParentName, 30, 300, m_AudioSpawnParent.transform);
            }
        }

        private static void CreateAudioParent()
        {
            if (m_AudioSpawnParent == null)
            {
                m_AudioSpawnParent = new GameObject(spawnParentName);
                GameObject.DontDestroyOnLoad(m_AudioSpawnParent);
            }
        }

        private static void DestroyPool()
        {
            if (m_NormalPool != null)
            {
                m_NormalPool.DestroyObjectPool();
                m_NormalPool = null;
            }

            if (m_AudioSpawnParent != null)
            {
                GlobalUnityEngineAPI.Destroy(m_AudioSpawnParent);
            }
            // Reset even when the object was already destroyed, so that CreateAudioParent makes a
            // new one.
            m_AudioSpawnParent = null;
        }

        private static GameObject CreateAudio(string resPath)
        {
            CreatePool();
            GameObject go = null;
            if (m_NormalPool != null)
            {
                go = m_NormalPool.Spawn(resPath, true);
            }
            return go;
        }

        private static void DestroyAudio(GameObject go)
        {
            // After ClearAudioPool there is no pool, so objects passed in here are ignored.
            if (m_NormalPool != null)
            {
                m_NormalPool.UnSpawn(go);
            }
        }

        public static GameObject CreateAudioObj(GameObject root, string widgetPath)
        {
            GameObject widget = null;
            widget = CreateAudio(widgetPath);
            if (root != null)
            {
                Util.SetParent(root, widget, true);
            }
            return widget;
        }

        public static void DestroyAudioObj(GameObject widget)
        {
            DestroyAudio(widget);
        }

        public static void ClearAudioPool()
        {
            DestroyPool();
        }
    }
}
