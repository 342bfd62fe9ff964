// Test stand-in for a network receipt printer or kitchen display (KDS), for tries and tests: it
// listens on a loopback TCP port as "the printer", keeps the bytes of each connection, and, when
// given a reply, answers the first data of each connection with it (the KDS send waits for one
// answer; each KDS message comes on a connection of its own). A library for tests and a console
// program: PrinterRecorder.exe [--port 9100] [--reply OK] [--out DIR] writes each connection's
// bytes to DIR/connection-N.bin and prints one line per connection, until Ctrl+C.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterRecorder
{
    public sealed class Recorder : IDisposable
    {
        private readonly TcpListener listener;
        private readonly List<MemoryStream> connections = new List<MemoryStream>();
        private readonly List<bool> closed = new List<bool>();
        private readonly byte[] reply;
        private readonly Thread acceptThread;
        private volatile bool stopping;

        /// <summary>Raised with the connection number and its bytes when a connection closes.</summary>
        public event Action<int, byte[]> ConnectionClosed;

        /// <summary>Listens on 127.0.0.1:port (0 = any free port); reply null = never answer.</summary>
        public Recorder(int port = 9100, byte[] reply = null)
        {
            this.reply = reply;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "PrinterRecorder" };
            acceptThread.Start();
        }

        public int Port { get; }

        /// <summary>The bytes received so far, one array per connection in the order they came.</summary>
        public List<byte[]> Connections
        {
            get { lock (connections) return connections.Select(c => c.ToArray()).ToList(); }
        }

        /// <summary>All bytes received, the connections one after another.</summary>
        public byte[] AllBytes => Connections.SelectMany(c => c).ToArray();

        /// <summary>Waits until at least count connections have been closed by the sender.</summary>
        public bool WaitForClosed(int count, int timeoutMs)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                lock (connections) if (closed.Count(c => c) >= count) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        private void AcceptLoop()
        {
            while (!stopping)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                int index;
                var buffer = new MemoryStream();
                lock (connections)
                {
                    index = connections.Count;
                    connections.Add(buffer);
                    closed.Add(false);
                }
                new Thread(() => Receive(client, index, buffer)) { IsBackground = true }.Start();
            }
        }

        private void Receive(TcpClient client, int index, MemoryStream buffer)
        {
            bool answered = false;
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var chunk = new byte[4096];
                    int n;
                    while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                    {
                        lock (connections) buffer.Write(chunk, 0, n);
                        if (reply != null && !answered)
                        {
                            answered = true;
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A reset by the sender ends the connection like a close; its bytes are kept.
            }
            byte[] data;
            lock (connections)
            {
                closed[index] = true;
                data = buffer.ToArray();
            }
            ConnectionClosed?.Invoke(index + 1, data);
        }

        public void Dispose()
        {
            stopping = true;
            listener.Stop();
        }

        public static int Main(string[] args)
        {
            int port = 9100;
            string replyText = null, outDir = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--reply") replyText = args[i + 1];
                else if (args[i] == "--out") outDir = args[i + 1];
                else { Console.Error.WriteLine("usage: PrinterRecorder.exe [--port 9100] [--reply TEXT] [--out DIR]"); return 2; }
            }
            if (outDir != null) Directory.CreateDirectory(outDir);
            using (var recorder = new Recorder(port, replyText == null ? null : Encoding.ASCII.GetBytes(replyText)))
            {
                recorder.ConnectionClosed += (n, data) =>
                {
                    string file = outDir == null ? null : Path.Combine(outDir, "connection-" + n + ".bin");
                    if (file != null) File.WriteAllBytes(file, data);
                    Console.WriteLine("connection " + n + ": " + data.Length + " bytes" + (file == null ? "" : " -> " + file));
                };
                Console.WriteLine("recording on 127.0.0.1:" + recorder.Port + (replyText == null ? "" : ", answering \"" + replyText + "\""));
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
