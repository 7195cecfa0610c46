/*
 * Exposes the AudioEnums.MusicId enum to Lua as read-only named values plus an IntToEnum
 * conversion. Register binds one getter per member between BeginEnum and EndEnum, then installs
 * check and push hooks so that generic binding code can handle MusicId values.
 */
using System;
using LuaInterface;

public class AudioEnums_MusicIdWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(AudioEnums.MusicId));
		L.RegVar("None", get_None, null);
		L.RegVar("Background", get_Background, null);
		L.RegVar("Background_SpeedUp", get_Background_SpeedUp, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<AudioEnums.MusicId>.Check = CheckType;
		StackTraits<AudioEnums.MusicId>.Push = Push;
	}

	static void Push(IntPtr L, AudioEnums.MusicId arg)
	{
		ToLua.Push(L, arg);
	}
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(AudioEnums.MusicId), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.MusicId.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Background(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.MusicId.Background);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Background_SpeedUp(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.MusicId.Background_SpeedUp);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero, so 2.9 becomes 2. The cast that follows never
		// checks whether the result is a defined member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		AudioEnums.MusicId o = (AudioEnums.MusicId)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
