/*
 * Holds the parameters reported for one controller connection. The parameterless constructor
 * yields an instance with IsValid false, every number at zero and OsVersion null, while the full
 * constructor copies all values, derives OsVersion and sets IsValid.
 */
using Solnolia.Common.Connectivity;

namespace Solnolia.Common.Jet32
{
	internal class ConnectionInfo : Connectivity.IConnectionInfo
	{
		public bool IsValid { get; private set; }
		public int ControllerId { get; private set; }
		public uint ControllerOsVersion { get; private set; }
		public uint BranchOsVersion { get; private set; }
		public System.Version OsVersion { get; private set; }

		//VirtualPortNo = controller option
		public int ControllerOption { get; private set; }
		public int JetVmVersion { get; private set; }
		public int Baudrate { get; private set; }
		public int Timeout { get; private set; }
		public bool OldProtocol { get; private set; }
		public int CanHardwareId { get; private set; }
		public byte CanNodeID { get; private set; }
		public int ProtocolType { get; private set; }
		public int ProtocolVersion { get; private set; }
		public int Features { get; private set; }

		public ConnectionInfo()
		{
			IsValid = false;
		}

		public ConnectionInfo(int controllerId, uint controllerOsVersion, uint branchOsVersion, int controllerOption, int jetVmVersion, int baudrate, int timeout, bool oldProtocol, int canHardwareId, byte canNodeId, int protocolType, int protocolVersion, int features)
		{
			ControllerId = controllerId;
			ControllerOsVersion = controllerOsVersion;
			BranchOsVersion = branchOsVersion;
			// Major and minor come from controllerOsVersion / 100 and % 100, build from
			// branchOsVersion >> 8, and revision from its low byte. For example, 412 and 0x0305
			// give 4.12.3.5.
			OsVersion = new System.Version(System.Convert.ToInt32(controllerOsVersion / 100), System.Convert.ToInt32(controllerOsVersion % 100), System.Convert.ToInt32(branchOsVersion >> 8), System.Convert.ToInt32(branchOsVersion & 0xFF));
			ControllerOption = controllerOption;
			JetVmVersion = jetVmVersion;
			Baudrate = baudrate;
			Timeout = timeout;
			OldProtocol = oldProtocol;
			CanHardwareId = canHardwareId;
			CanNodeID = canNodeId;
			ProtocolType = protocolType;
			ProtocolVersion = protocolVersion;
			Features = features;
			IsValid = true;
		}
	}
}
