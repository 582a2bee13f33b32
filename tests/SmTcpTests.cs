/*
 * Checks SmTcp against a Peer. Setup installs a WindowsFormsSynchronizationContext on the test
 * thread, and handlers record each event name, error name or message text in _events in arrival
 * order. Tests then pump messages through Peer.WaitFor until _events reaches a count, and compare
 * the whole list, so extra or reordered events fail.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Alnedex.Net;
using NUnit.Framework;
namespace Tests
{
    [TestFixture]
    public class SmTcpTests
    {
        Peer _peer;
        SmTcp _tcp;
        List<string> _events;

        [SetUp]
        public void SetUp()
        {
            _peer = new Peer();
            _tcp = new SmTcp();
            // Installed before any AsyncConnectTo, since that is where SmTcp reads
            // SynchronizationContext.Current.
            SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
            Thread window = Thread.CurrentThread;
            List<string> events = _events = new List<string>();
            _tcp.OnTcpEvents += delegate(TcpStruct l, TcpStruct r, TcpOptionType type, int id) { events.Add(type.ToString()); };
            _tcp.OnError += delegate(TcpStruct l, TcpStruct r, TcpError error, System.Exception ex, TcpOptionType type, int id) { events.Add(error.ToString()); };
            // A message handled on another thread is recorded as a marker string, so the list
            // comparison fails.
            _tcp.OnReceivedData += delegate(TcpStruct l, TcpStruct r, byte[] data, int id) { events.Add(Thread.CurrentThread == window ? System.Text.Encoding.UTF8.GetString(data) : "off the window's thread"); };
        }

        [TearDown]
        public void TearDown()
        {
            _peer.Dispose();
        }

        Stream Connect()
        {
            _tcp.AsyncConnectTo(IPAddress.Loopback, _peer.Port);
            Stream stream = _peer.Accept();
            // Waiting for one event and then checking it makes sure Connected came, not an error.
            Peer.WaitFor(delegate { return _events.Count == 1; });
            Assert.AreEqual("Connected", _events[0]);
            return stream;
        }

        [Test]
        public void EachMessageArrivesWholeAndAlone()
        {
            Stream stream = Connect();
            // 服务 takes 6 UTF-8 bytes for 2 characters, so a length counted in characters would cut
            // the frame.
            byte[] first = Peer.Frame("service`listadd`w3svc"), second = Peer.Frame("service`listadd`服务");
            byte[] joined = new byte[first.Length + second.Length];
            first.CopyTo(joined, 0);
            second.CopyTo(joined, first.Length);
            // Two frames in one write check that the reader stops at each length and does not
            // merge them.
            stream.Write(joined, 0, joined.Length);
            byte[] split = Peer.Frame("system`systemmessage`smsvrservlogined");
            // The first 6 bytes are the length and 2 text bytes. ReadBytes must wait across the
            // pause for the rest.
            stream.Write(split, 0, 6);
            Thread.Sleep(100);
            stream.Write(split, 6, split.Length - 6);
            Peer.WaitFor(delegate { return _events.Count == 4; });
            Assert.AreEqual(new string[] { "Connected", "service`listadd`w3svc", "service`listadd`服务", "system`systemmessage`smsvrservlogined" }, _events);

            _tcp.SendString("service`stop`服务");
            Assert.AreEqual("service`stop`服务", _peer.Receive());
        }

        [Test]
        public void ClosedPortGivesHasDisconnected()
        {
            int port = _peer.Port;
            // With the listener stopped, the connect is refused.
            _peer.Dispose();
            _tcp.AsyncConnectTo(IPAddress.Loopback, port);
            Peer.WaitFor(delegate { return _events.Count == 1; });
            // A refused connect gives HasDisconnected because _client still holds that client when
            // Run catches the failure.
            Assert.AreEqual("HasDisconnected", _events[0]);
        }

        [Test]
        public void SendAndCloseBeforeConnectingGiveNotConnect()
        {
            _tcp.SendString("service`getlist");
            _tcp.CloseConnect();
            // Both errors are raised on the calling thread during the calls, so no pumping is
            // needed.
            Assert.AreEqual(new string[] { "NotConnect", "NotConnect" }, _events);
        }

        [Test]
        public void PeerClosingGivesDisconnectedOnce()
        {
            Connect();
            // A second connect while connected gives HasConnected at once and leaves the first
            // connection open.
            _tcp.AsyncConnectTo(IPAddress.Loopback, _peer.Port);
            _peer.Dispose();
            Peer.WaitFor(delegate { return _events.Count == 3; });
            // Sleeping and pumping again lets a late second Disconnected show up in the list.
            Thread.Sleep(100);
            System.Windows.Forms.Application.DoEvents();
            Assert.AreEqual(new string[] { "Connected", "HasConnected", "Disconnected" }, _events);
        }
    }
}
