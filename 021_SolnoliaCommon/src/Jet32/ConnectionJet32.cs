/*
 * Holds the interface parameters, native handle and connection info for one Jet32 link. The first
 * constructor starts with handle 0 and an invalid ConnectionInfo, which the two setters fill in
 * later.
 */
using Solnolia.Common.Connectivity;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.Jet32
{
	public class ConnectionJet32 : IConnection
	{
		public INTERFACEPARAMWDotNet Jet32InterfaceParameters {get; private set;}
		public int Jet32Handle { get; private set; }
		public Connectivity.IConnectionInfo ConnectionInfo { get; private set; }

		public ConnectionJet32(INTERFACEPARAMWDotNet jet32InterfaceParameters)
		{
			this.Jet32InterfaceParameters = jet32InterfaceParameters;
			ConnectionInfo = new ConnectionInfo();
		}

		public ConnectionJet32(INTERFACEPARAMWDotNet jet32InterfaceParameters, int jet32Handle, Connectivity.IConnectionInfo connectionInfo)
		{
			this.Jet32InterfaceParameters = jet32InterfaceParameters;
			Jet32Handle = jet32Handle;
			ConnectionInfo = connectionInfo;
		}

		public void SetJet32Handle(int jet32Handle)
		{
			Jet32Handle = jet32Handle;
		}

		public void SetConnectionInfo(Connectivity.IConnectionInfo connectionInfo)
		{
			ConnectionInfo = connectionInfo;
		}

		public bool IsBroken()
		{
			var status = Jet32ConnectStatus(Jet32Handle);

			// A status of 0 from Jet32ConnectStatus for the stored handle counts as broken; any
			// other value counts as intact.
			return status == 0;
		}
	}
}
