/*
 * Exposes LoadingViewManager to Lua with Singleton<LoadingViewManager> as its base class, and adds
 * a New constructor and a wrapper for each public method. Each method wrapper checks the argument
 * count, reads the manager from stack index 1 and any further argument by position, and calls the
 * method. It pushes no result back, so Lua gets no return value from these calls. C# exceptions
 * come back as Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds LoadingViewManager, which Singleton_LoadingViewManager.Instance hands to Lua: its public methods.
/// </summary>
public class LoadingViewManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LoadingViewManager), typeof(Singleton<LoadingViewManager>));
		L.RegFunction("Init", Init);
		L.RegFunction("ShowLoading", ShowLoading);
		L.RegFunction("GetWeChatClass", GetWeChatClass);
		L.RegFunction("UpdateProgress", UpdateProgress);
		L.RegFunction("CloseLoading", CloseLoading);
		L.RegFunction("OnLogInBtnClick", OnLogInBtnClick);
		L.RegFunction("OnAgreeBtnClick", OnAgreeBtnClick);
		L.RegFunction("onClickLink", onClickLink);
		L.RegFunction("DestroyLoading", DestroyLoading);
		// New maps to the constructor wrapper below, which accepts only an empty argument list.
		L.RegFunction("New", _CreateLoadingViewManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLoadingViewManager(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments. LoadingViewManager.New() has 0, the only
			// accepted case, while New(1) has 1 and is rejected with an error naming the
			// constructor.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LoadingViewManager obj = new LoadingViewManager();
				// The new instance goes to Lua as userdata, and the 1 returned counts it as the
				// single result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LoadingViewManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Called as manager:Init(), so the count of 1 is the manager alone; the other
			// no-argument wrappers follow the same rule.
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLoading(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			obj.ShowLoading();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeChatClass(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			// Nothing is pushed, so the call yields no value in Lua whatever the method returns.
			obj.GetWeChatClass();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			// luaL_checknumber raises a Lua error for an argument that is neither a number nor a
			// numeric string. The double it returns is narrowed to float, so 0.123456789 arrives
			// as about 0.1234568.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateProgress(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLoading(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			obj.CloseLoading();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLogInBtnClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			obj.OnLogInBtnClick();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAgreeBtnClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			obj.OnAgreeBtnClick();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onClickLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			// The second argument must be a FairyGUI EventContext. Anything else fails the type
			// check and surfaces as a Lua error.
			FairyGUI.EventContext arg0 = (FairyGUI.EventContext)ToLua.CheckObject<FairyGUI.EventContext>(L, 2);
			obj.onClickLink(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyLoading(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LoadingViewManager obj = (LoadingViewManager)ToLua.CheckObject<LoadingViewManager>(L, 1);
			obj.DestroyLoading();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
