/// <summary>
/// Exposes NetManager to Lua through the ToLua binding. Register declares the class, its methods, a
/// constructor and two read-only properties on the LuaState. Each static callback reads its
/// arguments from the Lua stack, forwards them to the NetManager passed as the first argument, and
/// pushes any result back. Each callback returns the count of values it pushed, and a thrown C#
/// exception becomes a Lua error through toluaL_exception.
/// </summary>
public class NetManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens NetManager with object as its base, and every RegFunction and RegVar
		// call must come before EndClass closes the class.
		L.BeginClass(typeof(NetManager), typeof(object), null);
		L.RegFunction("OnInitNetManager", OnInitNetManager);
		L.RegFunction("AddUpdateServer", AddUpdateServer);
		L.RegFunction("AddOneReceiveCallBack", AddOneReceiveCallBack);
		L.RegFunction("RemoveOneReceiveCallBack", RemoveOneReceiveCallBack);
		L.RegFunction("OnHttpReceive", OnHttpReceive);
		L.RegFunction("New", _CreateNetManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter makes Instance read-only from Lua, and RequestServer below is registered
		// the same way.
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("RequestServer", get_RequestServer, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNetManager(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, and New accepts only zero arguments, so
			// NetManager.New(x) raises the ctor error below.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				NetManager obj = new NetManager();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returns 1 because exactly one value, the new object, was pushed.
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NetManager.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnInitNetManager(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, the NetManager itself, so Lua calls this as
			// obj:OnInitNetManager().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			NetManager netManager = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
			netManager.OnInitNetManager();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddUpdateServer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			NetManager netManager = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
			// luaL_checknumber yields a double, and the int cast truncates it, so 2.7 becomes 2.
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			netManager.AddUpdateServer(type);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddOneReceiveCallBack(System.IntPtr L)
	{
		try
		{
			// The overload is picked by argument count: 3 means self, message type and callback
			// with a null error handler, 4 adds an error callback, and any other count raises the
			// error at the end.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				NetManager netManager = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
				// The message type at stack slot 2 is checked against the SendMessageType type
				// before the cast.
				SendMessageType type = (SendMessageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(SendMessageType));
				System.Action<string> action = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 3);
				netManager.AddOneReceiveCallBack(type, action, null);
				return 0;
			}
			if (num == 4)
			{
				NetManager netManager2 = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
				SendMessageType type2 = (SendMessageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(SendMessageType));
				System.Action<string> action2 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 3);
				System.Action<string> onError = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 4);
				netManager2.AddOneReceiveCallBack(type2, action2, onError);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: NetManager.AddOneReceiveCallBack");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveOneReceiveCallBack(System.IntPtr L)
	{
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Dispatch mirrors AddOneReceiveCallBack, with the same argument layout and the same
			// null error handler for the three-argument form.
			if (num == 3)
			{
				NetManager netManager = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
				SendMessageType type = (SendMessageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(SendMessageType));
				System.Action<string> action = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 3);
				netManager.RemoveOneReceiveCallBack(type, action, null);
				return 0;
			}
			if (num == 4)
			{
				NetManager netManager2 = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
				SendMessageType type2 = (SendMessageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(SendMessageType));
				System.Action<string> action2 = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 3);
				System.Action<string> onError = (System.Action<string>)LuaInterface.ToLua.CheckDelegate<System.Action<string>>(L, 4);
				netManager2.RemoveOneReceiveCallBack(type2, action2, onError);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: NetManager.RemoveOneReceiveCallBack");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnHttpReceive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			NetManager netManager = (NetManager)LuaInterface.ToLua.CheckObject<NetManager>(L, 1);
			// CheckString requires a string at slot 2, so any other value there raises an error
			// before NetManager is called.
			string content = LuaInterface.ToLua.CheckString(L, 2);
			netManager.OnHttpReceive(content);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, NetManager.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RequestServer(System.IntPtr L)
	{
		// Declared outside the try so that the catch can hand the possibly nil object to
		// toluaL_exception, which reports indexing on a nil value.
		object result = null;
		try
		{
			// ToObject is used instead of CheckObject, so a nil self casts to null and the
			// property access throws into the catch below.
			result = LuaInterface.ToLua.ToObject(L, 1);
			NetManager netManager = (NetManager)result;
			NetRequest requestServer = netManager.RequestServer;
			LuaInterface.ToLua.PushObject(L, requestServer);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, result, "attempt to index RequestServer on a nil value");
		}
	}
}
