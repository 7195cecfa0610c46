/*
 * Unity-side host for the framework: one persistent GameObject whose Awake builds a type-keyed
 * cache of modules taken from GameFrameEntry and then starts the entry, after which Update and
 * LateUpdate are forwarded every frame. Application pause, quit and destroy events become
 * dispatcher messages, calls into the Lua main script and, on destroy, entry shutdown. Instance
 * and GetModule return null once the component has been destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using GameFramework.Debugger;
using GameFramework.Fsm;
using GameFramework.ObjectPool;
using GameFramework.Procedure;
using GameFramework.Scene;
using GameFramework.UI;
using GameFramework.Lua;
using GameFramework.NetWork;

namespace GameFramework
{
    //Unity框架部分的入口   
    public sealed class GameComponent : MonoBehaviour
    {
        /// <summary>
        /// Keyed by module type; built once in RegisterModule and set to null in OnDestroy, after
        /// which GetModule returns null for every type.
        /// </summary>
        private Dictionary<System.Type, GameFrameModule> m_ModuleDic;
        /// <summary>
        /// Static so it outlives the destroyed instance; once true, Instance stops finding or
        /// creating a new object during application shutdown.
        /// </summary>
        static private bool m_IsDestroyed = false;
 
        public static GameComponent Instance
        {
            get
            {
                //程序关闭后（OnDestroy）不再获取它
                if (m_IsDestroyed)
                {   
                    return null;
                }
                
                //如果为空，就去找 
                if (m_Instance == null)
                {
                    //但是这里的名字换，得和你物体上挂的脚本名字一样
                    string nameC = "GameComponent";
                    // Looks up an existing scene object by name first, so a component already
                    // placed in the scene is reused instead of duplicated.
                    var go = GameObject.Find(nameC);

                    //没找到物体就新建一个
                    if (go == null)
                    {
                        go = new GameObject(nameC);
                    }
                    
                    // When the component has to be added, Unity runs its Awake right away, so
                    // modules are registered and the entry started before Instance returns.
                    m_Instance = go.GetOrAddComponent<GameComponent>();
                    //让这个类在切换场景的时候不会被销毁（子物体也会一起不销毁）
                    DontDestroyOnLoad(go);
                }
            
                return m_Instance;
            }
        }
        
        /// <summary>
        /// Returns the cached module for T, or null when the cache is gone or T was never
        /// registered; an entry stored as null is fetched again from GameFrameEntry and cached only
        /// if that call returns a module.
        /// </summary>
        internal T GetModule<T>() where T: GameFrameModule
        {
            T module = null;
            System.Type type = typeof(T);
            
            if (m_ModuleDic != null && m_ModuleDic.ContainsKey(type))
            {
                var value = m_ModuleDic[type];
                //如果在字典里面的值为空， 更新一下
                if (value == null)
                {
                    module = GameFrameEntry.GetModule<T>();
                    if (module != null)
                    {
                        m_ModuleDic[type] = module;
                    }
                }
                else
                {
                    // The as cast yields null rather than throwing if the stored value is not a T.
                    module = value as T;
                }
            }
            return module;
        }

        void Awake()
        {
            RegisterModule();
            // Sent after registration, so on first Awake listeners see an already started entry.
            MsgDispatcher.SendMessage("GameStart");
        }

        void RegisterModule()
        {
            // The null check makes registration run only once; a second call keeps the existing
            // dictionary and does not start the entry again.
            if (null == m_ModuleDic)
            {
                //声明新字典后再注册就清空了之前注册的
                m_ModuleDic = new Dictionary<System.Type, GameFrameModule>();
                CreateModule<LogManager>();
                CreateModule<FsmManager>();
                CreateModule<ObjectPoolManager>();
                CreateModule<ProcedureManager>();
                CreateModule<SceneManager>();
                CreateModule<UIManager>();
                CreateModule<PreLoadManager>();
                CreateModule<LuaManager>();
                CreateModule<NetWorkManager>();
                CreateModule<FairyUIManager>();
                // Start is called only after all ten types have been cached.
                OnEnter();
            }
        }
        void CreateModule<T>() where T: GameFrameModule
        {
            System.Type type = typeof(T);
            // Overwrites any earlier entry for the same type; the stored value may be null, which
            // GetModule later retries.
            m_ModuleDic[type] = GameFrameEntry.GetModule<T>();
        }

        void OnEnter()
        {
            GameFrameEntry.Start();
        }

        /// <summary>
        /// While paused, timeScale is 0, so deltaTime arrives as 0 while unscaledDeltaTime keeps
        /// counting real time.
        /// </summary>
        void Update()
        {
            //unscaledDeltaTime为未受时间缩放系数影响的时间间隔
            GameFrameEntry.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        void LateUpdate()
        {
            GameFrameEntry.LateUpdate();
        }

        void OnApplicationPause(bool pauseStatus)
        {
            // The delayed message goes out in both states; when pausing, the immediate GameQuit
            // message and the Lua quit hook run before time is frozen, treating a pause as a
            // possible exit.
            MsgDispatcher.SendMessageDelay("GamePause", pauseStatus);

            if (pauseStatus)
            {
                MsgDispatcher.SendMessage("GameQuit");
                OnApplicationQuitCallLua();
                SetGamePause(true);
            }
            else
            {
                SetGamePause(false);
            }

            // The Lua pause hook runs last in both branches, after the time scale has already been
            // changed.
            OnApplicationPauseCallLua(pauseStatus);
        }
        void OnApplicationQuit()
        {
            MsgDispatcher.SendMessage("GameQuit");
            OnApplicationQuitCallLua();
        }

        //游戏暂停处理
        void SetGamePause(bool isPause)
        {
            TimeManager.SetPauseState(isPause);
            UpdateManager.SetPauseState(isPause);
            InputManager.SetPauseState(isPause);
            // A timeScale of 0 stops scaled time, so the deltaTime passed to modules becomes 0; 1
            // restores normal speed.
            Time.timeScale = isPause ? 0 : 1;
        }

        void OnDestroy()
        {
            // Set first so any Instance access during the teardown below returns null instead of
            // creating a new object.
            m_IsDestroyed = true;

            m_ModuleDic = null;

            OnDisposeCallLua();
            // The Lua dispose hook runs before the entry shuts down its modules.
            GameFrameEntry.Shutdown();
        }


        void OnApplicationPauseCallLua(bool pauseStatus)
        {
            // Forwards the pause flag to the Lua side under the names main and onApplicationPause.
            Util.CallMethod("main", "onApplicationPause", pauseStatus);
        }

        void OnApplicationQuitCallLua()
        {
            Util.CallMethod("main", "onApplicationQuit");
        }
        void OnDisposeCallLua()
        {
            Util.CallMethod("main", "onDispose");
        }
        /// <summary>
        /// Cached singleton, filled lazily by the Instance getter.
        /// </summary>
        private static GameComponent m_Instance = null;
    }
}
