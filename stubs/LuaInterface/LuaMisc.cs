// Stand-in for the ToLua runtime (namespace LuaInterface), written from its callers in src.
// Small types: constants, the callback delegate and attribute, LuaException, EventObject,
// LuaFileUtils (script lookup along the search paths), LuaCoroutine and LuaLooper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;

namespace LuaInterface
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public static class LuaIndexes
    {
        /// <summary>
        /// This is Lua 5.4's registry pseudo-index. ToLua's 5.1-style value is -10000, and ToLua
        /// also defines the globals and environment indexes, which have no counterpart here.
        /// </summary>
        public const int LUA_REGISTRYINDEX = -1001000;
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
    }

    public static class LuaConst
    {
        public static bool openLuaSocket = false;
        public static bool openLuaDebugger = false;
        public static string zbsDir = "";
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public enum EventOp { None, Add, Sub }

    // What Lua's "obj.Event + f" / "- f" builds for an event setter.
    public class EventObject
    {
        static readonly Dictionary<(Type, IntPtr), Delegate> made = new Dictionary<(Type, IntPtr), Delegate>();
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t) { type = t; }

        internal static int OpAdd(IntPtr L) { return Op(L, EventOp.Add); }
        internal static int OpSub(IntPtr L) { return Op(L, EventOp.Sub); }

        static int Op(IntPtr L, EventOp op)
        {
            EventObject ev = ToLua.ToObject(L, 1) as EventObject;
            if (ev == null) return LuaDLL.luaL_throw(L, "the left operand of an event + or - must be the event");
            Delegate d;
            // The same Lua function gives the same delegate, so that "- f" removes what "+ f" added.
            (Type, IntPtr) key = (ev.type, LuaDLL.lua_topointer(L, 2));
            if (LuaDLL.lua_type(L, 2) != LuaTypes.Function || !made.TryGetValue(key, out d))
            {
                d = (Delegate)ToLua.CheckObject(L, 2, ev.type);
                if (LuaDLL.lua_type(L, 2) == LuaTypes.Function) made[key] = d;
            }
            ToLua.Push(L, new EventObject(ev.type) { op = op, func = d });
            return 1;
        }
    }

    public class LuaFileUtils
    {
        protected static LuaFileUtils instance;
        protected readonly List<string> searchPaths = new List<string>();

        public static LuaFileUtils Instance
        {
            get { return instance ?? (instance = new LuaFileUtils()); }
            set { instance = value; }
        }

        // Takes a folder or a pattern such as "dir/?.lua".
        public bool AddSearchPath(string path, bool front = false)
        {
            if (string.IsNullOrEmpty(path)) return false;
            path = path.Replace('\\', '/');
            if (!path.Contains("?")) path = path.TrimEnd('/') + "/?.lua";
            if (searchPaths.Contains(path)) return false;
            if (front) searchPaths.Insert(0, path); else searchPaths.Add(path);
            return true;
        }

        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            if (Path.IsPathRooted(fileName) && File.Exists(fileName)) return fileName;
            string name = fileName.EndsWith(".lua") ? fileName.Substring(0, fileName.Length - 4) : fileName;
            foreach (string p in searchPaths)
            {
                string full = p.Replace("?", name);
                if (File.Exists(full)) return full;
            }
            return null;
        }

        /// <summary>
        /// This reads only loose files found along the search paths, while ToLua's file utilities
        /// can also read scripts packed in asset bundles.
        /// </summary>
        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            return path == null ? null : File.ReadAllBytes(path);
        }
    }

    // Gives Lua a global StartCoroutine(enumerator) that runs a C# IEnumerator on the behaviour.
    public static class LuaCoroutine
    {
        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            state.RegGlobal("StartCoroutine", L =>
            {
                behaviour.StartCoroutine((IEnumerator)ToLua.CheckObject(L, 1, typeof(IEnumerator)));
                return 0;
            });
        }
    }

    // Each frame calls the global Lua functions Update(deltaTime) and LateUpdate(), when defined.
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState = null;

        /// <summary>
        /// There is no FixedUpdate here, unlike ToLua's looper, which also makes a Lua call on each
        /// fixed physics step.
        /// </summary>
        void Update() { CallLua("Update", true); }

        void LateUpdate() { CallLua("LateUpdate", false); }

        void CallLua(string name, bool withDelta)
        {
            if (luaState == null || luaState.L == IntPtr.Zero) return;
            try { luaState.CallGlobal(name, withDelta ? Time.deltaTime : 0f, withDelta); }
            catch (LuaException e) { Debug.LogError(e.Message); }
            luaState.Collect();
        }

        public void Destroy() { luaState = null; }

        void OnDestroy() { luaState = null; }
    }
}
