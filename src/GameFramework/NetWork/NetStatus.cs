namespace GameFramework.NetWork
{
    /// <summary>Connection states as Lua sees them; 0 means "no status".</summary>
    public enum NetStatus
    {
        NS_NONE = 1,
        NS_READY_CONNECT,
        NS_ENCRYREQ,
        NS_ENCRYACK,
        NS_COMM,
        NS_RECONNECT,
    }

    /// <summary>Connection errors as Lua sees them; 0 means "no error".</summary>
    public enum NetErrorStatus
    {
        NES_CONNECT = 1,
        NES_DISCONNECT,
        NES_RECEIVE,
        NES_SEND,
    }
}
