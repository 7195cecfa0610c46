/*
 * Exposes the skeletal-animation Armature type to Lua so scripts can create armatures, drive them,
 * query their bones and slots, and read or write their properties. Register is called once with a
 * LuaState to build the Lua class table. Every other member is a static callback that Lua calls
 * with a raw state pointer: it reads arguments from the Lua stack, forwards the call to the
 * Armature instance at stack index 1, pushes any result and returns how many values it pushed. C#
 * exceptions never cross into Lua; each callback catches them and hands them to
 * LuaDLL.toluaL_exception so they are raised as Lua errors instead.
 */
using System;
using DragonBones;
using LuaInterface;
using EventObject = DragonBones.EventObject;

/// <summary>
/// Holds no state; all data lives on the Armature objects passed in from Lua, so these callbacks
/// can serve any number of armatures and Lua states.
/// </summary>
public class DragonBones_ArmatureWrap
{
	/// <summary>
	/// Must run between other class registrations on the same LuaState, because BeginClass opens a
	/// class scope that only EndClass closes; every RegFunction and RegVar call in between attaches
	/// to Armature.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming BaseObject as the base lets Lua lookups that miss on Armature fall through to
		// members registered for BaseObject.
		L.BeginClass(typeof(Armature), typeof(BaseObject));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("AdvanceTime", AdvanceTime);
		L.RegFunction("InvalidUpdate", InvalidUpdate);
		L.RegFunction("ContainsPoint", ContainsPoint);
		L.RegFunction("IntersectsSegment", IntersectsSegment);
		L.RegFunction("GetBone", GetBone);
		L.RegFunction("GetBoneByDisplay", GetBoneByDisplay);
		L.RegFunction("GetSlot", GetSlot);
		L.RegFunction("GetSlotByDisplay", GetSlotByDisplay);
		L.RegFunction("GetBones", GetBones);
		L.RegFunction("GetSlots", GetSlots);
		// Lua code builds instances with Armature.New(), which is routed to the constructor
		// callback rather than a method on an existing object.
		L.RegFunction("New", _CreateDragonBones_Armature);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter for property-style access from Lua; each pair below
		// shares the same field name in its error message.
		L.RegVar("inheritAnimation", get_inheritAnimation, set_inheritAnimation);
		L.RegVar("userData", get_userData, set_userData);
		L.RegVar("_armatureData", get__armatureData, set__armatureData);
		L.RegVar("flipX", get_flipX, set_flipX);
		L.RegVar("flipY", get_flipY, set_flipY);
		L.RegVar("cacheFrameRate", get_cacheFrameRate, set_cacheFrameRate);
		// A null setter makes the property read-only from Lua, so assigning name, armatureData,
		// animation, proxy, eventDispatcher, display or parent has no C# setter to reach.
		L.RegVar("name", get_name, null);
		L.RegVar("armatureData", get_armatureData, null);
		L.RegVar("animation", get_animation, null);
		L.RegVar("proxy", get_proxy, null);
		L.RegVar("eventDispatcher", get_eventDispatcher, null);
		L.RegVar("display", get_display, null);
		L.RegVar("replacedTexture", get_replacedTexture, set_replacedTexture);
		L.RegVar("clock", get_clock, set_clock);
		L.RegVar("parent", get_parent, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback so ahead-of-time compiled builds
	/// can hand its pointer to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateDragonBones_Armature(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments Lua passed; only the zero-argument form
			// is accepted, so Armature.New(x) goes to the throw below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				Armature armature = new Armature();
				ToLua.PushObject(L, armature);
				return 1;
			}
			// luaL_throw raises a Lua error with this message; its return value is only there to
			// satisfy the int signature.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DragonBones.Armature.New");
		}
		catch (Exception e)
		{
			// Any exception from construction or pushing is converted into a Lua error here
			// instead of unwinding through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// Exactly one argument (the armature itself) is required; with any other count
			// CheckArgsCount raises an error before Dispose runs.
			ToLua.CheckArgsCount(L, 1);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			// Nothing is pushed after disposing, so the callback returns 0 and the Lua call yields
			// no values.
			armature.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AdvanceTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			// luaL_checknumber reads a Lua number as a double; narrowing to float can lose
			// precision for very large or finely divided elapsed times.
			float passedTime = (float)LuaDLL.luaL_checknumber(L, 2);
			armature.AdvanceTime(passedTime);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InvalidUpdate(IntPtr L)
	{
		try
		{
			// InvalidUpdate is overloaded by argument count: 1 passes a null bone name and false,
			// 2 passes the name and false, 3 passes the name and the given flag.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
				// With only the armature given, null and false are supplied explicitly, which
				// matches calling InvalidUpdate() with no arguments from Lua.
				armature.InvalidUpdate(null, false);
				return 0;
			}
			if (num == 2)
			{
				Armature armature2 = (Armature)ToLua.CheckObject<Armature>(L, 1);
				string boneName = ToLua.CheckString(L, 2);
				armature2.InvalidUpdate(boneName, false);
				return 0;
			}
			if (num == 3)
			{
				Armature armature3 = (Armature)ToLua.CheckObject<Armature>(L, 1);
				string boneName2 = ToLua.CheckString(L, 2);
				// luaL_checkboolean requires a boolean at index 3; a number or string there raises
				// a Lua error rather than being coerced.
				bool updateSlot = LuaDLL.luaL_checkboolean(L, 3);
				armature3.InvalidUpdate(boneName2, updateSlot);
				return 0;
			}
			// Reached with zero or more than three arguments, for example
			// armature:InvalidUpdate("a", true, 1) with four values on the stack.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DragonBones.Armature.InvalidUpdate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainsPoint(IntPtr L)
	{
		try
		{
			// Three stack values are needed: the armature plus the x and y of the point being
			// tested.
			ToLua.CheckArgsCount(L, 3);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			float pX = (float)LuaDLL.luaL_checknumber(L, 2);
			float pY = (float)LuaDLL.luaL_checknumber(L, 3);
			// The slot returned by ContainsPoint is pushed as is; if the call returns null, Lua
			// receives nil.
			Slot o = armature.ContainsPoint(pX, pY);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntersectsSegment(IntPtr L)
	{
		try
		{
			// Accepts 5 to 8 stack values: the armature, the two segment endpoints, then up to
			// three optional Point objects; missing trailing points are passed as null.
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
				float xA = (float)LuaDLL.luaL_checknumber(L, 2);
				float yA = (float)LuaDLL.luaL_checknumber(L, 3);
				float xB = (float)LuaDLL.luaL_checknumber(L, 4);
				float yB = (float)LuaDLL.luaL_checknumber(L, 5);
				// With five values, for example armature:IntersectsSegment(0, 0, 10, 10), all
				// three Point arguments are null.
				Slot o = armature.IntersectsSegment(xA, yA, xB, yB, null, null, null);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 6)
			{
				Armature armature2 = (Armature)ToLua.CheckObject<Armature>(L, 1);
				float xA2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float yA2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float xB2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float yB2 = (float)LuaDLL.luaL_checknumber(L, 5);
				// CheckObject raises a Lua error if index 6 is not a Point, so nil cannot be used
				// here to skip this argument while giving the later ones.
				Point point = (Point)ToLua.CheckObject<Point>(L, 6);
				Slot o2 = armature2.IntersectsSegment(xA2, yA2, xB2, yB2, point, null, null);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 7)
			{
				Armature armature3 = (Armature)ToLua.CheckObject<Armature>(L, 1);
				float xA3 = (float)LuaDLL.luaL_checknumber(L, 2);
				float yA3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float xB3 = (float)LuaDLL.luaL_checknumber(L, 4);
				float yB3 = (float)LuaDLL.luaL_checknumber(L, 5);
				Point point2 = (Point)ToLua.CheckObject<Point>(L, 6);
				Point intersectionPointB = (Point)ToLua.CheckObject<Point>(L, 7);
				Slot o3 = armature3.IntersectsSegment(xA3, yA3, xB3, yB3, point2, intersectionPointB, null);
				ToLua.PushObject(L, o3);
				return 1;
			}
			if (num == 8)
			{
				Armature armature4 = (Armature)ToLua.CheckObject<Armature>(L, 1);
				float xA4 = (float)LuaDLL.luaL_checknumber(L, 2);
				float yA4 = (float)LuaDLL.luaL_checknumber(L, 3);
				float xB4 = (float)LuaDLL.luaL_checknumber(L, 4);
				float yB4 = (float)LuaDLL.luaL_checknumber(L, 5);
				Point point3 = (Point)ToLua.CheckObject<Point>(L, 6);
				Point intersectionPointB2 = (Point)ToLua.CheckObject<Point>(L, 7);
				// The eighth argument fills the third Point parameter, named normalRadians in the
				// Armature call; all three optional Points are given only in this branch.
				Point normalRadians = (Point)ToLua.CheckObject<Point>(L, 8);
				Slot o4 = armature4.IntersectsSegment(xA4, yA4, xB4, yB4, point3, intersectionPointB2, normalRadians);
				ToLua.PushObject(L, o4);
				return 1;
			}
			// Any count outside 5 to 8 lands here, including a call with only the armature and two
			// numbers.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: DragonBones.Armature.IntersectsSegment");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBone(IntPtr L)
	{
		try
		{
			// Requires the armature and a name string; the lookup result, or nil if the call
			// returns null, is the single return value.
			ToLua.CheckArgsCount(L, 2);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			string name = ToLua.CheckString(L, 2);
			Bone bone = armature.GetBone(name);
			ToLua.PushObject(L, bone);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBoneByDisplay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			// ToVarObject accepts any Lua value without a type check, so the display can be
			// whatever object the armature's displays were pushed as.
			object display = ToLua.ToVarObject(L, 2);
			Bone boneByDisplay = armature.GetBoneByDisplay(display);
			ToLua.PushObject(L, boneByDisplay);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSlot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			string name = ToLua.CheckString(L, 2);
			Slot slot = armature.GetSlot(name);
			ToLua.PushObject(L, slot);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSlotByDisplay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			object display = ToLua.ToVarObject(L, 2);
			Slot slotByDisplay = armature.GetSlotByDisplay(display);
			ToLua.PushObject(L, slotByDisplay);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBones(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			System.Collections.Generic.List<Bone> bones = armature.GetBones();
			// PushSealed hands the List itself to Lua as an object, not a converted Lua table, so
			// Lua reads it through the List's own members.
			ToLua.PushSealed(L, bones);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSlots(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Armature armature = (Armature)ToLua.CheckObject<Armature>(L, 1);
			System.Collections.Generic.List<Slot> slots = armature.GetSlots();
			ToLua.PushSealed(L, slots);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_inheritAnimation(IntPtr L)
	{
		// result is declared outside the try block so the catch can still pass it to
		// toluaL_exception together with the field name in the message.
		object result = null;
		try
		{
			// ToObject does no type check; a nil self leaves result null and the field access
			// below throws NullReferenceException, which is reported with the message in the
			// catch.
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			bool inheritAnimation = armature.inheritAnimation;
			LuaDLL.lua_pushboolean(L, inheritAnimation);
			return 1;
		}
		catch (Exception e)
		{
			// The getters and setters of every other property follow this same pattern; only the
			// field name in the message and the push or read call differ.
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index inheritAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_userData(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			object userData = armature.userData;
			// userData is typed object, so the variant Push is used; it picks the Lua
			// representation from the value's runtime type instead of always pushing a userdata
			// object.
			ToLua.Push(L, userData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index userData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__armatureData(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			ArmatureData _armatureData = armature._armatureData;
			ToLua.PushObject(L, _armatureData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index _armatureData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flipX(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			bool flipX = armature.flipX;
			LuaDLL.lua_pushboolean(L, flipX);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index flipX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flipY(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			bool flipY = armature.flipY;
			LuaDLL.lua_pushboolean(L, flipY);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index flipY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cacheFrameRate(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			uint cacheFrameRate = armature.cacheFrameRate;
			// The unsigned frame rate is pushed as a Lua number (a double), which holds every uint
			// value exactly.
			LuaDLL.lua_pushnumber(L, cacheFrameRate);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index cacheFrameRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_name(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			string name = armature.name;
			// The name string is pushed as a Lua string, so Lua receives text rather than an
			// object.
			LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_armatureData(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			ArmatureData armatureData = armature.armatureData;
			ToLua.PushObject(L, armatureData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index armatureData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animation(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			Animation animation = armature.animation;
			ToLua.PushObject(L, animation);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index animation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_proxy(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			IArmatureProxy proxy = armature.proxy;
			ToLua.PushObject(L, proxy);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index proxy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eventDispatcher(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			IEventDispatcher<EventObject> eventDispatcher = armature.eventDispatcher;
			ToLua.PushObject(L, eventDispatcher);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index eventDispatcher on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_display(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			object display = armature.display;
			ToLua.Push(L, display);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index display on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_replacedTexture(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			object replacedTexture = armature.replacedTexture;
			ToLua.Push(L, replacedTexture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index replacedTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clock(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			WorldClock clock = armature.clock;
			ToLua.PushObject(L, clock);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index clock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parent(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			Slot parent = armature.parent;
			ToLua.PushObject(L, parent);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index parent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_inheritAnimation(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			// Setters read the new value from index 2 because index 1 holds the armature whose
			// field is being assigned.
			bool inheritAnimation = LuaDLL.luaL_checkboolean(L, 2);
			armature.inheritAnimation = inheritAnimation;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index inheritAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_userData(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			// Like the getter, this takes any Lua value, including nil, and stores it as a plain
			// object.
			object userData = ToLua.ToVarObject(L, 2);
			armature.userData = userData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index userData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__armatureData(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			// Unlike the object-typed setters, this rejects values that are not ArmatureData with
			// a Lua error before the field is touched.
			ArmatureData _armatureData = (ArmatureData)ToLua.CheckObject<ArmatureData>(L, 2);
			armature._armatureData = _armatureData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index _armatureData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_flipX(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			bool flipX = LuaDLL.luaL_checkboolean(L, 2);
			armature.flipX = flipX;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index flipX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_flipY(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			bool flipY = LuaDLL.luaL_checkboolean(L, 2);
			armature.flipY = flipY;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index flipY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cacheFrameRate(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			// The double from Lua is cast straight to uint, dropping any fractional part: a value
			// of 24.9 is stored as 24.
			uint cacheFrameRate = (uint)LuaDLL.luaL_checknumber(L, 2);
			armature.cacheFrameRate = cacheFrameRate;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index cacheFrameRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_replacedTexture(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			// Any Lua value is accepted and stored as an object; the replacedTexture getter
			// returns it through the same variant push used for userData.
			object replacedTexture = ToLua.ToVarObject(L, 2);
			armature.replacedTexture = replacedTexture;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index replacedTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clock(IntPtr L)
	{
		object result = null;
		try
		{
			result = ToLua.ToObject(L, 1);
			Armature armature = (Armature)result;
			// The clock must be a WorldClock object at index 2; any other type raises a Lua error
			// before the assignment.
			WorldClock clock = (WorldClock)ToLua.CheckObject<WorldClock>(L, 2);
			armature.clock = clock;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, result, "attempt to index clock on a nil value");
		}
	}
}
