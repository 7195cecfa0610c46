/*
 * Owns the LuaState used by the game and runs it as a framework module. Start creates the state,
 * opens native libraries and the generated bindings, and optionally opens socket and debugger
 * support. InitStart must follow: it adds script search paths, starts the state, preloads the
 * protobuf modules and attaches a LuaLooper to the game component's object. After that, DoFile,
 * DoString, CallFunction and SetGlobalValue run code in the state. Shutdown destroys the looper
 * before disposing the state.
 */
using GameFramework;
using LuaInterface;
using System;
using System.IO;
using UnityEngine;

namespace GameFramework.Lua
{
    internal sealed class LuaManager : GameFrameModule
    {
        /// <summary>
        /// Null before Start and after Shutdown. LuaGC and SetGlobalValue check for null; the other
        /// members assume a live state.
        /// </summary>
        private LuaState luaState = null;
        private LuaLooper loop = null;
        private bool openLuaSocket = false;
        private bool beZbStart = false;

        internal override int Priority
        {
            get
            {
                return ModulePriority.LuaPriority;
            }
        }

        internal override void Start()
        {
            luaState = new LuaState();
            OpenLibs();
            // Empties the Lua stack, discarding values that library setup leaves behind, such as
            // the _LOADED table that OpenCJson pushes.
            luaState.LuaSetTop(0);
            Bind();
        }


        //绑定工程配置文件
        void Bind()
        {
            // Generated wrappers and delegate factories are registered here, before any script
            // runs.
            LuaBinder.Bind(luaState);
            DelegateFactory.Init();
            LuaCoroutine.Register(luaState, GameComponent.Instance);
        }

        public void InitStart()
        {
            // Search paths are added before luaState.Start, so scripts loaded during start can be
            // found. The looper is attached last, once the state is running.
            InitLuaPath();
            luaState.Start();
            OpenLuaProtobuf();
            StartLooper();
        }
        private void StartLooper()
        {
            // Adds the looper as a component and hands it this state. Shutdown destroys it before
            // the state is disposed.
            loop = GameComponent.Instance.gameObject.AddComponent<LuaLooper>();
            loop.luaState = luaState;
        }

        void OpenCJson()
        {
            // Pushes the registry's _LOADED table so each opened module can be stored in it, at
            // stack index -2, under its require name. Then require "cjson" and require
            // "cjson.safe" return these modules without searching for files.
            luaState.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            luaState.OpenLibs(LuaDLL.luaopen_cjson);
            luaState.LuaSetField(-2, "cjson");

            luaState.OpenLibs(LuaDLL.luaopen_cjson_safe);
            luaState.LuaSetField(-2, "cjson.safe");
        }

        void OpenLibs()
        {
            luaState.OpenLibs(LuaDLL.luaopen_pb);
            luaState.OpenLibs(LuaDLL.luaopen_struct);
            luaState.OpenLibs(LuaDLL.luaopen_lpeg);
            luaState.OpenLibs(LuaDLL.luaopen_pb_io);
            luaState.OpenLibs(LuaDLL.luaopen_pb_conv);
            luaState.OpenLibs(LuaDLL.luaopen_pb_buffer);
            luaState.OpenLibs(LuaDLL.luaopen_pb_slice);

            // LuaConst flags are static, so when OpenLuaSocket sets openLuaSocket to true,
            // OpenZbsDebugger and later checks see it.
            if (LuaConst.openLuaSocket)
            {
                OpenLuaSocket();
            }

            if (LuaConst.openLuaDebugger)
            {
                OpenZbsDebugger();
            }

            OpenCJson();
        }

        public void OpenZbsDebugger(string ip = "localhost")
        {
            // Throws when the debugger directory is missing. The socket library is opened first if
            // it is not already open.
            if (!Directory.Exists(LuaConst.zbsDir))
            {
                throw new GameFrameworkException("ZeroBraneStudio not install or LuaConst.zbsDir not right");
            }

            if (!LuaConst.openLuaSocket)
            {
                OpenLuaSocket();
            }

            if (!string.IsNullOrEmpty(LuaConst.zbsDir))
            {
                luaState.AddSearchPath(LuaConst.zbsDir);
            }

            // Sets the Lua global DebugServerIp to ip, "localhost" by default. The chunk name is
            // what Lua reports in errors raised by this line.
            luaState.LuaDoString(string.Format("DebugServerIp = '{0}'", ip), "@LuaClient.cs");
        }

        /// <summary>
        /// Callbacks that native code calls must be static and marked MonoPInvokeCallback so
        /// ahead-of-time compiled platforms can invoke them. Each wrapper only forwards to its
        /// native module opener.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_PB(IntPtr L)
        {
            return LuaDLL.luaopen_pb(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_PB_IO(IntPtr L)
        {
            return LuaDLL.luaopen_pb_io(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_PB_CONV(IntPtr L)
        {
            return LuaDLL.luaopen_pb_conv(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_PB_BUFFER(IntPtr L)
        {
            return LuaDLL.luaopen_pb_buffer(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_PB_SLICE(IntPtr L)
        {
            return LuaDLL.luaopen_pb_slice(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_Socket_Core(IntPtr L)
        {
            return LuaDLL.luaopen_socket_core(L);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LuaOpen_Mime_Core(IntPtr L)
        {
            return LuaDLL.luaopen_mime_core(L);
        }

        void OpenLuaSocket()
        {
            LuaConst.openLuaSocket = true;

            // Openers registered between BeginPreLoad and EndPreLoad become preload entries,
            // opened when a script requires that name.
            luaState.BeginPreLoad();
            luaState.RegFunction("socket.core", LuaOpen_Socket_Core);
            luaState.RegFunction("mime.core", LuaOpen_Mime_Core);
            luaState.RegFunction("pb", LuaOpen_PB);
            luaState.RegFunction("pb.io", LuaOpen_PB_IO);
            luaState.RegFunction("pb.conv", LuaOpen_PB_CONV);
            luaState.RegFunction("pb.buffer", LuaOpen_PB_BUFFER);
            luaState.RegFunction("pb.slice", LuaOpen_PB_SLICE);
            luaState.EndPreLoad();
        }

        void OpenLuaProtobuf()
        {
            luaState.BeginPreLoad();
            luaState.RegFunction("pb", LuaOpen_PB);
            luaState.RegFunction("pb.io", LuaOpen_PB_IO);
            luaState.RegFunction("pb.conv", LuaOpen_PB_CONV);
            luaState.RegFunction("pb.buffer", LuaOpen_PB_BUFFER);
            luaState.RegFunction("pb.slice", LuaOpen_PB_SLICE);
            luaState.EndPreLoad();
        }

        void InitLuaPath()
        {
            string rootPath = GamePath.Instance.LuaRootPath;
            // Scripts are searched under LuaScript and ToLuaScript below GamePath's Lua root.
            luaState.AddSearchPath(rootPath + "/LuaScript");
            luaState.AddSearchPath(rootPath + "/ToLuaScript");
        }

        public void DoFile(string filename)
        {
            luaState.DoFile(filename);
        }

        public void DoString(string chunk)
        {
            luaState.DoString(chunk, "LuaState.cs");
        }

        public object[] CallFunction(string funcName, params object[] args)
        {
            // Returns null when the function is not found. Otherwise it calls the function with
            // args, disposes the reference and returns the results.
            LuaFunction func = luaState.GetFunction(funcName, true);
            if (func != null)
            {
                object[] ret = func.LazyCall(args);
                func.Dispose();
                return ret;
            }
            return null;
        }

        public LuaFunction GetFunction(string funcName)
        {
            return luaState.GetFunction(funcName, true);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {

        }

        public void LuaGC()
        {
            if (luaState != null)
            {
                luaState.LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
            }
        }

        /// <summary>
        /// 清理变量
        /// </summary>
        internal override void Shutdown()
        {
            if (luaState != null)
            {
                // luaState is cleared before teardown, so null-checking members such as LuaGC and
                // SetGlobalValue do nothing while the looper and state are being destroyed.
                LuaState state = luaState;
                luaState = null;

                if (loop != null)
                {
                    loop.Destroy();
                    loop = null;
                }

                state.Dispose();
            }
        }

        public void SetGlobalValue(string key, object value)
        {
            if (luaState != null)
            {
                // Sets a Lua global. Does nothing before Start or after Shutdown.
                luaState[key] = value;
            }
        }
    }
}
