// Stand-in for the ToLua runtime (namespace LuaInterface), written from its callers in src.
// TypeChecker and the per-type traits the wraps and DelegateFactory install.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaInterface
{
    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin) && TypeTraits<T2>.Check(L, begin + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int begin)
        {
            return CheckTypes<T1, T2>(L, begin) && TypeTraits<T3>.Check(L, begin + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int begin)
        {
            return CheckTypes<T1, T2>(L, begin) && CheckTypes<T3, T4>(L, begin + 2);
        }

        // An enum is only its boxed-enum userdata here: the wraps read it with an unchecked cast.
        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            return LuaDLL.lua_type(L, pos) == LuaTypes.UserData && type.IsInstanceOfType(ToLua.ToObject(L, pos));
        }

        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            int lt = LuaDLL.lua_type(L, pos);
            return lt == LuaTypes.Nil || lt == LuaTypes.Function || CheckEnumType(type, L, pos);
        }

        internal static bool CheckType(Type t, IntPtr L, int pos)
        {
            int lt = LuaDLL.lua_type(L, pos);
            if (t == typeof(object)) return lt != LuaTypes.None;
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null)
            {
                if (lt == LuaTypes.Nil) return true;
                t = u;
            }
            switch (lt)
            {
                case LuaTypes.Nil: return !t.IsValueType;
                case LuaTypes.Number: return t.IsPrimitive && t != typeof(bool);
                case LuaTypes.Boolean: return t == typeof(bool);
                case LuaTypes.String: return t == typeof(string) || t == typeof(byte[]) || t == typeof(LuaByteBuffer);
                case LuaTypes.Table: return t == typeof(LuaTable) || t == typeof(Vector3) || t == typeof(Vector2) || t.IsArray;
                case LuaTypes.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaTypes.UserData: return CheckEnumType(t, L, pos);
                default: return false;
            }
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => TypeChecker.CheckType(typeof(T), L, pos);

        public static void Init(Func<IntPtr, int, bool> check) { Check = check; }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, v) => ToLua.Push(L, (object)v);
    }

    // Init takes DelegateFactory.DelegateCreate, a project type: any delegate of the shape
    // (LuaFunction func, LuaTable self, bool flag) -> Delegate.
    public static class DelegateTraits<T>
    {
        public static void Init(Delegate create) { DelegateCreators.creators[typeof(T)] = create; }
        public static Delegate Create(LuaFunction func) { return DelegateCreators.Create(typeof(T), func, null, false); }
        public static Delegate Create(LuaFunction func, LuaTable self) { return DelegateCreators.Create(typeof(T), func, self, true); }
    }

    static class DelegateCreators
    {
        internal static readonly Dictionary<Type, Delegate> creators = new Dictionary<Type, Delegate>();

        internal static Delegate Create(Type t, LuaFunction func, LuaTable self, bool flag)
        {
            if (!creators.TryGetValue(t, out Delegate create)) throw new LuaException("delegate type " + t.FullName + " is not registered (DelegateFactory)");
            try { return (Delegate)create.DynamicInvoke(func, self, flag); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
        }
    }
}
