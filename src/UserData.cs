/*
 * UserVariable holds one named value in string, int and float slots. The BuildVariable overloads
 * fill one slot or all three and leave the others at their defaults. UserData gathers these
 * variables in a list, and UserDataKey holds constant key names.
 */
using System.Collections.Generic;

/// <summary>
/// 用户变量类 用于存储游戏中用户编写的变量
/// </summary>
public class UserVariable
{
    /// <summary>
    /// 变量的名字
    /// </summary>
    public string Key;

    /// <summary>
    /// 存储变量的值
    /// </summary>
    public string StrVar;
    public int IntVar;
    public float FloatVar;



    /// <summary>
    /// 构造用户变量 根据不同的参数
    /// </summary>
    /// <param name="key"></param>
    /// <param name="strVar"></param>
    /// <returns></returns>
    public static UserVariable BuildVariable(string key, string strVar)
    {
        // Here StrVar is set, while IntVar and FloatVar stay 0.
        return new UserVariable { Key = key, StrVar = strVar };
    }
    public static UserVariable BuildVariable(string key, int intVar)
    {
        return new UserVariable { Key = key, IntVar = intVar };
    }
    public static UserVariable BuildVariable(string key, float floatVar)
    {
        return new UserVariable { Key = key, FloatVar = floatVar };
    }
    /// <summary>
    /// BuildVariable(key, "x") resolves to the two-argument string overload, because C# prefers a
    /// candidate with no omitted optional parameters. A call with the key alone can only match this
    /// overload, which gives an empty string and zeros.
    /// </summary>
    public static UserVariable BuildVariable(string key, string strVar = "", int intVar = 0, float floatVar = 0)
    {
        return new UserVariable { Key = key, StrVar = strVar, IntVar = intVar, FloatVar = floatVar };
    }
}

/// <summary>
/// 存储用户自定义变量的数据类 存储于该类后用Json进行存储
/// </summary>
public class UserData
{
    public List<UserVariable> UserDataList;
}


public class UserDataKey
{
    public const string soundVolume = "userDataKey_soundVolume";
    public const string musicVolume = "userDataKey_musicVolume";
}
