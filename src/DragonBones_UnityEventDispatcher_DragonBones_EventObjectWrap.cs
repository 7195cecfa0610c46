/// <summary>
/// Exposes a DragonBones event dispatcher, specialised for EventObject, to Lua through the ToLua
/// binding layer. Register is called once with a LuaState to declare the class and to bind each
/// Lua-visible name to one of the static callbacks below. Each callback checks the argument count
/// and converts the stack slots to C# values, with slot 1 holding the dispatcher instance. It then
/// forwards the call to the dispatcher and pushes any result. Exceptions are caught and turned into
/// Lua errors instead of escaping into native code.
/// </summary>
public class DragonBones_UnityEventDispatcher_DragonBones_EventObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Declares the closed generic type with MonoBehaviour recorded as its base; the string is
		// the name Lua sees for it.
		L.BeginClass(typeof(DragonBones.UnityEventDispatcher<DragonBones.EventObject>), typeof(UnityEngine.MonoBehaviour), "UnityEventDispatcher_DragonBones_EventObject");
		L.RegFunction("DispatchEvent", new LuaInterface.LuaCSFunction(DispatchEvent));
		L.RegFunction("HasEventListener", new LuaInterface.LuaCSFunction(HasEventListener));
		L.RegFunction("AddEventListener", new LuaInterface.LuaCSFunction(AddEventListener));
		L.RegFunction("RemoveEventListener", new LuaInterface.LuaCSFunction(RemoveEventListener));
		// __eq makes Lua's == between two wrapped objects use the C# operator below instead of
		// userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable callback for AOT builds; the returned
	/// int is the number of values pushed onto the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DispatchEvent(System.IntPtr L)
	{
		try
		{
			// Three slots are required: the dispatcher (self, from a colon call), the event type
			// string and the EventObject. Any other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DragonBones.UnityEventDispatcher<DragonBones.EventObject> obj = (DragonBones.UnityEventDispatcher<DragonBones.EventObject>)LuaInterface.ToLua.CheckObject<DragonBones.UnityEventDispatcher<DragonBones.EventObject>>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			DragonBones.EventObject arg1 = (DragonBones.EventObject)LuaInterface.ToLua.CheckObject<DragonBones.EventObject>(L, 3);
			obj.DispatchEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasEventListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DragonBones.UnityEventDispatcher<DragonBones.EventObject> obj = (DragonBones.UnityEventDispatcher<DragonBones.EventObject>)LuaInterface.ToLua.CheckObject<DragonBones.UnityEventDispatcher<DragonBones.EventObject>>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.HasEventListener(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddEventListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DragonBones.UnityEventDispatcher<DragonBones.EventObject> obj = (DragonBones.UnityEventDispatcher<DragonBones.EventObject>)LuaInterface.ToLua.CheckObject<DragonBones.UnityEventDispatcher<DragonBones.EventObject>>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckDelegate converts the third slot into a ListenerDelegate, so the dispatcher can
			// invoke the Lua listener like a C# delegate.
			DragonBones.ListenerDelegate<DragonBones.EventObject> arg1 = (DragonBones.ListenerDelegate<DragonBones.EventObject>)LuaInterface.ToLua.CheckDelegate<DragonBones.ListenerDelegate<DragonBones.EventObject>>(L, 3);
			obj.AddEventListener(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveEventListener(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DragonBones.UnityEventDispatcher<DragonBones.EventObject> obj = (DragonBones.UnityEventDispatcher<DragonBones.EventObject>)LuaInterface.ToLua.CheckObject<DragonBones.UnityEventDispatcher<DragonBones.EventObject>>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			DragonBones.ListenerDelegate<DragonBones.EventObject> arg1 = (DragonBones.ListenerDelegate<DragonBones.EventObject>)LuaInterface.ToLua.CheckDelegate<DragonBones.ListenerDelegate<DragonBones.EventObject>>(L, 3);
			obj.RemoveEventListener(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than CheckObject, so either side can be any wrapped value. A
			// value that is not a UnityEngine.Object makes the cast throw, and the catch turns
			// that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
