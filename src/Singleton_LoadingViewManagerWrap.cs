/*
 * Registers Singleton<LoadingViewManager> with Lua as Singleton_LoadingViewManager, deriving from
 * object, with a __tostring metamethod and a read-only Instance field.
 */
using System;
using LuaInterface;

public class Singleton_LoadingViewManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<LoadingViewManager>), typeof(object), "Singleton_LoadingViewManager");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, Singleton<LoadingViewManager>.Instance);
			return 1;
		}
		catch(Exception e)
		{
			// Turns an exception raised while getting Instance into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
