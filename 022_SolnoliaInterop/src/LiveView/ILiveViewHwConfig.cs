/*
 * COM contract with the same SetHwConfig shape as the editor variant, taking a client pointer and
 * a hardware-manager pointer.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.LiveView
{
	[Guid("96BEFACB-1875-4579-B0F2-BD785FC7D91F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ILiveViewHwConfig
	{
        void SetHwConfig(string strPrj, string strConfig, System.IntPtr LiveViewClient, System.IntPtr hwmClient);
	}
}
