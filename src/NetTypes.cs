using HttpsServer.ServerData;

/// <summary>A message of the HTTP game API (NetMessage).</summary>
public interface INetMessage
{
}

/// <summary>Hands HTTP game API requests to the Android side, as PluginsUtil does.</summary>
public class ToAndroidJavaClass
{
    public static readonly ToAndroidJavaClass Instance = new ToAndroidJavaClass();

    public void CallJavaFunction(string methodName, params object[] args)
    {
        GameFramework.PluginsUtil.CallJavaFunction(methodName, args);
    }
}

/// <summary>Data the game keeps for the session: the signed-in user's info, null until it arrives.</summary>
public static class GlobalStaticData
{
    public static UserInfo UserInfoData;
}

namespace HttpsServer.ServerData
{
    public class WeChatUserInfo
    {
        public int code;
        public string message;
        public WeChatUserData data;
    }

    public class WeChatUserData
    {
        public string headimgurl;
        public string nickname;
    }
}
