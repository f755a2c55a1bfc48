/*
 * Settable bundle of module, axis, Jet connection parameters and extension info, as returned by
 * IHardwareConfiguration.GetConnectiveModuleByUid.
 */
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Hardware
{
    public interface IConnectiveModule
    {
        IModule Module { get; set; }
        IAxis Axis { get; set; }
        JetConnectionParam ConnectionParam { get; set; }
        IExtensionInfo ExtensionInfo { get; set; }
    }
}
