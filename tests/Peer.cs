/*
 * Tests play the server with this class. Construction starts listening, and Accept takes one
 * connection and gives it a receive timeout. Send and Receive then frame UTF-8 text on that
 * connection, so Accept must come first. WaitFor lets a test wait on the window thread while
 * queued callbacks and timer ticks still run.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
namespace Tests
{
    // The server's side of a test: a loopback listener on an ephemeral port, with SmTcp's framing.
    class Peer : IDisposable
    {
        TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient _client;
        public Peer()
        {
            _listener.Start();
        }
        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }
        public Stream Accept()
        {
            _client = _listener.AcceptTcpClient();
            // A Receive with nothing coming fails after five seconds with an IOException instead
            // of hanging the test.
            _client.ReceiveTimeout = 5000;
            return _client.GetStream();
        }
        public static byte[] Frame(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] frame = new byte[data.Length + 4];
            // BitConverter uses the machine's byte order, which matches BinaryWriter only on
            // little-endian hosts. For example, "ab" becomes 02 00 00 00 61 62.
            BitConverter.GetBytes(data.Length).CopyTo(frame, 0);
            data.CopyTo(frame, 4);
            return frame;
        }
        public void Send(string text)
        {
            byte[] frame = Frame(text);
            _client.GetStream().Write(frame, 0, frame.Length);
        }
        public string Receive()
        {
            BinaryReader reader = new BinaryReader(_client.GetStream());
            return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
        }
        // Pumps the window's messages until the condition holds, five seconds at the most.
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                if (DateTime.Now > end)
                    Assert.Fail("timed out");
                // DoEvents runs posted callbacks and timer ticks on this thread, which is how
                // client events reach their handlers during a wait.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
        public void Dispose()
        {
            if (_client != null)
                _client.Close();
            // Once stopped, connects to the port are refused, as ClosedPortGivesHasDisconnected
            // needs.
            _listener.Stop();
        }
    }
}
