// Stand-in for the ToLua runtime (namespace LuaInterface), written from its callers in src.
// References from C# to Lua values (functions and tables), LuaDelegate and LuaByteBuffer.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        const int REG = LuaIndexes.LUA_REGISTRYINDEX;
        internal int reference;
        internal LuaState luaState;

        internal LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        // A reference dropped without Dispose is released by the state on the main thread later.
        ~LuaBaseRef()
        {
            if (IsAlive) luaState.unrefQueue.Enqueue(reference);
        }

        public bool IsAlive { get { return reference > 0 && luaState != null && luaState.L != IntPtr.Zero; } }

        public void Dispose()
        {
            if (IsAlive) LuaDLL.luaL_unref(luaState.L, REG, reference);
            reference = -1;
            GC.SuppressFinalize(this);
        }

        internal void PushSelf(IntPtr L)
        {
            if (IsAlive) LuaDLL.lua_rawgeti(L, REG, reference);
            else LuaDLL.lua_pushnil(L);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> frames = new Stack<int>();
        int cursor;

        internal LuaFunction(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        public void BeginPCall()
        {
            if (!IsAlive) throw new LuaException("call of a disposed LuaFunction");
            frames.Push(LuaDLL.lua_gettop(L));
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, luaState.tracebackRef);
            PushSelf(L);
        }

        public void Push(int n) { LuaDLL.lua_pushinteger(L, n); }
        public void Push(uint n) { LuaDLL.lua_pushinteger(L, n); }
        public void Push(float n) { LuaDLL.lua_pushnumber(L, (double)n); }
        public void Push(double n) { LuaDLL.lua_pushnumber(L, n); }
        public void Push(LuaTable t) { ToLua.Push(L, t); }
        public void Push(object o) { ToLua.Push(L, o); }
        public void PushObject(object o) { ToLua.Push(L, o); }

        public void PCall()
        {
            int top = frames.Peek();
            if (LuaDLL.lua_pcallk(L, LuaDLL.lua_gettop(L) - top - 2, -1, top + 1, IntPtr.Zero, IntPtr.Zero) != 0)
            {
                frames.Pop();
                luaState.ThrowTop(top);
            }
            cursor = top + 2;
        }

        public double CheckNumber()
        {
            if (!LuaDLL.lua_isnumber(L, cursor)) throw new LuaException("Lua function result #" + (cursor - frames.Peek() - 1) + ": number expected, got " + LuaDLL.luaL_typename(L, cursor));
            return LuaDLL.lua_tonumber(L, cursor++);
        }

        public bool CheckBoolean()
        {
            if (LuaDLL.lua_type(L, cursor) != LuaTypes.Boolean) throw new LuaException("Lua function result #" + (cursor - frames.Peek() - 1) + ": boolean expected, got " + LuaDLL.luaL_typename(L, cursor));
            return LuaDLL.lua_toboolean(L, cursor++);
        }

        // Any other result type (string, struct, object), converted as the wraps convert arguments.
        public T CheckValue<T>()
        {
            return (T)ToLua.Convert(L, cursor++, typeof(T));
        }

        public void EndPCall()
        {
            if (frames.Count > 0) LuaDLL.lua_settop(L, frames.Pop());
        }

        object[] Results()
        {
            int n = LuaDLL.lua_gettop(L) - cursor + 1;
            if (n <= 0) return null;
            object[] r = new object[n];
            for (int i = 0; i < n; i++) r[i] = ToLua.ToVarObject(L, cursor + i);
            return r;
        }

        R Result<R>()
        {
            try { return typeof(R) == typeof(object[]) ? (R)(object)Results() : (R)ToLua.Convert(L, cursor, typeof(R)); }
            finally { EndPCall(); }
        }

        public void Call() { BeginPCall(); PCall(); EndPCall(); }
        public void Call<T1>(T1 arg1) { BeginPCall(); Push((object)arg1); PCall(); EndPCall(); }
        public void Call<T1, T2>(T1 arg1, T2 arg2) { BeginPCall(); Push((object)arg1); Push((object)arg2); PCall(); EndPCall(); }
        public R Invoke<R>() { BeginPCall(); PCall(); return Result<R>(); }
        public R Invoke<T1, R>(T1 arg1) { BeginPCall(); Push((object)arg1); PCall(); return Result<R>(); }

        public object[] LazyCall(params object[] args)
        {
            BeginPCall();
            if (args != null) foreach (object a in args) Push(a);
            PCall();
            return Result<object[]>();
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(int reference, LuaState state) : base(reference, state) { }

        public object this[string key]
        {
            get
            {
                if (!IsAlive) return null;
                IntPtr L = luaState.L;
                PushSelf(L);
                luaState.ProtectedGet(key);
                object o = ToLua.ToVarObject(L, -1);
                LuaDLL.lua_pop(L, 1);
                return o;
            }
            set
            {
                if (!IsAlive) return;
                PushSelf(luaState.L);
                try { luaState.ProtectedSet(-1, key, value); }
                finally { LuaDLL.lua_pop(luaState.L, 1); }
            }
        }

        public LuaFunction GetLuaFunction(string key)
        {
            if (!IsAlive) return null;
            IntPtr L = luaState.L;
            PushSelf(L);
            luaState.ProtectedGet(key);
            if (LuaDLL.lua_type(L, -1) == LuaTypes.Function) return new LuaFunction(LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX), luaState);
            LuaDLL.lua_pop(L, 1);
            return null;
        }

        /// <summary>
        /// ToLua's ToDictTable returns a LuaDictTable that reads the live Lua table. This copies
        /// the entries into a new Dictionary at call time, so later changes in Lua are not seen,
        /// and any pair whose key converts to null is left out.
        /// </summary>
        public Dictionary<object, object> ToDictTable()
        {
            if (!IsAlive) return null;
            IntPtr L = luaState.L;
            Dictionary<object, object> d = new Dictionary<object, object>();
            PushSelf(L);
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, -2) != 0)
            {
                object k = ToLua.ToVarObject(L, -2);
                if (k != null) d[k] = ToLua.ToVarObject(L, -1);
                LuaDLL.lua_pop(L, 1);
            }
            LuaDLL.lua_pop(L, 1);
            return d;
        }
    }

    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func) { this.func = func; }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }

    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buf) { buffer = buf; }
    }
}
