/*
 * Exposes EffectInfo to Lua with a three-argument constructor and read-write access to
 * EffectResPath, IsLoop and EndTime. Each getter takes the instance at stack index 1 and pushes
 * one value. Each setter takes the instance at index 1 and the new value at index 2, and pushes
 * nothing.
 */
using System;
using LuaInterface;

public class GameFramework_EffectInfoWrap
{
	static public void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFramework.EffectInfo), typeof(System.Object));
		L.RegFunction("New", _CreateGameFramework_EffectInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("EffectResPath", get_EffectResPath, set_EffectResPath);
		L.RegVar("IsLoop", get_IsLoop, set_IsLoop);
		L.RegVar("EndTime", get_EndTime, set_EndTime);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_EffectInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly three arguments are required, in the order path string, loop boolean and
			// end-time number. Each is type-checked before the object is built, and any other
			// count raises an error.
			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				GameFramework.EffectInfo obj = new GameFramework.EffectInfo(arg0,arg1,arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.EffectInfo.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EffectResPath(IntPtr L)
	{
		object o = null;

		try
		{
			// The instance is read unchecked and cast afterwards. Any failure, including a nil
			// instance, reaches the handler together with o, so the error can carry the nil-index
			// message.
			o = ToLua.ToObject(L, 1);
			GameFramework.EffectInfo obj = (GameFramework.EffectInfo)o;
			string ret = obj.EffectResPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectResPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsLoop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.EffectInfo obj = (GameFramework.EffectInfo)o;
			bool ret = obj.IsLoop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLoop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EndTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.EffectInfo obj = (GameFramework.EffectInfo)o;
			float ret = obj.EndTime;
			// EndTime is stored as a float, so Lua receives a value with only float precision even
			// though Lua numbers are doubles.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EndTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EffectResPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.EffectInfo obj = (GameFramework.EffectInfo)o;
			// The value is checked before the assignment, so a wrong type raises an error and
			// leaves the old path in place.
			string arg0 = ToLua.CheckString(L, 2);
			obj.EffectResPath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EffectResPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsLoop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.EffectInfo obj = (GameFramework.EffectInfo)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsLoop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLoop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EndTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameFramework.EffectInfo obj = (GameFramework.EffectInfo)o;
			// The Lua number is narrowed to float on write, so 0.1 is stored as the nearest float
			// rather than exactly.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EndTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EndTime on a nil value");
		}
	}
}
