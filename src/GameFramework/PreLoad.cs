/*
 * A generic task pool with a preload agent built on it. Tasks wait in a queue in TaskPool; each
 * Update hands at most one waiting task to each free agent and then updates every agent.
 * PreLoadAgent keeps the task it is given and, on its next update, loads the asset through the
 * helper and passes the result to the task's callback. A task that an agent starts in
 * TaskPool.Update is therefore loaded and reported within that same call.
 */
using System;
using System.Collections.Generic;
using GameFramework.Task;
using Object = UnityEngine.Object;

namespace GameFramework.Task
{
    /// <summary>Runs one task at a time.</summary>
    public interface ITaskAgent<T>
    {
        bool IsFree { get; }

        void Start(T task);

        void Update(float elapseSeconds, float realElapseSeconds);
    }

    /// <summary>Hands waiting tasks to free agents and drives the agents, once per Update.</summary>
    public class TaskPool<T>
    {
        private readonly List<ITaskAgent<T>> m_Agents = new List<ITaskAgent<T>>();
        /// <summary>
        /// First in, first out, so tasks start in the order they were added.
        /// </summary>
        private readonly Queue<T> m_Waiting = new Queue<T>();

        public void AddAgent(ITaskAgent<T> agent)
        {
            m_Agents.Add(agent);
        }

        public void AddTask(T task)
        {
            m_Waiting.Enqueue(task);
        }

        public void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (ITaskAgent<T> agent in m_Agents)
            {
                // At most one task per agent per call: with 2 free agents and 5 tasks waiting, one
                // call starts 2.
                if (agent.IsFree && m_Waiting.Count > 0)
                {
                    agent.Start(m_Waiting.Dequeue());
                }
                // Every agent is updated, free or busy, and after any start, so a just-started
                // PreLoadAgent loads its task at once.
                agent.Update(elapseSeconds, realElapseSeconds);
            }
        }

        public void Shutdown()
        {
            // Tasks still waiting are dropped, and their callbacks never run.
            m_Waiting.Clear();
            m_Agents.Clear();
        }
    }
}

namespace GameFramework
{
    public enum PreLoadType
    {
        None,
        Normal,
    }

    /// <summary>One asset to load; the callback gets (path, asset) once.</summary>
    public class PreLoadTaskBase
    {
        public PreLoadTaskBase(string assetPath, Action<string, Object> onLoaded)
        {
            AssetPath = assetPath;
            OnLoaded = onLoaded;
        }

        public string AssetPath { get; }

        public Action<string, Object> OnLoaded { get; }
    }

    /// <summary>Loads an asset through ResourceManager.</summary>
    public class PreLoadAgentHelper
    {
        public Object Load(string assetPath)
        {
            return ResourceManager.Instance.LoadAssetDataPath<Object>(assetPath);
        }
    }

    /// <summary>Loads the task it is given on its next update, then is free again.</summary>
    public class PreLoadAgent : ITaskAgent<PreLoadTaskBase>
    {
        private readonly PreLoadAgentHelper m_Helper;
        private PreLoadTaskBase m_Task;

        public PreLoadAgent(PreLoadAgentHelper helper)
        {
            m_Helper = helper;
        }

        public bool IsFree
        {
            get { return m_Task == null; }
        }

        public void Start(PreLoadTaskBase task)
        {
            m_Task = task;
        }

        public void Update(float elapseSeconds, float realElapseSeconds)
        {
            PreLoadTaskBase task = m_Task;
            if (task == null)
            {
                return;
            }
            // The agent is free again before the callback runs, so it stays usable even if the
            // callback throws.
            m_Task = null;
            // The callback gets whatever Load returns, null included, without a check.
            task.OnLoaded(task.AssetPath, m_Helper.Load(task.AssetPath));
        }
    }
}
