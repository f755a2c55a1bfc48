using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Solnolia.Controls.WPF;
using FenvoDor.ViewClasses.WPF.EtherCAT;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Configuration page of an EtherCAT sub-device that is no JX4 (HardwareManagerMDIView, "Config" node):
    /// station address and port assignment, as the generic EtherCAT page shows them.
    /// </summary>
    public class EtherCatSlaveParametersPage : GenericEtherCatSlaveParametersPage
    {
        public EtherCatSlaveParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
            : base(mdiView, hwmdiClient, hwNode)
        {
        }
    }

    /// <summary>
    /// EoE (Ethernet over EtherCAT) page of the node the MDI view shows: hosts the WPF EoEConfiguration view on the
    /// node's EoE settings; every change marks the project modified through the command.
    /// </summary>
    public class EtherCATEoEConfigPage : Form
    {
        public EtherCATEoEConfigPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareConfiguration hwConfig, ActionCommand setProjectModifiedCommand)
        {
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            ShowInTaskbar = false;
            var eoeConfig = mdiView.GetHwNode().EtherCATConfig._eoeConfig;
            var host = new ElementHost
            {
                Dock = DockStyle.Fill,
                Child = new EoEConfiguration { DataContext = new EoEViewModel(eoeConfig, setProjectModifiedCommand) }
            };
            Controls.Add(host);
        }
    }
}
