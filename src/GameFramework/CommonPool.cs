/*
 * Keeps one shared object pool whose spawned objects live under a persistent root object named
 * CommonPool. The create and preload paths go through CreatePool, which builds the parent and pool
 * on demand, so callers need no setup step. Release goes through DestroyCommon, which does nothing
 * without a pool. ClearCommonPool tears both down, and the next create or preload call rebuilds
 * them.
 */
namespace GameFramework
{
    using System.Collections.Generic;
    using UnityEngine;

    public sealed class CommonPool
    {
        const string spawnParentName = "CommonPool";

        static GameFramework.ObjectPool.NormalPool m_NormalPool;

        static GameObject m_CommonSpawnParent;

        static void CreatePool()
        {                    
            // Runs first because CreateObjectPool below needs the parent's transform.
            CreateCommonParent();
            if (m_NormalPool == null)
            {
                m_NormalPool = new GameFramework.ObjectPool.NormalPool();
                m_NormalPool.CreateObjectPool(spawnParentName, 1000, 600, m_CommonSpawnParent.transform);
            }
        }

        static void CreateCommonParent()
        {
            if (m_CommonSpawnParent == null)
            {
                m_CommonSpawnParent = new GameObject(spawnParentName);
                // Marked to survive scene loads so the pooled objects under it are not destroyed
                // with the scene.
                Object.DontDestroyOnLoad(m_CommonSpawnParent);
            }
        }

        static void DestroyPool()
        {
            if (m_NormalPool != null)
            {
                m_NormalPool.DestroyObjectPool();
                m_NormalPool = null;               
            }
            if (m_CommonSpawnParent != null)
                GameFramework.GlobalUnityEngineAPI.Destroy(m_CommonSpawnParent);
            // Cleared even when the destroy branch is skipped, since Unity's overloaded null check
            // can report a destroyed object as null while the reference is still set.
            m_CommonSpawnParent = null;
        }

        static GameObject CreateCommon(string resPath)
        {
            CreatePool();
            GameObject widget = null;
          
            if (m_NormalPool != null)
            {
                widget = m_NormalPool.Spawn(resPath, true);
            }

            return widget;
        }

        static void DestroyCommon(GameObject go)
        {
            // If the pool was cleared or never created, the object is neither returned to a pool
            // nor destroyed.
            if (m_NormalPool != null)
            {
                m_NormalPool.UnSpawn(go);
            }
        }

        #region External

        /// <summary>
        /// Creates a common object.
        /// </summary>
        /// <param name="root">Root.</param>
        /// <param name="widgetPath">对象的完整路径，eg.Prefabs/Skill/Icon.</param>
        public static GameObject CreateCommonObj(GameObject root, string widgetPath)
        {
            GameObject obj = null;

            obj = CreateCommon(widgetPath);
            // With a null root no reparenting happens.
            if (root != null)
            {
                Util.SetParent(root, obj,true);
            }
            return obj;
        }        

        /// <summary>
        /// Destroys the common object.
        /// </summary>
        /// <param name="widget">要回收的对象.</param>
        public static void DestroyCommonObj(GameObject widget)
        {
            DestroyCommon(widget);
        }

        public static void ClearCommonPool()
        {
            DestroyPool();
        }


        /// <summary>
        /// Warms the pool by spawning loadCount instances of each path and then returning them all.
        /// For example, 3 paths with the default count of 10 give 30 spawns followed by 30
        /// unspawns.
        /// </summary>
        public static void PreLoadNormalCommon(string[] resPaths, int loadCount = 10)
        {
            CreatePool();
            if (m_NormalPool != null)
            {
                // Every spawn finishes before any unspawn, so a later spawn of the same path
                // cannot be handed an instance that was just returned.
                List<GameObject> spawnList = new List<GameObject>();
                for (int j = 0; j < resPaths.Length; j++)
                {
                    string path = resPaths[j];
                    for (int i = 0; i < loadCount; i++)
                    {
                        GameObject obj = m_NormalPool.Spawn(path, true);
                        spawnList.Add(obj);
                    }
                }

                for (int i = 0; i < spawnList.Count; i++)
                {
                    m_NormalPool.UnSpawn(spawnList[i]);
                }
            }
        }

        #endregion

    }
}
