/*
 * A NormalPool takes part in expiry only after CreateObjectPool has added it to the static list.
 * Each frame ObjectPoolManager asks every listed pool to destroy idle objects older than its
 * expiry time, and at shutdown it destroys every pool. An object moves from Spawn, loaded or
 * reused, into the spawned map, and back to the idle list on UnSpawn. It is destroyed when it
 * expires, when the idle list is full, or by DestroyObjectPool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework.ObjectPool
{
    /// <summary>Releases the idle objects the pools have kept longer than their expiry time.</summary>
    internal class ObjectPoolManager : GameFrameModule
    {
        /// <summary>
        /// Shared by all pools; DestroyObjectPool removes a pool from it.
        /// </summary>
        internal static readonly List<NormalPool> s_Pools = new List<NormalPool>();

        internal override int Priority
        {
            get { return ModulePriority.ObjectPoolPriority; }
        }

        internal override void Start()
        {
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            // Iterating a copy keeps the loop valid if a pool is created or destroyed during the
            // frame.
            foreach (NormalPool pool in s_Pools.ToArray())
            {
                // The same real-time clock that stamps Since, so the time scale and pauses in game
                // time do not slow expiry.
                pool.ReleaseExpired(Time.realtimeSinceStartup);
            }
        }

        internal override void Shutdown()
        {
            // A copy is needed because each DestroyObjectPool removes its pool from s_Pools.
            foreach (NormalPool pool in s_Pools.ToArray())
            {
                pool.DestroyObjectPool();
            }
        }
    }

    /// <summary>
    /// Instances of prefabs loaded through ResourceManager. Spawn reuses an idle instance of the
    /// path or makes a new one; UnSpawn keeps it idle under the pool's parent (at most capacity
    /// idle objects, each for at most expireSeconds).
    /// </summary>
    public class NormalPool
    {
        private class Idle
        {
            public GameObject Obj;
            public string Path;
            public float Since;
        }

        /// <summary>
        /// Kept in the order objects came back, so Spawn reuses the earliest returned instance of a
        /// path.
        /// </summary>
        private readonly List<Idle> m_Idle = new List<Idle>();
        /// <summary>
        /// Records each object handed out and its path; UnSpawn ignores any object not recorded
        /// here.
        /// </summary>
        private readonly Dictionary<GameObject, string> m_Spawned = new Dictionary<GameObject, string>();
        private int m_Capacity;
        private float m_ExpireSeconds;
        private Transform m_Parent;

        public void CreateObjectPool(string name, int capacity, float expireSeconds, Transform parent)
        {
            m_Capacity = capacity;
            m_ExpireSeconds = expireSeconds;
            m_Parent = parent;
            ObjectPoolManager.s_Pools.Add(this);
        }

        /// <summary>Null when the prefab cannot be loaded; active says whether it comes out active.</summary>
        public GameObject Spawn(string resPath, bool active)
        {
            GameObject obj = null;
            // Unity's null check skips instances destroyed elsewhere; such entries stay in the
            // list until they expire.
            int index = m_Idle.FindIndex(i => i.Path == resPath && i.Obj != null);
            if (index >= 0)
            {
                obj = m_Idle[index].Obj;
                m_Idle.RemoveAt(index);
            }
            else
            {
                var prefab = ResourceManager.Instance.LoadAssetDataPath<GameObject>(resPath);
                if (prefab == null)
                {
                    Util.LogError("NormalPool: no prefab " + resPath);
                    return null;
                }
                // A new instance is parented to the pool's parent; a reused one is already there
                // from UnSpawn.
                obj = Object.Instantiate(prefab, m_Parent);
            }
            m_Spawned[obj] = resPath;
            obj.SetActive(active);
            return obj;
        }

        public void UnSpawn(Object obj)
        {
            var go = obj as GameObject;
            string path;
            // Nothing happens for a non-GameObject, for an object from another pool, or for one
            // already returned.
            if (go == null || !m_Spawned.TryGetValue(go, out path))
            {
                return;
            }
            m_Spawned.Remove(go);
            // With capacity 2 and two objects idle, a third returned object is destroyed; with
            // capacity 0 nothing is ever kept.
            if (m_Idle.Count >= m_Capacity)
            {
                Object.Destroy(go);
                return;
            }
            go.SetActive(false);
            // False keeps the object's local position, rotation and scale values under the new
            // parent.
            go.transform.SetParent(m_Parent, false);
            m_Idle.Add(new Idle { Obj = go, Path = path, Since = Time.realtimeSinceStartup });
        }

        public void DestroyObjectPool()
        {
            foreach (Idle idle in m_Idle)
            {
                Object.Destroy(idle.Obj);
            }
            foreach (GameObject go in m_Spawned.Keys)
            {
                Object.Destroy(go);
            }
            m_Idle.Clear();
            m_Spawned.Clear();
            ObjectPoolManager.s_Pools.Remove(this);
        }

        internal void ReleaseExpired(float now)
        {
            // FindAll returns a copy, so removing from m_Idle in the loop is allowed. With
            // expireSeconds 30, an object idle since 100 is released when now reaches 130.
            foreach (Idle idle in m_Idle.FindAll(i => now - i.Since >= m_ExpireSeconds))
            {
                Object.Destroy(idle.Obj);
                m_Idle.Remove(idle);
            }
        }
    }
}
