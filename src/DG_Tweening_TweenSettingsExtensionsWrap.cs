/*
 * Exposes DOTween's TweenSettingsExtensions static methods to Lua through tolua. Register
 * publishes each wrapper under one static library table. Each wrapper is a native callback that
 * reads its arguments off the Lua stack, picks one C# overload, calls it and pushes the resulting
 * tween back. Overloads are chosen first by argument count from lua_gettop and then, where counts
 * collide, by TypeChecker.CheckTypes tests tried in source order, so the first branch that matches
 * wins. Every successful path returns 1, the number of values left on the stack, which lets Lua
 * chain the next setter on the returned tween. Unmatched argument shapes raise a Lua error through
 * luaL_throw, and C# exceptions are turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// The class keeps no fields; every wrapper reads and writes only the Lua stack pointer it is
/// handed, so calls share no state with each other.
/// </summary>
public class DG_Tweening_TweenSettingsExtensionsWrap
{
	/// <summary>
	/// Builds the Lua-side table that scripts call into. The Lua-visible names match the C# wrapper
	/// names one to one. A wrapper defined below but not listed here cannot be reached from Lua,
	/// and a name registered twice would point the table entry at whichever delegate was registered
	/// last.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the static library table named TweenSettingsExtensions; every RegFunction call
		// must sit between this and EndStaticLibs so the entries land in that table.
		L.BeginStaticLibs("TweenSettingsExtensions");
		L.RegFunction("SetAutoKill", SetAutoKill);
		L.RegFunction("SetId", SetId);
		L.RegFunction("SetTarget", SetTarget);
		L.RegFunction("SetLoops", SetLoops);
		L.RegFunction("SetEase", SetEase);
		L.RegFunction("SetRecyclable", SetRecyclable);
		L.RegFunction("SetUpdate", SetUpdate);
		// The event hooks from here through OnWaypointChange share one shape: a tween plus a Lua
		// function converted into a delegate.
		L.RegFunction("OnStart", OnStart);
		L.RegFunction("OnPlay", OnPlay);
		L.RegFunction("OnPause", OnPause);
		L.RegFunction("OnRewind", OnRewind);
		L.RegFunction("OnUpdate", OnUpdate);
		L.RegFunction("OnStepComplete", OnStepComplete);
		L.RegFunction("OnComplete", OnComplete);
		L.RegFunction("OnKill", OnKill);
		L.RegFunction("OnWaypointChange", OnWaypointChange);
		L.RegFunction("SetAs", SetAs);
		// The sequence builders from here through InsertCallback take a Sequence in slot 1 and
		// push a Sequence back rather than a plain Tween.
		L.RegFunction("Append", Append);
		L.RegFunction("Prepend", Prepend);
		L.RegFunction("Join", Join);
		L.RegFunction("Insert", Insert);
		L.RegFunction("AppendInterval", AppendInterval);
		L.RegFunction("PrependInterval", PrependInterval);
		L.RegFunction("AppendCallback", AppendCallback);
		L.RegFunction("PrependCallback", PrependCallback);
		L.RegFunction("InsertCallback", InsertCallback);
		// From through SetLookAt return to tween-level settings, some of which only accept
		// particular tweener specializations.
		L.RegFunction("From", From);
		L.RegFunction("SetDelay", SetDelay);
		L.RegFunction("SetRelative", SetRelative);
		L.RegFunction("SetSpeedBased", SetSpeedBased);
		L.RegFunction("SetOptions", SetOptions);
		L.RegFunction("SetLookAt", SetLookAt);
		// Closes the table opened by BeginStaticLibs; registrations made after this call no longer
		// go into the TweenSettingsExtensions table.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the method as callable from native Lua code on ahead-of-time compiled
	/// platforms. Every wrapper carries it and matches the LuaCSFunction shape: a Lua state pointer
	/// in, a count of pushed results out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAutoKill(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. With one argument the library's
			// own default for the flag is used, and with two the given boolean is passed.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// CheckObject raises a Lua type error when slot 1 holds something other than a
				// Tween, so the cast that follows does not see a foreign type.
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetAutoKill<DG.Tweening.Tween>(tween);
				// The returned tween is pushed as the single result, which lets a script write
				// chained calls that each take the previous result.
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2)
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				// luaL_checkboolean raises a Lua error when slot 2 is not a boolean, whereas the
				// wrappers that use lua_toboolean rely on an earlier CheckTypes test instead.
				bool flag = LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetAutoKill<DG.Tweening.Tween>(tween3, flag);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			// Reached for zero arguments or for three and more. The message names the C# method so
			// the Lua error points at the binding that rejected the call.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetAutoKill");
		}
		catch (Exception e)
		{
			// Any C# exception thrown by the argument checks or by DOTween is converted into a Lua
			// error here, so the script sees an ordinary Lua error and the exception does not
			// leave the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetId(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Two-argument calls are dispatched on the type in slot 2, tried in the order string,
			// int, object. Because the object test comes last and accepts any value, it takes
			// whatever the first two reject. Moving it earlier would hide the string and int
			// overloads.
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, string>(L, 1))
			{
				// ToObject does no type check of its own; it relies on CheckTypes having already
				// confirmed slots 1 and 2.
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				string text = ToLua.ToString(L, 2);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetId<DG.Tweening.Tween>(tween, text);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, int>(L, 1))
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// The Lua number is converted by a C# cast, which truncates toward zero: an id of
				// 7.9 is stored as 7 and -2.5 as -2.
				int int2 = (int)LuaDLL.lua_tonumber(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetId<DG.Tweening.Tween>(tween3, int2);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, object>(L, 1))
			{
				DG.Tweening.Tween tween5 = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// Whatever Lua value sits in slot 2 is converted by ToVarObject into a C# object
				// for the catch-all overload.
				object obj = ToLua.ToVarObject(L, 2);
				DG.Tweening.Tween tween6 = DG.Tweening.TweenSettingsExtensions.SetId<DG.Tweening.Tween>(tween5, obj);
				ToLua.PushObject(L, tween6);
				return 1;
			}
			// Reached when the count is not 2, or when slot 1 is not a Tween, since every SetId
			// branch also tests slot 1.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetId");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTarget(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly two arguments were passed, so this
			// wrapper has a single form and no dispatch.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// Slot 2 is read with no type test, so any Lua value, nil included, is converted to an
			// object and handed to SetTarget.
			object object2 = ToLua.ToVarObject(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetTarget<DG.Tweening.Tween>(tween, object2);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLoops(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Two arguments use the library's default loop type; three also pass a LoopType value
			// read from slot 3.
			if (num == 2)
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				// luaL_checknumber raises on a value that is not a number, then the cast
				// truncates: 2.9 loops becomes 2 and -1 stays -1, passed to DOTween unchanged.
				int num2 = (int)LuaDLL.luaL_checknumber(L, 2);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetLoops<DG.Tweening.Tween>(tween, num2);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 3)
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				int num3 = (int)LuaDLL.luaL_checknumber(L, 2);
				// CheckObject with the enum's Type raises a Lua error if slot 3 is not a LoopType,
				// and the unboxing cast depends on that check having passed.
				DG.Tweening.LoopType loopType = (DG.Tweening.LoopType)ToLua.CheckObject(L, 3, typeof(DG.Tweening.LoopType));
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetLoops<DG.Tweening.Tween>(tween3, num3, loopType);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			// Reached for one argument or for four and more; the two accepted counts use raising
			// checks rather than type tests, so wrong types never fall through to here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetLoops");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEase(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// With two arguments slot 2 picks the overload: an Ease value first, then an
			// AnimationCurve, then an EaseFunction. Only the first matching test runs, and a slot
			// 2 that matches none of them ends at the invalid-arguments error.
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, DG.Tweening.Ease>(L, 1))
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				DG.Tweening.Ease ease = (DG.Tweening.Ease)ToLua.ToObject(L, 2);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetEase<DG.Tweening.Tween>(tween, ease);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, UnityEngine.AnimationCurve>(L, 1))
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// The curve object itself is passed to DOTween, so later edits to that
				// AnimationCurve from Lua act on the same object the tween holds.
				UnityEngine.AnimationCurve animationCurve = (UnityEngine.AnimationCurve)ToLua.ToObject(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetEase<DG.Tweening.Tween>(tween3, animationCurve);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, DG.Tweening.EaseFunction>(L, 1))
			{
				DG.Tweening.Tween tween5 = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// The cast relies on CheckTypes having matched EaseFunction at slot 2.
				DG.Tweening.EaseFunction easeFunction = (DG.Tweening.EaseFunction)ToLua.ToObject(L, 2);
				DG.Tweening.Tween tween6 = DG.Tweening.TweenSettingsExtensions.SetEase<DG.Tweening.Tween>(tween5, easeFunction);
				ToLua.PushObject(L, tween6);
				return 1;
			}
			// Three and four arguments have a single form each and are not type-tested first; the
			// raising Check calls inside report a wrong slot directly instead of falling through
			// to the invalid-arguments message.
			if (num == 3)
			{
				DG.Tweening.Tween tween7 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Ease ease2 = (DG.Tweening.Ease)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
				// Slot 3 is the overshoot or amplitude value, narrowed from the Lua double to
				// float, so 1.70158 arrives as the nearest float.
				float num2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tween tween8 = DG.Tweening.TweenSettingsExtensions.SetEase<DG.Tweening.Tween>(tween7, ease2, num2);
				ToLua.PushObject(L, tween8);
				return 1;
			}
			if (num == 4)
			{
				DG.Tweening.Tween tween9 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Ease ease3 = (DG.Tweening.Ease)ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
				float overshootOrAmplitude = (float)LuaDLL.luaL_checknumber(L, 3);
				// With four arguments slot 3 is overshoot or amplitude and slot 4 the period, each
				// required to be a number and narrowed to float.
				float period = (float)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tween tween10 = DG.Tweening.TweenSettingsExtensions.SetEase<DG.Tweening.Tween>(tween9, ease3, overshootOrAmplitude, period);
				ToLua.PushObject(L, tween10);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetEase");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRecyclable(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Same pattern as SetAutoKill: one argument takes the library default, two pass a
			// strictly checked boolean from slot 2.
			if (num == 1)
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetRecyclable<DG.Tweening.Tween>(tween);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2)
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool flag = LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetRecyclable<DG.Tweening.Tween>(tween3, flag);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			// Reached for zero arguments or three and more.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetRecyclable");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUpdate(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The bool test comes before the UpdateType test, so a boolean in slot 2 selects the
			// independent-update overload and an UpdateType value selects the update-type
			// overload.
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, bool>(L, 1))
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// lua_toboolean cannot fail; CheckTypes has already required slot 2 to be a
				// boolean, so the value is read as is.
				bool isIndependentUpdate = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetUpdate<DG.Tweening.Tween>(tween, isIndependentUpdate);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, DG.Tweening.UpdateType>(L, 1))
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// The boxed enum from slot 2 is unboxed into UpdateType, which CheckTypes matched
				// just above.
				DG.Tweening.UpdateType updateType = (DG.Tweening.UpdateType)ToLua.ToObject(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetUpdate<DG.Tweening.Tween>(tween3, updateType);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			// Three arguments always mean update type followed by the independent-update flag, and
			// each slot is validated with a raising check.
			if (num == 3)
			{
				DG.Tweening.Tween tween5 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.UpdateType updateType2 = (DG.Tweening.UpdateType)ToLua.CheckObject(L, 2, typeof(DG.Tweening.UpdateType));
				// luaL_checkboolean raises if slot 3 is not a boolean.
				bool flag = LuaDLL.luaL_checkboolean(L, 3);
				DG.Tweening.Tween tween6 = DG.Tweening.TweenSettingsExtensions.SetUpdate<DG.Tweening.Tween>(tween5, updateType2, flag);
				ToLua.PushObject(L, tween6);
				return 1;
			}
			// Reached for zero, one or four and more arguments, or for two where slot 2 is neither
			// a boolean nor an UpdateType.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetUpdate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnStart(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required; any other count raises a Lua error before the
			// tween is read.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into a TweenCallback delegate, which
			// DOTween later invokes to run the Lua code when the event fires.
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnStart<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPlay(IntPtr L)
	{
		try
		{
			// Identical in shape to OnStart; the event hook wrappers differ only in which
			// TweenSettingsExtensions method receives the delegate.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnPlay<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPause(IntPtr L)
	{
		try
		{
			// Same two-argument contract as the other hooks: tween in slot 1, Lua function in slot
			// 2.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnPause<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRewind(IntPtr L)
	{
		try
		{
			// Exactly two arguments; the rewind hook delegate is built the same way as the other
			// hooks.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnRewind<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		try
		{
			// The update hook follows the same two-argument contract; the Lua function in slot 2
			// is called through the delegate each time DOTween fires this event.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnUpdate<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnStepComplete(IntPtr L)
	{
		try
		{
			// Same strict two-argument check as the other hooks.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnStepComplete<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnComplete(IntPtr L)
	{
		try
		{
			// Two arguments, tween then Lua function; any other count fails before DOTween is
			// called.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnComplete<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnKill(IntPtr L)
	{
		try
		{
			// Same contract as the other hooks; the delegate in slot 2 is handed to OnKill.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnKill<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnWaypointChange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// Unlike the other hooks the delegate type is TweenCallback<int>, so the Lua function
			// is invoked with one integer argument.
			DG.Tweening.TweenCallback<int> tweenCallback = (DG.Tweening.TweenCallback<int>)ToLua.CheckDelegate<DG.Tweening.TweenCallback<int>>(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.OnWaypointChange<DG.Tweening.Tween>(tween, tweenCallback);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAs(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Slot 2 is tested as a Tween first and as TweenParams second; the first match decides
			// which SetAs overload receives it.
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, DG.Tweening.Tween>(L, 1))
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				DG.Tweening.Tween tween2 = (DG.Tweening.Tween)ToLua.ToObject(L, 2);
				DG.Tweening.Tween tween3 = DG.Tweening.TweenSettingsExtensions.SetAs<DG.Tweening.Tween>(tween, tween2);
				ToLua.PushObject(L, tween3);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Tween, DG.Tweening.TweenParams>(L, 1))
			{
				DG.Tweening.Tween tween4 = (DG.Tweening.Tween)ToLua.ToObject(L, 1);
				// The cast relies on CheckTypes having matched TweenParams at slot 2.
				DG.Tweening.TweenParams tweenParams = (DG.Tweening.TweenParams)ToLua.ToObject(L, 2);
				DG.Tweening.Tween tween5 = DG.Tweening.TweenSettingsExtensions.SetAs<DG.Tweening.Tween>(tween4, tweenParams);
				ToLua.PushObject(L, tween5);
				return 1;
			}
			// A single argument, three or more, or a slot 2 that is neither a Tween nor
			// TweenParams ends here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetAs");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Append(IntPtr L)
	{
		try
		{
			// Sequence builders check the count strictly. Slot 1 must be a Sequence, tested with
			// the Type-based CheckObject, and slot 2 must be a Tween.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 2);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.Append(sequence, tween);
			// PushSealed is used for the Sequence result while the Tween setters use PushObject;
			// both leave exactly one value on the stack for the returned count of 1.
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Prepend(IntPtr L)
	{
		try
		{
			// Same two-argument contract as Append: Sequence in slot 1, tween in slot 2.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 2);
			// The sequence passed in slot 1 is the one modified; the pushed result is what Prepend
			// returns for chaining.
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.Prepend(sequence, tween);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Join(IntPtr L)
	{
		try
		{
			// Same two-argument contract as Append and Prepend.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 2);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.Join(sequence, tween);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Insert(IntPtr L)
	{
		try
		{
			// Argument order follows the C# signature: sequence, time offset, then tween, so Lua
			// passes the number in the middle, as in TweenSettingsExtensions.Insert(seq, 0.5,
			// tween).
			ToLua.CheckArgsCount(L, 3);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			// The offset must be a number and is narrowed to float; 0.25 arrives as 0.25f.
			float timeOffset = (float)LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 3);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.Insert(sequence, timeOffset, tween);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendInterval(IntPtr L)
	{
		try
		{
			// Two arguments: the Sequence and a numeric interval.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			// The interval is a required number narrowed to float; luaL_checknumber raises if slot
			// 2 cannot be read as a number.
			float interval = (float)LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.AppendInterval(sequence, interval);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrependInterval(IntPtr L)
	{
		try
		{
			// Same contract as AppendInterval, with the interval placed at the start instead.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			float interval = (float)LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.PrependInterval(sequence, interval);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			// The Lua function in slot 2 becomes a TweenCallback that the sequence holds, so it
			// runs from inside DOTween when the sequence reaches it.
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.AppendCallback(sequence, tweenCallback);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrependCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			// Same delegate conversion as AppendCallback.
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.PrependCallback(sequence, tweenCallback);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertCallback(IntPtr L)
	{
		try
		{
			// Three arguments in the order sequence, position, Lua function, matching the C#
			// signature.
			ToLua.CheckArgsCount(L, 3);
			DG.Tweening.Sequence sequence = (DG.Tweening.Sequence)ToLua.CheckObject(L, 1, typeof(DG.Tweening.Sequence));
			// The position must be a number and is narrowed to float.
			float atPosition = (float)LuaDLL.luaL_checknumber(L, 2);
			// The callback comes last, in slot 3, unlike AppendCallback and PrependCallback where
			// it sits in slot 2.
			DG.Tweening.TweenCallback tweenCallback = (DG.Tweening.TweenCallback)ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 3);
			DG.Tweening.Sequence sequence2 = DG.Tweening.TweenSettingsExtensions.InsertCallback(sequence, atPosition, tweenCallback);
			ToLua.PushSealed(L, sequence2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int From(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// From works on Tweener rather than Tween, so CheckObject<Tweener> raises a type error
			// for tweens that are not Tweeners.
			if (num == 1)
			{
				DG.Tweening.Tweener tweener = (DG.Tweening.Tweener)ToLua.CheckObject<DG.Tweening.Tweener>(L, 1);
				DG.Tweening.Tweener tweener2 = DG.Tweening.TweenSettingsExtensions.From<DG.Tweening.Tweener>(tweener);
				ToLua.PushObject(L, tweener2);
				return 1;
			}
			if (num == 2)
			{
				DG.Tweening.Tweener tweener3 = (DG.Tweening.Tweener)ToLua.CheckObject<DG.Tweening.Tweener>(L, 1);
				// The two-argument form passes the flag from slot 2, checked strictly as a
				// boolean.
				bool flag = LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tweener tweener4 = DG.Tweening.TweenSettingsExtensions.From<DG.Tweening.Tweener>(tweener3, flag);
				ToLua.PushObject(L, tweener4);
				return 1;
			}
			// Reached for zero arguments or three and more.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.From");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDelay(IntPtr L)
	{
		try
		{
			// Exactly two arguments: the tween and a numeric delay.
			ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
			// The delay must be a number and is narrowed to float, so 0.1 arrives as the nearest
			// float to 0.1.
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetDelay<DG.Tweening.Tween>(tween, num);
			ToLua.PushObject(L, tween2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRelative(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// One argument takes the library's default flag; two pass a strictly checked boolean.
			if (num == 1)
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetRelative<DG.Tweening.Tween>(tween);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2)
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool flag = LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetRelative<DG.Tweening.Tween>(tween3, flag);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			// Reached for zero arguments or three and more.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetRelative");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSpeedBased(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Same one-or-two-argument pattern as SetRelative.
			if (num == 1)
			{
				DG.Tweening.Tween tween = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				DG.Tweening.Tween tween2 = DG.Tweening.TweenSettingsExtensions.SetSpeedBased<DG.Tweening.Tween>(tween);
				ToLua.PushObject(L, tween2);
				return 1;
			}
			if (num == 2)
			{
				DG.Tweening.Tween tween3 = (DG.Tweening.Tween)ToLua.CheckObject<DG.Tweening.Tween>(L, 1);
				bool flag = LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tween tween4 = DG.Tweening.TweenSettingsExtensions.SetSpeedBased<DG.Tweening.Tween>(tween3, flag);
				ToLua.PushObject(L, tween4);
				return 1;
			}
			// Reached for zero arguments or three and more.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetSpeedBased");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOptions(IntPtr L)
	{
		try
		{
			// Each TweenerCore specialization has its own SetOptions overloads, so the wrapper
			// tests the full generic type in slot 1 together with the types in the later slots, in
			// the order written, and calls the first match.
			int num = LuaDLL.lua_gettop(L);
			// With one argument the only form offered is the quaternion one. A single-argument
			// call on any other core fails inside CheckObject with a type error rather than
			// reaching the invalid-arguments message.
			if (num == 1)
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> quaternionCore = (DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>>(L, 1);
				// The literal true fills the same parameter that the two-argument quaternion
				// branch reads from Lua.
				DG.Tweening.Tweener tweener = DG.Tweening.TweenSettingsExtensions.SetOptions(quaternionCore, true);
				ToLua.PushObject(L, tweener);
				return 1;
			}
			// For a given core type the AxisConstraint and bool branches differ only in the type
			// of slot 2, so a boolean picks the flag form and an AxisConstraint value picks the
			// axis form.
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> floatCore = (DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>)ToLua.ToObject(L, 1);
				bool snapping = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener2 = DG.Tweening.TweenSettingsExtensions.SetOptions(floatCore, snapping);
				ToLua.PushObject(L, tweener2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint lockPosition = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				// Only the position lock comes from Lua; the rotation lock is filled with
				// AxisConstraint.None.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore2 = DG.Tweening.TweenSettingsExtensions.SetOptions(pathCore, lockPosition, DG.Tweening.AxisConstraint.None);
				ToLua.PushObject(L, pathCore2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> arrayCore = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				// The axis form fills the snapping flag with false, as do the Vector4, Vector3 and
				// Vector2 axis branches below.
				DG.Tweening.Tweener tweener3 = DG.Tweening.TweenSettingsExtensions.SetOptions(arrayCore, axisConstraint, false);
				ToLua.PushObject(L, tweener3);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> arrayCore2 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)ToLua.ToObject(L, 1);
				bool snapping2 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener4 = DG.Tweening.TweenSettingsExtensions.SetOptions(arrayCore2, snapping2);
				ToLua.PushObject(L, tweener4);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions> stringCore = (DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>)ToLua.ToObject(L, 1);
				bool richTextEnabled = LuaDLL.lua_toboolean(L, 2);
				// The rich-text flag comes from Lua; scramble mode is filled with
				// ScrambleMode.None and the scramble characters with null.
				DG.Tweening.Tweener tweener5 = DG.Tweening.TweenSettingsExtensions.SetOptions(stringCore, richTextEnabled, DG.Tweening.ScrambleMode.None, null);
				ToLua.PushObject(L, tweener5);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions> rectCore = (DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>)ToLua.ToObject(L, 1);
				bool snapping3 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener6 = DG.Tweening.TweenSettingsExtensions.SetOptions(rectCore, snapping3);
				ToLua.PushObject(L, tweener6);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions> quaternionCore2 = (DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>)ToLua.ToObject(L, 1);
				// Reaches the same overload as the one-argument branch, but with the flag taken
				// from Lua instead of the literal true.
				bool useShortest360Route = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener7 = DG.Tweening.TweenSettingsExtensions.SetOptions(quaternionCore2, useShortest360Route);
				ToLua.PushObject(L, tweener7);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions> vector4Core = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint2 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				DG.Tweening.Tweener tweener8 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector4Core, axisConstraint2, false);
				ToLua.PushObject(L, tweener8);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions> colorCore = (DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>)ToLua.ToObject(L, 1);
				// For Color cores the boolean in slot 2 is passed as the alpha-only flag.
				bool alphaOnly = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener9 = DG.Tweening.TweenSettingsExtensions.SetOptions(colorCore, alphaOnly);
				ToLua.PushObject(L, tweener9);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions> vector4Core2 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				bool snapping4 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener10 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector4Core2, snapping4);
				ToLua.PushObject(L, tweener10);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> vector3Core = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint3 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				DG.Tweening.Tweener tweener11 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector3Core, axisConstraint3, false);
				ToLua.PushObject(L, tweener11);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> vector3Core2 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				bool snapping5 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener12 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector3Core2, snapping5);
				ToLua.PushObject(L, tweener12);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> vector2Core = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint4 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				DG.Tweening.Tweener tweener13 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector2Core, axisConstraint4, false);
				ToLua.PushObject(L, tweener13);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> vector2Core2 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				bool snapping6 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener tweener14 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector2Core2, snapping6);
				ToLua.PushObject(L, tweener14);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore3 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.ToObject(L, 1);
				bool closePath = LuaDLL.lua_toboolean(L, 2);
				// Only the close flag comes from Lua; both axis locks are filled with
				// AxisConstraint.None.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore4 = DG.Tweening.TweenSettingsExtensions.SetOptions(pathCore3, closePath, DG.Tweening.AxisConstraint.None, DG.Tweening.AxisConstraint.None);
				ToLua.PushObject(L, pathCore4);
				return 1;
			}
			// Three-argument path calls come in two shapes: bool then AxisConstraint here, or two
			// AxisConstraint values further down, and the type in slot 2 separates them.
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>, bool, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore5 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.ToObject(L, 1);
				bool closePath2 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.AxisConstraint lockPosition2 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 3);
				// The position lock comes from slot 3 and the rotation lock is filled with
				// AxisConstraint.None.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore6 = DG.Tweening.TweenSettingsExtensions.SetOptions(pathCore5, closePath2, lockPosition2, DG.Tweening.AxisConstraint.None);
				ToLua.PushObject(L, pathCore6);
				return 1;
			}
			// Vector3, Vector3 array, Vector2 and Vector4 cores each accept an axis constraint
			// followed by the snapping flag when called with three arguments.
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions> vector3Core3 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint5 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				bool snapping7 = LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener tweener15 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector3Core3, axisConstraint5, snapping7);
				ToLua.PushObject(L, tweener15);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>, bool, DG.Tweening.ScrambleMode>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions> stringCore2 = (DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>)ToLua.ToObject(L, 1);
				bool richTextEnabled2 = LuaDLL.lua_toboolean(L, 2);
				// Scramble mode is read from slot 3 and the scramble characters stay null.
				DG.Tweening.ScrambleMode scrambleMode = (DG.Tweening.ScrambleMode)ToLua.ToObject(L, 3);
				DG.Tweening.Tweener tweener16 = DG.Tweening.TweenSettingsExtensions.SetOptions(stringCore2, richTextEnabled2, scrambleMode, null);
				ToLua.PushObject(L, tweener16);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>, DG.Tweening.AxisConstraint, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions> arrayCore3 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint6 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				bool snapping8 = LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener tweener17 = DG.Tweening.TweenSettingsExtensions.SetOptions(arrayCore3, axisConstraint6, snapping8);
				ToLua.PushObject(L, tweener17);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> vector2Core3 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint7 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				bool snapping9 = LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener tweener18 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector2Core3, axisConstraint7, snapping9);
				ToLua.PushObject(L, tweener18);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>, DG.Tweening.AxisConstraint, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore7 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint lockPosition3 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				DG.Tweening.AxisConstraint lockRotation = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 3);
				// No close flag is passed in this form; both locks come from Lua, position from
				// slot 2 and rotation from slot 3.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore8 = DG.Tweening.TweenSettingsExtensions.SetOptions(pathCore7, lockPosition3, lockRotation);
				ToLua.PushObject(L, pathCore8);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint, bool>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions> vector4Core3 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>)ToLua.ToObject(L, 1);
				DG.Tweening.AxisConstraint axisConstraint8 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 2);
				bool snapping10 = LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener tweener19 = DG.Tweening.TweenSettingsExtensions.SetOptions(vector4Core3, axisConstraint8, snapping10);
				ToLua.PushObject(L, tweener19);
				return 1;
			}
			// Four arguments give the full string form, including the scramble characters from
			// slot 4.
			if (num == 4 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>, bool, DG.Tweening.ScrambleMode, string>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions> stringCore3 = (DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>)ToLua.ToObject(L, 1);
				bool richTextEnabled3 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.ScrambleMode scrambleMode2 = (DG.Tweening.ScrambleMode)ToLua.ToObject(L, 3);
				// ToString reads the string in slot 4, which CheckTypes has already required to be
				// a string.
				string scrambleChars = ToLua.ToString(L, 4);
				DG.Tweening.Tweener tweener20 = DG.Tweening.TweenSettingsExtensions.SetOptions(stringCore3, richTextEnabled3, scrambleMode2, scrambleChars);
				ToLua.PushObject(L, tweener20);
				return 1;
			}
			// The full path form: close flag, position lock and rotation lock all come from Lua.
			if (num == 4 && TypeChecker.CheckTypes<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>, bool, DG.Tweening.AxisConstraint, DG.Tweening.AxisConstraint>(L, 1))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore9 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.ToObject(L, 1);
				bool closePath3 = LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.AxisConstraint lockPosition4 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 3);
				DG.Tweening.AxisConstraint lockRotation2 = (DG.Tweening.AxisConstraint)ToLua.ToObject(L, 4);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore10 = DG.Tweening.TweenSettingsExtensions.SetOptions(pathCore9, closePath3, lockPosition4, lockRotation2);
				ToLua.PushObject(L, pathCore10);
				return 1;
			}
			// Reached for zero arguments or five and more, or for a type mix no branch lists, such
			// as a Color core with an AxisConstraint in slot 2.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetOptions");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLookAt(IntPtr L)
	{
		try
		{
			// Unlike SetOptions, the type tests start at slot 2. Slot 1 is not examined until a
			// branch is chosen, and then CheckObject raises a type error if it is not a path
			// tweener core.
			int num = LuaDLL.lua_gettop(L);
			// Slot 2 is tried as a Vector3 point, then a Transform, then a number, and the first
			// match wins, so the order of the three tests decides which SetLookAt overload runs.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				UnityEngine.Vector3 lookAtPosition = ToLua.ToVector3(L, 2);
				// Forward direction and up vector are both passed as null when Lua gives only two
				// arguments.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore2 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore, lookAtPosition, null, null);
				ToLua.PushObject(L, pathCore2);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore3 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				// The cast relies on CheckTypes having matched Transform at slot 2.
				UnityEngine.Transform lookAtTransform = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore4 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore3, lookAtTransform, null, null);
				ToLua.PushObject(L, pathCore4);
				return 1;
			}
			if (num == 2 && TypeChecker.CheckTypes<float>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore5 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				// lua_tonumber does no checking of its own; CheckTypes<float> has already matched
				// slot 2.
				float lookAhead = (float)LuaDLL.lua_tonumber(L, 2);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore6 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore5, lookAhead, null, null);
				ToLua.PushObject(L, pathCore6);
				return 1;
			}
			// Three arguments add a forward direction in slot 3, read with ToNullable into a
			// Vector3? that the overload takes as optional; the up vector stays null.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3?>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore7 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				UnityEngine.Vector3 lookAtPosition2 = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3? forwardDirection = ToLua.ToNullable<UnityEngine.Vector3>(L, 3);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore8 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore7, lookAtPosition2, forwardDirection, null);
				ToLua.PushObject(L, pathCore8);
				return 1;
			}
			// Same three-argument shape as above, with a Transform in slot 2 instead of a point.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Transform, UnityEngine.Vector3?>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore9 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				UnityEngine.Transform lookAtTransform2 = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				UnityEngine.Vector3? forwardDirection2 = ToLua.ToNullable<UnityEngine.Vector3>(L, 3);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore10 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore9, lookAtTransform2, forwardDirection2, null);
				ToLua.PushObject(L, pathCore10);
				return 1;
			}
			// Same three-argument shape, with a numeric value in slot 2 narrowed to float.
			if (num == 3 && TypeChecker.CheckTypes<float, UnityEngine.Vector3?>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore11 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				float lookAhead2 = (float)LuaDLL.lua_tonumber(L, 2);
				UnityEngine.Vector3? forwardDirection3 = ToLua.ToNullable<UnityEngine.Vector3>(L, 3);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore12 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore11, lookAhead2, forwardDirection3, null);
				ToLua.PushObject(L, pathCore12);
				return 1;
			}
			// Four arguments add an up vector in slot 4, read the same nullable way as the forward
			// direction.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3?, UnityEngine.Vector3?>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore13 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				UnityEngine.Vector3 lookAtPosition3 = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3? forwardDirection4 = ToLua.ToNullable<UnityEngine.Vector3>(L, 3);
				UnityEngine.Vector3? up = ToLua.ToNullable<UnityEngine.Vector3>(L, 4);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore14 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore13, lookAtPosition3, forwardDirection4, up);
				ToLua.PushObject(L, pathCore14);
				return 1;
			}
			// Four-argument Transform form: the forward and up values both come from Lua.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Transform, UnityEngine.Vector3?, UnityEngine.Vector3?>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore15 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				UnityEngine.Transform lookAtTransform3 = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				UnityEngine.Vector3? forwardDirection5 = ToLua.ToNullable<UnityEngine.Vector3>(L, 3);
				UnityEngine.Vector3? up2 = ToLua.ToNullable<UnityEngine.Vector3>(L, 4);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore16 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore15, lookAtTransform3, forwardDirection5, up2);
				ToLua.PushObject(L, pathCore16);
				return 1;
			}
			// Four-argument numeric form; slots 3 and 4 are read with ToNullable as above.
			if (num == 4 && TypeChecker.CheckTypes<float, UnityEngine.Vector3?, UnityEngine.Vector3?>(L, 2))
			{
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore17 = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>)ToLua.CheckObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(L, 1);
				float lookAhead3 = (float)LuaDLL.lua_tonumber(L, 2);
				UnityEngine.Vector3? forwardDirection6 = ToLua.ToNullable<UnityEngine.Vector3>(L, 3);
				UnityEngine.Vector3? up3 = ToLua.ToNullable<UnityEngine.Vector3>(L, 4);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathCore18 = DG.Tweening.TweenSettingsExtensions.SetLookAt(pathCore17, lookAhead3, forwardDirection6, up3);
				ToLua.PushObject(L, pathCore18);
				return 1;
			}
			// Reached when the count is outside 2 to 4 or slot 2 fails every test. A wrong slot 1
			// together with a matching slot 2 never gets here; it raises in CheckObject instead.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.TweenSettingsExtensions.SetLookAt");
		}
		catch (Exception e)
		{
			// Exceptions from CheckObject, the conversions or DOTween are converted into a Lua
			// error here, as in every other wrapper.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
