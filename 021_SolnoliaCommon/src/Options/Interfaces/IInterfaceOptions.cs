/*
 * Default connection parameters for serial, Ethernet and CAN links, typed by the nested
 * JetConnectionParam classes.
 */
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Options.Interfaces
{
    public interface IInterfaceOptions
    {
        JetConnectionParam.Serial SerialDefaultParameters { get; set; }
        JetConnectionParam.Ethernet EthernetDefaultParameters { get; set; }
        JetConnectionParam.JetCAN CanDefaultParameters { get; set; }
    }
}
