/*
 * Lists the server's processes: the constructor subscribes to the OnReceiveCmd of the given GBC,
 * shows itself and sends process`getlist through its Tcp. Each process`listadd reply adds a name
 * and ID row until closing unsubscribes.
 */
using System.Windows.Forms;
using SSC.Common;
namespace SmSvrServClient
{
    public partial class ProcessList : Form
    {
        GBC _g;
        public ProcessList(GBC g)
        {
            InitializeComponent();
            _g = g;
            _g.OnReceiveCmd += new ReceiveCmdEventHander(_g_OnReceiveCmd);
            Show();
            _g.Tcp.SendString("process`getlist");
        }

        void _g_OnReceiveCmd(string cmdText, string[] cmdArr)
        {
            if (cmdArr[0] == "process" && cmdArr[1] == "listadd")
                ProcessListView.Items.Add(new ListViewItem(new string[] { cmdArr[2], cmdArr[3] }));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A new delegate for the same method and instance removes the earlier one, since
            // delegates compare by target and method.
            _g.OnReceiveCmd -= new ReceiveCmdEventHander(_g_OnReceiveCmd);
            base.OnFormClosed(e);
        }
    }
}
