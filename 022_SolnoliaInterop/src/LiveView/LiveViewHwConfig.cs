/*
 * Looks up the project's hardware configuration through the hardware manager client handle. It
 * builds the native interface parameters from that configuration's controller data and hands them
 * to the LiveView client behind the given COM pointer.
 */
using System.Runtime.InteropServices;
using FenvoDor;
using Solnolia.Jet64DotNet;
using Solnolia.JetLiveView.Clients;

namespace Solnolia.Interop.LiveView
{
    /// <summary>
    /// Hands a LiveView document the controller connection of the project's hardware configuration,
    /// as AvalonEditHwConfig does for the source editor.
    /// </summary>
    [Guid("9F6B2C1E-4D7A-4E2B-9C55-3A8E1D2F6B70")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class LiveViewHwConfig : ILiveViewHwConfig
    {
        public void SetHwConfig(string strPrj, string strConfig, System.IntPtr liveViewClient, System.IntPtr hwmClient)
        {
            object oHwConfig = InteropUtilities.GetHardwareConfiguration(hwmClient, strPrj, string.Empty, strConfig);
            // Any other result, null included, leaves the client unchanged.
            if (oHwConfig is HardwareConfiguration config)
            {
                Jet32.INTERFACEPARAMWDotNet iface = default(Jet32.INTERFACEPARAMWDotNet);
                Jet32.CONNECTINFODotNet connectInfo = default(Jet32.CONNECTINFODotNet);
                // A nonzero result marks an STX controller, and FillInterfaceParam receives it as
                // a flag.
                int isSTX = Jet32.Jet32IsSTXController(config.CData.CtrlType);
                ConnectionHelper.FillInterfaceParam(config.CData, isSTX != 0, out iface, out connectInfo);

                // The parameters are passed only when the IUnknown resolves to a managed
                // LiveViewClient; otherwise nothing is set.
                if (Marshal.GetObjectForIUnknown(liveViewClient) is LiveViewClient client)
                    client.SetInterfaceParam(iface);
            }
        }
    }
}
