/*
 * A setup page whose only code builds, via InitializeComponent, a designer layout of
 * commutation-offset controls, parameter fields and a start button.
 */
using System.Windows.Forms;

using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.Model;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// Setup of a drive axis.
    /// </summary>
    public partial class AxisSetupCommutation : SetupPage
    {
        public AxisSetupCommutation() : base()
        {
            InitializeComponent();
        }
    }
}
