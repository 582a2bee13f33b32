// Stand-in for the SmSvrServ server, which is not rebuilt here: it speaks the client's protocol
// (4-byte little-endian length, then UTF-8 text) and only pretends to control services and power.
// It touches nothing on this machine but its socket and the process list it reads.
// Usage: SmSvrServ.exe ADDRESS:PORT PASSWORD SERVICE[=running|stopped|disabled|nostop]... [--version N]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
namespace SmSvrServ
{
    class Program
    {
        static string _version = "6";
        static string _password;
        static List<string> _services = new List<string>();
        static Dictionary<string, string> _states = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        static void Main(string[] args)
        {
            List<string> rest = new List<string>();
            for (int i = 0; i < args.Length; i++)
                if (args[i] == "--version")
                    _version = args[++i];
                else
                    rest.Add(args[i]);
            string[] host = rest[0].Split(':');
            _password = rest[1];
            foreach (string service in rest.GetRange(2, rest.Count - 2))
            {
                string[] pair = service.Split('=');
                _services.Add(pair[0]);
                _states[pair[0]] = pair.Length > 1 ? pair[1] : "running";
            }
            TcpListener listener = new TcpListener(IPAddress.Parse(host[0]), int.Parse(host[1]));
            listener.Start();
            Console.WriteLine("SmSvrServ stand-in listening on " + listener.LocalEndpoint);
            while (true)
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Console.WriteLine("client " + client.Client.RemoteEndPoint);
                    try { Serve(client.GetStream()); }
                    catch (IOException) { }
                    Console.WriteLine("client gone");
                }
        }

        static void Serve(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            BinaryWriter writer = new BinaryWriter(stream);
            bool logined = false;
            Send(writer, "system`systemmessage`requireversion`" + _version);
            while (true)
            {
                string cmd = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                Console.WriteLine("> " + cmd);
                string[] arr = cmd.Split('`');
                if (arr.Length > 2 && arr[0] == "system" && arr[1] == "loginsmsvrserv")
                {
                    logined = arr[2] == _password;
                    Send(writer, "system`systemmessage`" + (logined ? "smsvrservlogined" : "smsvrservnotlogined"));
                }
                else if (!logined)
                    Send(writer, "system`systemmessage`smsvrservnotlogined");
                else if (cmd == "service`getlist")
                    foreach (string service in _services)
                        Send(writer, "service`listadd`" + service);
                else if (arr.Length > 2 && arr[0] == "service")
                    Control(writer, arr[1], arr[2]);
                else if (cmd == "process`getlist")
                    foreach (Process process in Process.GetProcesses())
                        Send(writer, "process`listadd`" + process.ProcessName + "`" + process.Id);
                else if (cmd == "system`reboot" || cmd == "system`shutdown")
                {
                    Console.WriteLine(cmd == "system`reboot" ? "The machine would reboot now." : "The machine would shut down now.");
                    return;
                }
            }
        }

        static void Control(BinaryWriter writer, string option, string name)
        {
            string word = option == "start" ? "Start" : option == "stop" ? "Stop" : option == "restart" ? "Reset" : null;
            if (word == null)
                return;
            string message = "service`message`" + name + "`" + word + "`";
            Send(writer, message + "Trying");
            string state;
            if (!_states.TryGetValue(name, out state))
                Send(writer, message + "NoExist");
            else if (state == "disabled" && option != "stop")
                Send(writer, message + "Disabled");
            else if (state == "nostop" && option != "start")
                Send(writer, message + "UncanStop");
            else
            {
                if (state == "running" || state == "stopped")
                    _states[name] = option == "stop" ? "stopped" : "running";
                Send(writer, message + "Successfully");
            }
        }

        static void Send(BinaryWriter writer, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            writer.Write(data.Length);
            writer.Write(data);
        }
    }
}
