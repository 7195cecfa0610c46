/*
 * Makes the SendMessageType enum reachable from Lua scripts through tolua. Register builds an enum
 * table whose fields are read-only, each backed by a getter that pushes one fixed enum value onto
 * the Lua stack. It also adds an IntToEnum function for turning a Lua number into the enum. It
 * installs Check and Push hooks so generic tolua code can validate and return SendMessageType
 * values. Register must run against a LuaState before Lua code reads these fields, and the getters
 * and IntToEnum keep no state of their own.
 */
using System;
using LuaInterface;

public class SendMessageTypeWrap
{
	/// <summary>
	/// Every RegVar below passes null as the setter, so Lua code can read SendMessageType.X but has
	/// no C# callback for assigning to it. Adding an enum member means adding both a RegVar line
	/// here and a matching get_ method.
	/// </summary>
	public static void Register(LuaState L)
	{
		// BeginEnum and EndEnum bracket the registrations, so every RegVar and RegFunction between
		// them becomes a member of the Lua table for SendMessageType.
		L.BeginEnum(typeof(SendMessageType));
		// The string is the name Lua sees and the getter supplies the value. The two are tied
		// together only by this line, so a typo in the string exposes a field whose name differs
		// from the enum member it returns.
		L.RegVar("Unknown", get_Unknown, null);
		L.RegVar("UserServer_ServerNowTimestamp", get_UserServer_ServerNowTimestamp, null);
		L.RegVar("UserServer_GetUserCoinRecord", get_UserServer_GetUserCoinRecord, null);
		L.RegVar("TaskServer_FinishTaskInfo", get_TaskServer_FinishTaskInfo, null);
		L.RegVar("TaskServer_GetRewardTaskInfo", get_TaskServer_GetRewardTaskInfo, null);
		L.RegVar("TaskServer_GetTaskInfos", get_TaskServer_GetTaskInfos, null);
		L.RegVar("TaskServer_GetTaskStatusInfos", get_TaskServer_GetTaskStatusInfos, null);
		L.RegVar("SignInServer_RequestSignInInfo", get_SignInServer_RequestSignInInfo, null);
		L.RegVar("DoWorkServer_StartWorkingStatus", get_DoWorkServer_StartWorkingStatus, null);
		L.RegVar("DoWorkServer_EndWorkingStatus", get_DoWorkServer_EndWorkingStatus, null);
		L.RegVar("DoWorkServer_GetWorkingTime", get_DoWorkServer_GetWorkingTime, null);
		L.RegVar("UserServer_GetServerQrcode", get_UserServer_GetServerQrcode, null);
		L.RegVar("UserServer_GetUserTaskInvite", get_UserServer_GetUserTaskInvite, null);
		L.RegVar("UserServer_GetWeChatUserInfo", get_UserServer_GetWeChatUserInfo, null);
		L.RegVar("UserServer_GetInviteFriendInfo", get_UserServer_GetInviteFriendInfo, null);
		L.RegVar("UserServer_SetUserExtendInfo", get_UserServer_SetUserExtendInfo, null);
		L.RegVar("UserServer_GetUserExtendInfo", get_UserServer_GetUserExtendInfo, null);
		L.RegVar("UserServer_GetInviteIncomeInfo", get_UserServer_GetInviteIncomeInfo, null);
		L.RegVar("UserServer_GetInviteFatherInfo", get_UserServer_GetInviteFatherInfo, null);
		L.RegVar("UserServer_GetInviteIncomeList", get_UserServer_GetInviteIncomeList, null);
		L.RegVar("UserServer_GetDogSpecialResult", get_UserServer_GetDogSpecialResult, null);
		L.RegVar("UserServer_GetMarqueeData", get_UserServer_GetMarqueeData, null);
		L.RegVar("UserServer_GetSpecialDogInfoSelf", get_UserServer_GetSpecialDogInfoSelf, null);
		L.RegVar("UserServer_GetCashTodayRecord", get_UserServer_GetCashTodayRecord, null);
		L.RegVar("UserServer_GetMarqueeDataInfoReal", get_UserServer_GetMarqueeDataInfoReal, null);
		L.RegVar("UserServer_GetCashTodayRecordReal", get_UserServer_GetCashTodayRecordReal, null);
		L.RegVar("UserServer_GetTotalCashRecord", get_UserServer_GetTotalCashRecord, null);
		L.RegVar("SignInServer_RequestSignInNewInfo", get_SignInServer_RequestSignInNewInfo, null);
		L.RegVar("UserServer_TiXianYongHu", get_UserServer_TiXianYongHu, null);
		L.RegVar("UserServer_RequestEnvelopePrizeList", get_UserServer_RequestEnvelopePrizeList, null);
		L.RegVar("UserServer_RequestEnvelopeStoreList", get_UserServer_RequestEnvelopeStoreList, null);
		L.RegVar("UserServer_RequestGetEnvelope", get_UserServer_RequestGetEnvelope, null);
		L.RegVar("UserServer_ReportPlayerLevel", get_UserServer_ReportPlayerLevel, null);
		L.RegVar("TaskServer_GetRewardNormal", get_TaskServer_GetRewardNormal, null);
		L.RegVar("TaskServer_GetRewardMore", get_TaskServer_GetRewardMore, null);
		L.RegVar("TaskServer_GetLevelRewardNormal", get_TaskServer_GetLevelRewardNormal, null);
		L.RegVar("TaskServer_GetLevelRewardMore", get_TaskServer_GetLevelRewardMore, null);
		L.RegVar("TaskServer_GetRandomCoin", get_TaskServer_GetRandomCoin, null);
		L.RegVar("TaskServer_SignUpdateCoin", get_TaskServer_SignUpdateCoin, null);
		// IntToEnum is registered as a callable function rather than a field, so Lua calls it with
		// a number instead of reading it.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Check and Push are assigned after EndEnum. Generic tolua code that checks or pushes a
		// SendMessageType goes through these delegates, so they must be set before such code runs
		// for this type.
		TypeTraits<SendMessageType>.Check = CheckType;
		StackTraits<SendMessageType>.Push = Push;
	}

	/// <summary>
	/// Forwards to ToLua.Push, so the generic StackTraits path pushes the enum with the same call
	/// the getters use.
	/// </summary>
	static void Push(IntPtr L, SendMessageType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Reports whether the Lua value at stack index pos is acceptable as a SendMessageType, as
	/// judged by TypeChecker.CheckEnumType.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(SendMessageType), L, pos);
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls through a LuaCSFunction
	/// pointer, which ahead-of-time compiled Mono and IL2CPP builds need. Every getter and
	/// IntToEnum carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unknown(IntPtr L)
	{
		// Ignores any arguments on the Lua stack and pushes the constant; each getter below
		// follows this pattern with its own member.
		ToLua.Push(L, SendMessageType.Unknown);
		// The return value is the count of results left on the Lua stack, here the single pushed
		// enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_ServerNowTimestamp(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_ServerNowTimestamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetUserCoinRecord(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetUserCoinRecord);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_FinishTaskInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_FinishTaskInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetRewardTaskInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetRewardTaskInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetTaskInfos(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetTaskInfos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetTaskStatusInfos(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetTaskStatusInfos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SignInServer_RequestSignInInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.SignInServer_RequestSignInInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoWorkServer_StartWorkingStatus(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.DoWorkServer_StartWorkingStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoWorkServer_EndWorkingStatus(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.DoWorkServer_EndWorkingStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoWorkServer_GetWorkingTime(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.DoWorkServer_GetWorkingTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetServerQrcode(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetServerQrcode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetUserTaskInvite(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetUserTaskInvite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetWeChatUserInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetWeChatUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetInviteFriendInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetInviteFriendInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_SetUserExtendInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_SetUserExtendInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetUserExtendInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetUserExtendInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetInviteIncomeInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetInviteIncomeInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetInviteFatherInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetInviteFatherInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetInviteIncomeList(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetInviteIncomeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetDogSpecialResult(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetDogSpecialResult);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetMarqueeData(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetMarqueeData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetSpecialDogInfoSelf(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetSpecialDogInfoSelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetCashTodayRecord(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetCashTodayRecord);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetMarqueeDataInfoReal(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetMarqueeDataInfoReal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetCashTodayRecordReal(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetCashTodayRecordReal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_GetTotalCashRecord(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_GetTotalCashRecord);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SignInServer_RequestSignInNewInfo(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.SignInServer_RequestSignInNewInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_TiXianYongHu(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_TiXianYongHu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_RequestEnvelopePrizeList(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_RequestEnvelopePrizeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_RequestEnvelopeStoreList(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_RequestEnvelopeStoreList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_RequestGetEnvelope(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_RequestGetEnvelope);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserServer_ReportPlayerLevel(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.UserServer_ReportPlayerLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetRewardNormal(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetRewardNormal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetRewardMore(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetRewardMore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetLevelRewardNormal(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetLevelRewardNormal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetLevelRewardMore(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetLevelRewardMore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_GetRandomCoin(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_GetRandomCoin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TaskServer_SignUpdateCoin(IntPtr L)
	{
		ToLua.Push(L, SendMessageType.TaskServer_SignUpdateCoin);
		return 1;
	}

	/// <summary>
	/// Converts a Lua number argument into SendMessageType without checking that the result names a
	/// defined member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a double; under the Lua C API a value that is neither a number nor a
		// numeric string reads as 0. The cast to int drops any fraction toward zero, so 3.7
		// becomes 3 and -2.5 becomes -2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// An enum cast accepts any int, so 9999 still produces a SendMessageType value even if no
		// member has that number.
		SendMessageType o = (SendMessageType)arg0;
		// Uses the same ToLua.Push overload as the getters, so Lua receives the same kind of value
		// as when it reads a field.
		ToLua.Push(L, o);
		return 1;
	}

}
