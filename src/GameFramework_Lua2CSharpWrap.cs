/*
 * Binds the static methods of Lua2CSharp to a Lua class table through tolua. Register opens the
 * class, maps each Lua name to a wrapper in this class and closes it. Each wrapper reads its
 * arguments from the Lua stack by position and picks an overload, or fills in defaults, by
 * argument count. It then pushes any result and returns how many values it pushed. A wrong
 * argument count raises a Lua error naming the method, and any C# exception is turned into a Lua
 * error by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Lua2CSharp, the game's Lua API: every public static method, called on the class table.
/// </summary>
public class GameFramework_Lua2CSharpWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction must sit between BeginClass and EndClass; the second type is the base
		// class recorded for the table.
		L.BeginClass(typeof(GameFramework.Lua2CSharp), typeof(System.Object));
		L.RegFunction("IsDebug", IsDebug);
		L.RegFunction("OnInitFGUIPackage", OnInitFGUIPackage);
		L.RegFunction("OpenFUI", OpenFUI);
		L.RegFunction("GetCurrentFUI", GetCurrentFUI);
		L.RegFunction("GetFUI", GetFUI);
		L.RegFunction("CreateGObject", CreateGObject);
		L.RegFunction("CloseFUI", CloseFUI);
		L.RegFunction("CloseAllFUI", CloseAllFUI);
		L.RegFunction("OpenUI", OpenUI);
		L.RegFunction("HasUIForm", HasUIForm);
		L.RegFunction("CloseUI", CloseUI);
		L.RegFunction("CloseGroupUIForms", CloseGroupUIForms);
		L.RegFunction("CloseAllUI", CloseAllUI);
		L.RegFunction("ClearAllUI", ClearAllUI);
		L.RegFunction("LockUIEvent", LockUIEvent);
		L.RegFunction("UnLockUIEvent", UnLockUIEvent);
		L.RegFunction("GetUICamera", GetUICamera);
		L.RegFunction("EnterScene", EnterScene);
		L.RegFunction("AddSceneLoadEvent", AddSceneLoadEvent);
		L.RegFunction("PlayEffect", PlayEffect);
		L.RegFunction("StopEffect", StopEffect);
		L.RegFunction("GetEffectData", GetEffectData);
		L.RegFunction("OnDisposeEffect", OnDisposeEffect);
		L.RegFunction("LoadObj", LoadObj);
		L.RegFunction("LoadSprite", LoadSprite);
		L.RegFunction("LoadTextureSpriteByPath", LoadTextureSpriteByPath);
		L.RegFunction("dragonBones", dragonBones);
		L.RegFunction("LoadLinesFromFile", LoadLinesFromFile);
		L.RegFunction("ConnectNet", ConnectNet);
		L.RegFunction("SendNetMsg", SendNetMsg);
		L.RegFunction("ReConnectNet", ReConnectNet);
		L.RegFunction("DisConnectNet", DisConnectNet);
		L.RegFunction("SetArrangmentHero", SetArrangmentHero);
		L.RegFunction("CommonCloneObj", CommonCloneObj);
		L.RegFunction("DestroyCommonObj", DestroyCommonObj);
		L.RegFunction("PlayDragonBone", PlayDragonBone);
		L.RegFunction("LoadHttpsPicWithLoader", LoadHttpsPicWithLoader);
		L.RegFunction("LoadHttpsPic", LoadHttpsPic);
		// New maps to the constructor wrapper, which accepts no arguments.
		L.RegFunction("New", _CreateGameFramework_Lua2CSharp);
		// Makes tostring on an instance go through ToLua's op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Marks a function that the native Lua library calls through a pointer; every wrapper below
	/// carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameFramework_Lua2CSharp(IntPtr L)
	{
		try
		{
			// lua_gettop is the number of arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.Lua2CSharp obj = new GameFramework.Lua2CSharp();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				return 1;
			}
			else
			{
				// Raises a Lua error with this message when any argument is given.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.Lua2CSharp.New");
			}
		}
		catch (Exception e)
		{
			// Turns any C# exception into a Lua error, so it reaches the calling Lua code instead
			// of leaving this callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDebug(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly 0 arguments were passed.
			ToLua.CheckArgsCount(L, 0);
			bool o = GameFramework.Lua2CSharp.IsDebug();
			// The result goes back as a Lua boolean.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInitFGUIPackage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Lua arguments are indexed from 1. CheckLuaTable and CheckLuaFunction raise a Lua
			// error on any other type.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			GameFramework.Lua2CSharp.OnInitFGUIPackage(arg0, arg1);
			// Returning 0 means no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFUI(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The three fixed arguments are required; anything after them is passed on as the args
			// array.
			if (count >= 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The page type arrives as a FairyUIType enum object and is checked against that
				// type.
				FairyUIType arg2 = (FairyUIType)ToLua.CheckObject(L, 3, typeof(FairyUIType));
				object[] arg3 = new object[count - 3];
				// Extra values start at stack index 4. A call with 5 arguments gives an array of 2
				// holding indices 4 and 5, each converted by ToVarObject.
				for (int i = 0; i < arg3.Length; i++) arg3[i] = ToLua.ToVarObject(L, i + 4);
				GameFramework.FairyUI o = GameFramework.Lua2CSharp.OpenFUI(arg0, arg1, arg2, arg3);
				// PushObject gives Lua the FairyUI, or nil when the result is null.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Fewer than three arguments raise this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.OpenFUI");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentFUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.FairyUI o = GameFramework.Lua2CSharp.GetCurrentFUI();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			GameFramework.FairyUI o = GameFramework.Lua2CSharp.GetFUI(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateGObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With three arguments async defaults to false; with four, the fourth gives it.
			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The Lua function at index 3 is wrapped as an Action<GObject> delegate.
				System.Action<FairyGUI.GObject> arg2 = (System.Action<FairyGUI.GObject>)ToLua.CheckDelegate<System.Action<FairyGUI.GObject>>(L, 3);
				GameFramework.Lua2CSharp.CreateGObject(arg0, arg1, arg2, false);
				return 0;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Action<FairyGUI.GObject> arg2 = (System.Action<FairyGUI.GObject>)ToLua.CheckDelegate<System.Action<FairyGUI.GObject>>(L, 3);
				// luaL_checkboolean accepts only a boolean, so nil here raises an error instead of
				// counting as false.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				GameFramework.Lua2CSharp.CreateGObject(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Only counts of 3 and 4 are accepted.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.CreateGObject");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseFUI(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// No arguments and one string argument reach different CloseFUI overloads.
			if (count == 0)
			{
				GameFramework.Lua2CSharp.CloseFUI();
				return 0;
			}
			else if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				GameFramework.Lua2CSharp.CloseFUI(arg0);
				return 0;
			}
			else
			{
				// More than one argument raises this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.CloseFUI");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAllFUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.CloseAllFUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The group arrives as a Lua number and is truncated to int, matching the UIGroupType
			// numbers, so 2.9 becomes 2.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = GameFramework.Lua2CSharp.OpenUI(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasUIForm(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The number test comes first, so a numeric argument selects the serial-id overload
			// and a string the asset-name one. Any other type raises an error.
			if (count == 1 && TypeChecker.CheckTypes<int>(L, 1))
			{
				// The double from lua_tonumber is truncated to int.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
				bool o = GameFramework.Lua2CSharp.HasUIForm(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				// The type test above has already passed, so the string is read without a further
				// check.
				string arg0 = ToLua.ToString(L, 1);
				bool o = GameFramework.Lua2CSharp.HasUIForm(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.HasUIForm");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseUI(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// No arguments and one numeric id reach different CloseUI overloads.
			if (count == 0)
			{
				GameFramework.Lua2CSharp.CloseUI();
				return 0;
			}
			else if (count == 1)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				GameFramework.Lua2CSharp.CloseUI(arg0);
				return 0;
			}
			else
			{
				// More than one argument raises this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.CloseUI");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseGroupUIForms(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Group number, read as in OpenUI.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameFramework.Lua2CSharp.CloseGroupUIForms(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseAllUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.CloseAllUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.ClearAllUI();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LockUIEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.LockUIEvent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLockUIEvent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				// Without an argument the unlock is not forced; a single boolean argument sets
				// forceUnLock.
				GameFramework.Lua2CSharp.UnLockUIEvent(false);
				return 0;
			}
			else if (count == 1)
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				GameFramework.Lua2CSharp.UnLockUIEvent(arg0);
				return 0;
			}
			else
			{
				// More than one argument raises this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.UnLockUIEvent");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUICamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.Camera o = GameFramework.Lua2CSharp.GetUICamera();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			GameFramework.Lua2CSharp.EnterScene(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSceneLoadEvent(IntPtr L)
	{
		try
		{
			// All three arguments must be Lua functions, at indices 1 to 3 in that order.
			ToLua.CheckArgsCount(L, 3);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			GameFramework.Lua2CSharp.AddSceneLoadEvent(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEffect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Missing trailing arguments default to 0, EffectLoopType.None and 0.0f, in that
			// order. For example, (go, name, 3) calls PlayEffect(go, name, 3, None, 0).
			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int o = GameFramework.Lua2CSharp.PlayEffect(arg0, arg1, 0, GameFramework.EffectLoopType.None, 0.0f);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int o = GameFramework.Lua2CSharp.PlayEffect(arg0, arg1, arg2, GameFramework.EffectLoopType.None, 0.0f);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				// The loop type must be an EffectLoopType enum object.
				GameFramework.EffectLoopType arg3 = (GameFramework.EffectLoopType)ToLua.CheckObject(L, 4, typeof(GameFramework.EffectLoopType));
				int o = GameFramework.Lua2CSharp.PlayEffect(arg0, arg1, arg2, arg3, 0.0f);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				GameFramework.EffectLoopType arg3 = (GameFramework.EffectLoopType)ToLua.CheckObject(L, 4, typeof(GameFramework.EffectLoopType));
				// Lua numbers arrive as doubles and are narrowed to float here.
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				int o = GameFramework.Lua2CSharp.PlayEffect(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Counts outside 2 to 5 raise this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.PlayEffect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The id is a Lua number truncated to int.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameFramework.Lua2CSharp.StopEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEffectData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameFramework.GameEffectData o = GameFramework.Lua2CSharp.GetEffectData(arg0);
			// The effect data is pushed as userdata, or nil when the result is null.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDisposeEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.OnDisposeEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Object o = GameFramework.Lua2CSharp.LoadObj(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.Sprite o = GameFramework.Lua2CSharp.LoadSprite(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadTextureSpriteByPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Sprite o = GameFramework.Lua2CSharp.LoadTextureSpriteByPath(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int dragonBones(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The first argument must be a UnityArmatureComponent userdata, or CheckObject raises
			// a Lua error.
			DragonBones.UnityArmatureComponent arg0 = (DragonBones.UnityArmatureComponent)ToLua.CheckObject<DragonBones.UnityArmatureComponent>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			GameFramework.Lua2CSharp.dragonBones(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLinesFromFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameFramework.Lua2CSharp.LoadLinesFromFile(arg0);
			// The loaded text goes back as one Lua string.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConnectNet(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument is truncated to int.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.Lua2CSharp.ConnectNet(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendNetMsg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// The payload must be a LuaByteBuffer userdata; CheckObject raises a Lua error for any
			// other value.
			LuaByteBuffer arg1 = (LuaByteBuffer)ToLua.CheckObject<LuaByteBuffer>(L, 2);
			GameFramework.Lua2CSharp.SendNetMsg(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReConnectNet(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.ReConnectNet();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisConnectNet(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.Lua2CSharp.DisConnectNet();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetArrangmentHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// A table and then a function, each type-checked.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			GameFramework.Lua2CSharp.SetArrangmentHero(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CommonCloneObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = GameFramework.Lua2CSharp.CommonCloneObj(arg0, arg1);
			// PushSealed is the push used for sealed types such as GameObject.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyCommonObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			GameFramework.Lua2CSharp.DestroyCommonObj(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayDragonBone(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Four to six arguments are accepted. With four, playtimes is -1 and no completion
			// function is passed; with five, only the function is missing.
			if (count == 4)
			{
				FairyGUI.GLoader3D arg0 = (FairyGUI.GLoader3D)ToLua.CheckObject<FairyGUI.GLoader3D>(L, 1);
				// The position at index 2 is read with ToVector2.
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				DragonBones.UnityArmatureComponent o = GameFramework.Lua2CSharp.PlayDragonBone(arg0, arg1, arg2, arg3, -1, null);
				// The armature is pushed as a Unity object, or nil when the result is null.
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5)
			{
				FairyGUI.GLoader3D arg0 = (FairyGUI.GLoader3D)ToLua.CheckObject<FairyGUI.GLoader3D>(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				DragonBones.UnityArmatureComponent o = GameFramework.Lua2CSharp.PlayDragonBone(arg0, arg1, arg2, arg3, arg4, null);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 6)
			{
				FairyGUI.GLoader3D arg0 = (FairyGUI.GLoader3D)ToLua.CheckObject<FairyGUI.GLoader3D>(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				// The completion function is passed on to Lua2CSharp as a LuaFunction.
				LuaFunction arg5 = ToLua.CheckLuaFunction(L, 6);
				DragonBones.UnityArmatureComponent o = GameFramework.Lua2CSharp.PlayDragonBone(arg0, arg1, arg2, arg3, arg4, arg5);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Fewer than four or more than six arguments raise this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.Lua2CSharp.PlayDragonBone");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadHttpsPicWithLoader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The first argument must be a FairyGUI GLoader userdata.
			FairyGUI.GLoader arg0 = (FairyGUI.GLoader)ToLua.CheckObject<FairyGUI.GLoader>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			GameFramework.Lua2CSharp.LoadHttpsPicWithLoader(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadHttpsPic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The callback must be a Lua function; passing nil raises an error.
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			GameFramework.DynamicDownLoadPic o = GameFramework.Lua2CSharp.LoadHttpsPic(arg0, arg1);
			// The download object is pushed as userdata, or nil when the result is null.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
