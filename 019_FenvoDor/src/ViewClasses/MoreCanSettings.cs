using System.Drawing;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// The "More..." dialog of the controller's CAN interface settings (ConfigurationPage): the IO port and interrupt of
    /// the PC's CAN card. The page takes CANIOPort and CANInterrupt when the dialog ends with OK.
    /// </summary>
    public class MoreCanSettings : Form
    {
        private readonly NumericUpDown _ioPort = new NumericUpDown { Minimum = 0, Maximum = 0xFFFF, Hexadecimal = true, Location = new Point(120, 12), Width = 100 };
        private readonly NumericUpDown _interrupt = new NumericUpDown { Minimum = 0, Maximum = 15, Location = new Point(120, 42), Width = 100 };

        public MoreCanSettings(HardwareManagerMDIClient hwmdiClient, int ioPort, int interrupt)
        {
            Text = hwmdiClient?.HWMClient?.AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(240, 110);
            _ioPort.Value = ioPort;
            _interrupt.Value = interrupt;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(60, 76) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(145, 76) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "IO port", Location = new Point(12, 15), AutoSize = true }, _ioPort,
                new Label { Text = "Interrupt", Location = new Point(12, 45), AutoSize = true }, _interrupt, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int CANIOPort => (int)_ioPort.Value;

        public int CANInterrupt => (int)_interrupt.Value;
    }
}
