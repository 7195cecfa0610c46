/*
 * Wraps a single static NormalPool whose spawned effects are parented under a persistent
 * "EffectPool" GameObject. The pool and its parent are built lazily on the first create or
 * preload. ClearEffectPool destroys both, and the next create builds them again. Preloading spawns
 * loadCount instances of each path and then returns them all to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using GameFramework.ObjectPool;

namespace GameFramework
{
    public sealed class GameEffectCreate
    {
        #region 变量
        private const string spawnParentName = "EffectPool";
        private static NormalPool m_NormalPool = null;
        #endregion

        #region 特效
        private static GameObject m_EffectSpawnParent = null;

        private static void CreatePool()
        {
            CreateEffectParent();

            if (m_NormalPool == null)
            {
                m_NormalPool = new NormalPool();
                // The pool is created only once, with the fixed arguments shown, under the shared
                // parent's transform.
                m_NormalPool.CreateObjectPool(spawnParentName, 1000, 600.0f, m_EffectSpawnParent.transform);
            }
        }

        private static void CreateEffectParent()
        {
            if (m_EffectSpawnParent == null)
            {
                m_EffectSpawnParent = new GameObject(spawnParentName);
                // The parent survives scene loads, so pooled effects are kept across scenes.
                MonoBehaviour.DontDestroyOnLoad(m_EffectSpawnParent);// 切换场景不销毁
            }
        }

        private static void DestroyPool()
        {
            if (m_NormalPool != null)
            {
                m_NormalPool.DestroyObjectPool();

                m_NormalPool = null;
            }

            if (m_EffectSpawnParent != null)
            {
                GlobalUnityEngineAPI.Destroy(m_EffectSpawnParent);
            }
            // The reference is cleared even if Unity already destroyed the object, so
            // CreateEffectParent builds a new one next time.
            m_EffectSpawnParent = null;

        }

        private static GameObject CreateEffect(string resPath)
        {
            CreatePool();

            GameObject go = null;
            if (m_NormalPool != null)
            {
                go = m_NormalPool.Spawn(resPath, true);
            }

            return go;
        }

        /// <summary>
        /// After ClearEffectPool, returning an object does nothing because there is no pool.
        /// </summary>
        private static void DestroyEffect(GameObject go)
        {
            if (m_NormalPool != null)
            {
                m_NormalPool.UnSpawn(go);
            }
        }

        public static GameObject CreateEffectObj(GameObject root, string widgetPath)
        {
            GameObject effect = null;

            effect = CreateEffect(widgetPath);
            // With a null root, the effect stays wherever the pool placed it.
            if (root != null)
            {
                Util.SetParent(root, effect, true);
            }

            return effect;
        }

        public static void DestroyEffectObj(GameObject widget)
        {
            DestroyEffect(widget);
        }

        public static void ClearEffectPool()
        {
            DestroyPool();
        }

        /// <summary>
        /// 预加载特效
        /// </summary>
        /// <param name="resPaths">资源路径</param>
        public static void PreLoadNormalEffect(string[] resPaths, int loadCount = 10)
        {
            CreatePool();

            if (m_NormalPool != null)
            {
                // Every instance is held until all spawning is finished, so none is returned
                // before the next Spawn of the same path.
                List<GameObject> listWidget = new List<GameObject>();
                for (int i = 0; i < resPaths.Length; i++)
                {
                    string resPath = resPaths[i];

                    for (int j = 0; j < loadCount; j++)
                    {
                        GameObject effect = m_NormalPool.Spawn(resPath, true);
                        listWidget.Add(effect);
                    }
                }

                // 回收
                for (int i = 0; i < listWidget.Count; i++)
                {
                    // Each spawned instance is returned to the pool.
                    m_NormalPool.UnSpawn(listWidget[i]);
                }
            }
        }
        #endregion
    }
}
