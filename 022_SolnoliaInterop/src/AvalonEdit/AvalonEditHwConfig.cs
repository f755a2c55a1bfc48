/*
 * Looks up a project's hardware configuration through the hardware-manager client and passes
 * interface parameters derived from its controller data to an editor client. It is exposed to COM
 * as the implementation of IAvalonEditHwConfig. The call does nothing, with no error, when the
 * configuration or the client object is not of the expected managed type.
 */
using System.Runtime.InteropServices;
using Solnolia.Controls.AvalonEdit.Clients;
using FenvoDor;
using Solnolia.Jet64DotNet;

namespace Solnolia.Interop.AvalonEdit
{
    [Guid("3C212D67-07B0-4EAB-B44A-E3165D37695F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class AvalonEditHwConfig : IAvalonEditHwConfig
    {
        public void SetHwConfig(string strPrj, string strConfig, System.IntPtr avalonEditClient, System.IntPtr hwmClient)
        {
            // get the HardwareConfiguration instance from the HardwareManager
            object oHwConfig = InteropUtilities.GetHardwareConfiguration(hwmClient, strPrj, string.Empty, strConfig);

            // evaluate HardwareManager.HardwareConfiguration config
            if (oHwConfig is HardwareConfiguration config)
            {
                // Both structs start zeroed and are filled by FillInterfaceParam (out).
                Jet32.INTERFACEPARAMWDotNet iface = default(Jet32.INTERFACEPARAMWDotNet);
                Jet32.CONNECTINFODotNet connectInfo = default(Jet32.CONNECTINFODotNet);
                // A nonzero result from the controller-type check counts as STX when it is passed
                // to FillInterfaceParam as a bool.
                int isSTX = Jet32.Jet32IsSTXController(config.CData.CtrlType);
                ConnectionHelper.FillInterfaceParam(config.CData, isSTX != 0, out iface, out connectInfo);

                // The raw COM pointer is turned back into its managed object. Any other object
                // type is ignored.
                if (Marshal.GetObjectForIUnknown(avalonEditClient) is AvalonEditClient client)
                {
                    client.SetInterfaceParam(iface);
                }
            }
        }
    }
}
