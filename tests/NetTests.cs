using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using GameFramework;
using GameFramework.Lua;
using GameFramework.NetWork;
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

    /// <summary>Plays frames (sleeping briefly between them, for the sockets) until the Lua log is done.</summary>
    void PlayUntil(Func<string, bool> done)
    {
        for (int i = 0; i < 400 && !done(Log()); i++)
        {
            Thread.Sleep(5);
            Engine.PlayFrame();
        }
        Assert.True(done(Log()), Log());
    }

    void PlayUntilLogEndsWith(string tail) { PlayUntil(log => log.EndsWith(tail)); }

    /// <summary>Waits until the client has read what the server pushed, so the next push comes in a read of its own.</summary>
    static void WaitRead()
    {
        Thread.Sleep(10);
        var socket = Utility.GetSystemModule<NetWorkManager>().GetTCPSocket();
        for (int i = 0; i < 200 && socket.Available > 0; i++) Thread.Sleep(5);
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
        WaitRead();
        server.Push(split.Skip(5).ToArray());
        PlayUntilLogEndsWith("r9:yz");
        // A length below the header size drops what is buffered; the next frame still arrives.
        server.Push(new byte[] { 0, 4, 0, 10 });
        WaitRead();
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
        // A disconnect of the client's own reports no error.
        Engine.PlayFrames(3);
        Assert.EndsWith("s1", Log());
    }

    [Fact]
    public void AConnectThatFailsReportsNesConnect()
    {
        StartLua();
        int port = server.Port;
        server.Dispose();
        lua.DoString($"Net.ConnectNet('127.0.0.1', {port})");
        PlayUntil(log => log.StartsWith("s2") && log.Contains("s1") && log.Contains("e1"));
        // Only a literal IP address is taken.
        lua.DoString("Net.ConnectNet('game.example', 1)");
        PlayUntil(log => log.EndsWith("s2 e1"));
    }
}

/// <summary>The packet codec: NetBitStream's fields, NetPacket's frame, Encrypt's key and CRC16.</summary>
public class NetCodecTests
{
    [StructLayout(LayoutKind.Sequential)]
    struct Point { public int x; public float y; }

    [Fact]
    public void EveryFieldWrittenIsReadBackInOrder()
    {
        var w = new NetBitStream();
        w.WriteByte(200); w.WriteChar('A'); w.WriteBool(true); w.WriteBool(false);
        w.WriteInt(-5); w.WriteUInt(4000000000); w.WriteShort(-300); w.WriteUShort(65000);
        w.WriteInt64(-1L << 40); w.WriteInt64Str("123456789012"); w.WriteFloat(1.5f); w.WriteDouble(-2.25);
        w.WriteString("héllo"); w.WriteString("");
        w.WriteShort(3); w.WriteBytes(new byte[] { 7, 8, 9 });
        w.WriteShort(0);
        w.WriteStruct(new Point { x = 11, y = 0.5f });
        w.WriteByte(0xFF);
        Assert.True(w.IsValid);
        var r = new NetBitStream();
        r.CopyBytes(w.BYTES.Take(w.BodyLength).ToArray());
        Assert.Equal(200, r.ReadByte()); Assert.Equal('A', r.ReadChar()); Assert.True(r.ReadBool()); Assert.False(r.ReadBool());
        Assert.Equal(-5, r.ReadInt()); Assert.Equal(4000000000, r.ReadUInt()); Assert.Equal(-300, r.ReadShort()); Assert.Equal(65000, r.ReadUShort());
        Assert.Equal((-1L << 40).ToString(), r.ReadInt64AsString()); Assert.Equal("123456789012", r.ReadUInt64AsString());
        Assert.Equal(1.5f, r.ReadFloat()); Assert.Equal(-2.25, r.ReadDouble());
        Assert.Equal("héllo", r.ReadString()); Assert.Equal("", r.ReadString());
        Assert.Equal(new byte[] { 7, 8, 9 }, r.ReadByteArray());
        Assert.Empty(r.ReadByteArray());
        Assert.Equal(new Point { x = 11, y = 0.5f }, r.ReadStruct(typeof(Point)));
        Assert.Equal(-1, r.ReadSbyte());
        // Past the end a read gives the type's zero and moves nothing.
        Assert.Equal(0, r.ReadInt());
        Assert.Null(r.ReadStruct(typeof(Point)));
        // A body past 0xFFF7 bytes is not written.
        var big = new NetBitStream();
        big.WriteBytes(new byte[0xFFF8]);
        Assert.False(big.IsValid);
    }

    [Fact]
    public void APacketIsFramedAndUnpackedAsTheWireHasIt()
    {
        var sent = new NetPacket(1001, new byte[] { 1, 2, 3 });
        byte[] wire = sent.GetData().Take(sent.BodyLength).ToArray();
        Assert.Equal("00-0F-03-E9-08-00-00-00-00-00-00-00-01-02-03", BitConverter.ToString(wire));
        var got = new NetPacket();
        got.UnPacket(ref wire, wire.Length);
        Assert.Equal(1001, got.MsgId);
        Assert.Equal(new byte[] { 1, 2, 3 }, got.GetBuffer);
    }

    [Fact]
    public void EncryptBuildsItsKeyFromBothSaltsAndChecksItWithCrc16()
    {
        // CRC-16/KERMIT: the check value of "123456789".
        Assert.Equal(0x2189, Encrypt.CRC16(Encoding.ASCII.GetBytes("123456789"), 9));
        var coder = new Encrypt();
        byte[] data = { 1, 2, 3, 4, 5 }, coded = new byte[5];
        Assert.False(coder.Encode(data, 5, ref coded));
        coder.SetSelfSalt(0);
        Assert.Equal(0, coder.GetSelfSalt());
        coder.SetSelfSalt(0x1234);
        coder.SetTargetSalt(0x0F0F);
        int key = (0x1234 ^ 0x0F0F) + 8254;
        Assert.Equal(key, coder.GetKey());
        Assert.True(coder.IsKeyCrcCorrect(Encrypt.CRC16(BitConverter.GetBytes(key), 4)));
        Assert.True(coder.Encode(data, 5, ref coded));
        byte[] k = BitConverter.GetBytes(key);
        Assert.Equal(data.Select((b, i) => (byte)(b ^ k[i & 3])), coded);
        // With no salt of its own, SetTargetSalt makes one.
        var other = new Encrypt();
        other.SetTargetSalt(7);
        Assert.NotEqual(0, other.GetSelfSalt());
        Assert.Equal((other.GetSelfSalt() ^ 7) + 8254, other.GetKey());
    }

    [Fact]
    public void WrandStaysBetweenZeroAndItsMax()
    {
        for (int i = 0; i < 1000; i++)
        {
            Assert.InRange(Utils.Wrand(10), 0, 9);
        }
    }
}
