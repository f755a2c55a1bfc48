/*
 * COM dual interface, under a fixed GUID, through which native callers push a project's hardware
 * configuration into an editor client.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.AvalonEdit
{
    [Guid("DFA9A257-1F71-4006-8B69-54B2ED1BE1B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IAvalonEditHwConfig
    {
        void SetHwConfig(string strPrj, string strConfig, System.IntPtr avalonEditClient, System.IntPtr hwmClient);
    }
}
