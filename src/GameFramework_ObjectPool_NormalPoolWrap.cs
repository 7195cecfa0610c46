/*
 * Exposes NormalPool to Lua. Register builds the Lua class table and binds each Lua name to a
 * static callback. Each callback reads its arguments from the Lua stack, calls the matching
 * NormalPool method, and pushes any result back. For instance methods, slot 1 holds the pool,
 * because Lua calls them with colon syntax, and the real arguments start at slot 2. Every callback
 * catches C# exceptions and turns them into Lua errors.
 */
using System;
using LuaInterface;

public class GameFramework_ObjectPool_NormalPoolWrap
{
	public static void Register(LuaState L)
	{
		// Opens a class whose base is object. The registrations below attach to it until EndClass,
		// so Register has to run before Lua code uses NormalPool.
		L.BeginClass(typeof(GameFramework.ObjectPool.NormalPool), typeof(object), null);
		L.RegFunction("CreateObjectPool", CreateObjectPool);
		L.RegFunction("DestroyObjectPool", DestroyObjectPool);
		L.RegFunction("Spawn", Spawn);
		L.RegFunction("UnSpawn", UnSpawn);
		// Lua's New maps to the constructor callback, and __tostring lets Lua print an instance
		// through its ToString.
		L.RegFunction("New", _CreateGameFramework_ObjectPool_NormalPool);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameFramework_ObjectPool_NormalPool(IntPtr L)
	{
		try 
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty argument list is accepted: NormalPool.New() returns one new pool, and
			// any argument raises a Lua error.
			if (count == 0)
			{
				GameFramework.ObjectPool.NormalPool obj = new GameFramework.ObjectPool.NormalPool();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.ObjectPool.NormalPool.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateObjectPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			// CheckObject raises an error unless slot 1 holds a NormalPool, so a dot call that
			// omits the instance fails here.
			GameFramework.ObjectPool.NormalPool obj = (GameFramework.ObjectPool.NormalPool)ToLua.CheckObject(L, 1, typeof(GameFramework.ObjectPool.NormalPool));
			string arg0 = ToLua.CheckString(L, 2);
			// Lua numbers arrive as double, so the int cast truncates toward zero (3.9 becomes 3)
			// and the float cast can lose precision.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Transform arg3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 5);
			obj.CreateObjectPool(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyObjectPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GameFramework.ObjectPool.NormalPool obj = (GameFramework.ObjectPool.NormalPool)ToLua.CheckObject(L, 1, typeof(GameFramework.ObjectPool.NormalPool));
			obj.DestroyObjectPool();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Spawn(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// pool:Spawn("x") leaves two values on the stack and passes true for the flag.
			// pool:Spawn("x", false) leaves three and passes the given flag. Any other count falls
			// through to the throw below.
			if (count == 2)
			{
				GameFramework.ObjectPool.NormalPool obj = (GameFramework.ObjectPool.NormalPool)ToLua.CheckObject(L, 1, typeof(GameFramework.ObjectPool.NormalPool));
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject o = obj.Spawn(arg0, true);
				// PushSealed is used because GameObject is sealed, so the declared type's
				// metatable fits the pushed object.
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3)
			{
				GameFramework.ObjectPool.NormalPool obj = (GameFramework.ObjectPool.NormalPool)ToLua.CheckObject(L, 1, typeof(GameFramework.ObjectPool.NormalPool));
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GameObject o = obj.Spawn(arg0, arg1);
				ToLua.PushSealed(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.ObjectPool.NormalPool.Spawn");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnSpawn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GameFramework.ObjectPool.NormalPool obj = (GameFramework.ObjectPool.NormalPool)ToLua.CheckObject(L, 1, typeof(GameFramework.ObjectPool.NormalPool));
			// The second slot is checked only as a UnityEngine.Object, so the wrapper does not
			// restrict it to objects that came from Spawn.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			obj.UnSpawn(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
