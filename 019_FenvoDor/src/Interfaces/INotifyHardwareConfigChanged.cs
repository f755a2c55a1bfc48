/*
 * A plain .NET interface without the Guid and dual attributes the others carry. It reports a new
 * GNN or IP address for a node ID.
 */
namespace FenvoDor.Interfaces
{
	public interface INotifyHardwareConfigChanged
	{
		void		NotifyGNNChanged(int nodeID, int gnn);
		void		NotifyIpAddressChanged(int nodeID, string ipAddress);
	}
}
