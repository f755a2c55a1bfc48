/*
 * Contract for a configured motion axis. It combines module identity and extension addressing with
 * axis type and version, Ethernet connection data, mechanism flags, unit settings and a region of
 * connective-intent properties.
 */
using Solnolia.Common.Jet32;
using System;
using System.Collections.Generic;
using System.Net;

namespace Solnolia.Common.Hardware
{
	public interface IAxis : IJetModule, IExtensionInfo
	{
		string Comment { get; }

		string AxisType { get; }

		string Version { get; }

		int ObjectNumber { get; }

		int Timeout { get; }

		string IPAddress { get; }

		int Port { get; }

		int EthernetType { get; }

		bool IsEthernetAxis { get;}

		bool IsCpuExtension { get;}

		bool IsSimulationAxis { get;}

		bool IsPhysicallyConnected { get; }

		bool IsLinear { get;}

		bool IsRotatory { get;}

		bool IsNormal { get;}

		bool IsModulo { get;}

		/// <summary>
		/// The remote path depends on the controller type passed in, so one axis can report
		/// different paths for different targets.
		/// </summary>
		string GetRemoteFilePath(ControllerType controllerType);

		string Direction { get; }

		int UnitPosition { get; }

		int UnitSpeed { get; }

		int UnitAcceleration { get; }

		int UnitJerk { get; }

		int UnitSpeedSpecifiedIn { get; }

		int UnitAccelerationSpecifiedIn { get; }

		bool Verified { get; }

		AxisType Info { get; }

		int ReferencedObjectNumber { get; }

		bool CanUseEncoder2AsExternalAxis { get; }

		#region Connective Intent

		/// <summary>
		/// Unlike the string IPAddress property, these are System.Net address objects, and there
		/// can be several.
		/// </summary>
		IEnumerable<IPAddress> ReceivingControllerIPs { get; }

		bool MotionControl { get; }

		bool Simulation { get; }

		bool Ethernet { get; }
		bool Systembus { get; }

		string Module { get; }

		bool Modulo { get; }

		#endregion Connective Intent
	};
}
