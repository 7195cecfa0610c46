using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// Runs registered callbacks every Update or LateUpdate (ids from 1; 0 means none), delivers the
    /// delayed messages, and hosts coroutines for code that is not a MonoBehaviour.
    /// </summary>
    public class UpdateManager : MonoBehaviour
    {
        private static UpdateManager s_Instance;
        private static int s_NextId;
        private static bool s_Paused;
        private static readonly SortedDictionary<int, Action> s_Handles = new SortedDictionary<int, Action>();
        private static readonly SortedDictionary<int, Action> s_LateHandles = new SortedDictionary<int, Action>();

        public static UpdateManager Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    var go = new GameObject("UpdateManager");
                    DontDestroyOnLoad(go);
                    s_Instance = go.AddComponent<UpdateManager>();
                }
                return s_Instance;
            }
        }

        public static int AddHandle(Action onUpdate)
        {
            _ = Instance;
            s_Handles[++s_NextId] = onUpdate;
            return s_NextId;
        }

        public static int AddLateHandle(Action onLateUpdate)
        {
            _ = Instance;
            s_LateHandles[++s_NextId] = onLateUpdate;
            return s_NextId;
        }

        public static void RemoveHandleById(int id)
        {
            s_Handles.Remove(id);
            s_LateHandles.Remove(id);
        }

        /// <summary>While paused the callbacks wait; delayed messages are still delivered.</summary>
        public static void SetPauseState(bool isPause)
        {
            s_Paused = isPause;
        }

        private void Update()
        {
            MsgDispatcher.SendDelayed();
            Run(s_Handles);
        }

        private void LateUpdate()
        {
            Run(s_LateHandles);
        }

        private static void Run(SortedDictionary<int, Action> handles)
        {
            if (s_Paused)
            {
                return;
            }
            foreach (var pair in new List<KeyValuePair<int, Action>>(handles))
            {
                // A handle removed by an earlier one in this frame does not run.
                if (handles.ContainsKey(pair.Key))
                {
                    pair.Value();
                }
            }
        }
    }
}
