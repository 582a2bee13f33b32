/*
 * Runs one outgoing connection at a time on a background thread. AsyncConnectTo stores a fresh
 * TcpClient in _client and starts Run, which connects and then reads frames until the stream ends.
 * Run hands every event to Raise, so handlers run on the caller's context. Errors from
 * AsyncConnectTo, SendString and CloseConnect are raised at once on the calling thread instead.
 * _client is shared by the caller and the reader thread, and both clear it only with Interlocked
 * calls.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace Alnedex.Net
{
    /// <summary>
    /// TCP错误类型。
    /// </summary>
    public enum TcpError { Cannot, HasDisconnected, HasConnected, NotConnect, HasListen, Unknown }
    /// <summary>
    /// TCP操作类型。
    /// </summary>
    public enum TcpOptionType { OnAccept, Connected, Disconnected, Listen, Unlisten }
    /// <summary>
    /// SmTcp passes 0 as clientID in every call to these handlers.
    /// </summary>
    public delegate void TcpOptionEventHander(TcpStruct localTcpInfo, TcpStruct remoteTcpInfo, TcpOptionType type, int clientID);
    public delegate void TcpReceiveDataEventHander(TcpStruct localTcpInfo, TcpStruct remoteTcpInfo, byte[] data, int clientID);
    public delegate void TcpOnErrorEventHander(TcpStruct localTcpInfo, TcpStruct remoteTcpInfo, TcpError Error, Exception Ex, TcpOptionType type, int clientID);
    /// <summary>
    /// TCP端点：IP和端口。
    /// </summary>
    public struct TcpStruct
    {
        public IPAddress IP;
        public int Port;
        /// <summary>
        /// An endpoint that is not an IPEndPoint throws InvalidCastException. A default TcpStruct
        /// has a null IP and port 0.
        /// </summary>
        public TcpStruct(EndPoint endPoint)
        {
            IP = ((IPEndPoint)endPoint).Address;
            Port = ((IPEndPoint)endPoint).Port;
        }
    }
    /// <summary>
    /// 简陋TCP客户端。每条消息是4字节长度（小端）加DataEncoding字节，
    /// 事件在调用AsyncConnectTo时的同步上下文中引发。
    /// </summary>
    public class SmTcp
    {
        /// <summary>
        /// Non-null from AsyncConnectTo until CloseConnect or the end of Run clears it, and while
        /// non-null it blocks another AsyncConnectTo.
        /// </summary>
        TcpClient _client;
        TcpStruct _local, _remote;
        /// <summary>
        /// Null when AsyncConnectTo ran on a thread without a context; Raise then calls handlers on
        /// the reader thread.
        /// </summary>
        SynchronizationContext _context;
        Encoding _encoding = Encoding.UTF8;
        public event TcpOptionEventHander OnTcpEvents;
        public event TcpReceiveDataEventHander OnReceivedData;
        public event TcpOnErrorEventHander OnError;
        public TcpStruct RemoteTcpStruct
        {
            get { return _remote; }
        }
        public Encoding DataEncoding
        {
            get { return _encoding; }
        }
        public SmTcp()
        {
        }
        public void AsyncConnectTo(IPAddress ip, int port)
        {
            // A second call while a connection exists or is being made reports HasConnected and
            // leaves the first connection untouched.
            if (_client != null)
            {
                onError(TcpError.HasConnected, null, TcpOptionType.Connected);
                return;
            }
            // Read here on the caller's thread, because on the new thread Current is null.
            _context = SynchronizationContext.Current;
            // Empty until Run learns the local endpoint after connecting.
            _local = new TcpStruct();
            _remote = new TcpStruct(new IPEndPoint(ip, port));
            TcpClient client = new TcpClient(ip.AddressFamily);
            // Stored before the thread starts, so CloseConnect can close a connect still in
            // progress. Run compares against this same object to tell such a close from a failure.
            _client = client;
            Thread thread = new Thread(delegate() { Run(client, ip, port); });
            thread.IsBackground = true;
            thread.Start();
        }
        public void SendString(string s)
        {
            // Read once into a local, since the reader thread may clear _client at any moment.
            TcpClient client = _client;
            if (client == null || !client.Connected)
            {
                onError(TcpError.NotConnect, null, TcpOptionType.Connected);
                return;
            }
            byte[] data = _encoding.GetBytes(s);
            try
            {
                // Write(int) puts the length as 4 little-endian bytes, so "ab" goes out as 02 00
                // 00 00 61 62.
                BinaryWriter writer = new BinaryWriter(client.GetStream());
                writer.Write(data.Length);
                writer.Write(data);
            }
            catch (Exception ex) { onError(TcpError.Unknown, ex, TcpOptionType.Connected); }
        }
        public void CloseConnect()
        {
            // Taking and clearing in one step means a second CloseConnect finds null and reports
            // NotConnect.
            TcpClient client = Interlocked.Exchange(ref _client, null);
            if (client == null)
                onError(TcpError.NotConnect, null, TcpOptionType.Disconnected);
            else
                client.Close();
        }
        void Run(TcpClient client, IPAddress ip, int port)
        {
            try
            {
                client.Connect(ip, port);
                _local = new TcpStruct(client.Client.LocalEndPoint);
            }
            catch (Exception ex)
            {
                client.Close();
                // If _client still holds this client, the connect itself failed, giving
                // HasDisconnected. If it was already cleared, CloseConnect closed it and only
                // Disconnected follows.
                if (Interlocked.CompareExchange(ref _client, null, client) == client)
                    Raise(delegate { onError(TcpError.HasDisconnected, ex, TcpOptionType.Connected); });
                else
                    Raise(delegate { onTcpEvents(TcpOptionType.Disconnected); });
                return;
            }
            Raise(delegate { onTcpEvents(TcpOptionType.Connected); });
            try
            {
                // The loop ends on a short read or an exception. End of stream, I/O errors and a
                // disposed client end it silently; any other exception, such as a negative length
                // in ReadBytes, is reported as Unknown first.
                BinaryReader reader = new BinaryReader(client.GetStream());
                while (true)
                {
                    int length = reader.ReadInt32();
                    // ReadBytes keeps reading across TCP segments until length bytes are in, and
                    // returns fewer only at end of stream.
                    byte[] data = reader.ReadBytes(length);
                    if (data.Length < length)
                        break;
                    // data is a new variable each pass, so each posted callback keeps its own
                    // message even if it runs after later reads.
                    Raise(delegate { if (OnReceivedData != null) OnReceivedData(_local, _remote, data, 0); });
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception ex) { Raise(delegate { onError(TcpError.Unknown, ex, TcpOptionType.Connected); }); }
            client.Close();
            // Clears _client only if it still holds this client, so a newer connection made after
            // CloseConnect is not undone.
            Interlocked.CompareExchange(ref _client, null, client);
            Raise(delegate { onTcpEvents(TcpOptionType.Disconnected); });
        }
        void Raise(SendOrPostCallback callback)
        {
            // Post queues the callback and returns at once, so reading goes on while the context
            // runs handlers later.
            if (_context != null)
                _context.Post(callback, null);
            else
                callback(null);
        }
        void onTcpEvents(TcpOptionType type)
        {
            if (OnTcpEvents != null)
                OnTcpEvents(_local, _remote, type, 0);
        }
        void onError(TcpError error, Exception ex, TcpOptionType type)
        {
            if (OnError != null)
                OnError(_local, _remote, error, ex, type, 0);
        }
    }
}
