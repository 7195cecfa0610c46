// Stand-in for the ToLua runtime (namespace LuaInterface), written from its callers in src.
// LuaState: one Lua 5.4 state (KeraLua), the registration API the generated wraps use, and the
// table of C# objects that Lua holds as userdata.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const string Boot = @"
local ERR = ...
local rawget, rawset, getmetatable, error, select, tostring = rawget, rawset, getmetatable, error, select, tostring
local function check(...)
  if ... == ERR then error(select(2, ...), 2) end
  return ...
end
local function lookup(mt, key, self)
  repeat
    local v = rawget(mt, key)
    if v ~= nil then return v end
    local g = rawget(mt, '.get')
    g = g and g[key]
    if g then return g(self) end
    mt = rawget(mt, '.base')
  until not mt
end
local function store(mt, key, self, val)
  repeat
    local s = rawget(mt, '.set')
    s = s and s[key]
    if s then s(self, val) return true end
    mt = rawget(mt, '.base')
  until not mt
end
return {
  wrap = function(raw) return function(...) return check(raw(...)) end end,
  index = function(obj, key) return lookup(getmetatable(obj), key, obj) end,
  newindex = function(obj, key, val)
    if not store(getmetatable(obj), key, obj, val) then error('field or property ' .. tostring(key) .. ' does not exist', 2) end
  end,
  classmeta = {
    __index = function(t, key) return lookup(t, key, t) end,
    __newindex = function(t, key, val) if not store(t, key, t, val) then rawset(t, key, val) end end,
    __call = function(t, ...) return t.New(...) end,
  },
  get = function(t, k) return t[k] end,
  set = function(t, k, v) t[k] = v end,
  traceback = debug.traceback,
  addsearcher = function(f) table.insert(package.searchers, 2, f) end,
  ubox = setmetatable({}, {__mode = 'v'}),
}";
        const int REG = LuaIndexes.LUA_REGISTRYINDEX;
        internal static readonly IntPtr ErrKey = (IntPtr)0x70E1;
        static readonly List<LuaCSFunction> fns = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> fnIds = new Dictionary<LuaCSFunction, int>();
        static readonly LuaCSFunction dispatchFn = Dispatch, gcFn = Gc, eqFn = Eq;
        static readonly IntPtr dispatchPtr = Marshal.GetFunctionPointerForDelegate(dispatchFn);
        static readonly IntPtr gcPtr = Marshal.GetFunctionPointerForDelegate(gcFn);
        static readonly IntPtr eqPtr = Marshal.GetFunctionPointerForDelegate(eqFn);
        static readonly Dictionary<int, LuaState> states = new Dictionary<int, LuaState>();
        static int lastSid;

        internal IntPtr L;
        readonly KeraLua.Lua lua;
        readonly int sid;
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> objIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int nextId = 1;
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        internal readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();
        /// <summary>The delegate made for each Lua function (by type), so that handing the same function again gives an equal delegate.</summary>
        internal readonly Dictionary<(Type, IntPtr), Delegate> delegates = new Dictionary<(Type, IntPtr), Delegate>();
        internal readonly ConcurrentQueue<int> unrefQueue = new ConcurrentQueue<int>();
        readonly Stack<int> regStack = new Stack<int>();
        int wrapRef, indexRef, newindexRef, classmetaRef, getRef, setRef, uboxRef, globalsRef, preloadRef;
        internal int tracebackRef;
        bool preload;

        public LuaState()
        {
            lua = new KeraLua.Lua(true);
            L = lua.Handle;
            sid = ++lastSid;
            lock (states) states[sid] = this;
            LuaDLL.lua_pushinteger(L, sid);
            LuaDLL.lua_setfield(L, REG, "tolua_sid");
            if (LuaDLL.luaL_loadbuffer(L, Encoding.UTF8.GetBytes(Boot), "=tolua") != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_pushlightuserdata(L, ErrKey);
            if (LuaDLL.lua_pcallk(L, 1, 1, 0, IntPtr.Zero, IntPtr.Zero) != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
            wrapRef = FieldRef("wrap"); indexRef = FieldRef("index"); newindexRef = FieldRef("newindex");
            classmetaRef = FieldRef("classmeta"); getRef = FieldRef("get"); setRef = FieldRef("set");
            tracebackRef = FieldRef("traceback"); uboxRef = FieldRef("ubox");
            LuaDLL.lua_getfield(L, -1, "addsearcher");
            PushFunction(L, Searcher);
            LuaDLL.lua_pcallk(L, 1, 0, 0, IntPtr.Zero, IntPtr.Zero);
            LuaDLL.lua_settop(L, 0);
            LuaDLL.lua_rawgeti(L, REG, 2);
            globalsRef = LuaDLL.luaL_ref(L, REG);
            LuaDLL.lua_getfield(L, REG, "_PRELOAD");
            preloadRef = LuaDLL.luaL_ref(L, REG);
            NewClass(typeof(object), false);
            LuaDLL.lua_pop(L, 1);
            BeginClassTable(typeof(EventObject));
            RegFunction("__add", EventObject.OpAdd);
            RegFunction("__sub", EventObject.OpSub);
            EndClass();
            // As in ToLua, print writes to the engine's log, its values joined by tabs.
            LuaDLL.luaL_loadbuffer(L, Encoding.UTF8.GetBytes(PrintChunk), "=print");
            PushFunction(L, Print);
            LuaDLL.lua_pcallk(L, 1, 0, 0, IntPtr.Zero, IntPtr.Zero);
        }

        const string PrintChunk = "local log = ... print = function(...) local t = table.pack(...) for i = 1, t.n do t[i] = tostring(t[i]) end log(table.concat(t, '\\t', 1, t.n)) end";

        static int Print(IntPtr L)
        {
            UnityEngine.Debug.Log(LuaDLL.lua_tostring(L, 1));
            return 0;
        }

        int FieldRef(string name)
        {
            LuaDLL.lua_getfield(L, -1, name);
            return LuaDLL.luaL_ref(L, REG);
        }

        internal static LuaState Get(IntPtr L)
        {
            lock (states)
            {
                if (states.Count == 1) foreach (LuaState s in states.Values) return s;
                LuaDLL.lua_getfield(L, REG, "tolua_sid");
                int id = (int)LuaDLL.lua_tointegerx(L, -1, IntPtr.Zero);
                LuaDLL.lua_pop(L, 1);
                states.TryGetValue(id, out LuaState st);
                return st;
            }
        }

        static int Dispatch(IntPtr L)
        {
            LuaCSFunction f;
            lock (fns) f = fns[(int)LuaDLL.lua_tointegerx(L, LuaDLL.lua_upvalueindex(1), IntPtr.Zero)];
            int n;
            try { n = f(L); }
            catch (Exception e) { n = LuaDLL.toluaL_exception(L, e); }
            if (n != LuaDLL.ErrorResult) return n;
            string msg = LuaDLL.pendingError ?? "error in C# function";
            LuaDLL.pendingError = null;
            LuaDLL.lua_settop(L, 0);
            LuaDLL.lua_pushlightuserdata(L, ErrKey);
            LuaDLL.lua_pushstring(L, msg);
            return 2;
        }

        static int Gc(IntPtr L)
        {
            LuaState s = Get(L);
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            if (s != null && p != IntPtr.Zero) s.RemoveObject(Marshal.ReadInt32(p));
            return 0;
        }

        static int Eq(IntPtr L)
        {
            bool r;
            try { r = Equals(ToLua.ToObject(L, 1), ToLua.ToObject(L, 2)); } catch { r = false; }
            LuaDLL.lua_pushboolean(L, r);
            return 1;
        }

        // Pushes fn as a Lua function: a C closure over the static dispatcher, inside the Lua wrapper
        // that turns an error reported by the callback into error().
        internal static void PushFunction(IntPtr L, LuaCSFunction fn)
        {
            int id;
            lock (fns)
            {
                if (!fnIds.TryGetValue(fn, out id)) { id = fns.Count; fns.Add(fn); fnIds[fn] = id; }
            }
            LuaState s = Get(L);
            LuaDLL.lua_rawgeti(L, REG, s.wrapRef);
            LuaDLL.lua_pushinteger(L, id);
            LuaDLL.lua_pushcclosure(L, dispatchPtr, 1);
            LuaDLL.lua_pcallk(L, 1, 1, 0, IntPtr.Zero, IntPtr.Zero);
        }

        static int Searcher(IntPtr L)
        {
            string name = LuaDLL.lua_tostring(L, 1).Replace('.', '/');
            byte[] bytes = LuaFileUtils.Instance.ReadFile(name);
            if (bytes == null)
            {
                LuaDLL.lua_pushstring(L, "\n\tno file '" + name + ".lua' in LuaFileUtils search paths");
                return 1;
            }
            string path = LuaFileUtils.Instance.FindFile(name) ?? name;
            if (LuaDLL.luaL_loadbuffer(L, bytes, "@" + path) != 0) return LuaDLL.luaL_throw(L, LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_pushstring(L, path);
            return 2;
        }


        internal void PushUserData(IntPtr L, object o)
        {
            bool cache = !o.GetType().IsValueType;
            int id;
            if (cache && objIds.TryGetValue(o, out id))
            {
                LuaDLL.lua_rawgeti(L, REG, uboxRef);
                if (LuaDLL.lua_rawgeti(L, -1, id) == LuaTypes.UserData) { LuaDLL.lua_remove(L, -2); return; }
                LuaDLL.lua_pop(L, 2);
            }
            id = nextId++;
            objects[id] = o;
            if (cache) objIds[o] = id;
            Marshal.WriteInt32(LuaDLL.lua_newuserdatauv(L, (UIntPtr)4, 0), id);
            LuaDLL.lua_rawgeti(L, REG, MetaRef(o.GetType()));
            LuaDLL.lua_setmetatable(L, -2);
            if (!cache) return;
            LuaDLL.lua_rawgeti(L, REG, uboxRef);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_rawseti(L, -2, id);
            LuaDLL.lua_pop(L, 1);
        }

        internal object GetUserData(IntPtr L, int idx)
        {
            IntPtr p = LuaDLL.lua_touserdata(L, idx);
            if (p == IntPtr.Zero || LuaDLL.lua_getmetatable(L, idx) == 0) return null;
            LuaDLL.lua_pushstring(L, ".name");
            bool ours = LuaDLL.lua_rawget(L, -2) == LuaTypes.String;
            LuaDLL.lua_pop(L, 2);
            return ours && objects.TryGetValue(Marshal.ReadInt32(p), out object o) ? o : null;
        }

        void RemoveObject(int id)
        {
            if (objects.Remove(id, out object o) && objIds.TryGetValue(o, out int cur) && cur == id) objIds.Remove(o);
        }

        int MetaRef(Type t)
        {
            if (metaCache.TryGetValue(t, out int r)) return r;
            Type b = t;
            while (b != null && !classRefs.ContainsKey(b)) b = b.BaseType;
            r = classRefs[b ?? typeof(object)];
            metaCache[t] = r;
            return r;
        }


        // Leaves the class table of t on the stack, creating it once (from the table at the top, if fromTop).
        void NewClass(Type t, bool fromTop)
        {
            if (classRefs.TryGetValue(t, out int r))
            {
                if (fromTop) LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_rawgeti(L, REG, r);
                return;
            }
            if (fromTop && LuaDLL.lua_type(L, -1) != LuaTypes.Table) { LuaDLL.lua_pop(L, 1); fromTop = false; }
            if (!fromTop) LuaDLL.lua_createtable(L, 0, 8);
            InitLibTable();
            LuaDLL.lua_pushstring(L, t.FullName);
            LuaDLL.lua_setfield(L, -2, ".name");
            LuaDLL.lua_rawgeti(L, REG, indexRef);
            LuaDLL.lua_setfield(L, -2, "__index");
            LuaDLL.lua_rawgeti(L, REG, newindexRef);
            LuaDLL.lua_setfield(L, -2, "__newindex");
            LuaDLL.lua_pushcclosure(L, gcPtr, 0);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_pushcclosure(L, eqPtr, 0);
            LuaDLL.lua_setfield(L, -2, "__eq");
            PushFunction(L, ToLua.op_ToString);
            LuaDLL.lua_setfield(L, -2, "__tostring");
            LuaDLL.lua_pushvalue(L, -1);
            classRefs[t] = LuaDLL.luaL_ref(L, REG);
            typesByName[t.FullName] = t;
            metaCache.Clear();
            LinkBases();
        }

        void InitLibTable()
        {
            foreach (string f in new[] { ".get", ".set" })
            {
                LuaDLL.lua_pushstring(L, f);
                if (LuaDLL.lua_rawget(L, -2) != LuaTypes.Table)
                {
                    LuaDLL.lua_createtable(L, 0, 4);
                    LuaDLL.lua_setfield(L, -3, f);
                }
                LuaDLL.lua_pop(L, 1);
            }
            LuaDLL.lua_rawgeti(L, REG, classmetaRef);
            LuaDLL.lua_setmetatable(L, -2);
        }

        void LinkBases()
        {
            foreach (KeyValuePair<Type, int> kv in classRefs)
            {
                if (kv.Key == typeof(object)) continue;
                Type b = kv.Key.BaseType;
                while (b != null && !classRefs.ContainsKey(b)) b = b.BaseType;
                LuaDLL.lua_rawgeti(L, REG, kv.Value);
                LuaDLL.lua_rawgeti(L, REG, classRefs[b ?? typeof(object)]);
                LuaDLL.lua_setfield(L, -2, ".base");
                LuaDLL.lua_pop(L, 1);
            }
        }

        void PushCurrent()
        {
            LuaDLL.lua_rawgeti(L, REG, regStack.Count > 0 ? regStack.Peek() : globalsRef);
        }

        // Pushes the table at the dotted name inside the current table, creating the missing parts.
        void PushSubTable(string name, bool create)
        {
            PushCurrent();
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                LuaDLL.lua_pushstring(L, parts[i]);
                if (LuaDLL.lua_rawget(L, -2) != LuaTypes.Table && (create || i < parts.Length - 1))
                {
                    LuaDLL.lua_pop(L, 1);
                    LuaDLL.lua_createtable(L, 0, 4);
                    LuaDLL.lua_pushstring(L, parts[i]);
                    LuaDLL.lua_pushvalue(L, -2);
                    LuaDLL.lua_rawset(L, -4);
                }
                LuaDLL.lua_remove(L, -2);
            }
        }

        void SetInCurrent(string name)
        {
            int dot = name.LastIndexOf('.');
            if (dot >= 0) PushSubTable(name.Substring(0, dot), true); else PushCurrent();
            LuaDLL.lua_pushstring(L, name.Substring(dot + 1));
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        public void BeginModule(string name)
        {
            if (name == null) LuaDLL.lua_rawgeti(L, REG, globalsRef);
            else PushSubTable(name, true);
            regStack.Push(LuaDLL.luaL_ref(L, REG));
        }

        public void EndModule() { EndTable(); }

        void EndTable()
        {
            if (regStack.Count > 0) LuaDLL.luaL_unref(L, REG, regStack.Pop());
        }

        void BeginClassTable(Type t)
        {
            NewClass(t, false);
            regStack.Push(LuaDLL.luaL_ref(L, REG));
        }

        static string LuaName(Type t)
        {
            int tick = t.Name.IndexOf('`');
            return tick < 0 ? t.Name : t.Name.Substring(0, tick);
        }

        /// <summary>
        /// The baseType argument is ignored, unlike in ToLua, where it sets the base. The Lua base
        /// of a class comes from the nearest registered type in its C# BaseType chain, as LinkBases
        /// links it, so a baseType that differs from that chain has no effect.
        /// </summary>
        public int BeginClass(Type t, Type baseType, string name = null)
        {
            name = name ?? LuaName(t);
            if (!classRefs.ContainsKey(t)) PushSubTable(name, false);
            NewClass(t, !classRefs.ContainsKey(t));
            SetInCurrent(name);
            int r = classRefs[t];
            regStack.Push(LuaDLL.luaL_ref(L, REG));
            return r;
        }

        public void EndClass() { EndTable(); }

        public int BeginEnum(Type t)
        {
            int r = BeginClass(t, null);
            RegFunction("ToInt", ToLua.EnumToInt);
            return r;
        }

        public void EndEnum() { EndTable(); }

        public void BeginStaticLibs(string name)
        {
            PushSubTable(name, true);
            InitLibTable();
            regStack.Push(LuaDLL.luaL_ref(L, REG));
        }

        public void EndStaticLibs() { EndTable(); }

        public void RegFunction(string name, LuaCSFunction func)
        {
            if (preload)
            {
                LuaDLL.lua_rawgeti(L, REG, preloadRef);
                PushFunction(L, func);
                LuaDLL.lua_setfield(L, -2, name);
                LuaDLL.lua_pop(L, 1);
                return;
            }
            PushCurrent();
            PushFunction(L, func);
            LuaDLL.lua_setfield(L, -2, name);
            LuaDLL.lua_pop(L, 1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushCurrent();
            if (get != null) SetAccessor(".get", name, get);
            if (set != null) SetAccessor(".set", name, set);
            LuaDLL.lua_pop(L, 1);
        }

        void SetAccessor(string kind, string name, LuaCSFunction fn)
        {
            LuaDLL.lua_getfield(L, -1, kind);
            PushFunction(L, fn);
            LuaDLL.lua_setfield(L, -2, name);
            LuaDLL.lua_pop(L, 1);
        }

        public void BeginPreLoad() { preload = true; }
        public void EndPreLoad() { preload = false; }

        internal void RegGlobal(string name, LuaCSFunction fn)
        {
            LuaDLL.lua_rawgeti(L, REG, globalsRef);
            PushFunction(L, fn);
            LuaDLL.lua_setfield(L, -2, name);
            LuaDLL.lua_pop(L, 1);
        }


        public void OpenLibs(LuaCSFunction open)
        {
            PushFunction(L, open);
            if (LuaDLL.lua_pcallk(L, 0, 1, 0, IntPtr.Zero, IntPtr.Zero) != 0) ThrowTop(LuaDLL.lua_gettop(L) - 1);
        }

        internal void ThrowTop(int oldTop)
        {
            string msg = LuaDLL.lua_tostring(L, -1) ?? "unknown Lua error";
            LuaDLL.lua_settop(L, oldTop);
            throw new LuaException(msg);
        }

        void Run(byte[] chunk, string chunkName)
        {
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_rawgeti(L, REG, tracebackRef);
            if (LuaDLL.luaL_loadbuffer(L, chunk, chunkName) != 0) ThrowTop(top);
            if (LuaDLL.lua_pcallk(L, 0, 0, top + 1, IntPtr.Zero, IntPtr.Zero) != 0) ThrowTop(top);
            LuaDLL.lua_settop(L, top);
        }

        public void DoFile(string fileName)
        {
            byte[] bytes = LuaFileUtils.Instance.ReadFile(fileName);
            if (bytes == null) throw new LuaException("cannot open " + fileName + ": not found in the search paths");
            Run(bytes, "@" + (LuaFileUtils.Instance.FindFile(fileName) ?? fileName));
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs") { Run(Encoding.UTF8.GetBytes(chunk), chunkName); }

        public void LuaDoString(string chunk, string chunkName = "LuaDoString") { Run(Encoding.UTF8.GetBytes(chunk), chunkName); }

        public void AddSearchPath(string fullPath) { LuaFileUtils.Instance.AddSearchPath(fullPath); }

        /// <summary>
        /// ToLua's Start loads its base Lua scripts. This one only releases the references queued
        /// by finalizers and runs a full garbage collection.
        /// </summary>
        public void Start()
        {
            Collect();
            LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
        }

        // Pushes t[key] (metamethods honoured, errors give nil) in place of the table at the top.
        internal bool ProtectedGet(string key)
        {
            int t = LuaDLL.lua_type(L, -1);
            if (t != LuaTypes.Table && t != LuaTypes.UserData) { LuaDLL.lua_pop(L, 1); LuaDLL.lua_pushnil(L); return false; }
            LuaDLL.lua_rawgeti(L, REG, getRef);
            LuaDLL.lua_insert(L, -2);
            LuaDLL.lua_pushstring(L, key);
            if (LuaDLL.lua_pcallk(L, 2, 1, 0, IntPtr.Zero, IntPtr.Zero) == 0) return true;
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_pushnil(L);
            return false;
        }

        internal void PushPath(string path)
        {
            LuaDLL.lua_rawgeti(L, REG, globalsRef);
            if (string.IsNullOrEmpty(path)) return;
            foreach (string part in path.Split('.')) ProtectedGet(part);
        }

        // Sets t[key] = value for the table at index tIdx, metamethods honoured.
        internal void ProtectedSet(int tIdx, object key, object value)
        {
            tIdx = LuaDLL.lua_absindex(L, tIdx);
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_rawgeti(L, REG, setRef);
            LuaDLL.lua_pushvalue(L, tIdx);
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            if (LuaDLL.lua_pcallk(L, 3, 0, 0, IntPtr.Zero, IntPtr.Zero) != 0) ThrowTop(top);
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            PushPath(name);
            if (LuaDLL.lua_type(L, -1) == LuaTypes.Function) return new LuaFunction(LuaDLL.luaL_ref(L, REG), this);
            LuaDLL.lua_pop(L, 1);
            if (beLogMiss) UnityEngine.Debug.LogWarning("Lua function " + name + " does not exist");
            return null;
        }

        public object this[string fullPath]
        {
            get
            {
                PushPath(fullPath);
                object o = ToLua.ToVarObject(L, -1);
                LuaDLL.lua_pop(L, 1);
                return o;
            }
            set
            {
                int dot = fullPath.LastIndexOf('.');
                PushPath(dot < 0 ? null : fullPath.Substring(0, dot));
                if (LuaDLL.lua_type(L, -1) == LuaTypes.Table) ProtectedSet(-1, fullPath.Substring(dot + 1), value);
                LuaDLL.lua_pop(L, 1);
            }
        }

        public void LuaSetTop(int newTop) { LuaDLL.lua_settop(L, newTop); }
        public void LuaGetField(int index, string key) { LuaDLL.lua_getfield(L, index, key); }
        public void LuaSetField(int index, string key) { LuaDLL.lua_setfield(L, index, key); }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            Collect();
            return lua.GarbageCollector((KeraLua.LuaGC)(int)what, data);
        }

        internal void Collect()
        {
            while (unrefQueue.TryDequeue(out int r)) LuaDLL.luaL_unref(L, REG, r);
        }

        // Calls the global function name, if there is one; used by LuaLooper each frame.
        internal void CallGlobal(string name, float arg, bool withArg)
        {
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_rawgeti(L, REG, tracebackRef);
            PushPath(name);
            if (LuaDLL.lua_type(L, -1) != LuaTypes.Function) { LuaDLL.lua_settop(L, top); return; }
            if (withArg) LuaDLL.lua_pushnumber(L, (double)arg);
            if (LuaDLL.lua_pcallk(L, withArg ? 1 : 0, 0, top + 1, IntPtr.Zero, IntPtr.Zero) != 0) ThrowTop(top);
            LuaDLL.lua_settop(L, top);
        }

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            lock (states) states.Remove(sid);
            L = IntPtr.Zero;
            lua.Dispose();
            objects.Clear();
            objIds.Clear();
        }
    }
}
