/*
 * Per-controller options: identification, version, autorun, autoflash and version detection flags,
 * and one set of connection parameters each for serial, Ethernet and CAN links.
 */
using Solnolia.Common.Jet32;

namespace Solnolia.Common.Options.Interfaces
{
    public interface IControllerOptions
    {
        string PcomId { get; set; }
        string Version { get; set;}
        bool Autorun { get; set; }
        bool Autoflash { get; set; }
        bool VersionDetection { get; set; }
        JetConnectionParam.Serial SerialConnectionParam { get; set; }
        JetConnectionParam.Ethernet EthernetConnectionParam { get; set; }
        JetConnectionParam.JetCAN CanConnectionParam { get; set; }
    }
}
