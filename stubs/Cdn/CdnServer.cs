// Stand-in for the update CDN: a plain static file server for one folder over HTTP/1.1 on
// 127.0.0.1 (System.Net.Sockets, no HttpListener). GET and HEAD only; the "?query" the client
// appends is ignored; a missing file (or a path leading outside the folder) answers 404; every
// answer carries Content-Length and closes the connection. The console start is Program/Program.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CdnStub
{
    public sealed class CdnServer : IDisposable
    {
        private readonly TcpListener m_Listener;
        private readonly Thread m_AcceptThread;
        private readonly List<string> m_Requests = new List<string>();
        private volatile bool m_Stopped;

        /// <summary>Serves the folder at http://127.0.0.1:port/ (0 picks a free port; see Port).</summary>
        public CdnServer(string folder, int port = 0)
        {
            Root = Path.GetFullPath(folder);
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            m_AcceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "CdnServer accept" };
            m_AcceptThread.Start();
        }

        public string Root { get; }
        public int Port { get; }
        /// <summary>The base URL, ending with '/'.</summary>
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        /// <summary>The paths asked for so far (query left out), in order, with the status answered: "200 /Android/update.json".</summary>
        public string[] Requests { get { lock (m_Requests) return m_Requests.ToArray(); } }

        public void Dispose()
        {
            if (m_Stopped) return;
            m_Stopped = true;
            m_Listener.Stop();
            m_AcceptThread.Join(2000);
        }

        private void AcceptLoop()
        {
            while (!m_Stopped)
            {
                TcpClient client;
                try { client = m_Listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "CdnServer connection" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 10000;
                    string head = ReadHead(stream);
                    if (head == null) return;
                    string[] parts = head.Split("\r\n")[0].Split(' ');
                    if (parts.Length < 3) { Answer(stream, 400, "Bad Request", null, true); return; }
                    string method = parts[0], target = parts[1];
                    int q = target.IndexOf('?');
                    if (q >= 0) target = target.Substring(0, q);
                    string path = Uri.UnescapeDataString(target);
                    string file = Path.GetFullPath(Path.Combine(Root, path.TrimStart('/')));
                    int status;
                    if (method != "GET" && method != "HEAD") status = Answer(stream, 405, "Method Not Allowed", null, true);
                    else if (!file.StartsWith(Root + Path.DirectorySeparatorChar) || !File.Exists(file))
                        status = Answer(stream, 404, "Not Found", null, method == "GET");
                    else status = Answer(stream, 200, "OK", File.ReadAllBytes(file), method == "GET");
                    lock (m_Requests) m_Requests.Add(status + " " + path);
                }
                catch (Exception) { }
            }
        }

        // The request line and headers, up to the blank line; null if the peer closed first.
        private static string ReadHead(NetworkStream stream)
        {
            var bytes = new List<byte>();
            while (bytes.Count < 65536)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                bytes.Add((byte)b);
                int n = bytes.Count;
                if (n >= 4 && bytes[n - 4] == '\r' && bytes[n - 3] == '\n' && bytes[n - 2] == '\r' && bytes[n - 1] == '\n')
                    return Encoding.ASCII.GetString(bytes.ToArray());
            }
            return null;
        }

        private static int Answer(NetworkStream stream, int status, string reason, byte[] body, bool withBody)
        {
            body = body ?? Encoding.ASCII.GetBytes(status + " " + reason + "\n");
            string head = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + (status == 200 ? "application/octet-stream" : "text/plain")
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            stream.Write(Encoding.ASCII.GetBytes(head));
            if (withBody) stream.Write(body);
            stream.Flush();
            return status;
        }
    }
}
