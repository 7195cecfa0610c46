using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Named events for the game's scripts: Lua subscribes functions to a name, and Fire (from Lua or C#)
/// calls every function subscribed to it with a table of data.
/// </summary>
public class EventManager
{
    public delegate void EvtCallback(LuaTable param);

    static readonly Dictionary<string, List<EvtCallback>> s_Events = new Dictionary<string, List<EvtCallback>>();
    static LuaTable s_DefaultParam;

    /// <summary>The Lua state the tables for C# callers are made in; LuaBinder.Bind hands over each bound state.</summary>
    internal static LuaState luaState;

    /// <summary>A shared empty table, for a Fire with no data; null before a Lua state is bound.</summary>
    public static LuaTable defaultParam
    {
        get
        {
            if ((s_DefaultParam == null || !s_DefaultParam.IsAlive) && luaState != null)
            {
                s_DefaultParam = NewTable();
            }
            return s_DefaultParam;
        }
    }

    public static void Subscribe(string evt, LuaFunction func)
    {
        if (!s_Events.TryGetValue(evt, out List<EvtCallback> list))
        {
            s_Events[evt] = list = new List<EvtCallback>();
        }
        list.Add((EvtCallback)DelegateTraits<EvtCallback>.Create(func));
    }

    /// <summary>Drops every callback subscribed to the name.</summary>
    public static void Unsubscribe(string evt)
    {
        if (s_Events.TryGetValue(evt, out List<EvtCallback> list))
        {
            s_Events.Remove(evt);
            list.ForEach(Release);
        }
    }

    /// <summary>Calls the name's callbacks in the order they subscribed; a failing one is logged and the rest still run.</summary>
    public static void Fire(string evt, LuaTable data)
    {
        if (!s_Events.TryGetValue(evt, out List<EvtCallback> list))
        {
            return;
        }
        foreach (EvtCallback callback in list.ToArray())
        {
            try
            {
                callback(data);
            }
            catch (LuaException e)
            {
                Debug.LogError("EventManager " + evt + ": " + e.Message);
            }
        }
    }

    /// <summary>Fires with the dictionary as a Lua table (key = value) for C# callers.</summary>
    public static void Fire(string evt, Dictionary<string, int> data)
    {
        if (!s_Events.ContainsKey(evt))
        {
            return;
        }
        LuaTable table = NewTable();
        foreach (KeyValuePair<string, int> pair in data)
        {
            table[pair.Key] = pair.Value;
        }
        Fire(evt, table);
        table.Dispose();
    }

    /// <summary>Drops every subscription.</summary>
    public static void Reset()
    {
        foreach (List<EvtCallback> list in s_Events.Values)
        {
            list.ForEach(Release);
        }
        s_Events.Clear();
    }

    /// <summary>Drops every subscription and the shared defaultParam: nothing of the Lua state is held after it.</summary>
    public static void ForceClearAll()
    {
        Reset();
        if (s_DefaultParam != null)
        {
            s_DefaultParam.Dispose();
            s_DefaultParam = null;
        }
    }

    static void Release(EvtCallback callback)
    {
        if (callback.Target is LuaDelegate target && target.func != null)
        {
            target.func.Dispose();
        }
    }

    // A new empty table in the bound state: ToLua hands a C# array to Lua as a table, which assert returns.
    static LuaTable NewTable()
    {
        LuaFunction assert = luaState.GetFunction("assert", false);
        LuaTable table = (LuaTable)assert.LazyCall(new object[] { new object[0] })[0];
        assert.Dispose();
        return table;
    }
}
