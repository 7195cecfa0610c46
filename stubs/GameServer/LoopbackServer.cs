// Stand-in for the game's TCP game server: a loopback echo server on 127.0.0.1 that speaks the
// client's frame (GameFramework/NetWork: NetBitStream writes it, NetMsgFactory/NetPacket read it):
// big-endian int16 total length (12-byte header included), big-endian int16 msgId, 8 reserved
// bytes, body. Each whole frame received is sent back unchanged. No handshake, salt or encryption
// (the client never runs them). What a body means is up to the game's scripts, not this server.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServerStub
{
    public sealed class LoopbackServer : IDisposable
    {
        public const int HeaderLength = 12;
        private readonly TcpListener m_Listener;
        private readonly List<Socket> m_Clients = new List<Socket>();
        private readonly Thread m_AcceptThread;
        private volatile bool m_Stopped;
        private int m_Frames;

        /// <summary>Listens on 127.0.0.1:port (0 picks a free port; see Port).</summary>
        public LoopbackServer(int port = 0)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            m_AcceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "LoopbackServer accept" };
            m_AcceptThread.Start();
        }

        public int Port { get; }

        /// <summary>Connections open now.</summary>
        public int ConnectionCount { get { lock (m_Clients) return m_Clients.Count; } }

        /// <summary>Whole frames received (and echoed) so far.</summary>
        public int FramesReceived { get { return Volatile.Read(ref m_Frames); } }

        /// <summary>Builds a frame in the wire layout: length and msgId big-endian, reserved bytes as the client writes them (08 00 ... 00).</summary>
        public static byte[] Frame(short msgId, byte[] body)
        {
            body = body ?? Array.Empty<byte>();
            byte[] frame = new byte[HeaderLength + body.Length];
            int len = frame.Length;
            frame[0] = (byte)(len >> 8); frame[1] = (byte)len;
            frame[2] = (byte)(msgId >> 8); frame[3] = (byte)msgId;
            frame[4] = 8;
            Buffer.BlockCopy(body, 0, frame, HeaderLength, body.Length);
            return frame;
        }

        /// <summary>Writes raw bytes to every open connection (e.g. two frames at once, half a frame, a bad length).</summary>
        public void Push(byte[] bytes)
        {
            foreach (Socket s in Clients())
                try { s.Send(bytes); } catch (Exception) { Drop(s); }
        }

        /// <summary>Closes every open connection (an orderly close: the client reads end of stream).</summary>
        public void CloseClients()
        {
            foreach (Socket s in Clients())
            {
                try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                Drop(s);
            }
        }

        public void Dispose()
        {
            if (m_Stopped) return;
            m_Stopped = true;
            m_Listener.Stop();
            CloseClients();
            m_AcceptThread.Join(2000);
        }

        private Socket[] Clients() { lock (m_Clients) return m_Clients.ToArray(); }

        private void Drop(Socket s)
        {
            lock (m_Clients) m_Clients.Remove(s);
            s.Close();
        }

        private void AcceptLoop()
        {
            while (!m_Stopped)
            {
                Socket s;
                try { s = m_Listener.AcceptSocket(); }
                catch (Exception) { return; }
                if (m_Stopped) { s.Close(); return; }
                lock (m_Clients) m_Clients.Add(s);
                new Thread(() => Serve(s)) { IsBackground = true, Name = "LoopbackServer connection" }.Start();
            }
        }

        // Reads frames and echoes each whole one. A length below the header size drops what is
        // buffered, as the client does. A zero-length read or a reset (the client closes with RST)
        // ends the connection.
        private void Serve(Socket s)
        {
            byte[] buf = new byte[65536];
            int end = 0;
            try
            {
                while (!m_Stopped)
                {
                    int n = s.Receive(buf, end, buf.Length - end, SocketFlags.None);
                    if (n <= 0) break;
                    end += n;
                    while (end >= 2)
                    {
                        int len = (short)(buf[0] << 8 | buf[1]);
                        if (len < HeaderLength) { end = 0; break; }
                        if (end < len) break;
                        s.Send(buf, 0, len, SocketFlags.None);
                        Interlocked.Increment(ref m_Frames);
                        end -= len;
                        Buffer.BlockCopy(buf, len, buf, 0, end);
                    }
                }
            }
            catch (Exception) { }
            Drop(s);
        }
    }
}
