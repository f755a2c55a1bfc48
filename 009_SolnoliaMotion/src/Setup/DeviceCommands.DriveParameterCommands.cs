/*
 * Builds the drive-parameter setup commands nested in DeviceCommands: trailing-indicator resets,
 * brake apply and release, controller parameter calculation, a motor-parameter reset, start/cancel
 * pairs for commutation offset measurement, mechanical and electrical identification, resets of
 * the function state items, and device initialization. Every command derives from
 * DriveParameterCommandBase, which watches the active-functions item DM041202, re-runs UpdateState
 * whenever it changes, and adds a subclass busy check to the operating-state check. Start commands
 * demand that no busy bit is set, while each cancel command demands its own bit, so a start and
 * its cancel can never both pass the busy check. The start commands first get a confirmation or
 * parameter dialog, then run the device call on a BackgroundWorker and report failures when it
 * completes. Most commands hand their work to IDeviceCommandContext; the reset commands write 0
 * straight to an item through the ICommandContext they receive.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Module;
using Solnolia.Common.Setup;
using Solnolia.Controls;
using Solnolia.Motion.Data;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;


namespace Solnolia.Motion.Setup
{
	internal partial class DeviceCommands
	{
		/// <summary>
		/// Shared base of the drive-parameter commands: it owns the watch on the active-functions
		/// item and reads it as a bit mask, and each subclass decides in IsBusyStateOk which mask
		/// values allow it to run.
		/// </summary>
		protected abstract class DriveParameterCommandBase : MotionCommandBase
		{
			/// <summary>
			/// Kept with its IDeviceCommandContext type so subclasses can reach the drive
			/// operations (brake, controller calculation, identification, initialization) from
			/// ExecuteCommand.
			/// </summary>
			protected readonly IDeviceCommandContext _deviceCommandContext;
			private readonly IJetDataItem<int> _drStatusActiveFunctions;

			#region  construction

			protected DriveParameterCommandBase(IDeviceCommandContext cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates, bool execAsync = true)
				: base (cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
			{
				_deviceCommandContext = cmdContext;

				_drStatusActiveFunctions = CreateSourceDataItem<int>("DM041202");
				// Any change of the active-functions item re-runs UpdateState, so the enable state
				// of each command follows the drive's busy bits without outside polling.
				_drStatusActiveFunctions.ValueChanged += (obj, args) =>
				{
					UpdateState();
				};
			}

			#endregion  construction


			/// <summary>
			/// Passes only when both the base operating-state check and the subclass busy check
			/// hold; because &amp;&amp; short-circuits, the busy check and the Refresh inside
			/// DriveBusyState run only when the base check is already true.
			/// </summary>
			protected override bool IsOpStateOK
			{
				get
				{
					return (base.IsOpStateOK	&&	IsBusyStateOk);
				}
			}

			protected abstract bool IsBusyStateOk
			{
				get;
			}

			/// <summary>
			/// Bits of the active-functions item, several of which can be set at once; for example
			/// a raw value of 5 means MeasureCommutationOffset (1) together with
			/// MechanicIdentification (4).
			/// </summary>
			[Flags]
			protected enum BusyFlags : int
			{
				MeasureCommutationOffset		= 1 << 0,
				ControlOptimization				= 1 << 1,
				MechanicIdentification			= 1 << 2,
				ElectricalIdentification		= 1 << 3,
			}

			/// <summary>
			/// Calls Refresh before reading Value, then casts the raw int; bits outside the four
			/// named flags stay in the result, so a subclass test against 0 also fails when only
			/// such a bit is set.
			/// </summary>
			protected BusyFlags DriveBusyState
			{
				get
				{
					_drStatusActiveFunctions.Refresh();

					var busyStates = (BusyFlags)_drStatusActiveFunctions.Value;
					return (busyStates);
				}
			}
		}

		// -------------------------------------------------------------------------------------------------------------------

		protected abstract class ResetTrailingIndicatorBase : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = 0;

			private readonly IJetDataItemInfo _drTrailingIndicator;

			#region  construction

			protected ResetTrailingIndicatorBase(IDeviceCommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positive)
				: base(cmdContext, labelNo, tooltipLabelNo, ExecStates)
			{
				// The side is fixed at construction: positive selects DM040404, otherwise
				// DM040405.
				_drTrailingIndicator = cmdContext.GetDataItemInfo(positive ? "DM040404" : "DM040405");
			}

			#endregion  construction


			/// <summary>
			/// Busy bits never block this reset, so only the base operating-state check applies.
			/// </summary>
			protected override bool IsBusyStateOk
			{
				get
				{
					return true;
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				// Writes 0 to the selected indicator through the command context passed in, not
				// through _deviceCommandContext.
				cmdContext.Write(_drTrailingIndicator, 0);
			}
		}


		/// <summary>
		/// Passes true, so the base resets DM040404.
		/// </summary>
		protected class ResetTrailingIndicatorPositive : ResetTrailingIndicatorBase
		{
			private const int NameLabelNo = 7317;
			private const int TooltipLabelNo = 7316;

			public ResetTrailingIndicatorPositive(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, true)
			{
			}
		}


		/// <summary>
		/// Passes false, so the base resets DM040405.
		/// </summary>
		protected class ResetTrailingIndicatorNegative : ResetTrailingIndicatorBase
		{
			private const int NameLabelNo = 7317;
			private const int TooltipLabelNo = 7316;

			public ResetTrailingIndicatorNegative(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, false)
			{
			}
		}


		/// <summary>
		/// Resets both indicator items in one command, as an alternative to the per-side classes
		/// above.
		/// </summary>
		protected class ResetTrailingIndicators : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = 0;

			private const int NameLabelNo = 7317;
			private const int TooltipLabelNo = 7316;

			private readonly IJetDataItemInfo _trailingIndicatorMax, _trailingIndicatorMin;

			#region  construction

			public ResetTrailingIndicators(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
			{
				_trailingIndicatorMax = cmdContext.GetDataItemInfo("DM040404");
				_trailingIndicatorMin = cmdContext.GetDataItemInfo("DM040405");
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return true;
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				// The max item is written before the min item; if the first Write throws, the
				// second is not attempted and that item keeps its value.
				cmdContext.Write(_trailingIndicatorMax, 0);
				cmdContext.Write(_trailingIndicatorMin, 0);
			}
		}

		// -------------------------------------------------------------------------------------------------------------------

		protected class BrakeApply : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = 0;

			private const int NameLabelNo = 2050;
			private const int TooltipLabelNo = -1;

			private readonly IJetDataItem<int> _brakeMode, _brakeState;

			#region  construction

			public BrakeApply(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
			{
				_brakeMode = CreateSourceDataItem<int>("DM040201");
				_brakeState = CreateSourceDataItem<int>("DM040202");
			}

			#endregion  construction


			/// <summary>
			/// Brake changes are refused while any bit of the active-functions item is set.
			/// </summary>
			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();

			    bool isBrakeCommanded = _brakeMode.Value == (int)BrakeHandlingMode.Controlled;
				bool isBrakeReleased = _brakeState.Value == 1;

				// The ternary amounts to a logical AND: the command is enabled only when online,
				// the operating state and busy checks pass, the handling mode is Controlled and
				// DM040202 reads 1. For example, mode Controlled with state 0 disables Apply, and
				// any mode other than Controlled disables it regardless of state.
				CanExecute = (!IsOnline || !IsOpStateOK || !isBrakeCommanded) ? false : isBrakeReleased;
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				_deviceCommandContext.ApplyBrake();
			}
		}


		protected class BrakeRelease : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = 0;

			private const int NameLabelNo = 2051;
			private const int TooltipLabelNo = -1;

			private readonly IJetDataItem<int> _brakeMode, _brakeState;
		
			#region  construction

			public BrakeRelease(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
			{
				_brakeMode = CreateSourceDataItem<int>("DM040201");
				_brakeState = CreateSourceDataItem<int>("DM040202");
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();

				bool isBrakeCommanded = _brakeMode.Value == (int)BrakeHandlingMode.Controlled;
				bool isBrakeApplied = _brakeState.Value == 0;

				// Same preconditions as BrakeApply, but this requires DM040202 to read 0, so for a
				// given state value at most one of the two brake commands is enabled.
				CanExecute = (!IsOnline || !IsOpStateOK || !isBrakeCommanded) ? false : isBrakeApplied;
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				_deviceCommandContext.ReleaseBrake();
			}
		}

		// -------------------------------------------------------------------------------------------------------------------

		protected class CalculateCurrentControlSettings : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

			private const bool requiresUI = true;	// needs a wait dialog that indicates the execution of the command

			private const int NameLabelNo = 7217;
			private const int TooltipLabelNo = 71299;

			#region  construction

			/// <summary>
			/// Passes false for execAsync; the start commands further down pass true and also run
			/// their device call on a BackgroundWorker.
			/// </summary>
			public CalculateCurrentControlSettings(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				// The same device call as ControlOptimization.ExecuteCommand; the two commands
				// differ only in their label numbers.
				_deviceCommandContext.CalculateControllerParameters();
			}
		}


		protected class ResetMotorParameters : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

			private const bool requiresUI = true;	// needs a dialog where the user can insert the motor parameters

			private const int NameLabelNo = 7237;
			private const int TooltipLabelNo = -1;

			private readonly IJetDataItem<string> _driveType;
			private readonly IJetDataItem<int> _motorType;
			private readonly IJetDataItem<double> _motorCommOffset;
			private readonly IJetDataItem<int> _motorPolePairs;
			private readonly IJetDataItem<double> _motorVoltageConstant;
			private readonly IJetDataItem<double> _motorInductance;
			private readonly IJetDataItem<double> _motorResistance;
			private readonly IJetDataItem<double> _motorRatedCurrent;
			private readonly IJetDataItem<double> _motorMaxCurrent;
			private readonly IJetDataItem<double> _motorRatedSpeed;
			private readonly IJetDataItem<double> _motorTorqueConstant;
			private readonly IJetDataItem<double> _motorRatedTorque;

			#region  construction

			/// <summary>
			/// Creates source items for the drive type, the motor type and the ten motor data
			/// values that UpdateState compares with the catalogue entry of the selected motor.
			/// </summary>
			public ResetMotorParameters(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
				_driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
				_motorType = CreateSourceDataItem<int>("VIRT.DP.MotorType");
				_motorCommOffset = CreateSourceDataItem<double>("DM040301");
				_motorPolePairs = CreateSourceDataItem<int>("DM041105");
				_motorVoltageConstant = CreateSourceDataItem<double>("DM041103");
				_motorInductance = CreateSourceDataItem<double>("DM041101");
				_motorResistance = CreateSourceDataItem<double>("DM041102");
				_motorRatedCurrent = CreateSourceDataItem<double>("DM041107");
				_motorMaxCurrent = CreateSourceDataItem<double>("DM041106");
				_motorRatedSpeed = CreateSourceDataItem<double>("DM041108");
				_motorTorqueConstant = CreateSourceDataItem<double>("DM041104");
				_motorRatedTorque = CreateSourceDataItem<double>("DM041109");
            }


			#endregion  construction

			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void UpdateState()
			{
				// IsAvailable ends up true only when a motor type other than 0 or Unknown is set,
				// Motor.Get returns an entry for it, and at least one of the ten drive values
				// differs from that entry; in every other case it stays false.
				bool isApplicable = false;

				if (_motorType.Value != (int)Motor.KnownTypes.Unknown	&&	_motorType.Value != 0)
				{
					// motor type is set - check, whether set parameter data fits to selected motor:

					Motor motor = Motor.Get(_motorType.Value);
					DriveType driveType = DriveType.Get(_driveType.Value);

					if (motor != null)
					{
						// check for devices with 560V DC link voltage:
						bool is400VDevice = MotionUtilities.Is400VDevice(driveType);
						// Chooses the alternative rated current, max current and rated speed when
						// the motor has alternative settings and its listed DC link voltage does
						// not match the device class; for example a 400 V device with a motor
						// listed at 320 V, or any other device with a motor listed at 560 V.
						bool hasAltSpec = motor.HasAlternativeSettings
											&&	((is400VDevice && motor.DCLinkVoltage == 320)
												|| 
												(!is400VDevice && motor.DCLinkVoltage == 560));

						// Each |= keeps isApplicable true once any comparison reports a
						// difference, so the order of the ten checks does not affect the result.
						isApplicable |= !NumberUtilities.AreEqual(_motorCommOffset.Value, motor.CommutationOffset, 4);
						isApplicable |= !NumberUtilities.AreEqual((double)_motorPolePairs.Value, (double)motor.PolePairs);
						// The catalogue voltage constant is rounded to a whole number before the
						// comparison, so a listed 61.6 is compared as 62.
						isApplicable |= !NumberUtilities.AreEqual(_motorVoltageConstant.Value, (int)Math.Round(motor.VoltageConstant));
						isApplicable |= !NumberUtilities.AreEqual(_motorInductance.Value, motor.Inductance, 4);
						isApplicable |= !NumberUtilities.AreEqual(_motorResistance.Value, motor.Resistance, 4);
						isApplicable |= !NumberUtilities.AreEqual(_motorRatedCurrent.Value, (hasAltSpec) ? motor.RatedCurrentAlt : motor.RatedCurrent, 4);
						isApplicable |= !NumberUtilities.AreEqual(_motorMaxCurrent.Value, (hasAltSpec) ? motor.MaxCurrentAlt : motor.MaxCurrent, 4);
						isApplicable |= !NumberUtilities.AreEqual(_motorRatedSpeed.Value, (hasAltSpec) ? motor.RatedSpeedAlt : motor.RatedSpeed, 4);
						isApplicable |= !NumberUtilities.AreEqual(_motorTorqueConstant.Value, motor.TorqueConstant, 5);
						isApplicable |= !NumberUtilities.AreEqual(_motorRatedTorque.Value, motor.RatedTorque, 5);
					}
				}
			
				// This override sets CanExecute only from whether the motor-type item can be
				// edited, and it does not call base.UpdateState, so the online and operating-state
				// checks do not enter this method's result.
				CanExecute = _motorType.CanEdit;
				IsAvailable = isApplicable;
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				// An exception from applying the parameters is shown to the user through its
				// message and is not rethrown.
				try
				{
					AxisUtilities.SetMotorParameterJM1000(SetupContext.Create(cmdContext));
				}
				catch (Exception ex)
				{
					ShowErrorDialog(ex.Message);
				}
			}
		}

		// -------------------------------------------------------------------------------------------------------------------

		protected class ControlOptimization : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

			private const bool requiresUI = true;	// needs a dialog with selection/optimization-dialog-for-n-loops

			private const int NameLabelNo = 40040;
			private const int TooltipLabelNo = -1;

			#region  construction

			public ControlOptimization(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				_deviceCommandContext.CalculateControllerParameters();
			}
		}

		// -------------------------------------------------------------------------------------------------------------------

		protected class StartCommutationOffsetMeasurement : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

			private const int NameLabelNo = 40040;
			private const int TooltipLabelNo = -1;

			#region  construction

			public StartCommutationOffsetMeasurement(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				string msgBoxText = MotionResources.Strings.GetString(8600);      // text to show in msg box
				string msgBoxTitle = MotionResources.Strings.GetString(8603);  // title of the msg box

				// Only an explicit Yes continues; any other result returns before the drive is
				// touched.
				var msgResult = ShowDialog(msgBoxTitle, msgBoxText, MessageBoxButtons.YesNo);
				if (msgResult != System.Windows.Forms.DialogResult.Yes)
					return;

				// run the command in a separate thread
				var bwCmd = new BackgroundWorker();

				// DoWork runs on a thread-pool thread, so a long device call does not block the
				// UI; an exception thrown here is caught by BackgroundWorker and passed to
				// RunWorkerCompleted as e.Error.
				bwCmd.DoWork += (sender, e) =>
				{
					_deviceCommandContext.StartCommutationOffsetMeasure();
				};

				// execute error handling in RunWorkerCompleted
				bwCmd.RunWorkerCompleted += (sender, e) =>
				{
					// RunWorkerCompleted is raised through the synchronization context of the
					// thread that started the worker, such as the UI thread, where the error
					// dialog is shown; the message and the full exception are also traced. Success
					// produces no message.
					if (e.Error != null)
					{
						string msg = Solnolia.Controls.Properties.Resources.ErrorMsg_CommandExecutionFailed;
						Trace.TraceError(msg);
						Trace.WriteLine(e.Error);
						CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, msg);
					}
				};

				// Returns right after starting; the matching cancel command becomes enabled only
				// once the MeasureCommutationOffset bit is set in DM041202.
				bwCmd.RunWorkerAsync();  
			}
		}


		protected class CancelCommutationOffsetMeasurement : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = 0;

			private const int NameLabelNo = 80001;
			private const int TooltipLabelNo = -1;

			#region  construction

			public CancelCommutationOffsetMeasurement(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					// HasFlag tests this bit alone, so other bits set at the same time do not
					// disable the cancel.
					return (DriveBusyState.HasFlag(BusyFlags.MeasureCommutationOffset));
				}
			}

			protected override void UpdateState()
			{
				base.UpdateState();
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				_deviceCommandContext.StopCommutationOffsetMeasure();
			}
		}


		protected class StartMechanicIdentification : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

			private const int NameLabelNo = 40040;
			private const int TooltipLabelNo = -1;

			#region  construction

			public StartMechanicIdentification(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				// show dialog for set the param
				bool changedParam = StartMechanicIdentificationDialog.ShowDialog(OwnerWindow, cmdContext);

				// A false result from the dialog ends the command before any item is read or any
				// device call is made.
				if (!changedParam)  // cancel dialog
					return;

				// query the parameters set in the dialog
				IJetDataItem<double> paramSpeedLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.SpeedLimit");
				// The direct casts throw InvalidCastException if these items are not double-typed;
				// only the item references are taken here, and their Value is read later inside
				// DoWork.
				IJetDataItem<double> paramTorqueLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.TorqueLimit");

				// run the command in a separate thread
				var bwCmd = new BackgroundWorker();

				bwCmd.DoWork += (sender, e) =>
				{
					// The limits are read on the worker thread when the work starts, so the values
					// present at that moment are passed to the drive.
					_deviceCommandContext.StartMechanicIdentification(paramSpeedLimit.Value, paramTorqueLimit.Value);
				};

				// execute error handling in RunWorkerCompleted
				bwCmd.RunWorkerCompleted += (sender, e) =>
				{
					if (e.Error != null)
					{
						string msg = Solnolia.Controls.Properties.Resources.ErrorMsg_CommandExecutionFailed;
						Trace.TraceError(msg);
						Trace.WriteLine(e.Error);
						CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, msg);
					}
				};

				bwCmd.RunWorkerAsync();
			}
		}


		protected class CancelMechanicIdentification : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = 0;

			private const int NameLabelNo = 80001;
			private const int TooltipLabelNo = -1;

			#region  construction

			public CancelMechanicIdentification(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					// Enabled only while the MechanicIdentification bit (4) is set.
					return (DriveBusyState.HasFlag(BusyFlags.MechanicIdentification));
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				_deviceCommandContext.StopMechanicIdentification();
			}
		}


		protected class StartElectricalIdentification : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

			private const int NameLabelNo = 40040;
			private const int TooltipLabelNo = -1;

			#region  construction

			public StartElectricalIdentification(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return (DriveBusyState == 0);
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				string msgBoxText = "*** Electrical Identification";   // text to show in msg box
				string msgBoxTitle = MotionResources.Strings.GetString(8603);  // title of the msg box

				var msgResult = ShowDialog(msgBoxTitle, msgBoxText, MessageBoxButtons.YesNo);
				if (msgResult != System.Windows.Forms.DialogResult.Yes)
					return;

				// run the command in a separate thread
				var bwCmd = new BackgroundWorker();

				bwCmd.DoWork += (sender, e) =>
				{
					_deviceCommandContext.StartElectricIdentification();
				};

				// execute error handling in RunWorkerCompleted
				bwCmd.RunWorkerCompleted += (sender, e) =>
				{
					if (e.Error != null)
					{
						string msg = Solnolia.Controls.Properties.Resources.ErrorMsg_CommandExecutionFailed;
						Trace.TraceError(msg);
						Trace.WriteLine(e.Error);
						CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, msg);
					}
				};

				bwCmd.RunWorkerAsync();  
			}
		}


		protected class CancelElectricalIdentification : DriveParameterCommandBase
		{
			private const MotionOperatingStates EXEC_STATES = 0;

			private const int NameLabelNo = 80001;
			private const int TooltipLabelNo = -1;

			#region  construction

			public CancelElectricalIdentification(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					// Enabled only while the ElectricalIdentification bit (8) is set.
					return (DriveBusyState.HasFlag(BusyFlags.ElectricalIdentification));
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				_deviceCommandContext.StopElectricIdentification();
			}
		}


		protected class ResetStateActiveFunctions : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = 0;

			private const int NameLabelNo = 7317;
			private const int TooltipLabelNo = -1;
			
			private readonly IJetDataItemInfo _activeFunctions;

			#region  construction

			public ResetStateActiveFunctions(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
				// This is the same DM041202 item the base class reads as busy flags, obtained here
				// from DevicePropertyInfo rather than from the command context; writing 0 to it
				// requests the value that every start command needs.
				_activeFunctions = DevicePropertyInfo.GetItem("DM041202");
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					// Always true, so this reset is not blocked by the very bits it writes.
					return true;
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				cmdContext.Write(_activeFunctions, 0);
			}
		}


		protected class ResetStateFinishedFunctions : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = 0;

			private const int NameLabelNo = 7317;
			private const int TooltipLabelNo = -1;
			
			private readonly IJetDataItemInfo _finishedFunctions;

			#region  construction

			public ResetStateFinishedFunctions(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
				// DM041203 is taken from DevicePropertyInfo in the same way, and the write below
				// targets it alone.
				_finishedFunctions = DevicePropertyInfo.GetItem("DM041203");
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return true;
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				cmdContext.Write(_finishedFunctions, 0);
			}
		}

		// -------------------------------------------------------------------------------------------------------------------

		protected class InitializeDevice : DriveParameterCommandBase
		{
			private const MotionOperatingStates ExecStates = 0;

			private const int NameLabelNo = 40040;
			private const int TooltipLabelNo = -1;

			#region  construction

			public InitializeDevice(IDeviceCommandContext cmdContext)
				: base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
			{
			}

			#endregion  construction


			protected override bool IsBusyStateOk
			{
				get
				{
					return true;
				}
			}

			protected override void ExecuteCommand(ICommandContext cmdContext)
			{
				// Busy bits do not block initialization, and the whole operation is delegated to
				// the device context.
				_deviceCommandContext.InitializeDevice();
			}
		}
	}
}
