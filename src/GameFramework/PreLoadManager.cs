/*
 * Preloads a batch of asset paths through a task pool and reports progress and completion through
 * MsgDispatcher messages. StartTask collapses the paths into a dictionary, queues one task per
 * unique path and sets the busy flag, and Update advances the pool only while that flag is set.
 * Each task callback lowers the pending count and sends "PreLoadProgress". At zero the dictionary
 * is cleared and OnLoadComplate sends "PreLoadEnd" and resets the batch state.
 */
using System;
using System.Collections.Generic;
using GameFramework.Task;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GameFramework
{
    /// <summary>
    /// 预加载管理器。功能：按资源路径列表预加载资源，并广播加载进度与完成消息
    /// </summary>
    internal class PreLoadManager:GameFrameModule
    {
        /// <summary>
        /// 加载资源回调字典
        /// </summary>
        Dictionary<string, Action<string, Object>> m_CallBackDic;
        /// <summary>
        /// 任务池
        /// </summary>
        TaskPool<PreLoadTaskBase> m_TaskPool;
        /// <summary>
        /// 当前预加载类型
        /// </summary>
        PreLoadType m_NowPreLoadType;
        /// <summary>
        /// 任务个数
        /// </summary>
        private int m_MaxTaskCount;
        /// <summary>
        /// 当前任务执行数
        /// </summary>
        private int m_NowTaskCount;
        /// <summary>
        /// 是否执行中
        /// </summary>
        private bool m_IsTasking;


        internal override int Priority => ModulePriority.PreLoadPriority;

        /// <summary>
        /// Creates the dictionary and pool and adds one PreLoadAgent to the pool; StartTask before
        /// this would hit a null dictionary in RegisterTask.
        /// </summary>
        internal override void Start()
        {
            m_NowPreLoadType = PreLoadType.None;
            m_MaxTaskCount = 0;
            m_NowTaskCount = 0;

            m_CallBackDic = new Dictionary<string, Action<string, Object>>();
            m_TaskPool = new TaskPool<PreLoadTaskBase>();

            PreLoadAgent agent = new PreLoadAgent(new PreLoadAgentHelper());
            m_TaskPool.AddAgent(agent);
        }

        public bool StartTask(PreLoadType preLoadType, string[] resPaths)
        {
            // A call made while a batch is running is ignored and its paths are dropped, so the
            // return value is true both for a new batch and for a busy one. An empty batch ends at
            // once and gives false.
            if (!m_IsTasking)
            {
                m_NowPreLoadType = preLoadType;

                InitResPaths(resPaths);

                RegisterTask();

                m_IsTasking = true;
                if (m_MaxTaskCount <= 0)
                {
                    OnLoadComplate();
                }
            }

            return m_IsTasking;
        }

        /// <summary>
        /// 初始化资源回调字典
        /// </summary>
        /// <param name="resPaths"></param>
        private void InitResPaths(string[] resPaths)
        {
            // A null or empty array leaves the dictionary untouched, so RegisterTask counts zero.
            // Writing by key stores a repeated path once: ["a","a","b"] gives two entries.
            if (resPaths != null &&resPaths.Length>0)
            {
                for (int i = 0; i < resPaths.Length; i++)
                {
                    string resPath = resPaths[i];
                    m_CallBackDic[resPath] = new Action<string, Object>(OnFinishLoadObj);
                }
            }
        }

        /// <summary>
        /// 注册任务
        /// </summary>
        private void RegisterTask()
        {
            // The total is the number of unique paths and later divides the progress, which only
            // happens once at least one task exists.
            m_MaxTaskCount = m_CallBackDic.Count;

            if (m_MaxTaskCount > 0)
            {
                var ie = m_CallBackDic.GetEnumerator();
                while (ie.MoveNext())
                {
                    string assetPath = ie.Current.Key;
                    AddOneTask(assetPath);
                }
            }

        }

        private void AddOneTask(string assetPath)
        {
            PreLoadTaskBase task = new PreLoadTaskBase(assetPath, OnLoadTaskCallBack);
            m_TaskPool.AddTask(task);
            // Counts pending tasks from zero, as left by Start or OnLoadComplate, so after the
            // loop it equals m_MaxTaskCount.
            m_NowTaskCount++;

        }

        private void OnLoadTaskCallBack(string assetPath, Object asset)
        {
            if (m_CallBackDic.ContainsKey(assetPath))
            {
                m_CallBackDic[assetPath].Invoke(assetPath, asset);
            }

            m_NowTaskCount--;
            // With 4 tasks, the first callback leaves 3 pending and gives (4-3)/4 = 0.25; the last
            // gives 1.0.
            float progress = (float)(m_MaxTaskCount - m_NowTaskCount) / m_MaxTaskCount;
            MsgDispatcher.SendMessage("PreLoadProgress",m_NowPreLoadType,progress);

            if (m_NowTaskCount <= 0)
            {
                // Emptying the dictionary here keeps finished paths out of the next batch's count.
                m_CallBackDic.Clear();
                OnLoadComplate();
            }
        }

        private void OnFinishLoadObj(string assetPath, Object asset)
        {
        }

        private void OnLoadComplate()
        {
            m_IsTasking = false;
            // The message carries the finished batch's type, so it is sent before the type is
            // reset to None.
            MsgDispatcher.SendMessage("PreLoadEnd", m_NowPreLoadType);

            m_NowPreLoadType = PreLoadType.None;
            m_MaxTaskCount = 0;
            m_NowTaskCount = 0;
        }

        internal override void Shutdown()
        {
            m_TaskPool.Shutdown();
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            if (m_IsTasking)
            {
                m_TaskPool.Update(elapseSeconds, realElapseSeconds);
            }
        }


    }
}
