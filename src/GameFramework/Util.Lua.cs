using System;
using GameFramework.Lua;

namespace GameFramework
{
    public static partial class Util
    {
        /// <summary>
        /// Calls the Lua function module.func and returns its results; null when Lua has not started,
        /// the function is missing or it fails (the failure is logged).
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            // Found among the registered modules rather than through GameComponent.Instance, which
            // is null from GameComponent.OnDestroy on: main.onDispose is called from there.
            LuaManager lua = GameFrameEntry.s_Modules.Find(m => m is LuaManager) as LuaManager;
            if (lua == null)
            {
                return null;
            }
            try
            {
                return lua.CallFunction(module + "." + func, args);
            }
            catch (Exception e)
            {
                LogError("CallMethod " + module + "." + func + ": " + e.Message);
                return null;
            }
        }

        /// <summary>Runs Lua's garbage collector.</summary>
        public static void ClearLuaMemory()
        {
            LuaManager lua = Utility.GetSystemModule<LuaManager>();
            lua?.LuaGC();
        }
    }
}
