/*
 * Exposes ResourceManager to Lua. Each callback checks the Lua stack, takes the manager from slot
 * 1, passes the remaining slots to the matching ResourceManager method, and pushes at most one
 * result. Register, at the end, binds each callback to its Lua name. Two loaders choose their call
 * by argument count and pass null as the type when none is given. Lua reads the shared manager
 * through the read-only Instance, and can only write IsEditorAsset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;


    public class GameFramework_ResourceManagerWrap
    {
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int ResourceLoadAssets(IntPtr L)
    	{
    		try
    		{
    			int count = LuaDLL.lua_gettop(L);
    
    			// With two stack values (manager, path) no type was given, so null is passed as
    			// the type argument.
    			if (count == 2)
    			{
    				GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    				string arg0 = ToLua.CheckString(L, 2);
    				UnityEngine.Object o = obj.ResourceLoadAssets(arg0, (Type)null);
    				ToLua.Push(L, o);
    				return 1;
    			}
    			else if (count == 3)
    			{
    				GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    				string arg0 = ToLua.CheckString(L, 2);
    				// With three values, CheckMonoType reads a System.Type from slot 3 and raises
    				// a Lua error if the slot holds anything else.
    				Type arg1 = ToLua.CheckMonoType(L, 3);
    				UnityEngine.Object o = obj.ResourceLoadAssets(arg0, arg1);
    				ToLua.Push(L, o);
    				return 1;
    			}
    			// Reached for any count other than 2 or 3, including a call that passes only the
    			// manager.
    			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.ResourceManager.ResourceLoadAssets");
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int ResourceLoad(IntPtr L)
    	{
    		try
    		{
    			int count = LuaDLL.lua_gettop(L);
    
    			// Same count dispatch as ResourceLoadAssets: two values pass a null type, and
    			// three read the type from slot 3.
    			if (count == 2)
    			{
    				GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    				string arg0 = ToLua.CheckString(L, 2);
    				UnityEngine.Object o = obj.ResourceLoad(arg0, (Type)null);
    				ToLua.Push(L, o);
    				return 1;
    			}
    			else if (count == 3)
    			{
    				GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    				string arg0 = ToLua.CheckString(L, 2);
    				Type arg1 = ToLua.CheckMonoType(L, 3);
    				UnityEngine.Object o = obj.ResourceLoad(arg0, arg1);
    				ToLua.Push(L, o);
    				return 1;
    			}
    			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.ResourceManager.ResourceLoad");
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int LoadAssetBundlePath(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 2);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			string arg0 = ToLua.CheckString(L, 2);
    			UnityEngine.AssetBundle o = obj.LoadAssetBundlePath(arg0);
    			// The upcast sends the AssetBundle through the UnityEngine.Object push overload.
    			ToLua.Push(L, (UnityEngine.Object)o);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int WWWLoadBytes(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 3);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			string arg0 = ToLua.CheckString(L, 2);
    			// CheckDelegate turns the Lua function in slot 3 into an Action<byte[]>.
    			Action<byte[]> arg1 = (Action<byte[]>)ToLua.CheckDelegate<Action<byte[]>>(L, 3);
    			IEnumerator o = obj.WWWLoadBytes(arg0, arg1);
    			// The wrapper does not iterate the returned IEnumerator. It only hands the
    			// enumerator to Lua.
    			ToLua.Push(L, o);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int WWWLoadAudioClip(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 3);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			string arg0 = ToLua.CheckString(L, 2);
    			// The Lua function in slot 3 becomes an Action taking a string and an AudioClip.
    			Action<string, AudioClip> arg1 = (Action<string, AudioClip>)ToLua.CheckDelegate<Action<string, AudioClip>>(L, 3);
    			IEnumerator o = obj.WWWLoadAudioClip(arg0, arg1);
    			ToLua.Push(L, o);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int GetSpriteFormAtlas(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 3);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			string arg0 = ToLua.CheckString(L, 2);
    			string arg1 = ToLua.CheckString(L, 3);
    			UnityEngine.Sprite o = obj.GetSpriteFormAtlas(arg0, arg1);
    			// Sprite is sealed, so PushSealed can use the declared type's metatable.
    			ToLua.PushSealed(L, o);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int GetTextureSpriteByPath(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 2);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			string arg0 = ToLua.CheckString(L, 2);
    			UnityEngine.Sprite o = obj.GetTextureSpriteByPath(arg0);
    			ToLua.PushSealed(L, o);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int GetTextureSprite(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 3);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			string arg0 = ToLua.CheckString(L, 2);
    			string arg1 = ToLua.CheckString(L, 3);
    			UnityEngine.Sprite o = obj.GetTextureSprite(arg0, arg1);
    			ToLua.PushSealed(L, o);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int UnLoadAllAssets(IntPtr L)
    	{
    		try
    		{
    			ToLua.CheckArgsCount(L, 1);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)ToLua.CheckObject<GameFramework.ResourceManager>(L, 1);
    			obj.UnLoadAllAssets();
    			return 0;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int get_Instance(IntPtr L)
    	{
    		try
    		{
    			// Runs on every read of Instance from Lua, so Lua always sees the current value of
    			// the static property.
    			ToLua.PushObject(L, GameFramework.ResourceManager.Instance);
    			return 1;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e);
    		}
    	}
    
    	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    	static int set_IsEditorAsset(IntPtr L)
    	{
    		// Declared outside the try so the catch can pass the target object, possibly null, to
    		// toluaL_exception along with the nil-index message.
    		object o = null;
    
    		try
    		{
    			// ToObject does no type check. If slot 1 is nil, obj becomes null and the
    			// assignment throws NullReferenceException. A wrong type throws
    			// InvalidCastException at the cast. The catch reports both as Lua errors.
    			o = ToLua.ToObject(L, 1);
    			GameFramework.ResourceManager obj = (GameFramework.ResourceManager)o;
    			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
    			obj.IsEditorAsset = arg0;
    			return 0;
    		}
    		catch (Exception e)
    		{
    			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsEditorAsset on a nil value");
    		}
    	}
    
    	public static void Register(LuaState L)
    	{
    		// Opens the class table. The registrations below attach to it until EndClass.
    		L.BeginClass(typeof(GameFramework.ResourceManager), typeof(object), null);
    		L.RegFunction("ResourceLoadAssets", ResourceLoadAssets);
    		L.RegFunction("ResourceLoad", ResourceLoad);
    		L.RegFunction("LoadAssetBundlePath", LoadAssetBundlePath);
    		L.RegFunction("WWWLoadBytes", WWWLoadBytes);
    		L.RegFunction("WWWLoadAudioClip", WWWLoadAudioClip);
    		L.RegFunction("GetSpriteFormAtlas", GetSpriteFormAtlas);
    		L.RegFunction("GetTextureSpriteByPath", GetTextureSpriteByPath);
    		L.RegFunction("GetTextureSprite", GetTextureSprite);
    		L.RegFunction("UnLoadAllAssets", UnLoadAllAssets);
    		L.RegFunction("__tostring", ToLua.op_ToString);
    		// Instance gets a getter and no setter, and IsEditorAsset gets a setter and no getter.
    		// Lua can therefore only read the first and only write the second.
    		L.RegVar("Instance", get_Instance, null);
    		L.RegVar("IsEditorAsset", null, set_IsEditorAsset);
    		L.EndClass();
    	}
    }
