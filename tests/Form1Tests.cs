/*
 * Each test gets a new Form1 that Connect joins to its own Peer. Tests then act through controls
 * found by name and check either the frame the peer receives or the text the form shows after the
 * peer sends one. All waits go through Peer.WaitFor, which pumps this thread's messages while
 * polling. A click that opens a modal dialog blocks, so ClickWithDialog answers the dialog from a
 * timer.
 */
using System.IO;
using System.Windows.Forms;
using Alnedex.Windows.Forms;
using NUnit.Framework;
using SmSvrServClient;
namespace Tests
{
    // Drives the main window as the program joins it, against a loopback peer.
    [TestFixture]
    public class Form1Tests
    {
        Peer _peer;
        Form1 _form;

        T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls recursively and takes the first match. A missing name throws
            // IndexOutOfRangeException, and a wrong type throws InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        string Status
        {
            // The status text is a ToolStripItem, which Controls.Find cannot reach, so it is
            // looked up in the strip's Items.
            get { return Find<StatusStrip>(_form, "StatusBar").Items["StatusText"].Text; }
        }

        void Click(string name)
        {
            Find<Button>(_form, name).PerformClick();
        }

        void WaitForText(string name, string text)
        {
            Peer.WaitFor(delegate { return Find<Control>(_form, name).Text == text; });
        }

        [SetUp]
        public void Connect()
        {
            _peer = new Peer();
            _form = new Form1();
            _form.Show();
            // The peer listens on a port the system picks, so the address is built for each test.
            Find<TextBox>(_form, "RemoteHost").Text = "127.0.0.1:" + _peer.Port;
            Click("cConnectButton");
            // Accept blocks until the client's connection is waiting in the listener's backlog.
            _peer.Accept();
            Peer.WaitFor(delegate { return Status == "已连接 127.0.0.1 端口" + _peer.Port; });
        }

        [TearDown]
        public void TearDown()
        {
            _form.Close();
            _peer.Dispose();
        }

        [Test]
        public void WrongProtocolVersionDisconnects()
        {
            Assert.IsFalse(Find<Button>(_form, "cConnectButton").Enabled);
            // The first notice matches version 6 and the second asks for 7. The form should then
            // report the mismatch and close its socket.
            _peer.Send("system`systemmessage`requireversion`6");
            _peer.Send("system`systemmessage`requireversion`7");
            WaitForText("SystemMessageLabel", "版本错误，需要版本7的协议客户端，断开...");
            // The peer's ReadInt32 meets end of stream because the client closed its side.
            Assert.Throws<EndOfStreamException>(delegate { _peer.Receive(); });
        }

        [Test]
        public void PasswordLogin()
        {
            Find<TextBox>(_form, "PasswordTextBox").Text = "secret";
            Click("cAuthPassword");
            // The password goes out as the third backtick-separated field.
            Assert.AreEqual("system`loginsmsvrserv`secret", _peer.Receive());
            _peer.Send("system`systemmessage`smsvrservlogined");
            WaitForText("SystemMessageLabel", "登陆控制成功 已认证");
        }

        [Test]
        public void ServiceList()
        {
            Click("GetServiceList");
            Assert.AreEqual("service`getlist", _peer.Receive());
            _peer.Send("service`listadd`w3svc");
            _peer.Send("service`listadd`spooler");
            ComboBox services = Find<ComboBox>(_form, "ServiceListDown");
            // Rows keep arrival order, so the second frame becomes item 1.
            Peer.WaitFor(delegate { return services.Items.Count == 2; });
            Assert.AreEqual("spooler", services.Items[1]);
        }

        [Test]
        public void StopService()
        {
            Find<ComboBox>(_form, "ServiceListDown").Text = "spooler";
            // The option is picked by its shown text, and 停止 is expected to go out as stop.
            Find<ComboBox>(_form, "ServiceOptionDown").SelectedItem = "停止";
            Click("ExecService");
            Assert.AreEqual("service`stop`spooler", _peer.Receive());
            // Replies carry name, action and result. Stop with Successfully and Reset with NoExist
            // each map to the label text awaited next.
            _peer.Send("service`message`spooler`Stop`Successfully");
            WaitForText("ServiceMessageLabel", "服务(spooler)停止成功！");
            _peer.Send("service`message`nosuch`Reset`NoExist");
            WaitForText("ServiceMessageLabel", "服务(nosuch)重启不存在！");
        }

        [Test]
        public void ResetIIS()
        {
            Click("cfunResetIIS");
            // The frame arrives without any dialog; a dialog would keep Click from returning.
            Assert.AreEqual("service`restart`w3svc", _peer.Receive());
        }

        [Test]
        public void Disconnect()
        {
            Click("cDisconnectButton");
            // Afterwards the connect button is enabled again and the peer's read meets end of
            // stream.
            Peer.WaitFor(delegate { return Status == "断开连接..."; });
            Assert.IsTrue(Find<Button>(_form, "cConnectButton").Enabled);
            Assert.Throws<EndOfStreamException>(delegate { _peer.Receive(); });
        }

        // Clicks the given button of the confirm dialog, and closes any other window that pops up over Form1.
        void ClickWithDialog(string name, string dialogButton)
        {
            // A WinForms timer ticks on this thread, so it still runs inside the modal loop that
            // Click enters.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // A copy is walked because clicking or closing a form removes it from OpenForms
                // during the loop.
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is OkConfirmDialog)
                        Find<Button>(form, dialogButton).PerformClick();
                    else if (form != _form)
                        form.Close();
            };
            timer.Start();
            Click(name);
            // Click returns only after the dialog has closed, so the timer can stop then.
            timer.Dispose();
        }

        [Test]
        public void RebootAndShutdownOnlyAfterOk()
        {
            // Cancel sends nothing, so the first frame the peer receives must be the reboot sent
            // after OK.
            ClickWithDialog("SysReboot", "CancelOkButton");
            ClickWithDialog("SysReboot", "OkButton");
            Assert.AreEqual("system`reboot", _peer.Receive());
            ClickWithDialog("SysShutdown", "OkButton");
            Assert.AreEqual("system`shutdown", _peer.Receive());
        }

        [Test]
        public void ProcessListWindow()
        {
            Click("cProcessListForm");
            Assert.AreEqual("process`getlist", _peer.Receive());
            _peer.Send("process`listadd`mono`42");
            _peer.Send("process`listadd`Xvfb`7");
            // OpenForms is indexed by Form.Name, which the designer sets to ProcessList.
            Form window = Application.OpenForms["ProcessList"];
            ListView list = Find<ListView>(window, "ProcessListView");
            Peer.WaitFor(delegate { return list.Items.Count == 2; });
            // SubItems hold the name, then the ID, in the order listadd sends them.
            Assert.AreEqual("Xvfb", list.Items[1].SubItems[0].Text);
            Assert.AreEqual("7", list.Items[1].SubItems[1].Text);
            // Closing the window unsubscribes it before TearDown closes Form1.
            window.Close();
        }
    }
}
