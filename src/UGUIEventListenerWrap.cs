/// <summary>
/// Exposes the UGUIEventListener component to Lua through ToLua. Register declares the class with
/// UIBehaviour as its Lua base, then binds methods, the equality and tostring metamethods, ten
/// handler properties as getter/setter pairs, and an EventDelegate factory. Each callback follows
/// the same steps: it reads its arguments from the Lua stack by slot number, calls the C# member,
/// pushes any result, and returns how many values it pushed. Exceptions are caught and passed to
/// toluaL_exception, so C# errors reach the script as Lua errors instead of escaping into the
/// native caller.
/// </summary>
public class UGUIEventListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call between BeginClass and EndClass attaches to this
		// class's table, so a new registration must go inside this pair. The second type makes Lua
		// lookups fall back to the UIBehaviour bindings.
		L.BeginClass(typeof(UGUIEventListener), typeof(UnityEngine.EventSystems.UIBehaviour));
		L.RegFunction("Get", Get);
		L.RegFunction("SetRepeat", SetRepeat);
		L.RegFunction("RemoveTouchHold", RemoveTouchHold);
		// Binding __eq to op_Equality makes Lua's == use Unity's object comparison rather than raw
		// userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter. onClick, onEnter, onExit and onRepeat hold
		// UnityAction. onDown, onUp, onDrag, onBeginDrag, onEndDrag and onScroll hold
		// UGUIEventListener.EventDelegate, so their setters need a delegate of that type.
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onEnter", get_onEnter, set_onEnter);
		L.RegVar("onExit", get_onExit, set_onExit);
		L.RegVar("onDown", get_onDown, set_onDown);
		L.RegVar("onUp", get_onUp, set_onUp);
		L.RegVar("onDrag", get_onDrag, set_onDrag);
		L.RegVar("onBeginDrag", get_onBeginDrag, set_onBeginDrag);
		L.RegVar("onEndDrag", get_onEndDrag, set_onEndDrag);
		L.RegVar("onRepeat", get_onRepeat, set_onRepeat);
		L.RegVar("onScroll", get_onScroll, set_onScroll);
		// Registered as a function so a script can wrap a Lua function as an EventDelegate before
		// assigning it to one of the EventDelegate-typed handlers.
		L.RegFunction("EventDelegate", UGUIEventListener_EventDelegate);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native callback of the LuaCSFunction delegate type. Ahead-of-time
	/// compiled platforms need this attribute for the Lua runtime to call back into managed code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, a GameObject. CheckObject raises a Lua error for any other
			// type, and the catch below turns it into a script error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UGUIEventListener o = UGUIEventListener.Get(arg0);
			// The return value 1 tells Lua that one result, the listener returned by
			// UGUIEventListener.Get, is on the stack.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// The call's return value is whatever toluaL_exception returns after converting the
			// exception into a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRepeat(System.IntPtr L)
	{
		try
		{
			// Two slots: the listener in slot 1, as passed by colon-call syntax, and the flag in
			// slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UGUIEventListener obj = (UGUIEventListener)LuaInterface.ToLua.CheckObject<UGUIEventListener>(L, 1);
			// luaL_checkboolean rejects any non-boolean value rather than applying Lua truthiness
			// to it.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetRepeat(arg0);
			// Returns 0 because nothing was pushed, so the Lua call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveTouchHold(System.IntPtr L)
	{
		try
		{
			// The only argument is the listener itself, so this must be called with colon syntax
			// or with the object passed explicitly.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UGUIEventListener obj = (UGUIEventListener)LuaInterface.ToLua.CheckObject<UGUIEventListener>(L, 1);
			obj.RemoveTouchHold();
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
			// ToObject is used instead of a checked read, so either side may be nil. A value that
			// is not a UnityEngine.Object makes the cast throw, and the catch reports it. Unity's
			// == also treats a destroyed object as equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onClick(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand toluaL_exception whatever was read
		// from slot 1, possibly null, together with the nil-index message.
		object o = null;

		try
		{
			// Slot 1 is read without a type check. If it is nil, obj is null and reading the
			// handler throws NullReferenceException, which is reported with the message below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UnityEngine.Events.UnityAction ret = obj.onClick;
			// The current delegate is pushed as it is. An unassigned handler is pushed as whatever
			// the field holds.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onEnter(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same steps as get_onClick. onEnter is also a UnityAction.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UnityEngine.Events.UnityAction ret = obj.onEnter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onExit(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same steps as get_onClick, reading the UnityAction onExit.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UnityEngine.Events.UnityAction ret = obj.onExit;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onExit on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Unlike the UnityAction getters, this pushes an EventDelegate, the same type that
			// set_onDown requires.
			UGUIEventListener.EventDelegate ret = obj.onDown;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same steps as get_onDown, reading onUp.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UGUIEventListener.EventDelegate ret = obj.onUp;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onUp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same steps as get_onDown, reading onDrag.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UGUIEventListener.EventDelegate ret = obj.onDrag;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onBeginDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same steps as get_onDown, reading onBeginDrag.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UGUIEventListener.EventDelegate ret = obj.onBeginDrag;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onEndDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same steps as get_onDown, reading onEndDrag.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UGUIEventListener.EventDelegate ret = obj.onEndDrag;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onRepeat(System.IntPtr L)
	{
		object o = null;

		try
		{
			// onRepeat is a UnityAction like onClick, not an EventDelegate.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UnityEngine.Events.UnityAction ret = obj.onRepeat;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRepeat on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onScroll(System.IntPtr L)
	{
		object o = null;

		try
		{
			// onScroll is an EventDelegate, although it is registered after the UnityAction
			// onRepeat.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			UGUIEventListener.EventDelegate ret = obj.onScroll;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onScroll on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onClick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// CheckDelegate converts the Lua value in slot 2 into a UnityAction. Plain assignment
			// replaces any previous handler instead of adding to it.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.onClick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onEnter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onClick. Assigning replaces the existing onEnter handler.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.onEnter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEnter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onExit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onClick, for onExit.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.onExit = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onExit on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Slot 2 must convert to UGUIEventListener.EventDelegate, for example a value built
			// with the registered EventDelegate factory.
			UGUIEventListener.EventDelegate arg0 = (UGUIEventListener.EventDelegate)LuaInterface.ToLua.CheckDelegate<UGUIEventListener.EventDelegate>(L, 2);
			obj.onDown = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onDown, replacing onUp.
			UGUIEventListener.EventDelegate arg0 = (UGUIEventListener.EventDelegate)LuaInterface.ToLua.CheckDelegate<UGUIEventListener.EventDelegate>(L, 2);
			obj.onUp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onUp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onDown, replacing onDrag.
			UGUIEventListener.EventDelegate arg0 = (UGUIEventListener.EventDelegate)LuaInterface.ToLua.CheckDelegate<UGUIEventListener.EventDelegate>(L, 2);
			obj.onDrag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onBeginDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onDown, replacing onBeginDrag.
			UGUIEventListener.EventDelegate arg0 = (UGUIEventListener.EventDelegate)LuaInterface.ToLua.CheckDelegate<UGUIEventListener.EventDelegate>(L, 2);
			obj.onBeginDrag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onEndDrag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onDown, replacing onEndDrag.
			UGUIEventListener.EventDelegate arg0 = (UGUIEventListener.EventDelegate)LuaInterface.ToLua.CheckDelegate<UGUIEventListener.EventDelegate>(L, 2);
			obj.onEndDrag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDrag on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onRepeat(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// onRepeat takes a UnityAction, unlike the neighbouring EventDelegate setters.
			UnityEngine.Events.UnityAction arg0 = (UnityEngine.Events.UnityAction)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			obj.onRepeat = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onRepeat on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onScroll(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UGUIEventListener obj = (UGUIEventListener)o;
			// Same steps as set_onDown, replacing onScroll.
			UGUIEventListener.EventDelegate arg0 = (UGUIEventListener.EventDelegate)LuaInterface.ToLua.CheckDelegate<UGUIEventListener.EventDelegate>(L, 2);
			obj.onScroll = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onScroll on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UGUIEventListener_EventDelegate(System.IntPtr L)
	{
		try
		{
			// The argument count decides whether a self table is bound. Slot 1 must hold a
			// function in every case, so a call with no arguments fails in CheckLuaFunction.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With one argument, the delegate wraps the bare function. With two or more, slot 2
			// must be a table and is bound as self, as in EventDelegate(tbl.OnDown, tbl). Any
			// arguments after slot 2 are ignored.
			if (count == 1)
			{
				System.Delegate arg0 = LuaInterface.DelegateTraits<UGUIEventListener.EventDelegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = LuaInterface.DelegateTraits<UGUIEventListener.EventDelegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			// Both branches push exactly one delegate, so one result is reported.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
