using System;
using LuaInterface;

/// <summary>
/// Binds NetRequest, the request channel NetManager.RequestServer hands to Lua: its public methods.
/// </summary>
public class NetRequestWrap
{
	/// <summary>
	/// ThirdHost is static, so a write from Lua changes it for every NetRequest. The base type
	/// HttpsServer.CommonRequestData supplies inherited members.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NetRequest), typeof(HttpsServer.CommonRequestData));
		L.RegFunction("UserServer_ServerNowTimestamp", UserServer_ServerNowTimestamp);
		L.RegFunction("UserServer_GetServerQrcode", UserServer_GetServerQrcode);
		L.RegFunction("UserServer_GetUserTaskInvite", UserServer_GetUserTaskInvite);
		L.RegFunction("UserServer_GetWeChatUserInfo", UserServer_GetWeChatUserInfo);
		L.RegFunction("UserServer_GetUserCoinRecord", UserServer_GetUserCoinRecord);
		L.RegFunction("UserServer_GetTotalCashRecord", UserServer_GetTotalCashRecord);
		L.RegFunction("TaskServer_FinishTaskInfo", TaskServer_FinishTaskInfo);
		L.RegFunction("TaskServer_GetRewardMore", TaskServer_GetRewardMore);
		L.RegFunction("TaskServer_GetRewardNormal", TaskServer_GetRewardNormal);
		L.RegFunction("TaskServer_GetLevelRewardMore", TaskServer_GetLevelRewardMore);
		L.RegFunction("TaskServer_GetLevelRewardNormal", TaskServer_GetLevelRewardNormal);
		L.RegFunction("TaskServer_GetShopRewardNormal", TaskServer_GetShopRewardNormal);
		L.RegFunction("TaskServer_GetRandomCoin", TaskServer_GetRandomCoin);
		L.RegFunction("UserServer_ReportPlayerLevel", UserServer_ReportPlayerLevel);
		L.RegFunction("TaskServer_GetTaskInfos", TaskServer_GetTaskInfos);
		L.RegFunction("TaskServer_GetTaskStatusInfos", TaskServer_GetTaskStatusInfos);
		L.RegFunction("SignInServer_RequestSignInInfo", SignInServer_RequestSignInInfo);
		L.RegFunction("SignInServer_RequestSignInNewInfo", SignInServer_RequestSignInNewInfo);
		L.RegFunction("SignInServer_GetSignNewReward", SignInServer_GetSignNewReward);
		L.RegFunction("SignInServer_GetSignRedReward", SignInServer_GetSignRedReward);
		L.RegFunction("SignInServer_GetReSignReward", SignInServer_GetReSignReward);
		L.RegFunction("JustUpdateSignCoin", JustUpdateSignCoin);
		L.RegFunction("DoWorkServer_StartWorkingStatus", DoWorkServer_StartWorkingStatus);
		L.RegFunction("DoWorkServer_EndWorkingStatus", DoWorkServer_EndWorkingStatus);
		L.RegFunction("DoWorkServer_GetWorkingTime", DoWorkServer_GetWorkingTime);
		L.RegFunction("UserServer_ChangeUserCoin", UserServer_ChangeUserCoin);
		L.RegFunction("UserServer_WatchAdChangeUserCoin", UserServer_WatchAdChangeUserCoin);
		L.RegFunction("UserServer_GetInviteFriendInfo", UserServer_GetInviteFriendInfo);
		L.RegFunction("UserServer_GetInviteIncomeList", UserServer_GetInviteIncomeList);
		L.RegFunction("UserServer_SetUserExtendInfo", UserServer_SetUserExtendInfo);
		L.RegFunction("UserServer_GetUserExtendInfo", UserServer_GetUserExtendInfo);
		L.RegFunction("UserServer_GetInviteIncomeInfo", UserServer_GetInviteIncomeInfo);
		L.RegFunction("UserServer_GetInviteFatherInfo", UserServer_GetInviteFatherInfo);
		L.RegFunction("UserServer_GetUserId", UserServer_GetUserId);
		L.RegFunction("UserServer_GetUserCoinCount", UserServer_GetUserCoinCount);
		L.RegFunction("UserServer_GetUserTodayCoinCount", UserServer_GetUserTodayCoinCount);
		L.RegFunction("UserServer_GetUserCode", UserServer_GetUserCode);
		L.RegFunction("UserServer_GetUserMobile", UserServer_GetUserMobile);
		L.RegFunction("AppIdentifier", AppIdentifier);
		L.RegFunction("UserServer_GetDogSpecialResult", UserServer_GetDogSpecialResult);
		L.RegFunction("UserServer_GetSpecialDogInfoSelf", UserServer_GetSpecialDogInfoSelf);
		L.RegFunction("UserServer_GetMarqueeDataInfo", UserServer_GetMarqueeDataInfo);
		L.RegFunction("UserServer_GetMarqueeDataInfoReal", UserServer_GetMarqueeDataInfoReal);
		L.RegFunction("UserServer_GetCashTodayRecord", UserServer_GetCashTodayRecord);
		L.RegFunction("UserServer_GetCashTodayRecordReal", UserServer_GetCashTodayRecordReal);
		L.RegFunction("UserServer_FinishTaskCombine", UserServer_FinishTaskCombine);
		L.RegFunction("UserServer_GetTiXian", UserServer_GetTiXian);
		L.RegFunction("UserServer_ServerEnvelopePrizeList", UserServer_ServerEnvelopePrizeList);
		L.RegFunction("UserServer_ServerEnvelopeStoreList", UserServer_ServerEnvelopeStoreList);
		L.RegFunction("UserServer_ServerGetEnvelope", UserServer_ServerGetEnvelope);
		L.RegFunction("New", _CreateNetRequest);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("ThirdHost", get_ThirdHost, set_ThirdHost);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetRequest(IntPtr L)
	{
		try
		{
			// New accepts only an empty argument list. Any argument raises a Lua error and no
			// object is created.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				NetRequest obj = new NetRequest();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NetRequest.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_ServerNowTimestamp(IntPtr L)
	{
		try
		{
			// Every binding here counts self in its argument total, so Lua calls them as
			// req:UserServer_ServerNowTimestamp(). This one takes nothing besides self and returns
			// nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_ServerNowTimestamp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetServerQrcode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetServerQrcode();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserTaskInvite(IntPtr L)
	{
		try
		{
			// Self plus one string. A missing, extra or non-string argument raises a Lua error,
			// and the request method is never called.
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserServer_GetUserTaskInvite(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetWeChatUserInfo(IntPtr L)
	{
		try
		{
			// Self only. No result is pushed, so whatever the request yields reaches Lua some
			// other way or not at all.
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetWeChatUserInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserCoinRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetUserCoinRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetTotalCashRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetTotalCashRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_FinishTaskInfo(IntPtr L)
	{
		try
		{
			// Self plus one string, checked before the request method runs.
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.TaskServer_FinishTaskInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetRewardMore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.TaskServer_GetRewardMore(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetRewardNormal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.TaskServer_GetRewardNormal(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetLevelRewardMore(IntPtr L)
	{
		try
		{
			// The overload is picked by stack size alone: 2 means one string and 3 means two
			// strings. The slot types are checked only after the branch is chosen, so a non-string
			// still fails in either branch.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.TaskServer_GetLevelRewardMore(arg0);
				return 0;
			}
			else if (count == 3)
			{
				NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.TaskServer_GetLevelRewardMore(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, including a call without self, lands here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetRequest.TaskServer_GetLevelRewardMore");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetLevelRewardNormal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.TaskServer_GetLevelRewardNormal(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetShopRewardNormal(IntPtr L)
	{
		try
		{
			// Both strings are required. Unlike TaskServer_GetLevelRewardMore, there is no
			// one-string form.
			ToLua.CheckArgsCount(L, 3);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.TaskServer_GetShopRewardNormal(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetRandomCoin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.TaskServer_GetRandomCoin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_ReportPlayerLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserServer_ReportPlayerLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetTaskInfos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.TaskServer_GetTaskInfos(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskServer_GetTaskStatusInfos(IntPtr L)
	{
		try
		{
			// Self only. An extra argument raises a Lua error rather than being ignored.
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.TaskServer_GetTaskStatusInfos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SignInServer_RequestSignInInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.SignInServer_RequestSignInInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SignInServer_RequestSignInNewInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.SignInServer_RequestSignInNewInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SignInServer_GetSignNewReward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SignInServer_GetSignNewReward(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SignInServer_GetSignRedReward(IntPtr L)
	{
		try
		{
			// Two strings after self are required, in the order they are passed to the method.
			ToLua.CheckArgsCount(L, 3);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SignInServer_GetSignRedReward(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SignInServer_GetReSignReward(IntPtr L)
	{
		try
		{
			// Same shape as SignInServer_GetSignRedReward: self and exactly two strings.
			ToLua.CheckArgsCount(L, 3);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SignInServer_GetReSignReward(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JustUpdateSignCoin(IntPtr L)
	{
		try
		{
			// Self only, and no result is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.JustUpdateSignCoin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoWorkServer_StartWorkingStatus(IntPtr L)
	{
		try
		{
			// Self plus one string. The Start, End and GetWorkingTime bindings all share this
			// shape.
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.DoWorkServer_StartWorkingStatus(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoWorkServer_EndWorkingStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.DoWorkServer_EndWorkingStatus(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoWorkServer_GetWorkingTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.DoWorkServer_GetWorkingTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_ChangeUserCoin(IntPtr L)
	{
		try
		{
			// Self plus one string. The string is passed as is, with no numeric check here.
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserServer_ChangeUserCoin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_WatchAdChangeUserCoin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserServer_WatchAdChangeUserCoin(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetInviteFriendInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetInviteFriendInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetInviteIncomeList(IntPtr L)
	{
		try
		{
			// With only self, 1 is passed as the argument. With a count of 2, the argument is read
			// from Lua instead.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
				obj.UserServer_GetInviteIncomeList(1);
				return 0;
			}
			else if (count == 2)
			{
				NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
				// The Lua number is cast toward zero, so 2.9 passes 2 and -1.5 passes -1.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.UserServer_GetInviteIncomeList(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetRequest.UserServer_GetInviteIncomeList");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_SetUserExtendInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.UserServer_SetUserExtendInfo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserExtendInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetUserExtendInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetInviteIncomeInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetInviteIncomeInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetInviteFatherInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetInviteFatherInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			// The int result is pushed as a single Lua integer, which is why this returns 1 rather
			// than 0.
			int o = obj.UserServer_GetUserId();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserCoinCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			// One integer result, pushed the same way as the user id.
			int o = obj.UserServer_GetUserCoinCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserTodayCoinCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			int o = obj.UserServer_GetUserTodayCoinCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string o = obj.UserServer_GetUserCode();
			// The string result is pushed as a single value.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetUserMobile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			string o = obj.UserServer_GetUserMobile();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppIdentifier(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			// The string result is pushed as a single value. This binding takes self only, like
			// the other getters.
			string o = obj.AppIdentifier();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetDogSpecialResult(IntPtr L)
	{
		try
		{
			// Self only, and no result is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetDogSpecialResult();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetSpecialDogInfoSelf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetSpecialDogInfoSelf();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetMarqueeDataInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetMarqueeDataInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetMarqueeDataInfoReal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetMarqueeDataInfoReal();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetCashTodayRecord(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetCashTodayRecord();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetCashTodayRecordReal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetCashTodayRecordReal();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_FinishTaskCombine(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_FinishTaskCombine();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_GetTiXian(IntPtr L)
	{
		try
		{
			// Self only, and no result is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_GetTiXian();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_ServerEnvelopePrizeList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			obj.UserServer_ServerEnvelopePrizeList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_ServerEnvelopeStoreList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			// The number is truncated toward zero before the call. For example, 3.7 passes 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UserServer_ServerEnvelopeStoreList(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserServer_ServerGetEnvelope(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetRequest obj = (NetRequest)ToLua.CheckObject<NetRequest>(L, 1);
			// The same truncation applies: a Lua number 5.5 reaches the method as 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UserServer_ServerGetEnvelope(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThirdHost(IntPtr L)
	{
		try
		{
			// No self check is made, because the static field is read the same way whatever table
			// it is indexed through.
			LuaDLL.lua_pushstring(L, NetRequest.ThirdHost);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ThirdHost(IntPtr L)
	{
		try
		{
			// In a setter, the stack holds the indexed object in slot 1 and the assigned value in
			// slot 2, so slot 1 is never read.
			string arg0 = ToLua.CheckString(L, 2);
			NetRequest.ThirdHost = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
