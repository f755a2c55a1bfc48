/*
 * Maps string command IDs to the nested command classes: each ID is "DM" followed by a class name,
 * CommandList exposes the IDs as a read-only sequence, and CreateCommand reverses the mapping by
 * reflection and calls Init on the new instance before returning it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Setup;
using Solnolia.Controls;
using Solnolia.Motion.Data;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;

namespace Solnolia.Motion.Setup
{
	internal partial class DeviceCommands
	{
		#region  command IDs

		/// <summary>
		/// Each ID has the form "DM" plus the nested class name, for example "DMBrakeApply";
		/// CreateCommand depends on this exact shape, so renaming a class changes its ID.
		/// </summary>
		public static readonly string CmdResetTrailingIndicatorNegative = "DM" + typeof(ResetTrailingIndicatorNegative).Name;
		public static readonly string CmdResetTrailingIndicatorPositive = "DM" + typeof(ResetTrailingIndicatorPositive).Name;
		public static readonly string CmdResetTrailingIndicators = "DM" + typeof(ResetTrailingIndicators).Name;
		public static readonly string CmdBrakeApply = "DM" + typeof(BrakeApply).Name;
		public static readonly string CmdBrakeRelease = "DM" + typeof(BrakeRelease).Name;
		public static readonly string CmdCalculateCurrentControlSettings = "DM" + typeof(CalculateCurrentControlSettings).Name;
		public static readonly string CmdResetMotorParameters = "DM" + typeof(ResetMotorParameters).Name;
		public static readonly string CmdControlOptimization = "DM" + typeof(ControlOptimization).Name;
		public static readonly string CmdStartCommutationOffsetMeasurement = "DM" + typeof(StartCommutationOffsetMeasurement).Name;
		public static readonly string CmdCancelCommutationOffsetMeasurement = "DM" + typeof(CancelCommutationOffsetMeasurement).Name;
		/// <summary>
		/// The field name says Mechanical, but the ID follows the class name and is
		/// "DMStartMechanicIdentification".
		/// </summary>
		public static readonly string CmdStartMechanicalIdentification = "DM" + typeof(StartMechanicIdentification).Name;
		public static readonly string CmdCancelMechanicIdentification = "DM" + typeof(CancelMechanicIdentification).Name;
		public static readonly string CmdStartElectricalIdentification = "DM" + typeof(StartElectricalIdentification).Name;
		public static readonly string CmdCancelElectricalIdentification = "DM" + typeof(CancelElectricalIdentification).Name;
		public static readonly string CmdResetStateActiveFunctions = "DM" + typeof(ResetStateActiveFunctions).Name;
		public static readonly string CmdResetStateFinishedFunctions = "DM" + typeof(ResetStateFinishedFunctions).Name;
		public static readonly string CmdInitializeDevice = "DM" + typeof(InitializeDevice).Name;

		/// <summary>
		/// This must stay below the ID fields, because static initializers within one file run in
		/// textual order and placed above them it would capture nulls. AsReadOnly wraps the list so
		/// callers of CommandList cannot add or remove IDs.
		/// </summary>
		private static readonly IEnumerable<string> cmdList = new List<string>
		{
			CmdResetTrailingIndicatorNegative,
			CmdResetTrailingIndicatorPositive,
			CmdResetTrailingIndicators,
			CmdBrakeApply,
			CmdBrakeRelease,
			CmdCalculateCurrentControlSettings,
			CmdResetMotorParameters,
			CmdControlOptimization,
			CmdStartCommutationOffsetMeasurement,
			CmdCancelCommutationOffsetMeasurement,
			CmdStartMechanicalIdentification,
			CmdCancelMechanicIdentification,
			CmdStartElectricalIdentification,
			CmdCancelElectricalIdentification,
			CmdResetStateActiveFunctions,
			CmdResetStateFinishedFunctions,
			CmdInitializeDevice,
		}.AsReadOnly();
		#endregion  command IDs


		#region  factory methods

		public static IEnumerable<string> CommandList
		{
			get
			{
				return cmdList;
			}
		}

		public static IMotionSetupCommand CreateCommand(string cmdId, IDeviceCommandContext cmdContext)
		{
			// Drops the first two characters without checking them, then builds the CLR name of a
			// nested type using '+'; for example "DMBrakeApply" becomes
			// "Solnolia.Motion.Setup.DeviceCommands+BrakeApply". An ID shorter than two characters
			// throws in Substring.
			string innerCmdId = cmdId.Substring(2);  // remove identifying prefix
			string typeName = string.Format("{0}+{1}", typeof(DeviceCommands).FullName, innerCmdId);
			// For an unknown name GetType returns null, and the following CreateInstance then
			// throws.
			Type type = Assembly.GetExecutingAssembly().GetType(typeName);

			// Activator looks for a public constructor that accepts the single
			// IDeviceCommandContext argument; the cast assumes every listed class derives from
			// MotionCommandBase.
			var cmd = (MotionCommandBase)Activator.CreateInstance(type, cmdContext);

			// additional initialzation, if required
			cmd.Init();
			return cmd;
		}

		#endregion  factory methods
	}
}
