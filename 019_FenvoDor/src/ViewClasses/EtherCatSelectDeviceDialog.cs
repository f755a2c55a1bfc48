using System.Drawing;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Lets the user pick one of several devices of an ESI file (GenericEtherCatSlaveParametersPage, PDOMappingHost):
    /// AddDevice fills the list in the file's order, GetSelectedDeviceIndex returns the chosen row (-1 for none) after OK.
    /// </summary>
    public class EtherCatSelectDeviceDialog : Form
    {
        private readonly ListBox _listDevices = new ListBox { Location = new Point(12, 12), Size = new Size(360, 160) };

        public EtherCatSelectDeviceDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(384, 216);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 182) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 182) };
            _listDevices.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { _listDevices, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void AddDevice(string deviceName)
        {
            _listDevices.Items.Add(deviceName);
            if (_listDevices.SelectedIndex < 0)
                _listDevices.SelectedIndex = 0;
        }

        public int GetSelectedDeviceIndex()
        {
            return _listDevices.SelectedIndex;
        }
    }
}
