// Stand-in for the ToLua runtime (namespace LuaInterface), written from its callers in src.
// LuaDLL: the Lua 5.4 C API of KeraLua's native liblua54, plus the tolua-style helpers the wraps call.
// Errors for a C# callback are never raised here (no longjmp may cross managed frames): they are
// recorded and handed back as ErrorResult, and the Lua wrapper around each callback calls error().
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public static class LuaDLL
    {
        const string Lib = "lua54";
        internal const int ErrorResult = -1;
        internal static string pendingError;

        [DllImport(Lib)] public static extern int lua_gettop(IntPtr L);
        [DllImport(Lib)] internal static extern void lua_settop(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(Lib)] internal static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern int lua_type(IntPtr L, int idx);
        [DllImport(Lib)] static extern double lua_tonumberx(IntPtr L, int idx, out int isnum);
        [DllImport(Lib)] internal static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(Lib, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_(IntPtr L, int idx);
        [DllImport(Lib)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(Lib)] internal static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(Lib)] public static extern int lua_isuserdata(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern void lua_pushnil(IntPtr L);
        [DllImport(Lib, EntryPoint = "lua_pushnumber")] static extern void lua_pushnumber_(IntPtr L, double n);
        [DllImport(Lib, EntryPoint = "lua_pushinteger")] static extern void lua_pushinteger_(IntPtr L, long n);
        [DllImport(Lib)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(Lib, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_(IntPtr L, int b);
        [DllImport(Lib)] internal static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(Lib)] internal static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(Lib)] internal static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(Lib)] internal static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuv);
        [DllImport(Lib)] internal static extern int lua_getfield(IntPtr L, int idx, string k);
        [DllImport(Lib)] internal static extern void lua_setfield(IntPtr L, int idx, string k);
        [DllImport(Lib)] internal static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(Lib)] internal static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(Lib)] internal static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern int lua_next(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern long luaL_len(IntPtr L, int idx);
        [DllImport(Lib)] internal static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(Lib)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);
        [DllImport(Lib)] internal static extern int luaL_ref(IntPtr L, int t);
        [DllImport(Lib)] internal static extern void luaL_unref(IntPtr L, int t, int r);

        internal static int lua_upvalueindex(int i) { return LuaIndexes.LUA_REGISTRYINDEX - i; }
        internal static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        internal static void lua_remove(IntPtr L, int idx) { lua_rotate(L, idx, -1); lua_settop(L, -2); }
        internal static void lua_insert(IntPtr L, int idx) { lua_rotate(L, idx, 1); }

        public static bool lua_toboolean(IntPtr L, int idx) { return lua_toboolean_(L, idx) != 0; }
        public static double lua_tonumber(IntPtr L, int idx) { return lua_tonumberx(L, idx, out _); }
        public static void lua_pushboolean(IntPtr L, bool b) { lua_pushboolean_(L, b ? 1 : 0); }
        public static void lua_pushinteger(IntPtr L, long n) { lua_pushinteger_(L, n); }
        public static void lua_pushnumber(IntPtr L, double n) { lua_pushnumber_(L, n); }
        // Integral C# values (uint, int) stay Lua integers, so 30 does not print as 30.0.
        public static void lua_pushnumber(IntPtr L, long n) { lua_pushinteger_(L, n); }
        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) lua_pushnil(L);
            else lua_pushbytes(L, Encoding.UTF8.GetBytes(s));
        }

        internal static void lua_pushbytes(IntPtr L, byte[] b) { lua_pushlstring(L, b, (UIntPtr)b.Length); }
        internal static string lua_tostring(IntPtr L, int idx)
        {
            IntPtr p = lua_tolstring(L, idx, out UIntPtr len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }
        internal static byte[] lua_tobytes(IntPtr L, int idx)
        {
            IntPtr p = lua_tolstring(L, idx, out UIntPtr len);
            if (p == IntPtr.Zero) return null;
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }
        internal static bool lua_isnumber(IntPtr L, int idx) { lua_tonumberx(L, idx, out int ok); return ok != 0; }
        internal static int luaL_loadbuffer(IntPtr L, byte[] buff, string name) { return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null); }
        /// <summary>
        /// Lua's own luaL_typename gives "userdata" for every full userdata, but this one gives the
        /// C# type name of the object the userdata holds. It falls back to "userdata" only when no
        /// object is found.
        /// </summary>
        internal static string luaL_typename(IntPtr L, int idx)
        {
            switch (lua_type(L, idx))
            {
                case LuaTypes.Nil: return "nil";
                case LuaTypes.Boolean: return "boolean";
                case LuaTypes.Number: return "number";
                case LuaTypes.String: return "string";
                case LuaTypes.Table: return "table";
                case LuaTypes.Function: return "function";
                case LuaTypes.UserData: return ToLua.ToObject(L, idx)?.GetType().Name ?? "userdata";
                case LuaTypes.Thread: return "thread";
                case LuaTypes.LightUserData: return "userdata";
                default: return "no value";
            }
        }

        /// <summary>
        /// Unlike luaL_checknumber in Lua, which raises a Lua error, this throws a C# LuaException
        /// whose message names no function. Lua sees it only after Dispatch in LuaState catches it
        /// and reports it as an error.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int idx)
        {
            double d = lua_tonumberx(L, idx, out int ok);
            if (ok == 0) throw ArgError(L, idx, "number");
            return d;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != LuaTypes.Boolean) throw ArgError(L, idx, "boolean");
            return lua_toboolean(L, idx);
        }

        internal static LuaException ArgError(IntPtr L, int idx, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, luaL_typename(L, idx)));
        }

        /// <summary>
        /// ToLua's luaL_throw raises the Lua error at once. This one only stores the message in a
        /// static shared by every state and returns ErrorResult, so it takes effect only when the
        /// callback returns that value to Dispatch in LuaState.
        /// </summary>
        public static int luaL_throw(IntPtr L, string msg)
        {
            pendingError = msg;
            return ErrorResult;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e is LuaException ? e.Message : e.GetType().Name + ": " + e.Message);
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            return o == null && msg != null ? luaL_throw(L, msg) : toluaL_exception(L, e);
        }

        // The native libraries LuaManager opens are not in KeraLua: each opens an empty module table.
        static int EmptyModule(IntPtr L) { lua_createtable(L, 0, 0); return 1; }
        public static int luaopen_pb(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_pb_io(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_pb_conv(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_pb_buffer(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_pb_slice(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_struct(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_lpeg(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_cjson(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_cjson_safe(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_socket_core(IntPtr L) { return EmptyModule(L); }
        public static int luaopen_mime_core(IntPtr L) { return EmptyModule(L); }
    }

    static class LuaTypes
    {
        public const int None = -1, Nil = 0, Boolean = 1, LightUserData = 2, Number = 3, String = 4,
            Table = 5, Function = 6, UserData = 7, Thread = 8;
    }
}
