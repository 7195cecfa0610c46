// Stand-in for TinySDK, the sign-in and rewarded-ads SDK (namespaces TinySDK and TinySDK.IOS).
// Not rebuilt: it holds the login state and the loaded ad slots, logs each call (Debug.Log), and
// raises its callbacks plainly. Nothing is granted by default: no user is logged in and no ad slot
// is loaded until the caller's own EnterLogin / LoadReward says so.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TinySDK
{
    /// <summary>How the user signed in. The game only passes it on and prints it.</summary>
    public enum LoginType { WeChat }

    /// <summary>
    /// The SDK's callbacks. Plain public delegate fields, so the game subscribes with += / -= and a
    /// test raises any of them with ?.Invoke(...) where no SDK call does.
    /// </summary>
    public static class TinySDKCallBackCenter
    {
        public static Action<string> OnBindWXResultEvent;
        public static Action<LoginType, bool> OnLoginEvent;
        public static Action<bool> OnLoginOutEvent;
        public static Action<string, bool> OnShowRewardFinshEvent;
        public static Action<int> OnCoinUpdateEvent;
        public static Action<string> OnBindMobileEvent;
        public static Action OnReceiveUserInfoEvent;
    }

    public static class TinySDKMgr
    {
        private static bool s_Logined;
        private static readonly HashSet<string> s_LoadedRewards = new HashSet<string>();

        /// <summary>
        /// The signed-in user's data as JSON, with the fields the game reads from its user info
        /// (app, code, coin, id, createTime, invite_id, mobile, todayCoin, token); null while
        /// logged out.
        /// </summary>
        public static string UserInfoJson { get; private set; }

        public static bool IsLogined() { return s_Logined; }

        /// <summary>Logs in at once and raises OnLoginEvent(WeChat, true).</summary>
        public static void EnterLogin()
        {
            Debug.Log("TinySDK EnterLogin");
            s_Logined = true;
            UserInfoJson = "{\"app\":20,\"code\":\"A1B2C3\",\"coin\":\"0\",\"id\":1,\"createTime\":"
                + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ",\"invite_id\":\"\",\"mobile\":\"\",\"todayCoin\":\"0\",\"token\":\"token-1\"}";
            TinySDKCallBackCenter.OnLoginEvent?.Invoke(LoginType.WeChat, true);
        }

        /// <summary>
        /// The user signs out in the SDK: IsLogined turns false, no ad stays loaded, and
        /// OnLoginOutEvent(true) is raised. Tests call it to start the SDK afresh.
        /// </summary>
        public static void Logout()
        {
            Debug.Log("TinySDK Logout");
            s_Logined = false;
            UserInfoJson = null;
            s_LoadedRewards.Clear();
            TinySDKCallBackCenter.OnLoginOutEvent?.Invoke(true);
        }

        /// <summary>Raises OnReceiveUserInfoEvent for a logged-in user; does nothing while logged out.</summary>
        public static void RequestUserInfo()
        {
            Debug.Log("TinySDK RequestUserInfo");
            if (s_Logined) TinySDKCallBackCenter.OnReceiveUserInfoEvent?.Invoke();
        }

        /// <summary>Logs the request it was handed; no server is behind it, so no reply comes.</summary>
        public static void RequestHttpInfo(string mode, string path, string msgId, string body)
        {
            Debug.Log("TinySDK RequestHttpInfo " + mode + " " + path + " " + msgId + " " + body);
        }

        public static void UpdateCoinCount(string key)
        {
            Debug.Log("TinySDK UpdateCoinCount " + key);
        }

        public static bool IsRewardLoaded(string slotId) { return slotId != null && s_LoadedRewards.Contains(slotId); }

        /// <summary>Loads the slot's ad at once; IsRewardLoaded then reports it.</summary>
        public static void LoadReward(string slotId)
        {
            Debug.Log("TinySDK LoadReward " + slotId);
            if (!string.IsNullOrEmpty(slotId)) s_LoadedRewards.Add(slotId);
        }

        /// <summary>
        /// Shows the slot's ad (as the script side would): a loaded ad is used up and finishes
        /// rewarded; an unloaded one finishes unrewarded. Either way OnShowRewardFinshEvent is raised.
        /// </summary>
        public static void ShowReward(string slotId)
        {
            Debug.Log("TinySDK ShowReward " + slotId);
            bool rewarded = slotId != null && s_LoadedRewards.Remove(slotId);
            TinySDKCallBackCenter.OnShowRewardFinshEvent?.Invoke(slotId, rewarded);
        }
    }
}

namespace TinySDK.IOS
{
    public static class TinySDK_IOS
    {
        public static void UpdateUserInfoAndGetCoins() { Debug.Log("TinySDK_IOS UpdateUserInfoAndGetCoins"); }
    }
}
