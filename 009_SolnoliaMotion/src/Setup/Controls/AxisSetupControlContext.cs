/*
 * Supports an axis setup screen. The context wraps the given item group in a nested
 * AxisSetupDataSource. That wrapper forwards value and item-info access to the group and creates
 * setup commands on demand, keeping one instance per id. User input is checked by AxisUtilities,
 * and failures are shown as warning or error dialogs. When the user changes a parameter in the
 * MC01 range, a matching configuration item is first set to 1, and then AxisUtilities reacts to
 * the change. The wrapper builds three command contexts once, and all of them read connection
 * state and data from the same AxisSetupDataModel.
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Jet32.Rpc.MC;
using Solnolia.Common.Setup;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Controls.Setup;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
	/// <summary>
	/// Owns both the item group and the wrapper built on it; Dispose releases the two together.
	/// </summary>
	internal class AxisSetupControlContext : ISetupControlContext, IDisposable
	{
		private readonly IJetDataItemGroup _itemGroup;
		private readonly IWin32Window _window;
		/// <summary>
		/// Same object as DataSource, kept with its concrete type so GetCommand and the MC
		/// configuration write reach it without a cast.
		/// </summary>
		private readonly AxisSetupDataSource _axDs;


		public AxisSetupControlContext(ProjectContext projectContext, IAxisSetupDataModel dataModel, IJetDataItemGroup itemGroup, IWin32Window window)
		{
			// The item group is passed in as the wrapper's inner ISetupDataSource, so every read
			// and write below ends up at that group.
			_axDs = new AxisSetupDataSource(itemGroup, projectContext, dataModel, window);
			_itemGroup = itemGroup;
			DataSource = _axDs;
			_window = window;
		}


		#region IDisposable
		/// <summary>
		/// The group is disposed before the wrapper, so cached commands are deinitialised after the
		/// group they were built on.
		/// </summary>
		public void Dispose()
		{
			_itemGroup.Dispose();
			_axDs.Dispose();
		}
		#endregion IDisposable


		#region ISetupControlContext
		public ISetupDataSource DataSource
		{
			get;
			private set;
		}


		#region Method
		/// <summary>
		/// Goes through the wrapper's cache, so repeated calls with the same id return the same
		/// command instance.
		/// </summary>
		public ISetupCommand GetCommand(string cmdId)
		{
			return _axDs.GetCommand(cmdId);
		}


		#region ValidateUserInput
		/// <summary>
		/// Returns true only when AxisUtilities.ValidateUserInput completes without throwing. A
		/// ValidationFailedException of Warning severity shows a warning dialog, and any other
		/// severity or exception type shows an error dialog; every failure path returns false. The
		/// sender control is not used.
		/// </summary>
		public bool ValidateUserInput<T>(Control sender, string jetId, T value)
		{
			bool result = false;
			try
			{
				AxisUtilities.ValidateUserInput(jetId, value, DataSource);
				result = true;
			}
			catch (ValidationFailedException ex)
			{
				String msg = BuildDialogMessage(jetId, ex.Message);
				if (ex.Severity == ValidationFailedSeverity.Warning)
					CustomDialog.Instance.ShowWarning(_window, msg);
				else
					CustomDialog.Instance.ShowError(_window, msg);
			}
			catch (Exception ex)
			{
				String msg = BuildDialogMessage(jetId, ex.Message);
				CustomDialog.Instance.ShowError(_window, msg);
			}
			return result;
		}

		/// <summary>
		/// Falls back to the raw error text when the item lookup or the formatting throws, so an
		/// unknown jet ID still gives the user a message; that failure is only traced. Otherwise
		/// the item's name and the error text fill the resource template.
		/// </summary>
		private String BuildDialogMessage(string jetId, string errorText)
		{
			String msg = errorText;
			try
			{
				var itemInfo = DataSource.GetDataItemInfo(jetId);
				msg = String.Format(Solnolia.Controls.Properties.Resources.ErrMsgTpl_NumValueExpected, itemInfo.Name, errorText);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
			return msg;
		}
		#endregion ValidateUserInput

		#region NotifyValueChangedByUser
		/// <summary>
		/// The MC configuration write runs before AxisUtilities.OnChangedByUser. If the write
		/// throws, OnChangedByUser is skipped and the exception message appears in a message box
		/// owned by the changed control.
		/// </summary>
		public void NotifyValueChangedByUser(Control control, string jetId)
		{
			try
			{
				CallMCFunctionAfterParameterChange(jetId);
				AxisUtilities.OnChangedByUser(jetId, DataSource, _window);

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);

				MessageBox.Show(control, ex.Message);
			}
		}

		private void CallMCFunctionAfterParameterChange(string jetID)
		{
			// Unknown IDs return first, so the prefix checks below only see items registered with
			// MCDataItemInfo.
			if (!MCDataItemInfo.Exists(jetID))
			{
				return;
			}

			// Only for the motion control parameters with Jet ID "MC01xxxx"
			if (!jetID.StartsWith("MC01"))
			{
				return;
			}

			// Not for "Reaction to user inactive"
			if (jetID.StartsWith("MC0105"))
			{
				return;
			}

			String jetIDConfig = jetID.Substring(0, 6) + "00"; // e.g. "MC010200" if jetID is "MC0102053"
			_axDs.SetValue(jetIDConfig, 1);
		}
		#endregion NotifyValueChangedByUser
		#endregion Method
		#endregion ISetupControlContext


		/// <summary>
		/// Presents the item group as an ISetupDataSource. Data and item-info members pass straight
		/// through, and GetCommand adds a command cache for each instance. The three command
		/// contexts are built here once and share the same data model, inner data source and owner
		/// window.
		/// </summary>
		private class AxisSetupDataSource : ISetupDataSource
		{
			private readonly ISetupDataSource _dataSource;
			private readonly IDictionary<string, ISetupCommand> _cmdTable;
			private readonly ICommandContextX _cmdContext;
			private readonly IMCCommandContext _mcCmdContext;
			private readonly IDriveCommandContext _deviceCmdContext;


			public AxisSetupDataSource(
			  ISetupDataSource dataSource,
			  ProjectContext projectContext,
			  IAxisSetupDataModel dataModel,
			  IWin32Window window)
			{
				_dataSource = dataSource;
				_cmdTable = new Dictionary<string, ISetupCommand>();
				// The casts require the concrete AxisSetupDataModel; any other IAxisSetupDataModel
				// implementation throws InvalidCastException when the control context is
				// constructed.
				_cmdContext = new CommandContextX(projectContext, (AxisSetupDataModel)dataModel, dataSource, window);
				_deviceCmdContext = new DeviceCommandContext((AxisSetupDataModel)dataModel, dataSource, window);
				_mcCmdContext = new MCAxisCommandContext((AxisSetupDataModel)dataModel, dataSource, window);
			}


			#region IDisposable
			/// <summary>
			/// Only cached commands deriving from MotionCommandBase are deinitialised; the rest are
			/// simply dropped. After Clear, a later GetCommand builds fresh instances.
			/// </summary>
			public void Dispose()
			{
				foreach (var cmd in _cmdTable.Values.OfType<MotionCommandBase>())
				{
					cmd.Deinit();
				}
				_cmdTable.Clear();
			}
			#endregion IDisposable


			#region IJetDataItemInfoSource
			public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
			{
				return _dataSource.GetDataItemInfos();
			}

			public IJetDataItemInfo GetDataItemInfo(string jetID)
			{
				return _dataSource.GetDataItemInfo(jetID);
			}
			#endregion IJetDataItemInfoSource


			#region ISetupDataSource
			public bool IsCyclicUpdateActive
			{
				get { return _dataSource.IsCyclicUpdateActive; }
			}


			public T[] GetIndexedValue<T>(String indexJetID, String dataJetID, int idxFrom, int idxTo)
			{
				return _dataSource.GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
			}


			public T GetValue<T>(string jetID)
			{
				return _dataSource.GetValue<T>(jetID);
			}


			public void SetValue<T>(string jetID, T value)
			{
				_dataSource.SetValue<T>(jetID, value);
			}


			public IJetDataItemBase GetDataItem(string jetID)
			{
				return _dataSource.GetDataItem(jetID);
			}


			/// <summary>
			/// The lock lets concurrent callers share one instance per id. The factory is picked in
			/// this order: ids listed in SetupCommands.CommandList, then the "MC" prefix with the
			/// motion-control context, then "DM" with the drive context, and anything else goes to
			/// JM2xxCommands. For example, an "MC" id that is also in CommandList is built by
			/// SetupCommands, because the list is checked first. Whatever the factory returns is
			/// cached and returned again on every later call for that id.
			/// </summary>
			public ISetupCommand GetCommand(string cmdID)
			{
				lock (_cmdTable)
				{
					if (!_cmdTable.ContainsKey(cmdID))
					{
						ISetupCommand cmd;
						if (SetupCommands.CommandList.Contains(cmdID))
						{
							cmd = SetupCommands.CreateCommand(cmdID, _cmdContext);
						}
						else if (cmdID.StartsWith("MC"))
						{
							cmd = MCCommands.CreateCommand(cmdID, _mcCmdContext);
						}
						else if (cmdID.StartsWith("DM"))
						{
							cmd = DriveCommands.CreateCommand(cmdID, _deviceCmdContext);
						}
						else
						{
							cmd = JM2xxCommands.CreateCommand(cmdID, _cmdContext);
						}
						_cmdTable.Add(cmdID, cmd);
					}
					else
					{
						Trace.TraceInformation("Recycling command: " + cmdID);
					}

					return _cmdTable[cmdID];
				}
			}
			#endregion ISetupDataSource


			#region Helper classes
			/// <summary>
			/// Base class for the three command contexts. It serves the owner window and connection
			/// states, reads and writes values through the data model, and looks up items through
			/// the data source. It also turns the model's property notifications into
			/// ConnectionStateChanged.
			/// </summary>
			private class CommandContext : ICommandContext
			{
				private readonly AxisSetupDataModel _dataModel;
				private readonly ISetupDataSource _dataSource;
				private readonly IWin32Window _window;


				protected CommandContext(
					AxisSetupDataModel dataModel,
					ISetupDataSource dataSource,
					IWin32Window window)
				{
					_dataModel = dataModel;
					_dataSource = dataSource;
					_window = window;

					_dataModel.PropertyChanged += OnPropertyChange;

			  }


				/// <summary>
				/// Only a notification named "ConnectionState" raises ConnectionStateChanged, with
				/// this context as the sender; other property names, and the case with no
				/// subscribers, are ignored.
				/// </summary>
				void OnPropertyChange(object sender, PropertyChangedEventArgs e)
				{
					if (e.PropertyName.Equals("ConnectionState") && ConnectionStateChanged != null)
					{
						ConnectionStateChanged(this, EventArgs.Empty);
					}
				}


				public IWin32Window OwnerWindow
				{
					get { return _window; }
				}


				public JetConnectionState ConnectionState
				{
					get { return _dataModel.ConnectionState; }
				}


				public JetConnectionState DeviceConnectionState
				{
					get { return _dataModel.DeviceConnectionState; }
				}

				public T Read<T>(IJetDataItemInfo itemInfo)
				{
					return _dataModel.Read<T>(itemInfo);
				}


				public void Write<T>(IJetDataItemInfo itemInfo, T value)
				{
					_dataModel.Write<T>(itemInfo, value);
				}

				public event EventHandler ConnectionStateChanged;


				public IJetDataItemInfo GetDataItemInfo(string jetID)
				{
					return _dataSource.GetDataItemInfo(jetID);
				}


				public IJetDataItemBase GetDataItem(string jetID)
				{
					return _dataSource.GetDataItem(jetID);
				}


				public IJetModule JetModule
				{
					get { return _dataModel.Axis; }
				}


				/// <summary>
				/// Formats the module name and type, or an empty string when the model has no
				/// module. The controller and device connection state names follow.
				/// </summary>
				public override string ToString()
				{
					IJetModule module = _dataModel.JetModule;
					String axisInfo = module == null ? String.Empty : String.Format("{0} ({1})", module.Name, module.ModuleType);
					return String.Format(
						"{0} - JC={1}, Dev={2}",
						axisInfo,
						Enum.GetName(typeof(JetConnectionState), ConnectionState),
						Enum.GetName(typeof(JetConnectionState), DeviceConnectionState));
				}
			}


			/// <summary>
			/// Context for general setup commands. It adds the project directories, parameter file
			/// names and controller and module access. ParameterFile derives the file names from
			/// the controller type ID and the model's axis.
			/// </summary>
			private class CommandContextX : CommandContext, ICommandContextX
			{
				private readonly ProjectContext _projectContext;
				private readonly AxisSetupDataModel _dataModel;


				public CommandContextX(
					ProjectContext projectContext,
					AxisSetupDataModel dataModel,
					ISetupDataSource dataSource,
					IWin32Window window)
			  : base(dataModel, dataSource, window)
				{
					_projectContext = projectContext;
					_dataModel = dataModel;

					// Keeps the same inner data source that the base class holds privately,
					// because the base does not expose it.
					DataSource = dataSource;
				}


				#region ISetupCommandContext
				public DirectoryInfo ProjectConfigDir
				{
					get { return _projectContext.ProjectConfigDir; }
				}


				public DirectoryInfo ProjectConfigTempDir
				{
					get { return _projectContext.ProjectConfigTempDir; }
				}


				public String RemoteParameterFile
				{
					get
					{
						IAxis axis = _dataModel.Axis;
						// Controller is this class's own property and is read from the model on
						// each access, as is the axis.
						return ParameterFile.GetRemoteFilePath(Controller.ControllerType.ID, axis);

					}
				}


				public String GetFileName(ParameterFile.FileTarget target)
				{
					String filename = ParameterFile.GetFileName(Controller.ControllerType.ID, _dataModel.Axis, target);
					return filename;
				}
				#endregion ISetupCommandContext


				#region IJetAxisSetupCommandContext


				public IAxisSetupDataModel AxisSetupDataModel
				{
					get { return _dataModel; }
				}


				public IController Controller
				{
					get { return _dataModel.Controller; }
				}


				public Solnolia.Common.Hardware.IJetModule Module
				{
					get { return _dataModel.JetModule; }
				}
				#endregion IJetAxisSetupCommandContext


				public ISetupDataSource DataSource
				{
					get;
					private set;
				}
			}


			/// <summary>
			/// Forwards drive actions to the model's DeviceManager for the model's device ID. When
			/// the manager is null or the ID is negative, every action returns without doing
			/// anything and raises no exception.
			/// </summary>
			private class DeviceCommandContext : CommandContext, IDriveCommandContext
			{
				private readonly DeviceManager _deviceManager;
				private readonly int _deviceId;


				public DeviceCommandContext(
					AxisSetupDataModel dataModel,
					ISetupDataSource dataSource,
					IWin32Window window)
			  : base(dataModel, dataSource, window)
				{
					// Both values are captured once here, so later changes to the model's manager
					// or device ID are not seen by this context.
					_deviceManager = dataModel.DeviceManager;
					_deviceId = dataModel.DeviceId;
				}
				#region IDeviceCommandContext
				public void ApplyBrake()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.ApplyBrake(_deviceId);
					}
				}


				public void ReleaseBrake()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.ReleaseBrake(_deviceId);
					}
				}


				public void CalculateControllerParameters()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.CalculateControllerParameters(_deviceId);
					}
				}


				public void StartCommutationOffsetMeasure()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.StartCommutationOffsetMeasure(_deviceId);
					}
				}


				public void StopCommutationOffsetMeasure()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.StopCommutationOffsetMeasure(_deviceId);
					}
				}


				public void StartElectricIdentification()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.StartElectricIdentification(_deviceId);
					}
				}


				public void StopElectricIdentification()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.StopElectricIdentification(_deviceId);
					}
				}


				/// <summary>
				/// The limits and the stiffness are passed on unchanged; no range check happens
				/// here.
				/// </summary>
				public void StartMechanicIdentification(Double speedLimit, Double torqueLimit, Double stiffness)
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.StartMechanicIdentification(_deviceId, speedLimit, torqueLimit, stiffness);
					}
				}


				public void StopMechanicIdentification()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.StopMechanicIdentification(_deviceId);
					}
				}


				public void InitializeDevice()
				{
					if ((_deviceManager != null) && (_deviceId >= 0))
					{
						_deviceManager.InitDevice(_deviceId);
					}
				}


				#endregion
			}


			/// <summary>
			/// Sends motion-control calls for a single axis through the model's MotionControl.Axis
			/// API, which is looked up again on each call. Optional Double arguments default to
			/// Double.MaxValue and enum arguments to Unused, and these values are placed unchanged
			/// into the parameter structures.
			/// </summary>
			private class MCAxisCommandContext : CommandContext, IMCCommandContext
			{
				private readonly AxisSetupDataModel _dataModel;
				private readonly int _mcAxId;


				public MCAxisCommandContext(
					AxisSetupDataModel dataModel,
					ISetupDataSource dataSource,
					IWin32Window window)
			  : base(dataModel, dataSource, window)
				{
					_dataModel = dataModel;
					// The model's Axis must already be set when this runs. This runs inside the
					// wrapper's constructor, so a missing axis makes constructing the control
					// context fail.
					_mcAxId = dataModel.Axis.ObjectNumber;

					DataSource = dataSource;
				}


				MCAxisUserAPI Axis
				{
					get { return _dataModel.MotionControl.Axis; }
				}


				#region IMCCommandContext
				public ISetupDataSource DataSource
				{
					get;
					private set;
				}

				public T ReadParameter<T>(AxisParameter axParam) where T : struct
				{
					return Axis.ReadParameter<T>(_mcAxId, axParam);
				}


				public void WriteParameter<T>(AxisParameter axParam, T value) where T : struct
				{
					Axis.WriteParameter<T>(_mcAxId, axParam, value);
				}


				public void MovePtp(AxisPositioningMode positioningMode, Double targetPosition = Double.MaxValue, Double speed = Double.MaxValue, Double acceleration = Double.MaxValue, Double deceleration = Double.MaxValue, Double targetWindow = Double.MaxValue)
				{
					var param = new AxisMovePtpParam
					{
						PositioningMode = positioningMode,
						TargetPosition = targetPosition,
						Speed = speed,
						Acceleration = acceleration,
						Deceleration = deceleration,
						TargetWindow = targetWindow
					};

					Axis.MovePtp(_mcAxId, param);
				}


				public void MoveVelocity(Direction direction, Double targetSpeed = Double.MaxValue, Double acceleration = Double.MaxValue, Double deceleration = Double.MaxValue)
				{
					var param = new AxisMoveVelocityParam
					{
						Direction = direction,
						TargetSpeed = targetSpeed,
						Acceleration = acceleration,
						Deceleration = deceleration
					};

					Axis.MoveVelocity(_mcAxId, param);
				}


				public void MoveHalt(AxisHaltMode haltMode, Double deceleration = Double.MaxValue)
				{
					var param = new AxisMoveHaltParam
					{
						HaltMode = haltMode,
						Deceleration = deceleration
					};

					Axis.MoveHalt(_mcAxId, param);
				}


				public void MoveHome()
				{
					Axis.MoveHome(_mcAxId);
				}


				public void SetHome(Double referencePosition)
				{
					// Sets home with no reference check and a reference shift of zero.
					var param = new AxisSetHomeParam
					{
						ReferencePosition = referencePosition,
						SetRefOption = AxisSetReferenceOption.NoCheck,
						ReferenceShift = 0
					};

					Axis.SetHome(_mcAxId, param);
				}


				public void SetAbsEncoderReference(Double value)
				{
					Axis.SetAbsEncoderReference(_mcAxId, value);
				}


				public void SetReferenceShift(Double value)
				{
					Axis.SetReferenceShift(_mcAxId, value);
				}


				public void ClearAbsEncoderReferenceStatus()
				{
					Axis.ClearAbsEncoderReferenceStatus(_mcAxId);
				}


				public void AbsEncOverflow(AbsEncOverflowHandlerOption option)
				{
					var param = new AxisAbsEncOverflowParam
					{
						Option = option
					};

					Axis.AbsEncOverflow(_mcAxId, param);
				}


				public void ConfigHoming(
					ReferencingMode referenceMark = ReferencingMode.Unused,
					ReferencingSwitchConfig switchConfig = ReferencingSwitchConfig.Unused,
					Direction direction = Direction.Unused,
					Double normalPosition = Double.MaxValue,
					Double referenceOffset = Double.MaxValue,
					Double speedSwitchSearch = Double.MaxValue,
					Double speedReferenceSearch = Double.MaxValue,
					Double acceleration = Double.MaxValue,
					Double maxDistanceSwitchSearch = Double.MaxValue,
					Double maxDistanceReferenceSearch = Double.MaxValue,
					Double maxDistanceSwitch = Double.MaxValue)
				{
					var param = new AxisConfigHomingParam
					{
						ReferenceMark = referenceMark,
						SwitchConfig = switchConfig,
						Direction = direction,
						NormalPosition = normalPosition,
						ReferenceOffset = referenceOffset,
						SpeedSwitchSearch = speedSwitchSearch,
						SpeedReferenceSearch = speedReferenceSearch,
						Acceleration = acceleration,
						MaxDistanceSwitchSearch = maxDistanceSwitchSearch,
						MaxDistanceReferenceSearch = maxDistanceReferenceSearch,
						MaxDistanceSwitch = maxDistanceSwitch
					};

					Axis.ConfigHoming(_mcAxId, param);
				}


				/// <summary>
				/// Writes the reaction parameter first and then calls UserInactive for the same
				/// axis: true maps to Enable and false to Disable.
				/// </summary>
				public void SetUserInactive(Boolean inactive)
				{
					ReactionUserInactive value = inactive
						? ReactionUserInactive.Enable
						: ReactionUserInactive.Disable;

					Axis.WriteParameter<ReactionUserInactive>(_mcAxId, AxisParameter.AxParReactionUserInactive, value);
					Axis.UserInactive(_mcAxId);
				}


				public void PowerEnable()
				{
					Axis.PowerEnable(_mcAxId);
				}


				public void PowerDisable()
				{
					Axis.PowerDisable(_mcAxId);
				}


				public void ErrorDisable()
				{
					Axis.ErrorDisable(_mcAxId);
				}


				public void ClearErrors()
				{
					Axis.ClearErrors(_mcAxId);
				}


				public void BufferCreate(BufferType bufferType)
				{
					var param = new AxisBufferCreateParam
					{
						BufferType = bufferType
					};

					Axis.BufferCreate(_mcAxId, param);
				}

				public void BufferDelete()
				{
					Axis.BufferDelete(_mcAxId);
				}


				public void BufferClear()
				{
					Axis.BufferClear(_mcAxId);
				}


				public void BufferWait(Int32 time)
				{
					var param = new AxisBufferWaitParam
					{
						Time = time
					};

					Axis.BufferWait(_mcAxId, param);
				}
				#endregion IMCCommandContext
			}
			#endregion Helper classes
		}
	}
}
