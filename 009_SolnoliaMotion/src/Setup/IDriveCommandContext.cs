/*
 * Declares drive-level commands on top of the shared command context. It covers brake control,
 * controller parameter calculation, and start/stop pairs for commutation offset measurement and
 * for electric and mechanic identification. It also covers device initialization, and it is
 * internal, so it is visible only inside this assembly.
 */
using System;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.ParameterFile;
using Solnolia.Common.IO;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Jet32.Rpc.MC;
using Solnolia.Common.Jet32.Rpc.RemoteFile;
using Solnolia.Common.Jet32.Rpc.PSP;
using Solnolia.Common.Runtime;
using Solnolia.Common.Setup;

using Solnolia.Motion.Common.DataTypes;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Items.Json;
using Solnolia.Motion.Setup.Properties;

//---------------------------------------------

namespace Solnolia.Motion.Setup
{
	internal interface IDriveCommandContext : ICommandContext
	{
		void ApplyBrake();
		void ReleaseBrake();

		void CalculateControllerParameters();

		void StartCommutationOffsetMeasure();
		void StopCommutationOffsetMeasure();
		void StartElectricIdentification();
		void StopElectricIdentification();
		/// <summary>
		/// Mechanic identification is the only start command that takes arguments: a speed limit, a
		/// torque limit and a stiffness, all as doubles.
		/// </summary>
		void StartMechanicIdentification(Double speedLimit, Double torqueLimit, Double stiffness);
		void StopMechanicIdentification();

		void InitializeDevice();
	}
}
