/*
 * A remote-administration window that talks to a server over the SmTcp connection held by a shared
 * GBC object. Button handlers send backtick-separated text commands for service control, reboot,
 * shutdown and password login. Received bytes are decoded with the connection's encoding and split
 * on backticks. The fields are forwarded to GBC subscribers and then dispatched on field 0 and
 * field 1 to handlers that update the labels and the service list. The constructor turns off
 * cross-thread checks, so the TCP event handlers write to controls directly.
 */
using System;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Alnedex.Net;
using Alnedex.Windows;
using Alnedex.Windows.Forms;
using SSC.Common;
namespace SmSvrServClient
{
    public partial class Form1 : Form
    {
        SmTcp _tcp;
        SSC.Common.GBC _g = new SSC.Common.GBC();
        public Form1()
        {
            // This is set before any control exists, so the SmTcp callbacks below can update
            // labels and the list without marshalling to the UI thread.
            CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            // Form1 keeps the GBC's own connection object, so the process list window, which is
            // given _g, shares this connection.
            _tcp = _g.Tcp;
            _tcp.OnTcpEvents += new TcpOptionEventHander(_tcp_OnTcpEvents);
            _tcp.OnReceivedData += new TcpReceiveDataEventHander(_tcp_OnReceivedData);
            _tcp.OnError += new TcpOnErrorEventHander(_tcp_OnError);

            // The same Version value is compared against the server's requireversion reply in
            // Cmd_System_SystemMessage.
            Text += " 协议版本(" + _g.Version + ")";
        }

        void _tcp_OnError(TcpStruct localTcpInfo, TcpStruct remoteTcpInfo, TcpError Error, Exception Ex, TcpOptionType type, int clientID)
        {
            // The Connect button is disabled on each connect attempt, so it is re-enabled only
            // when the server has dropped. Every other error just shows a message box.
            if (Error == TcpError.HasDisconnected)
                cConnectButton.Enabled = true;
            switch (Error)
            {
                case TcpError.Cannot:
                    MessageBox.Show("错误：\r\n\r\n" + "进程中不能更改参数！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case TcpError.HasDisconnected:
                    MessageBox.Show("错误：\r\n\r\n" + "服务器离线！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case TcpError.HasConnected:
                    MessageBox.Show("错误：\r\n\r\n" + "已经连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case TcpError.NotConnect:
                    MessageBox.Show("错误：\r\n\r\n" + "没有连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case TcpError.HasListen:
                    MessageBox.Show("错误：\r\n\r\n" + "不能创建监听！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case TcpError.Unknown:
                    MessageBox.Show("错误：\r\n\r\n" + "未知的错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    break;
            }
        }

        void _tcp_OnTcpEvents(TcpStruct localTcpInfo, TcpStruct remoteTcpInfo, TcpOptionType type, int clientID)
        {
            // Disconnected re-enables Connect for the same reason as in _tcp_OnError. OnAccept,
            // Listen and Unlisten are only logged.
            if (type == TcpOptionType.Disconnected)
                cConnectButton.Enabled = true;
            switch (type)
            {
                case TcpOptionType.OnAccept:
                    WriteLine("客户端连接");
                    break;
                case TcpOptionType.Connected:
                    WriteLine("已经连接至" + remoteTcpInfo.IP + ":" + remoteTcpInfo.Port);
                    // The status text reads the connection's RemoteTcpStruct rather than the event
                    // argument.
                    StatusText.Text = "已连接 " + _tcp.RemoteTcpStruct.IP + " 端口" + _tcp.RemoteTcpStruct.Port;
                    break;
                case TcpOptionType.Disconnected:
                    StatusText.Text = "断开连接...";
                    WriteLine("丢失连接");
                    break;
                case TcpOptionType.Listen:
                    WriteLine("开始监听在" + localTcpInfo.Port + "端口");
                    break;
                case TcpOptionType.Unlisten:
                    WriteLine("停止监听");
                    break;
                default:
                    break;
            }
        }

        void _tcp_OnReceivedData(TcpStruct localTcpInfo, TcpStruct remoteTcpInfo, byte[] data, int clientID)
        {
            // Any exception during decoding, splitting or dispatch is swallowed here. A reply with
            // too few fields for its handler is therefore dropped without a message, for example
            // "service`message`x", where ShowUserMessage indexes field 3.
            try
            {
                WriteLine(">:" + _tcp.DataEncoding.GetString(data));
                string cmdText = _tcp.DataEncoding.GetString(data);
                // For example, "service`listadd`W3SVC" gives ["service","listadd","W3SVC"].
                // StringSplitOptions.None keeps empty fields, so field positions stay fixed.
                string[] cmdArr = cmdText.Split(new string[] { "`" }, StringSplitOptions.None);


                CmdProcess(cmdText, cmdArr);
            }
            catch { }
        }
        void WriteLine(string s)
        {
            // Inserting at index 0 keeps the newest line at the top.
            listBox1.Items.Insert(0, s);
        }

        private void cConnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The host box must hold "IP:port". Without a colon, ipportText[1] throws.
                // IPAddress.Parse rejects host names. Both failures land in the catch, which shows
                // the format hint, and leave the button enabled.
                string[] ipportText = RemoteHost.Text.Split(new string[] { ":" }, StringSplitOptions.None);
                _tcp.AsyncConnectTo(IPAddress.Parse(ipportText[0]), int.Parse(ipportText[1]));
                ((Button)sender).Enabled = false;
            }
            catch (Exception ex) { MessageBox.Show("错误：\r\n\r\n" + ex.Message + "\r\n格式是：IP:端口", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cDisconnectButton_Click(object sender, EventArgs e)
        {
            // The Connect button is not re-enabled here; that happens when the Disconnected event
            // arrives.
            _tcp.CloseConnect();
        }

        private void GetServiceList_Click(object sender, EventArgs e)
        {
            // The list is cleared before the request because the server answers with separate
            // "service`listadd`name" messages, each appended by FillServiceList.
            ServiceListDown.Items.Clear();
            _tcp.SendString("service`getlist");
        }
        private void FillServiceList(string[] cmdArr)
        {
            // Field 2 of a listadd reply is the service name.
            string serviceName = cmdArr[2];
            ServiceListDown.Items.Add(serviceName);
        }

        private void ExecService_Click(object sender, EventArgs e)
        {
            // The displayed option text selects the command, and nothing is sent if no option is
            // chosen. ServiceListDown keeps the default editable style, so a typed service name is
            // sent as well.
            switch (ServiceOptionDown.Text)
            {

                case "重启":
                    _tcp.SendString("service`restart`" + ServiceListDown.Text);
                    break;
                case "开始":
                    _tcp.SendString("service`start`" + ServiceListDown.Text);
                    break;
                case "停止":
                    _tcp.SendString("service`stop`" + ServiceListDown.Text);
                    break;
                default:
                    break;
            }
        }
        private void CmdProcess(string cmdText, string[] cmdArr)
        {
            // Messages with fewer than two fields are ignored completely, including by GBC
            // subscribers. Subscribers receive every other message before the local dispatch runs.
            if (cmdArr.Length > 1)
            {
                _g.onReceiveCmd(cmdText, cmdArr);
                switch (cmdArr[0])
                {
                    case "service":
                        Cmd_Service(cmdText, cmdArr);
                        break;
                    case "system":
                        Cmd_System(cmdText, cmdArr);
                        break;
                    default:
                        break;
                }
            }
        }
        private void Cmd_System(string cmdText, string[] cmdArr)
        {
            switch (cmdArr[1])
            {

                case "systemmessage":
                    Cmd_System_SystemMessage(cmdText, cmdArr);
                    break;
                default:
                    break;
            }
        }
        private void Cmd_System_SystemMessage(string cmdText, string[] cmdArr)
        {
            // Field 2 names the system message. A two-field "system`systemmessage" throws here and
            // is swallowed by _tcp_OnReceivedData.
            switch (cmdArr[2])
            {

                case "smsvrservnotlogined":
                    SystemMessageLabel.Text = "服务器密码没有认证";
                    StatusText.Text = "已连接 " + _tcp.RemoteTcpStruct.IP + " 端口" + _tcp.RemoteTcpStruct.Port + " 密码失败。";
                    break;
                case "smsvrservlogined":
                    SystemMessageLabel.Text = "登陆控制成功 已认证";
                    StatusText.Text = "已连接 " + _tcp.RemoteTcpStruct.IP + " 端口" + _tcp.RemoteTcpStruct.Port + " 经过密码认证。";
                    break;
                case "requireversion":
                    // The required version is field 3. On a mismatch the label is set and the
                    // connection is closed. A matching version changes nothing.
                    if (cmdArr.Length > 3)
                    {
                        if (cmdArr[3] != _g.Version)
                        {
                            SystemMessageLabel.Text = "版本错误，需要版本" + cmdArr[3] + "的协议客户端，断开...";
                            _tcp.CloseConnect();
                        }
                    }else
                        SystemMessageLabel.Text = "服务器版本数据错误。";
                    break;
                default:
                    break;
            }
        }
        private void Cmd_Service(string cmdText, string[] cmdArr)
        {
            // A short command is answered by sending an error string back to the server instead of
            // being dispatched.
            if (cmdArr.Length < 2)
            {
                _tcp.SendString("服务命令错误！");
                return;
            }
            switch (cmdArr[1])
            {
                case "listadd":
                    FillServiceList(cmdArr);
                    break;
                case "message":
                    ShowUserMessage(cmdArr);
                    break;
                default:
                    break;
            }
        }
        private void ShowUserMessage(string[] cmdArr)
        {
            // The expected layout is service`message`name`action`state. Field 3 picks the verb and
            // field 4 the outcome. An unknown action leaves the label unchanged.
            switch (cmdArr[3])
            {
                case "Start":
                    ProcServiceMessage(cmdArr[2], "启动", cmdArr[4]);
                    break;
                case "Stop":
                    ProcServiceMessage(cmdArr[2], "停止", cmdArr[4]);
                    break;
                case "Reset":
                    ProcServiceMessage(cmdArr[2], "重启", cmdArr[4]);
                    break;
                default:
                    break;
            }
        }
        private void ProcServiceMessage(string servicename, string option, string statestr)
        {
            // An unrecognised state string leaves ServiceMessageLabel as it was.
            switch (statestr)
            {
                case "Trying":
                    ServiceMessageLabel.Text = "服务(" + servicename + ")" + option + "尝试中...";
                    break;
                case "Successfully":
                    ServiceMessageLabel.Text = "服务(" + servicename + ")" + option + "成功！";
                    break;
                case "NoExist":
                    ServiceMessageLabel.Text = "服务(" + servicename + ")" + option + "不存在！";
                    break;
                case "UncanStop":
                    ServiceMessageLabel.Text = "服务(" + servicename + ")" + option + "不能停止！";
                    break;
                case "Disabled":
                    ServiceMessageLabel.Text = "服务(" + servicename + ")" + option + "被禁用！";
                    break;
                default:
                    break;
            }
        }

        private void SysReboot_Click(object sender, EventArgs e)
        {
            // The command is sent only if the modal dialog reports Ok after it closes. The dialog
            // is disposed on both paths.
            OkConfirmDialog okcd = new OkConfirmDialog();
            okcd.Title = "重启服务器？";
            okcd.ShowDialog();
            if (okcd.Ok)
                _tcp.SendString("system`reboot");
            else
                MessageBox.Show("操作取消。","Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
            okcd.Dispose();
        }

        private void SysShutdown_Click(object sender, EventArgs e)
        {
            OkConfirmDialog okcd = new OkConfirmDialog();
            okcd.Title = "你真的想要把服务器关了？";
            okcd.ShowDialog();
            if (okcd.Ok)
                _tcp.SendString("system`shutdown");
            else
                MessageBox.Show("操作取消。", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            okcd.Dispose();
        }

        private void cAuthPassword_Click(object sender, EventArgs e)
        {
            // The password travels as field 2 of the command. The server's verdict comes back as a
            // systemmessage of smsvrservlogined or smsvrservnotlogined.
            _tcp.SendString("system`loginsmsvrserv`" + PasswordTextBox.Text);
        }

        private void cProcessListForm_Click(object sender, EventArgs e)
        {
            // The window receives the shared GBC, which carries the connection and the
            // OnReceiveCmd event. The instance is not kept by Form1.
            new ProcessList(_g);
        }

        private void cfunResetIIS_Click(object sender, EventArgs e)
        {
            // This sends the same restart command as ExecService with a fixed service name.
            // Progress replies arrive as service message lines.
            _tcp.SendString("service`restart`w3svc");
        }
    }
}
