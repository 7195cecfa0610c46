using System.Collections.Generic;
using LuaInterface;

/// <summary>Helpers for C# code that reads Lua tables.</summary>
public static class LuaHelper
{
    /// <summary>The table's pairs (a Lua number key comes as a double); nested tables stay LuaTable.</summary>
    public static Dictionary<object, object> Table2Dictionary(LuaTable table)
    {
        return table.ToDictTable();
    }
}
