/*
 * Exposes the EffectLoopType enum to Lua as a table of its three named values plus an IntToEnum
 * converter. It also installs this wrapper's check and push delegates, so generic tolua stack code
 * handles this enum type through them.
 */
using System;
using LuaInterface;

public class GameFramework_EffectLoopTypeWrap
{
	static public void Register(LuaState L)
	{
		L.BeginEnum(typeof(GameFramework.EffectLoopType));
		L.RegVar("None", get_None, null);
		L.RegVar("Looping", get_Looping, null);
		L.RegVar("NotLooping", get_NotLooping, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These assignments replace any delegates already stored for this enum type, so the Push
		// and CheckType defined here take effect.
		TypeTraits<GameFramework.EffectLoopType>.Check = CheckType;
		StackTraits<GameFramework.EffectLoopType>.Push = Push;
	}

	static void Push(IntPtr L, GameFramework.EffectLoopType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(GameFramework.EffectLoopType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, GameFramework.EffectLoopType.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Looping(IntPtr L)
	{
		ToLua.Push(L, GameFramework.EffectLoopType.Looping);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NotLooping(IntPtr L)
	{
		ToLua.Push(L, GameFramework.EffectLoopType.NotLooping);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0 and the cast is not range-checked, so 2.9 truncates to 2 and 9
		// yields an unnamed value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		GameFramework.EffectLoopType o = (GameFramework.EffectLoopType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
