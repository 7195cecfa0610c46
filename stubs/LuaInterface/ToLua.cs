// Stand-in for the ToLua runtime (namespace LuaInterface), written from its callers in src.
// ToLua: reading arguments from the Lua stack and pushing results, as the generated wraps do.
// C# objects travel as userdata; enums as boxed-enum userdata (numbers are accepted where an enum
// is checked); Vector2/Vector3 and arrays as Lua tables; byte buffers as Lua strings.
using System;
using System.Collections;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        const int REG = LuaIndexes.LUA_REGISTRYINDEX;

        public static object ToObject(IntPtr L, int pos) { return ToVarObject(L, pos); }

        public static object ToVarObject(IntPtr L, int pos)
        {
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.Boolean: return LuaDLL.lua_toboolean(L, pos);
                case LuaTypes.Number: return LuaDLL.lua_tonumber(L, pos);
                case LuaTypes.String: return LuaDLL.lua_tostring(L, pos);
                // Every table becomes a LuaTable here, unlike ToLua, which first reads the table's
                // value type and returns a Vector3, Vector2 or other Unity value for tables that
                // carry those Lua-side classes.
                case LuaTypes.Table: return new LuaTable(Ref(L, pos), LuaState.Get(L));
                case LuaTypes.Function: return new LuaFunction(Ref(L, pos), LuaState.Get(L));
                case LuaTypes.UserData: return LuaState.Get(L).GetUserData(L, pos);
                default: return null;
            }
        }

        static int Ref(IntPtr L, int pos)
        {
            LuaDLL.lua_pushvalue(L, pos);
            return LuaDLL.luaL_ref(L, REG);
        }

        public static object CheckObject<T>(IntPtr L, int pos) { return Convert(L, pos, typeof(T)); }
        public static object CheckObject(IntPtr L, int pos, Type type) { return Convert(L, pos, type); }

        internal static object Convert(IntPtr L, int pos, Type t)
        {
            int lt = LuaDLL.lua_type(L, pos);
            if (t == typeof(object)) return ToVarObject(L, pos);
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null)
            {
                if (lt <= LuaTypes.Nil) return null;
                t = u;
            }
            if (lt <= LuaTypes.Nil && !t.IsValueType) return null;
            switch (lt)
            {
                case LuaTypes.Number:
                    double d = LuaDLL.lua_tonumber(L, pos);
                    if (t.IsEnum) return Enum.ToObject(t, (long)d);
                    if (t == typeof(float) || t == typeof(double) || t == typeof(decimal)) return System.Convert.ChangeType(d, t);
                    if (t.IsPrimitive && t != typeof(bool)) return System.Convert.ChangeType(Math.Truncate(d), t);
                    if (t == typeof(string)) return LuaDLL.lua_tostring(L, pos);
                    break;
                case LuaTypes.Boolean:
                    if (t == typeof(bool)) return LuaDLL.lua_toboolean(L, pos);
                    break;
                case LuaTypes.String:
                    if (t == typeof(string)) return LuaDLL.lua_tostring(L, pos);
                    if (t == typeof(byte[])) return LuaDLL.lua_tobytes(L, pos);
                    if (t == typeof(LuaByteBuffer)) return new LuaByteBuffer(LuaDLL.lua_tobytes(L, pos));
                    if (t == typeof(Type)) return CheckMonoType(L, pos);
                    break;
                case LuaTypes.Table:
                    if (t == typeof(LuaTable)) return ToVarObject(L, pos);
                    if (t == typeof(Vector3)) return ToVector3(L, pos);
                    if (t == typeof(Vector2)) return ToVector2(L, pos);
                    if (t == typeof(Type)) return CheckMonoType(L, pos);
                    if (t.IsArray) return TableToArray(L, pos, t.GetElementType());
                    break;
                case LuaTypes.Function:
                    if (t == typeof(LuaFunction)) return ToVarObject(L, pos);
                    if (typeof(Delegate).IsAssignableFrom(t))
                    {
                        // The same function gives the same delegate, so a handler added from Lua (AddOneReceiveCallBack(type, f)) is removed by handing f again.
                        var delegates = LuaState.Get(L).delegates;
                        (Type, IntPtr) key = (t, LuaDLL.lua_topointer(L, pos));
                        if (!delegates.TryGetValue(key, out Delegate made)) delegates[key] = made = DelegateCreators.Create(t, (LuaFunction)ToVarObject(L, pos), null, false);
                        return made;
                    }
                    break;
                case LuaTypes.UserData:
                    object o = LuaState.Get(L).GetUserData(L, pos);
                    if (o != null && t.IsInstanceOfType(o)) return o;
                    break;
            }
            throw LuaDLL.ArgError(L, pos, t.Name);
        }

        static Array TableToArray(IntPtr L, int pos, Type elem)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            int n = (int)LuaDLL.luaL_len(L, pos);
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(L, pos, i + 1);
                try { a.SetValue(Convert(L, -1, elem), i); }
                finally { LuaDLL.lua_pop(L, 1); }
            }
            return a;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static string CheckString(IntPtr L, int pos) { return (string)Convert(L, pos, typeof(string)); }
        public static string ToString(IntPtr L, int pos) { return LuaDLL.lua_tostring(L, pos); }
        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) { return (LuaFunction)Convert(L, pos, typeof(LuaFunction)); }
        public static LuaTable CheckLuaTable(IntPtr L, int pos) { return (LuaTable)Convert(L, pos, typeof(LuaTable)); }
        public static string[] CheckStringArray(IntPtr L, int pos) { return (string[])Convert(L, pos, typeof(string[])); }
        public static T[] CheckObjectArray<T>(IntPtr L, int pos) { return (T[])Convert(L, pos, typeof(T[])); }
        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct { return (T?)Convert(L, pos, typeof(T?)); }
        public static T? ToNullable<T>(IntPtr L, int pos) where T : struct { return (T?)Convert(L, pos, typeof(T?)); }
        public static T CheckDelegate<T>(IntPtr L, int pos) { return (T)Convert(L, pos, typeof(T)); }

        // A Type comes as a Type userdata, a registered class table or a type name.
        public static Type CheckMonoType(IntPtr L, int pos)
        {
            int lt = LuaDLL.lua_type(L, pos);
            if (lt <= LuaTypes.Nil) return null;
            string name = null;
            if (lt == LuaTypes.String) name = LuaDLL.lua_tostring(L, pos);
            else if (lt == LuaTypes.Table)
            {
                LuaDLL.lua_pushstring(L, ".name");
                LuaDLL.lua_rawget(L, pos < 0 ? pos - 1 : pos);
                name = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
            }
            else if (lt == LuaTypes.UserData && LuaState.Get(L).GetUserData(L, pos) is Type ty) return ty;
            if (name != null && (LuaState.Get(L).typesByName.TryGetValue(name, out Type t) || (t = Type.GetType(name)) != null)) return t;
            throw LuaDLL.ArgError(L, pos, "Type");
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) == LuaTypes.UserData && LuaState.Get(L).GetUserData(L, pos) is Vector3 v) return v;
            return new Vector3(Field(L, pos, "x"), Field(L, pos, "y"), Field(L, pos, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) == LuaTypes.UserData && LuaState.Get(L).GetUserData(L, pos) is Vector2 v) return v;
            return new Vector2(Field(L, pos, "x"), Field(L, pos, "y"));
        }

        static float Field(IntPtr L, int pos, string key)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.Table) return 0;
            pos = LuaDLL.lua_absindex(L, pos);
            LuaDLL.lua_pushstring(L, key);
            LuaDLL.lua_rawget(L, pos);
            float f = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);
            return f;
        }

        static void PushVector(IntPtr L, string cls, float x, float y, float? z)
        {
            LuaDLL.lua_createtable(L, 0, 3);
            LuaDLL.lua_pushnumber(L, (double)x);
            LuaDLL.lua_setfield(L, -2, "x");
            LuaDLL.lua_pushnumber(L, (double)y);
            LuaDLL.lua_setfield(L, -2, "y");
            if (z.HasValue) { LuaDLL.lua_pushnumber(L, (double)z.Value); LuaDLL.lua_setfield(L, -2, "z"); }
            // A Lua-side class table of that name, if the scripts define one, becomes the metatable.
            LuaDLL.lua_rawgeti(L, REG, 2);
            LuaDLL.lua_pushstring(L, cls);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
            if (LuaDLL.lua_type(L, -1) == LuaTypes.Table) LuaDLL.lua_setmetatable(L, -2);
            else LuaDLL.lua_pop(L, 1);
        }

        public static void Push(IntPtr L, Vector2 v) { PushVector(L, "Vector2", v.x, v.y, null); }

        public static void Push(IntPtr L, object o)
        {
            if (o is IConvertible c && !(o is Enum))
            {
                switch (c.GetTypeCode())
                {
                    case TypeCode.Boolean: LuaDLL.lua_pushboolean(L, (bool)o); return;
                    case TypeCode.String: LuaDLL.lua_pushstring(L, (string)o); return;
                    case TypeCode.Char: LuaDLL.lua_pushstring(L, o.ToString()); return;
                    case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                    case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                        LuaDLL.lua_pushinteger(L, System.Convert.ToInt64(o)); return;
                    case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                        LuaDLL.lua_pushnumber(L, System.Convert.ToDouble(o)); return;
                }
            }
            switch (o)
            {
                case null: LuaDLL.lua_pushnil(L); return;
                case LuaBaseRef r: r.PushSelf(L); return;
                case LuaByteBuffer b: Push(L, b.buffer); return;
                case Vector2 v2: Push(L, v2); return;
                case Vector3 v3: PushVector(L, "Vector3", v3.x, v3.y, v3.z); return;
                case Array a: Push(L, a); return;
                case Delegate d: Push(L, d); return;
                case UnityEngine.Object u: Push(L, u); return;
                default: LuaState.Get(L).PushUserData(L, o); return;
            }
        }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, (object)o); }
        public static void PusNullable<T>(IntPtr L, T? o) where T : struct { Push(L, o.HasValue ? (object)o.Value : null); }

        public static void Push(IntPtr L, Enum e)
        {
            if (e == null) LuaDLL.lua_pushnil(L);
            else LuaState.Get(L).PushUserData(L, e);
        }

        public static void Push(IntPtr L, EventObject ev) { PushAny(L, ev); }
        public static void Push(IntPtr L, IEnumerator e) { PushAny(L, e); }

        // A destroyed engine object (Unity's fake null) reaches Lua as nil.
        public static void Push(IntPtr L, UnityEngine.Object o) { PushAny(L, o == null ? null : o); }

        // A delegate made from a plain Lua function goes back as that function.
        public static void Push(IntPtr L, Delegate d)
        {
            if (d != null && d.Target is LuaDelegate ld && ld.self == null && ld.func != null && ld.func.IsAlive) ld.func.PushSelf(L);
            else PushAny(L, d);
        }

        public static void Push(IntPtr L, Array a)
        {
            if (a == null) { LuaDLL.lua_pushnil(L); return; }
            if (a is byte[] bytes) { LuaDLL.lua_pushbytes(L, bytes); return; }
            // Other arrays become plain Lua tables indexed from 1 here, unlike ToLua, which pushes
            // an array as System.Array userdata that scripts index directly or turn into a table
            // with ToTable.
            LuaDLL.lua_createtable(L, a.Length, 0);
            for (int i = 0; i < a.Length; i++)
            {
                Push(L, a.GetValue(i));
                LuaDLL.lua_rawseti(L, -2, i + 1);
            }
        }

        static void PushAny(IntPtr L, object o)
        {
            if (o == null) LuaDLL.lua_pushnil(L);
            else LuaState.Get(L).PushUserData(L, o);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        internal static int EnumToInt(IntPtr L)
        {
            object o = ToObject(L, 1);
            if (o is Enum) LuaDLL.lua_pushinteger(L, System.Convert.ToInt64(o));
            else LuaDLL.lua_pushnumber(L, LuaDLL.lua_tonumber(L, 1));
            return 1;
        }
    }
}
