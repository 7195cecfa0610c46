/*
 * Registers an empty Lua table named AudioEnums that has no members of its own.
 */
using LuaInterface;

public class AudioEnumsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("AudioEnums");
		L.EndStaticLibs();
	}
}
