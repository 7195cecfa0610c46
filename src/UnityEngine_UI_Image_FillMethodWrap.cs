/// <summary>
/// Exposes the UnityEngine.UI.Image.FillMethod enum to Lua through the ToLua LuaState API. Register
/// opens an enum table, binds each member name to a getter that pushes that value, adds an
/// IntToEnum conversion function and closes the table. It then installs CheckType and Push as the
/// generic type-check and push hooks for this enum. Each callback returns 1, the number of results
/// it leaves on the Lua stack.
/// </summary>
public class UnityEngine_UI_Image_FillMethodWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.UI.Image.FillMethod));
        // The null argument supplies no setter, so only a getter is bound for the member.
        L.RegVar("Horizontal", new LuaInterface.LuaCSFunction(get_Horizontal), null);
        L.RegVar("Vertical", new LuaInterface.LuaCSFunction(get_Vertical), null);
        L.RegVar("Radial90", new LuaInterface.LuaCSFunction(get_Radial90), null);
        L.RegVar("Radial180", new LuaInterface.LuaCSFunction(get_Radial180), null);
        L.RegVar("Radial360", new LuaInterface.LuaCSFunction(get_Radial360), null);
        L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
        L.EndEnum();
        // Setting these static trait hooks lets generic ToLua code check and push FillMethod
        // values without boxing them through object.
        LuaInterface.TypeTraits<UnityEngine.UI.Image.FillMethod>.Check = CheckType;
        LuaInterface.StackTraits<UnityEngine.UI.Image.FillMethod>.Push = Push;
    }

    static void Push(System.IntPtr L, UnityEngine.UI.Image.FillMethod arg)
    {
        LuaInterface.ToLua.Push(L, arg);
    }

    static bool CheckType(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Image.FillMethod), L, pos);
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Horizontal(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Horizontal);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Vertical(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Vertical);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Radial90(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Radial90);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Radial180(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Radial180);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Radial360(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, UnityEngine.UI.Image.FillMethod.Radial360);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // lua_tonumber gives a double, and the int cast truncates toward zero, so 2.9 becomes 2. A
        // non-numeric argument reads as 0.
        int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
        // The enum cast accepts any int, so a number with no named member is still pushed
        // unchanged.
        UnityEngine.UI.Image.FillMethod o = (UnityEngine.UI.Image.FillMethod)arg0;
        LuaInterface.ToLua.Push(L, o);
        return 1;
    }
}
