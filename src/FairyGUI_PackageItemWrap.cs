/*
 * Exposes FairyGUI.PackageItem to Lua through ToLua. Register tells a Lua state which Lua names
 * map to the static callbacks below, and the runtime then calls those callbacks with a raw Lua
 * state pointer. Each callback reads its arguments from the Lua stack, with the item at index 1
 * and any new value at index 2. It then calls or assigns the matching C# member, pushes any result
 * back, and returns how many values it pushed. Every callback wraps its work in try/catch and
 * converts a managed exception into a Lua error, so no exception unwinds through the native Lua
 * frames.
 */
using UnityEngine;
using System;
using LuaInterface;

/// <summary>
/// Has no fields, so every call depends only on the Lua stack it receives and on the PackageItem
/// found there.
/// </summary>
public class FairyGUI_PackageItemWrap
{
	/// <summary>
	/// All registrations must sit between BeginClass and EndClass. BeginClass names System.Object
	/// as the base type the wrapped class is registered under.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.PackageItem), typeof(System.Object));
		// RegFunction binds a Lua-visible method name to a callback. Load, getBranch and
		// getHighResolution each accept exactly one stack value, so Lua must call them with colon
		// syntax, for example item:Load(), which puts the item at index 1.
		L.RegFunction("Load", Load);
		L.RegFunction("getBranch", getBranch);
		L.RegFunction("getHighResolution", getHighResolution);
		// New is the constructor entry point, and __tostring lets Lua's tostring() print an item
		// through ToLua's default string conversion.
		L.RegFunction("New", _CreateFairyGUI_PackageItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a field name with a getter and a setter. Reading item.width in Lua
		// runs get_width, and assigning it runs set_width. All 27 fields registered here are
		// read-write.
		L.RegVar("owner", get_owner, set_owner);
		L.RegVar("type", get_type, set_type);
		L.RegVar("objectType", get_objectType, set_objectType);
		L.RegVar("id", get_id, set_id);
		L.RegVar("name", get_name, set_name);
		L.RegVar("width", get_width, set_width);
		L.RegVar("height", get_height, set_height);
		L.RegVar("file", get_file, set_file);
		L.RegVar("exported", get_exported, set_exported);
		L.RegVar("texture", get_texture, set_texture);
		L.RegVar("rawData", get_rawData, set_rawData);
		L.RegVar("branches", get_branches, set_branches);
		L.RegVar("highResolution", get_highResolution, set_highResolution);
		L.RegVar("scale9Grid", get_scale9Grid, set_scale9Grid);
		L.RegVar("scaleByTile", get_scaleByTile, set_scaleByTile);
		L.RegVar("tileGridIndice", get_tileGridIndice, set_tileGridIndice);
		L.RegVar("pixelHitTestData", get_pixelHitTestData, set_pixelHitTestData);
		L.RegVar("interval", get_interval, set_interval);
		L.RegVar("repeatDelay", get_repeatDelay, set_repeatDelay);
		L.RegVar("swing", get_swing, set_swing);
		L.RegVar("frames", get_frames, set_frames);
		L.RegVar("translated", get_translated, set_translated);
		L.RegVar("extensionCreator", get_extensionCreator, set_extensionCreator);
		L.RegVar("bitmapFont", get_bitmapFont, set_bitmapFont);
		L.RegVar("audioClip", get_audioClip, set_audioClip);
		L.RegVar("skeletonAnchor", get_skeletonAnchor, set_skeletonAnchor);
		L.RegVar("skeletonAsset", get_skeletonAsset, set_skeletonAsset);
		L.EndClass();
	}

	/// <summary>
	/// Creates a PackageItem only when called with no arguments. lua_gettop returns the number of
	/// values on the stack, so PackageItem.New() succeeds, while PackageItem.New(x) raises a Lua
	/// error instead of silently ignoring x.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateFairyGUI_PackageItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
			    FairyGUI.PackageItem obj = new FairyGUI.PackageItem();
			    // PushObject wraps the new reference as Lua userdata. Returning 1 tells Lua that
			    // exactly one result was pushed.
			    ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero ends here, with a Lua error that names the
				// constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.PackageItem.New");
			}
		}
		catch(Exception e)
		{
			// A failure inside the constructor becomes a Lua error rather than a managed exception
			// crossing into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Runs item:Load(). CheckArgsCount demands exactly one stack value, the item itself, so a call
	/// with extra arguments fails before Load runs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Load(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds a PackageItem and raises a Lua error
			// otherwise. The field accessors below use the unchecked ToObject instead.
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)ToLua.CheckObject<FairyGUI.PackageItem>(L, 1);
			System.Object o = obj.Load();
			// Load is declared to return object, so the general Push picks the Lua form from the
			// runtime type of the result rather than always wrapping it with PushObject.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same one-argument pattern as Load. The result is statically a PackageItem, so
	/// PushObject is used directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getBranch(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)ToLua.CheckObject<FairyGUI.PackageItem>(L, 1);
			FairyGUI.PackageItem o = obj.getBranch();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors getBranch but calls getHighResolution. Both hand another PackageItem back to Lua as
	/// userdata.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int getHighResolution(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)ToLua.CheckObject<FairyGUI.PackageItem>(L, 1);
			FairyGUI.PackageItem o = obj.getHighResolution();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every field getter has this shape. o is declared outside the try so the catch can pass it,
	/// together with a message for the nil case, to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_owner(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject performs no type check. A wrong type fails at the cast on the next line,
			// and a nil item casts to null and fails when the field is read. Both exceptions land
			// in the catch.
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.UIPackage ret = obj.owner;
			// The owning UIPackage is a class, so it goes back as userdata that refers to the
			// package object.
			ToLua.PushObject(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index owner on a nil value");
		}
	}

	/// <summary>
	/// Enum fields go through the general Push overload, which chooses how the PackageItemType
	/// value is represented in Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PackageItemType ret = obj.type;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	/// <summary>
	/// Read the same way as type. Its setter converts the value back with the non-generic
	/// CheckObject and an explicit enum cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_objectType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.ObjectType ret = obj.objectType;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objectType on a nil value");
		}
	}

	/// <summary>
	/// String fields use the raw lua_pushstring instead of an object push, so Lua receives a native
	/// string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String ret = obj.id;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Same string path as id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String ret = obj.name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// Int32 values go out through lua_pushinteger as Lua integers, with no scaling applied here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_width(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Int32 ret = obj.width;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	/// <summary>
	/// Same integer path as width.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Int32 ret = obj.height;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	/// <summary>
	/// Same string path as id and name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_file(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String ret = obj.file;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index file on a nil value");
		}
	}

	/// <summary>
	/// Booleans map to Lua true or false through lua_pushboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_exported(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean ret = obj.exported;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index exported on a nil value");
		}
	}

	/// <summary>
	/// NTexture is a class and is pushed with PushObject, so Lua gets userdata that refers to the
	/// texture object held by the item.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NTexture ret = obj.texture;
			ToLua.PushObject(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	/// <summary>
	/// The ByteBuffer is handed over with PushObject, like the other class-typed fields.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_rawData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.Utils.ByteBuffer ret = obj.rawData;
			ToLua.PushObject(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rawData on a nil value");
		}
	}

	/// <summary>
	/// String arrays go through the array overload of Push. set_branches reads them back with
	/// CheckStringArray.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_branches(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String[] ret = obj.branches;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index branches on a nil value");
		}
	}

	/// <summary>
	/// Same array path as branches.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_highResolution(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String[] ret = obj.highResolution;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index highResolution on a nil value");
		}
	}

	/// <summary>
	/// scale9Grid is a Nullable&lt;Rect&gt;, so it goes through the nullable push helper, which
	/// handles both the no-value case and a Rect.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_scale9Grid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Nullable<UnityEngine.Rect> ret = obj.scale9Grid;
			ToLua.PusNullable<UnityEngine.Rect>(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale9Grid on a nil value");
		}
	}

	/// <summary>
	/// Same boolean path as exported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_scaleByTile(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean ret = obj.scaleByTile;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleByTile on a nil value");
		}
	}

	/// <summary>
	/// Same integer path as width.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_tileGridIndice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Int32 ret = obj.tileGridIndice;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tileGridIndice on a nil value");
		}
	}

	/// <summary>
	/// Class-typed value pushed as userdata.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_pixelHitTestData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PixelHitTestData ret = obj.pixelHitTestData;
			ToLua.PushObject(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelHitTestData on a nil value");
		}
	}

	/// <summary>
	/// lua_pushnumber widens the Single to a Lua number. The widening is exact, unlike the
	/// double-to-float narrowing in set_interval.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_interval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Single ret = obj.interval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	/// <summary>
	/// Same float path as interval.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_repeatDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Single ret = obj.repeatDelay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatDelay on a nil value");
		}
	}

	/// <summary>
	/// Same boolean path as exported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_swing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean ret = obj.swing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swing on a nil value");
		}
	}

	/// <summary>
	/// The Frame[] goes through the general Push, which decides the Lua form for an array of
	/// MovieClip.Frame.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_frames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.MovieClip.Frame[] ret = obj.frames;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frames on a nil value");
		}
	}

	/// <summary>
	/// Same boolean path as exported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_translated(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean ret = obj.translated;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index translated on a nil value");
		}
	}

	/// <summary>
	/// The creator delegate is pushed with the general Push. Its setter accepts a value through
	/// CheckDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_extensionCreator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.UIObjectFactory.GComponentCreator ret = obj.extensionCreator;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index extensionCreator on a nil value");
		}
	}

	/// <summary>
	/// Class-typed value pushed as userdata.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_bitmapFont(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.BitmapFont ret = obj.bitmapFont;
			ToLua.PushObject(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bitmapFont on a nil value");
		}
	}

	/// <summary>
	/// Class-typed value pushed as userdata.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_audioClip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NAudioClip ret = obj.audioClip;
			ToLua.PushObject(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioClip on a nil value");
		}
	}

	/// <summary>
	/// Vector2 is a struct, so ret is a copy of the field. Whatever Lua receives is therefore not
	/// tied to the stored value, and a change has to be written back through the skeletonAnchor
	/// setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_skeletonAnchor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			UnityEngine.Vector2 ret = obj.skeletonAnchor;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonAnchor on a nil value");
		}
	}

	/// <summary>
	/// skeletonAsset is typed as object, so the general Push picks the Lua form from the value's
	/// runtime type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_skeletonAsset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Object ret = obj.skeletonAsset;
			ToLua.Push(L, ret);
			return 1;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonAsset on a nil value");
		}
	}

	/// <summary>
	/// Every setter reads the item at index 1 and the new value at index 2, assigns it, and returns
	/// 0 because nothing is pushed back. The Check call runs before the assignment, so a rejected
	/// value leaves the field unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_owner(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			// CheckObject<UIPackage> raises a Lua error when slot 2 is not a UIPackage.
			FairyGUI.UIPackage arg0 = (FairyGUI.UIPackage)ToLua.CheckObject<FairyGUI.UIPackage>(L, 2);
			obj.owner = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index owner on a nil value");
		}
	}

	/// <summary>
	/// Enums use the non-generic CheckObject with the enum Type, and the cast then unboxes the
	/// returned object to PackageItemType.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PackageItemType arg0 = (FairyGUI.PackageItemType)ToLua.CheckObject(L, 2, typeof(FairyGUI.PackageItemType));
			obj.type = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	/// <summary>
	/// Same enum conversion as type, using ObjectType.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_objectType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.ObjectType arg0 = (FairyGUI.ObjectType)ToLua.CheckObject(L, 2, typeof(FairyGUI.ObjectType));
			obj.objectType = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objectType on a nil value");
		}
	}

	/// <summary>
	/// CheckString validates slot 2 before the assignment, so a bad value leaves id as it was.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.id = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Same string check as id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber yields a double, and the cast truncates toward zero: 12.9 becomes 12 and
	/// -3.7 becomes -3. In C#'s default unchecked context, a value outside the Int32 range gives an
	/// unspecified result rather than an exception.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_width(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.width = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index width on a nil value");
		}
	}

	/// <summary>
	/// Converted the same way as width, so 99.99 is stored as 99.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.height = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	/// <summary>
	/// Same string check as id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_file(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.file = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index file on a nil value");
		}
	}

	/// <summary>
	/// luaL_checkboolean reads slot 2 as a checked boolean before it is stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_exported(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.exported = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index exported on a nil value");
		}
	}

	/// <summary>
	/// CheckObject&lt;NTexture&gt; validates the value type before the texture reference is
	/// replaced.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NTexture arg0 = (FairyGUI.NTexture)ToLua.CheckObject<FairyGUI.NTexture>(L, 2);
			obj.texture = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texture on a nil value");
		}
	}

	/// <summary>
	/// CheckObject&lt;ByteBuffer&gt; validates slot 2, and the item then holds the returned buffer
	/// reference.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_rawData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.Utils.ByteBuffer arg0 = (FairyGUI.Utils.ByteBuffer)ToLua.CheckObject<FairyGUI.Utils.ByteBuffer>(L, 2);
			obj.rawData = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rawData on a nil value");
		}
	}

	/// <summary>
	/// CheckStringArray converts the Lua value in slot 2 into a String[], which then becomes the
	/// item's branches.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_branches(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.branches = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index branches on a nil value");
		}
	}

	/// <summary>
	/// Same string array conversion as branches.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_highResolution(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.String[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.highResolution = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index highResolution on a nil value");
		}
	}

	/// <summary>
	/// CheckNullable&lt;Rect&gt; produces a Nullable&lt;Rect&gt;, the counterpart of the nullable
	/// push in the scale9Grid getter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_scale9Grid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Nullable<UnityEngine.Rect> arg0 = ToLua.CheckNullable<UnityEngine.Rect>(L, 2);
			obj.scale9Grid = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale9Grid on a nil value");
		}
	}

	/// <summary>
	/// Same checked boolean read as exported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_scaleByTile(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.scaleByTile = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleByTile on a nil value");
		}
	}

	/// <summary>
	/// Truncated like width, so 2.5 is stored as 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_tileGridIndice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tileGridIndice = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tileGridIndice on a nil value");
		}
	}

	/// <summary>
	/// Validates slot 2 as a PixelHitTestData before storing it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_pixelHitTestData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.PixelHitTestData arg0 = (FairyGUI.PixelHitTestData)ToLua.CheckObject<FairyGUI.PixelHitTestData>(L, 2);
			obj.pixelHitTestData = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelHitTestData on a nil value");
		}
	}

	/// <summary>
	/// Lua numbers are doubles, so the cast to float rounds to the nearest Single. For example, 0.1
	/// is stored as about 0.100000001.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_interval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.interval = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	/// <summary>
	/// Narrowed to float the same way as interval.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_repeatDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.repeatDelay = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatDelay on a nil value");
		}
	}

	/// <summary>
	/// Same checked boolean read as exported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_swing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.swing = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swing on a nil value");
		}
	}

	/// <summary>
	/// CheckObjectArray&lt;Frame&gt; builds a Frame[] from slot 2, and the item keeps the array
	/// that it returns.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_frames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.MovieClip.Frame[] arg0 = ToLua.CheckObjectArray<FairyGUI.MovieClip.Frame>(L, 2);
			obj.frames = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frames on a nil value");
		}
	}

	/// <summary>
	/// Same checked boolean read as exported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_translated(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.translated = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index translated on a nil value");
		}
	}

	/// <summary>
	/// CheckDelegate turns slot 2 into a GComponentCreator, and the cast names the same delegate
	/// type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_extensionCreator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.UIObjectFactory.GComponentCreator arg0 = (FairyGUI.UIObjectFactory.GComponentCreator)ToLua.CheckDelegate<FairyGUI.UIObjectFactory.GComponentCreator>(L, 2);
			obj.extensionCreator = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index extensionCreator on a nil value");
		}
	}

	/// <summary>
	/// Validates slot 2 as a BitmapFont before storing it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_bitmapFont(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.BitmapFont arg0 = (FairyGUI.BitmapFont)ToLua.CheckObject<FairyGUI.BitmapFont>(L, 2);
			obj.bitmapFont = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bitmapFont on a nil value");
		}
	}

	/// <summary>
	/// Validates slot 2 as an NAudioClip before storing it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_audioClip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			FairyGUI.NAudioClip arg0 = (FairyGUI.NAudioClip)ToLua.CheckObject<FairyGUI.NAudioClip>(L, 2);
			obj.audioClip = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioClip on a nil value");
		}
	}

	/// <summary>
	/// Reads slot 2 with ToVector2 rather than a Check call, so this setter converts the value
	/// without the type validation the other setters perform.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_skeletonAnchor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.skeletonAnchor = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonAnchor on a nil value");
		}
	}

	/// <summary>
	/// ToVarObject converts whatever Lua value sits in slot 2 into an object, which matches the
	/// untyped skeletonAsset field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_skeletonAsset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.PackageItem obj = (FairyGUI.PackageItem)o;
			System.Object arg0 = ToLua.ToVarObject(L, 2);
			obj.skeletonAsset = arg0;
			return 0;
		}
        catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skeletonAsset on a nil value");
		}
	}
}
