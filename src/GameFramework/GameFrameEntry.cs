using System;
using System.Collections.Generic;

namespace GameFramework
{
    /// <summary>
    /// The module registry: GetModule creates a module once; Start, Update and LateUpdate reach every
    /// registered module in ModulePriority order, Shutdown in the reverse order, and then drops them.
    /// </summary>
    internal static class GameFrameEntry
    {
        internal static readonly List<GameFrameModule> s_Modules = new List<GameFrameModule>();

        internal static T GetModule<T>() where T : GameFrameModule
        {
            foreach (GameFrameModule m in s_Modules)
            {
                if (m.GetType() == typeof(T))
                {
                    return (T)m;
                }
            }
            T module = (T)Activator.CreateInstance(typeof(T), true);
            int index = s_Modules.FindIndex(m => m.Priority > module.Priority);
            s_Modules.Insert(index < 0 ? s_Modules.Count : index, module);
            return module;
        }

        internal static void Start()
        {
            foreach (GameFrameModule m in s_Modules.ToArray())
            {
                m.Start();
            }
        }

        internal static void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (GameFrameModule m in s_Modules.ToArray())
            {
                m.Update(elapseSeconds, realElapseSeconds);
            }
        }

        internal static void LateUpdate()
        {
            foreach (GameFrameModule m in s_Modules.ToArray())
            {
                m.LateUpdate();
            }
        }

        internal static void Shutdown()
        {
            for (int i = s_Modules.Count - 1; i >= 0; i--)
            {
                s_Modules[i].Shutdown();
            }
            s_Modules.Clear();
        }
    }

    internal static class Utility
    {
        /// <summary>The module GameComponent registered, or null when there is none or it is gone.</summary>
        internal static T GetSystemModule<T>() where T : GameFrameModule
        {
            GameComponent game = GameComponent.Instance;
            return game == null ? null : game.GetModule<T>();
        }
    }
}
