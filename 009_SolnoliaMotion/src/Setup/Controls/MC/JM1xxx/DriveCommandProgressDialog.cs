/*
 * Fixed tool-window dialog showing a progress message, with a Cancel button that closes it as
 * Cancel.
 */
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class DriveCommandProgressDialog : Form
    {
        public DriveCommandProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the label's text directly.
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }
    }
}
