/*
 * Lets Lua create DynamicDownLoadPic objects, call Load and Dispose on them, read their Texture
 * and subscribe Lua functions to the OnLoadTexture2d event. Each callback reads its arguments from
 * the Lua stack, calls into the object and returns how many values it pushed, and any exception
 * becomes a Lua error through toluaL_exception. Event subscription needs the getter and setter
 * together: the getter returns a marker EventObject, and the setter accepts only an EventObject
 * carrying an add or subtract operation. LoadTexture2d builds a delegate of the event's type from
 * a Lua function.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GameFramework_DynamicDownLoadPicWrap
{
	static public void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFramework.DynamicDownLoadPic), typeof(System.Object));
		L.RegFunction("Load", Load);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("New", _CreateGameFramework_DynamicDownLoadPic);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Texture is registered with a null setter, so assigning it from Lua fails.
		L.RegVar("Texture", get_Texture, null);
		L.RegVar("OnLoadTexture2d", get_OnLoadTexture2d, set_OnLoadTexture2d);
		L.RegFunction("LoadTexture2d", GameFramework_DynamicDownLoadPic_LoadTexture2d);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_DynamicDownLoadPic(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments; any other argument count raises a Lua error
			// instead of creating an object.
			if (count == 0)
			{
				GameFramework.DynamicDownLoadPic obj = new GameFramework.DynamicDownLoadPic();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.DynamicDownLoadPic.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// Load expects exactly four stack values: the instance, a string and two numbers. The
			// numbers are truncated to int, so 2.7 becomes 2.
			ToLua.CheckArgsCount(L, 4);
            GameFramework.DynamicDownLoadPic obj = (GameFramework.DynamicDownLoadPic)ToLua.CheckObject<GameFramework.DynamicDownLoadPic>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
            obj.Load(arg0,arg1,arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Dispose(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            GameFramework.DynamicDownLoadPic obj = (GameFramework.DynamicDownLoadPic)ToLua.CheckObject<GameFramework.DynamicDownLoadPic>(L, 1);
            obj.Dispose();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Texture(IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            GameFramework.DynamicDownLoadPic obj = (GameFramework.DynamicDownLoadPic)o;
            UnityEngine.Texture2D ret = obj.Texture;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Texture on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnLoadTexture2d(IntPtr L)
    {
        // Returns a fresh EventObject holding only the delegate type, not the current subscribers.
        // Lua code combines it with a function and assigns the result back through the setter.
        ToLua.Push(L, new EventObject(typeof(GameFramework.DynamicDownLoadPic.LoadTexture2d)));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OnLoadTexture2d(IntPtr L)
    {
        try
        {
            GameFramework.DynamicDownLoadPic obj = (GameFramework.DynamicDownLoadPic)ToLua.CheckObject(L, 1, typeof(GameFramework.DynamicDownLoadPic));
            EventObject op = null;

            // Only userdata is accepted as the new value, so a plain function or nil takes the
            // error branch, and direct assignment cannot replace the subscriber list.
            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                op = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'GameFramework.DynamicDownLoadPic.OnLoadTexture2d' can only appear on the left hand side of += or -= when used outside of the type 'GameFramework.DynamicDownLoadPic'");
            }

            // An EventObject whose op is neither Add nor Sub falls through and leaves the event
            // unchanged.
            if (op.op == EventOp.Add)
            {
                GameFramework.DynamicDownLoadPic.LoadTexture2d ev = (GameFramework.DynamicDownLoadPic.LoadTexture2d)op.func;
                obj.OnLoadTexture2d += ev;
            }
            else if (op.op == EventOp.Sub)
            {
                GameFramework.DynamicDownLoadPic.LoadTexture2d ev = (GameFramework.DynamicDownLoadPic.LoadTexture2d)op.func;
                obj.OnLoadTexture2d -= ev;
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GameFramework_DynamicDownLoadPic_LoadTexture2d(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            // With one argument the delegate calls the function alone. With two or more, argument
            // 2 must be a table that is bound as self, so a Lua method can serve as the handler.
            // With zero arguments, CheckLuaFunction raises an error.
            if (count == 1)
            {
                Delegate arg0 = DelegateTraits<GameFramework.DynamicDownLoadPic.LoadTexture2d>.Create(func);
                ToLua.Push(L, arg0);
            }
            else
            {
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate arg0 = DelegateTraits<GameFramework.DynamicDownLoadPic.LoadTexture2d>.Create(func, self);
                ToLua.Push(L, arg0);
            }

            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
