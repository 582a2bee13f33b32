/*
 * Asks a yes-or-no question in a fixed-size dialog. Title puts the question in both the label and
 * the window caption, and Ok reads how the dialog was closed.
 */
using System.Windows.Forms;
namespace Alnedex.Windows.Forms
{
    /// <summary>
    /// 确认对话框：只有按“确定”关闭时Ok才为true。
    /// </summary>
    public partial class OkConfirmDialog : Form
    {
        public OkConfirmDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 要确认的问题，同时是对话框的标题。
        /// </summary>
        public string Title
        {
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = Text = value; }
        }
        /// <summary>
        /// 是否按了“确定”。
        /// </summary>
        public bool Ok
        {
            // Enter presses OkButton and Esc presses CancelOkButton. Closing through the close box
            // gives Cancel, so this is false.
            get { return DialogResult == DialogResult.OK; }
        }
    }
}
