/*
 * Exposes GameEffectData to Lua with a constructor taking an int id, a GameObject and an
 * EffectInfo, a SetEffectObjPos method with an optional flag, and read-write properties Guid,
 * NowTime, EffectInfo and EffectObj. Every callback uses the same stack layout: the instance or
 * first constructor argument at index 1, further arguments after it, and a return value equal to
 * the number of results pushed. Errors from argument checks or member access become Lua errors
 * through toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GameFramework_GameEffectDataWrap
{
	static public void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFramework.GameEffectData), typeof(System.Object));
		L.RegFunction("SetEffectObjPos", SetEffectObjPos);
		L.RegFunction("New", _CreateGameFramework_GameEffectData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Guid", get_Guid, set_Guid);
		L.RegVar("NowTime", get_NowTime, set_NowTime);
		L.RegVar("EffectInfo", get_EffectInfo, set_EffectInfo);
		L.RegVar("EffectObj", get_EffectObj, set_EffectObj);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_GameEffectData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the three-argument form exists. Argument 1 is truncated to int, argument 2 must
			// be a GameObject, and argument 3 must be an EffectInfo, all checked before
			// construction.
			if (count == 3)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				GameFramework.EffectInfo arg2 = (GameFramework.EffectInfo)ToLua.CheckObject<GameFramework.EffectInfo>(L, 3);
				GameFramework.GameEffectData obj = new GameFramework.GameEffectData(arg0,arg1,arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.GameEffectData.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetEffectObjPos(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Dispatch is by argument count. With two values the flag passed to SetEffectObjPos
			// defaults to false, with three it is read from argument 3, and any other count raises
			// an error.
			if (count == 2)
			{
				GameFramework.GameEffectData obj = (GameFramework.GameEffectData)ToLua.CheckObject<GameFramework.GameEffectData>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				obj.SetEffectObjPos(arg0, false);
				return 0;
			}
			else if (count == 3)
			{
				GameFramework.GameEffectData obj = (GameFramework.GameEffectData)ToLua.CheckObject<GameFramework.GameEffectData>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.SetEffectObjPos(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.GameEffectData.SetEffectObjPos");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Guid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			int ret = obj.Guid;
			// Guid is pushed as a Lua integer, while set_Guid accepts any number and truncates it
			// toward zero. Writing 4.8 and reading it back gives 4, and writing -4.8 gives -4.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Guid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NowTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			float ret = obj.NowTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NowTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EffectInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			GameFramework.EffectInfo ret = obj.EffectInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectInfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EffectObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			UnityEngine.GameObject ret = obj.EffectObj;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectObj on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Guid(IntPtr L)
	{
		object o = null;

		try
		{
			// The instance at index 1 is read before the value is checked. If it is nil, the
			// failure is reported through the handler with the nil-index message for Guid.
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Guid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Guid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_NowTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			// NowTime is narrowed from a Lua double to float on write, the same as EndTime in
			// EffectInfo.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.NowTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NowTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EffectInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			// The new EffectInfo is type-checked at argument 2 before the assignment, so a wrong
			// type raises an error and leaves the previous info in place.
			GameFramework.EffectInfo arg0 = (GameFramework.EffectInfo)ToLua.CheckObject<GameFramework.EffectInfo>(L, 2);
			obj.EffectInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectInfo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EffectObj(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.GameEffectData obj = (GameFramework.GameEffectData)o;
			// The GameObject check also runs before the assignment, so a rejected argument does
			// not clear the current EffectObj.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.EffectObj = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectObj on a nil value");
		}
	}
}
