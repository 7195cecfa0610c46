using System;
using System.Linq;
using System.Text;
using System.Threading;
using GameFramework;
using GameFramework.Lua;
using GameServerStub;
using UnityEngine.Host;
using Xunit;

/// <summary>The TCP game connection, driven from Lua as the game's scripts drive it.</summary>
public class NetTests : GameTest
{
    readonly LoopbackServer server = new LoopbackServer();
    LuaManager lua;

    public override void Dispose()
    {
        base.Dispose();
        server.Dispose();
    }

    /// <summary>The game's Lua with a network table that logs each call: s&lt;status&gt;, r&lt;id&gt;:&lt;body&gt;, e&lt;error&gt;.</summary>
    void StartLua()
    {
        lua = Utility.GetSystemModule<LuaManager>();
        lua.InitStart();
        lua.DoString(@"
            log = {}
            local function add(s) log[#log + 1] = s end
            network = {
                onNetStatusChange = function(s) add('s' .. s) end,
                onReceive = function(id, buf) add('r' .. id .. ':' .. (buf or 'nil')) end,
                onErrorMsg = function(e, text) add('e' .. e) end,
            }
            function logText() return table.concat(log, ' ') end
            Net = GameFramework.Lua2CSharp");
    }

    string Log() { return (string)lua.CallFunction("logText")[0]; }

    /// <summary>Plays frames (sleeping briefly between them, for the sockets) until the Lua log ends with the text.</summary>
    void PlayUntilLogEndsWith(string tail)
    {
        for (int i = 0; i < 400 && !Log().EndsWith(tail); i++)
        {
            Thread.Sleep(5);
            Engine.PlayFrame();
        }
        Assert.EndsWith(tail, Log());
    }

    [Fact]
    public void LuaConnectsSendsReceivesAndReconnectsOverTcp()
    {
        StartLua();
        lua.DoString($"Net.ConnectNet('127.0.0.1', {server.Port})");
        PlayUntilLogEndsWith("s2 s5");
        // The server echoes the frame; the reply reaches network.onReceive in a later frame.
        lua.DoString("Net.SendNetMsg(1001, 'abc')");
        PlayUntilLogEndsWith("r1001:abc");
        // Two frames in one read, the second with no body.
        server.Push(LoopbackServer.Frame(7, Encoding.ASCII.GetBytes("x")).Concat(LoopbackServer.Frame(8, null)).ToArray());
        PlayUntilLogEndsWith("r7:x r8:nil");
        // A frame split across reads.
        byte[] split = LoopbackServer.Frame(9, Encoding.ASCII.GetBytes("yz"));
        server.Push(split.Take(5).ToArray());
        Thread.Sleep(50);
        Engine.PlayFrames(3);
        server.Push(split.Skip(5).ToArray());
        PlayUntilLogEndsWith("r9:yz");
        // A length below the header size drops what is buffered; the next frame still arrives.
        server.Push(new byte[] { 0, 4, 0, 10 });
        Thread.Sleep(100);
        Engine.PlayFrames(3);
        server.Push(LoopbackServer.Frame(11, Encoding.ASCII.GetBytes("ok")));
        PlayUntilLogEndsWith("r9:yz r11:ok");
        // The server closes: the status drops to NS_NONE and onErrorMsg reports NES_DISCONNECT.
        server.CloseClients();
        PlayUntilLogEndsWith("s1 e2");
        // ReConnectNet: NS_RECONNECT, then a new connection.
        lua.DoString("Net.ReConnectNet()");
        PlayUntilLogEndsWith("s2 s5");
        Assert.Contains("e2 s6", Log());
        lua.DoString("Net.SendNetMsg(-2, '')");
        PlayUntilLogEndsWith("r-2:nil");
        // DisConnectNet closes the socket: the server loses the client and Lua hears NS_NONE.
        lua.DoString("Net.DisConnectNet()");
        PlayUntilLogEndsWith("s1");
        for (int i = 0; i < 200 && server.ConnectionCount > 0; i++) Thread.Sleep(5);
        Assert.Equal(0, server.ConnectionCount);
    }
}
