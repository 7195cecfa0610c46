/*
 * Exposes the AudioCompositeType enum to Lua as a table of its three named values plus an
 * IntToEnum converter. It also installs this wrapper's check and push delegates into TypeTraits
 * and StackTraits, so generic tolua stack code handles this enum through them.
 */
using System;
using LuaInterface;

public class GameFramework_AudioCompositeTypeWrap
{
	static public void Register(LuaState L)
	{
		L.BeginEnum(typeof(GameFramework.AudioCompositeType));
		// A null setter makes each enum value read-only from Lua.
		L.RegVar("Parallel", get_Parallel, null);
		L.RegVar("Sequence", get_Sequence, null);
		L.RegVar("Single", get_Single, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<GameFramework.AudioCompositeType>.Check = CheckType;
		StackTraits<GameFramework.AudioCompositeType>.Push = Push;
	}

	static void Push(IntPtr L, GameFramework.AudioCompositeType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(GameFramework.AudioCompositeType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Parallel(IntPtr L)
	{
		ToLua.Push(L, GameFramework.AudioCompositeType.Parallel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sequence(IntPtr L)
	{
		ToLua.Push(L, GameFramework.AudioCompositeType.Sequence);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Single(IntPtr L)
	{
		ToLua.Push(L, GameFramework.AudioCompositeType.Single);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and the cast to the enum does no range check, so
		// 7 yields an unnamed enum value and a string such as "x" yields 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		GameFramework.AudioCompositeType o = (GameFramework.AudioCompositeType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
