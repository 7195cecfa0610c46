/*
 * Exposes the LuaBehaviour component to Lua as a class under GameFramework.Lua. Register builds
 * the class table once. Each static method then runs when Lua calls the matching name: it checks
 * the argument count, reads self and any arguments off the stack by position, forwards them to the
 * component and returns how many results it pushed. A C# exception is turned into a Lua error
 * instead of escaping to the native caller.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the LuaBehaviour a UI object's Lua table holds as self.lb: its click, toggle and input-field handlers.
/// </summary>
public class GameFramework_Lua_LuaBehaviourWrap
{
	public static void Register(LuaState L)
	{
		// The base type links this class to the MonoBehaviour binding for members not registered
		// here; every RegFunction has to come between BeginClass and EndClass.
		L.BeginClass(typeof(GameFramework.Lua.LuaBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetLuaSelf", GetLuaSelf);
		L.RegFunction("AddClick", AddClick);
		L.RegFunction("AddInputFieldEndEditHandler", AddInputFieldEndEditHandler);
		L.RegFunction("AddInputFieldValueChangedHandler", AddInputFieldValueChangedHandler);
		L.RegFunction("AddInputFieldSumbitHandler", AddInputFieldSumbitHandler);
		L.RegFunction("RemoveClick", RemoveClick);
		L.RegFunction("ClearClick", ClearClick);
		L.RegFunction("AddToggle", AddToggle);
		// Lua calls __eq for == between two of these objects, and __tostring reuses the shared
		// ToLua formatter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds such as IL2CPP hand the static method to Lua as a
	/// native callback; every wrapper below needs it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaSelf(IntPtr L)
	{
		try
		{
			// Called as lb:GetLuaSelf(), so the single argument is the component itself at stack
			// index 1.
			ToLua.CheckArgsCount(L, 1);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			LuaTable o = obj.GetLuaSelf();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// The exception is raised as a Lua error in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClick(IntPtr L)
	{
		try
		{
			// The three arguments are the component as self, the GameObject and the Lua function.
			// A wrong count or type raises a Lua error before the component is touched.
			ToLua.CheckArgsCount(L, 3);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.AddClick(arg0, arg1);
			// Zero results, so the call returns nothing in Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInputFieldEndEditHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.AddInputFieldEndEditHandler(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInputFieldValueChangedHandler(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.AddInputFieldValueChangedHandler(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInputFieldSumbitHandler(IntPtr L)
	{
		try
		{
			// The misspelling Sumbit is in both the Lua key and the C# call, so scripts must use
			// it as registered.
			ToLua.CheckArgsCount(L, 3);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.AddInputFieldSumbitHandler(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveClick(IntPtr L)
	{
		try
		{
			// Only self and the GameObject are taken; no function is passed, so removal goes by
			// object alone.
			ToLua.CheckArgsCount(L, 2);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.RemoveClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			obj.ClearClick();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToggle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GameFramework.Lua.LuaBehaviour obj = (GameFramework.Lua.LuaBehaviour)ToLua.CheckObject<GameFramework.Lua.LuaBehaviour>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
			obj.AddToggle(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check the type. A value that is not a UnityEngine.Object makes the
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The casts select UnityEngine.Object's overloaded ==, which treats a destroyed object
			// as equal to null, not plain reference equality.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
