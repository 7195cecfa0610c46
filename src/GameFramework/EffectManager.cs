/*
 * Spawns effect objects through the GameEffectCreate pool and tracks each one by the hash code of
 * its object. Loop and duration information is cached per resource path. GameEffectData holds one
 * live instance, the time it has been playing, and its shared EffectInfo. The first PlayEffect
 * registers a late-update handler. Each frame that handler advances the timer of non-looping
 * effects, and when one reaches its end time it stops the effect and sends "EffectPlayComplete"
 * with its guid. OnDispose unregisters the handler and clears the tables, the info cache and the
 * pool.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    public class GameEffectData
    {
        public int Guid;
        /// <summary>
        /// Seconds accumulated from Time.deltaTime by OnLateUpdate, compared against
        /// EffectInfo.EndTime.
        /// </summary>
        public float NowTime;
        public EffectInfo EffectInfo;
        public GameObject EffectObj;

        public GameEffectData(int guid, GameObject effectObj, EffectInfo effectInfo)
        {
            Guid = guid;
            EffectObj = effectObj;
            EffectInfo = effectInfo;

            NowTime = 0.0f;
        }

        public void SetEffectObjPos(Vector3 pos, bool isLocal = false)
        {
            if (EffectObj != null)
            {
                if (isLocal)
                {
                    EffectObj.transform.localPosition = pos;
                }
                else
                {
                    EffectObj.transform.position = pos;
                }
            }
        }
    }


    /// <summary>
    /// 实际特效管理器
    /// </summary>
    public class EffectManager : Singleton<EffectManager>
    {
        /// <summary>
        /// Holds every live effect. m_OnceEffects is the subset that OnLateUpdate checks for timed
        /// completion.
        /// </summary>
        private Dictionary<int, GameEffectData> m_AllEffects = new Dictionary<int, GameEffectData>();
        private Dictionary<int, GameEffectData> m_OnceEffects = new Dictionary<int, GameEffectData>();

        /// <summary>
        /// Keyed by resource path. Once a path is cached, later PlayEffect calls reuse its loop
        /// flag and end time.
        /// </summary>
        private Dictionary<string, EffectInfo> m_EffectDataCache = new Dictionary<string, EffectInfo>();
        private int m_UpdateId = 0;

        #region 预加载

        #region 常规数据

        /// <summary>
        /// The number of instances of each preload path that are spawned and returned to the pool.
        /// </summary>
        private static int m_PreLoadCount = 30;
        /// <summary>
        /// 预加载特效源
        /// </summary>
        private static string[] m_PreLoadEffects = new string[]
        {
            "Prefabs/Homeland/Effect/Scene/zzz",
        };

        #endregion
        public void PreLoadNormalEffect()
        {
            GameEffectCreate.PreLoadNormalEffect(m_PreLoadEffects, m_PreLoadCount);
        }
        #endregion

        #region 特效
        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="widgetPath">资源路径</param>
        /// <param name="effectLoopType">循环类型 None:判断是否自动循环 Looping:自动循坏 NotLooping：非自动循环</param>
        public int PlayEffect(GameObject root, string widgetPath, GameEffectType gameEffectType = GameEffectType.UI, EffectLoopType effectLoopType = EffectLoopType.None)
        {
            // UI effects go on the UIEffect layer, and everything else goes on Default.
            int effectLayer = LayerDefine.Default;
            if (gameEffectType == GameEffectType.UI)
            {
                effectLayer = LayerDefine.UIEffect;
            }

            return PlayEffect(root, widgetPath, effectLayer, effectLoopType, 0);
        }

        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="widgetPath">资源路径</param>
        /// <param name="effectLayer">层级</param>
        /// <param name="effectLoopType">循环类型 None:判断是否自动循环 Looping:自动循坏 NotLooping：非自动循环</param>
        /// <param name="customEndTime">自定义结束时间,当effectLoopType为NotLooping的时候设置有效</param>
        public int PlayEffect(GameObject root, string widgetPath, int effectLayer = 0, EffectLoopType effectLoopType = EffectLoopType.None, float customEndTime = 0.0f)
        {
            // Lazily registers the late-update handler. The handler is added only once until
            // OnDispose resets it.
            OnInit();

            int effectGuid = 0;
            GameObject effectObj = GameEffectCreate.CreateEffectObj(root, widgetPath);
            if (effectObj != null)
            {
                Util.SetLayerRecursively(effectObj, effectLayer);

                // The object's hash code becomes the guid, and 0 is returned when no object was
                // created. Assigning through the indexer replaces any entry that has the same key.
                effectGuid = effectObj.GetHashCode();

                bool isLoop = false;
                float endTime = 0.0f;

                EffectInfo effectInfo = GetEffectDataCache(widgetPath);

                // Detection and overrides run only on the first play of a path. On a cache hit,
                // effectLoopType and customEndTime are not consulted.
                if (effectInfo == null)
                {
                    GetEffectInfo(effectObj, ref isLoop, ref endTime);

                    // An explicit loop type overrides what the components report. None keeps the
                    // detected value.
                    if (effectLoopType != EffectLoopType.None)
                    {
                        if (effectLoopType == EffectLoopType.Looping)
                        {
                            isLoop = true;
                        }
                        else if (effectLoopType == EffectLoopType.NotLooping)
                        {
                            isLoop = false;
                        }
                    }

                    // A positive custom end time replaces the detected duration, whatever the loop
                    // type.
                    if (customEndTime > 0.0f)
                    {
                        endTime = customEndTime;
                    }

                    effectInfo = new EffectInfo(widgetPath, isLoop, endTime);
                    AddEffectDataCache(effectInfo);
                }

                GameEffectData gameEffectData = new GameEffectData(effectGuid, effectObj, effectInfo);

                m_AllEffects[effectGuid] = gameEffectData;
                // On a cache hit, isLoop is still false, so the entry goes into m_OnceEffects even
                // for a looping effect. OnLateUpdate skips such an entry by checking
                // EffectInfo.IsLoop.
                if (!isLoop)
                {
                    m_OnceEffects[effectGuid] = gameEffectData;
                }
            }

            return effectGuid;
        }

        public void StopEffect(int effectGuid)
        {
            GameEffectData gameEffectData = GetEffectData(effectGuid);

            if (gameEffectData != null)
            {
                // Only a live object is returned to the pool; the entry is dropped from both tables
                // even when its object was destroyed with its parent.
                if (gameEffectData.Guid != 0)
                {
                    if (gameEffectData.EffectObj != null)
                    {
                        GameEffectCreate.DestroyEffectObj(gameEffectData.EffectObj);
                    }

                    int guid = gameEffectData.Guid;
                    m_AllEffects.Remove(guid);
                    if (m_OnceEffects.ContainsKey(guid))
                    {
                        m_OnceEffects.Remove(guid);
                    }
                }
            }
        }

        public GameEffectData GetEffectData(int effectGuid)
        {
            GameEffectData gameEffectData = null;

            if (m_AllEffects != null)
            {
                if (m_AllEffects.ContainsKey(effectGuid))
                {
                    gameEffectData = m_AllEffects[effectGuid];
                }
            }

            return gameEffectData;
        }

        private void GetEffectInfo(GameObject go, ref bool isLoop, ref float endTime)
        {
            // An effect counts as looping if any animator or particle system in it loops.
            // Otherwise the end time is the longest length found. For example, an animator of 1.2
            // s and a particle system of 2.0 s give an end time of 2.0 and no loop.
            isLoop = false;
            endTime = 0;

            if (go != null)
            {
                Animator[] animatorArray = go.GetComponentsInChildren<Animator>();
                if (animatorArray.Length > 0)
                {
                    for (int i = 0; i < animatorArray.Length; i++)
                    {
                        // Only the current state of layer 0 is inspected on each animator.
                        AnimatorStateInfo animatorState = animatorArray[i].GetCurrentAnimatorStateInfo(0);
                        if (animatorState.loop)
                        {
                            isLoop = true;
                            return;
                        }

                        if (animatorState.length > endTime)
                        {
                            endTime = animatorState.length;
                        }
                    }
                }

                ParticleSystem[] particleSystemArray = go.GetComponentsInChildren<ParticleSystem>();
                if (particleSystemArray.Length > 0)
                {
                    for (int i = 0; i < particleSystemArray.Length; i++)
                    {
                        ParticleSystem particleSystem = particleSystemArray[i];
                        if (particleSystem.main.loop)
                        {
                            isLoop = true;
                            return;
                        }

                        float length = particleSystem.main.duration;
                        if (length > endTime)
                        {
                            endTime = length;
                        }
                    }
                }
            }
        }

        #endregion

        private void OnInit()
        {
            if (m_UpdateId == 0)
            {
                m_UpdateId = UpdateManager.AddLateHandle(OnLateUpdate);
            }
        }

        public void OnDispose()
        {
            if (m_UpdateId != 0)
            {
                UpdateManager.RemoveHandleById(m_UpdateId);
                m_UpdateId = 0;
            }

            ClearAllEffect();
        }

        private void ClearAllEffect()
        {
            if (m_AllEffects.Count > 0)
            {
                // The table is copied before it is enumerated.
                Dictionary<int, GameEffectData> tempSpawns = new Dictionary<int, GameEffectData>(m_AllEffects);

                Dictionary<int, GameEffectData>.Enumerator enumerator = tempSpawns.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    GameEffectData gameEffectData = enumerator.Current.Value;
                    // Objects are handed back to the pool, which is then destroyed by
                    // ClearEffectPool below.
                    GameEffectCreate.DestroyEffectObj(gameEffectData.EffectObj);
                }
            }

            m_AllEffects.Clear();
            m_OnceEffects.Clear();
            m_EffectDataCache.Clear();
            GameEffectCreate.ClearEffectPool();
        }

        private void AddEffectDataCache(EffectInfo effectInfo)
        {
            if (m_EffectDataCache != null)
            {
                // Null infos and entries with an empty path are not cached.
                if (effectInfo != null && !string.IsNullOrEmpty(effectInfo.EffectResPath))
                {
                    m_EffectDataCache[effectInfo.EffectResPath] = effectInfo;
                }
            }
        }

        private EffectInfo GetEffectDataCache(string resPath)
        {
            EffectInfo effectData = null;

            if (m_EffectDataCache != null)
            {
                if (m_EffectDataCache.ContainsKey(resPath))
                {
                    effectData = m_EffectDataCache[resPath];
                }
            }

            return effectData;
        }

        private void OnLateUpdate()
        {
            float deltaTime = Time.deltaTime;

            if (m_OnceEffects.Count > 0)
            {
                Dictionary<int, GameEffectData>.Enumerator enumerator = m_OnceEffects.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    GameEffectData gameEffectData = enumerator.Current.Value;
                    // Cached looping infos can sit in this table and are skipped here.
                    if (!gameEffectData.EffectInfo.IsLoop)
                    {
                        // With an end time of 2.0 at 60 frames per second, the effect completes
                        // after about 120 frames.
                        gameEffectData.NowTime += deltaTime;
                        if (gameEffectData.NowTime >= gameEffectData.EffectInfo.EndTime)
                        {
                            int effGuid = gameEffectData.Guid;
                            StopEffect(effGuid);

                            MsgDispatcher.SendMessage("EffectPlayComplete", new object[] { effGuid });
                            // StopEffect removes the entry from m_OnceEffects while it is being
                            // enumerated, so the loop must end here. At most one effect completes
                            // per frame, and any others are picked up on later frames.
                            break;
                        }
                    }
                }
            }
        }
    }
}
