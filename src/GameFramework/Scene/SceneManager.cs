/*
 * Queues scene-load requests and runs them one at a time through Unity's asynchronous scene
 * loading, raising start, progress and completion events along the way. EnterScene only enqueues;
 * Update takes the next request when no load is in flight. If the requested scene is already
 * active, Update raises completion at once instead of loading it. While a load runs, each Update
 * reports progress until it finishes, then raises completion and clears the operation so the next
 * request can start. Lua functions hook in through wrapper handlers, and all three hooks are
 * detached after the completion call, so they cover one load.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using LuaInterface;

namespace GameFramework.Scene
{
    /// <summary>
    /// 场景管理模块
    /// </summary>
    internal sealed class SceneManager : GameFrameModule
    {
        /// <summary>
        /// 开始加载
        /// </summary>
        private Action<string> m_SceneLoadStart;
        /// <summary>
        /// 完成加载
        /// </summary>
        private Action<string> m_SceneLoadComplete;
        /// <summary>
        /// 加载进度
        /// </summary>
        private Action<string, float> m_SceneProgress;
        /// <summary>
        /// 开始加载
        /// </summary>
        public event Action<string> SceneLoadStart
        {
            add
            {
                m_SceneLoadStart += value;
            }

            remove
            {
                m_SceneLoadStart -= value;
            }
        }
        /// <summary>
        /// 完成加载
        /// </summary>
        public event Action<string> SceneLoadComplete
        {
            add
            {
                m_SceneLoadComplete += value;
            }

            remove
            {
                m_SceneLoadComplete -= value;
            }
        }

        /// <summary>
        /// 加载进度
        /// </summary>
        public event Action<string, float> SceneProgress
        {
            add
            {
                m_SceneProgress += value;
            }

            remove
            {
                m_SceneProgress -= value;
            }
        }
        /// <summary>
        /// 加载场景队列
        /// </summary>
        private Queue<SceneInfo> LoadQueue = new Queue<SceneInfo>();
        internal override int Priority
        {
            get
            {
                return ModulePriority.ScenePriority;
            }
        }
        /// <summary>
        /// 当前加载场景
        /// </summary>
        private string m_NowLoadSceneName;
        /// <summary>
        /// 异步返回
        /// </summary>
        private AsyncOperation m_Async;

        /// <summary>
        /// Only one Lua function of each kind is held, and a later Add call replaces it. Each Add
        /// unsubscribes the wrapper before subscribing it, so the stored function runs once per
        /// event.
        /// </summary>
        private LuaFunction m_StartLuaCall = null;
        private LuaFunction m_ProgressLuaCall = null;
        private LuaFunction m_CompleteLuaCall = null;

        internal override void Start()
        {
        }
        /// <summary>
        /// 进入场景
        /// </summary>
        /// <param name="sceneName"></param>
        public void EnterScene(string sceneName)
        {
            // A bare name loads in Single mode, which replaces every loaded scene rather than
            // adding to them.
            EnterScene(new SceneInfo(sceneName, LoadSceneMode.Single));
        }
        /// <summary>
        /// 进入场景
        /// </summary>
        /// <param name="sceneInfo"></param>
        public void EnterScene(SceneInfo sceneInfo)
        {
            // A null request is dropped silently. Requests are not deduplicated, so a scene queued
            // twice is processed twice; the second takes the already-active branch if the first
            // load made it active.
            if (sceneInfo != null)
            {
                LoadQueue.Enqueue(sceneInfo);
            }
        }
        /// <summary>
        /// 卸载场景
        /// </summary>
        /// <param name="sceneName"></param>
        public void UnloadScene(string sceneName)
        {
            // Unloading goes straight to Unity, outside the queue and without raising any of this
            // module's events.
            UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(sceneName);
        }

        public void AddLoadStartLuaCall(LuaFunction callback)
        {
            if (callback != null)
            {
                m_StartLuaCall = callback;
                this.SceneLoadStart -= LuaStartLoadCall;
                this.SceneLoadStart += LuaStartLoadCall;
            }
        }
        public void AddLoadProgressLuaCall(LuaFunction callback)
        {
            if (callback != null)
            {
                m_ProgressLuaCall = callback;
                this.SceneProgress -= LuaProgressLoadCall;
                this.SceneProgress += LuaProgressLoadCall;
            }
        }
        public void AddLoadCompleteLuaCall(LuaFunction callback)
        {
            if (callback != null)
            {
                m_CompleteLuaCall = callback;
                this.SceneLoadComplete -= LuaCompleteLoadCall;
                this.SceneLoadComplete += LuaCompleteLoadCall;
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            //切换场景  
            if (LoadQueue != null && LoadQueue.Count > 0 && m_Async == null)
            {
                // One request is taken per Update, and only while m_Async is null, so queued
                // scenes load strictly one after another.
                SceneInfo info = LoadQueue.Dequeue();
                string toLoad = info.SceneName;

                UnityEngine.SceneManagement.Scene scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                // Only the active scene's name is compared, so a scene that is loaded but not
                // active is loaded again.
                if (scene.name != toLoad)
                {
                    LoadSceneMode mode = info.LoadType;
                    m_Async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(toLoad, mode);

                    // The AsyncOperation does not carry the scene name, so it is kept here for the
                    // progress and completion events.
                    m_NowLoadSceneName = toLoad;
                    //开始加载回调
                    if (m_SceneLoadStart != null)
                    {
                        m_SceneLoadStart(toLoad);
                    }
                }
                else
                {
                    if (null != m_SceneLoadComplete)
                    {
                        // For a scene that is already active, completion fires immediately with no
                        // start or progress event. m_Async stays null, so the next queued request
                        // can start on the following Update.
                        m_SceneLoadComplete(toLoad);
                    }
                }
            }
            //异步加载
            if (m_Async != null)
            {
                // Completion needs both flags: with activation allowed (Unity's default), isDone
                // turns true only once the scene has loaded and activated.
                if (m_Async.allowSceneActivation && m_Async.isDone)
                {
                    if (null != m_SceneLoadComplete)
                    {
                        m_SceneLoadComplete(m_NowLoadSceneName);
                    }

                    // Clearing m_Async here is what lets a later Update dequeue the next request.
                    m_Async = null;
                    m_NowLoadSceneName = null;
                }
                else
                {
                    // Unity reports progress from 0 to 1, but the frame the operation finishes
                    // takes the completion branch instead, so progress handlers may never see 1. A
                    // load started earlier in this same Update already reaches this check.
                    float progress = m_Async.progress;
                    if (null != m_SceneProgress)
                    {
                        m_SceneProgress(m_NowLoadSceneName, progress);
                    }
                }
            }
        }

        internal override void Shutdown()
        {
            // After this, Update's null check stops any new load from being dequeued, while an
            // operation already in flight still reports progress and completion.
            LoadQueue = null;
        }

        void LuaStartLoadCall(string sceneName)
        {
            if (m_StartLuaCall != null)
            {
                // The wrapper forwards the scene name as the Lua function's single argument. The
                // null check covers the window after the completion wrapper has cleared the stored
                // functions.
                m_StartLuaCall.Call<string>(sceneName);
            }
        }

        void LuaProgressLoadCall(string sceneName, float progress)
        {
            if (m_ProgressLuaCall != null)
            {
                m_ProgressLuaCall.Call<string, float>(sceneName, progress);
            }
        }

        void LuaCompleteLoadCall(string sceneName)
        {
            if (m_CompleteLuaCall != null)
            {
                try
                {
                    // The try block means a Lua error is only logged, and the cleanup below still
                    // runs.
                    m_CompleteLuaCall.Call<string>(sceneName);
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                }
                finally 
                {
                    // Every Lua hook is detached after one completion, including the immediate
                    // already-active case, so callers must add them again before the next
                    // EnterScene.
                    SceneLoadStart -= LuaStartLoadCall;
                    SceneLoadComplete -= LuaCompleteLoadCall;
                    SceneProgress -= LuaProgressLoadCall;
                    m_StartLuaCall = null;
                    m_ProgressLuaCall = null;
                    m_CompleteLuaCall = null;
                }
                
            }
        }
    }


    /// <summary>
    /// The queue holds this reference itself, so changing its public fields after EnterScene but
    /// before the request is dequeued changes what gets loaded.
    /// </summary>
    internal sealed class SceneInfo
    {
        public string SceneName;

        public LoadSceneMode LoadType;

        public SceneInfo(string sceneName, LoadSceneMode loadType)
        {
            this.SceneName = sceneName;
            this.LoadType = loadType;

        }
    }

    /// <summary>
    /// 场景名称
    /// </summary>
    public class SceneName
    {
        public const string Startup = "Startup";
        /// <summary>
        /// MainCity has the same value as PrisonCity1, so both names refer to one scene.
        /// </summary>
        public const string MainCity = "PrisonCity1";
        /// <summary>
        /// 第一个场景
        /// </summary>
        public const string PrisonCity1 = "PrisonCity1";

        public const string PrisonCity2 = "PrisonCity2";

        public const string PrisonCity3 = "PrisonCity3";

        public const string PrisonCity4 = "PrisonCity4";

        public const string PrisonCity5 = "PrisonCity5";

        public const string PrisonCity6 = "PrisonCity6";

        public const string PrisonCity7 = "PrisonCity7";

        public const string PrisonCity8 = "PrisonCity8";

        public const string PrisonCity9 = "PrisonCity9";

        public const string PrisonCity10 = "PrisonCity10";

        public const string PrisonCity11 = "PrisonCity11";
    }
}
