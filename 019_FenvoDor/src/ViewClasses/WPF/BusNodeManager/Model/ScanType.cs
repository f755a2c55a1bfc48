/*
 * Lists the model change notifications and the two scan kinds that the bus node manager model can
 * use.
 */
namespace FenvoDor.ViewClasses.WPF.BusNodeManager.Model
{
    public enum ModelChanges { ScanPingComplete, ScanJetIpComplete, NodeDataChanged, Resize};

    public enum ScanType { ScanPing, ScanJetIp, };
}
