/*
 * Exposes the AudioEnums.SoundId enum to Lua in the same way. Register opens an enum table, binds
 * a read-only getter for each of the seven members and an IntToEnum function, closes the table,
 * and then sets the SoundId hooks. Each getter takes no arguments and pushes one value.
 */
using System;
using LuaInterface;

public class AudioEnums_SoundIdWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(AudioEnums.SoundId));
		// Passing null as the setter makes each member read-only from Lua.
		L.RegVar("None", get_None, null);
		L.RegVar("FamilyGroupMsg", get_FamilyGroupMsg, null);
		L.RegVar("FamilyGroupReceiveRedP", get_FamilyGroupReceiveRedP, null);
		L.RegVar("OpenRedPacket", get_OpenRedPacket, null);
		L.RegVar("PassBarrier", get_PassBarrier, null);
		L.RegVar("ReceiveMsg", get_ReceiveMsg, null);
		L.RegVar("RiddleWrongAnswer", get_RiddleWrongAnswer, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Generic tolua code calls these static hooks to check or push a SoundId, so they must be
		// set before such code handles this type.
		TypeTraits<AudioEnums.SoundId>.Check = CheckType;
		StackTraits<AudioEnums.SoundId>.Push = Push;
	}

	static void Push(IntPtr L, AudioEnums.SoundId arg)
	{
		ToLua.Push(L, arg);
	}
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(AudioEnums.SoundId), L, pos);
	}

	/// <summary>
	/// The attribute lets native Lua call this static method as a C function callback under
	/// ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FamilyGroupMsg(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.FamilyGroupMsg);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FamilyGroupReceiveRedP(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.FamilyGroupReceiveRedP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OpenRedPacket(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.OpenRedPacket);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PassBarrier(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.PassBarrier);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReceiveMsg(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.ReceiveMsg);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RiddleWrongAnswer(IntPtr L)
	{
		ToLua.Push(L, AudioEnums.SoundId.RiddleWrongAnswer);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument. Any integer is then cast through
		// unchanged, whether or not it is a defined member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		AudioEnums.SoundId o = (AudioEnums.SoundId)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
