/// <summary>
/// Exposes the static EventManager API to Lua. Scripts can subscribe Lua functions to named events,
/// fire events with a table payload, and clear registrations. Register binds each Lua name to a
/// callback. Every callback except New forwards to a static member, so its stack arguments start at
/// slot 1 with no instance. New only builds an instance when it is called with no arguments, and
/// defaultParam is published as a read-only field.
/// </summary>
public class EventManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(EventManager), typeof(object));
		L.RegFunction("Reset", new LuaInterface.LuaCSFunction(Reset));
		L.RegFunction("ForceClearAll", new LuaInterface.LuaCSFunction(ForceClearAll));
		L.RegFunction("Subscribe", new LuaInterface.LuaCSFunction(Subscribe));
		L.RegFunction("Unsubscribe", new LuaInterface.LuaCSFunction(Unsubscribe));
		L.RegFunction("Fire", new LuaInterface.LuaCSFunction(Fire));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateEventManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A null setter makes defaultParam read-only from Lua.
		L.RegVar("defaultParam", new LuaInterface.LuaCSFunction(get_defaultParam), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateEventManager(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, and only zero is accepted. For example,
			// EventManager.New() succeeds while EventManager.New(1) throws.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				EventManager obj = new EventManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EventManager.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			EventManager.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceClearAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			EventManager.ForceClearAll();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Subscribe(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckLuaFunction wraps the Lua function in a LuaFunction reference, so it can be
			// held and called from C# after this call returns.
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			EventManager.Subscribe(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Unsubscribe(System.IntPtr L)
	{
		try
		{
			// Only the event name is passed, so any extra argument given from Lua fails the count
			// check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			EventManager.Unsubscribe(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Fire(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The payload must be a Lua table; nil or any other value raises a Lua error before
			// Fire runs.
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			EventManager.Fire(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_defaultParam(System.IntPtr L)
	{
		try
		{
			// PushSealed pushes the field's current value each time Lua reads it.
			LuaInterface.ToLua.PushSealed(L, EventManager.defaultParam);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
