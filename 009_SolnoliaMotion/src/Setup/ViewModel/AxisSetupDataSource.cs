/*
 * Connects an axis setup user interface to its data and to the motion controller.
 * AxisSetupControlContext validates user input and reports failures in dialogs. After a user edits
 * an "MC01" parameter, it pushes the change to the controller, either by invoking the matching
 * axis function or by writing 1 to a generic item. It creates an inner AxisSetupDataSource that
 * forwards every read and write to the wrapped data source, and that creates and caches setup
 * commands by ID, choosing one of three command contexts. Those contexts share one data model,
 * data source and owner window: CommandContextX adds project directories and parameter file paths,
 * DriveCommandContext forwards drive operations to a device manager, and MCAxisCommandContext
 * packs arguments into parameter objects for the controller's axis API, including building a
 * cyclic reversing buffer. Disposing the outer context disposes the item group first and then
 * deinitializes the cached commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Implements ISetupControlContext for one axis. All data access and command lookup go through
    /// the private AxisSetupDataSource that the constructor creates.
    /// </summary>
    internal class AxisSetupControlContext : ISetupControlContext
    {
        /// <summary>
        /// Wrapper created in the constructor and also exposed as DataSource, so validation,
        /// message building and the MC write-back all read through the same object.
        /// </summary>
        private readonly AxisSetupDataSource _axDs;
        /// <summary>
        /// Kept so Dispose can release it; the same group is handed to the wrapper as its inner
        /// data source.
        /// </summary>
        private readonly IJetDataItemGroup _itemGroup;
        /// <summary>
        /// Owner window for the warning and error dialogs shown when validation fails.
        /// </summary>
        private readonly IWin32Window _window;

        #region Constructors

        public AxisSetupControlContext(
            IProjectContext projectContext,
            IAxisSetupDataModel dataModel,
            IJetDataItemGroup itemGroup,
            IWin32Window window)
        {
            // The item group becomes the wrapped data source, so every read and write the wrapper
            // forwards lands on it.
            _axDs = new AxisSetupDataSource(itemGroup, projectContext, dataModel, window);
            
            _itemGroup = itemGroup;
            // Publishing the wrapper rather than the raw item group means callers of DataSource
            // also get command caching through GetCommand.
            DataSource = _axDs;
            _window = window;
        }

        #endregion // Constructors

        public void Dispose()
        {
            // The wrapper's own Dispose only deinitializes its cached commands and never touches
            // the item group, so both calls are needed.
            _itemGroup.Dispose();
            _axDs.Dispose();
        }

        #region ISetupControlContext Members

        public ISetupDataSource DataSource { get; private set; }

        public ISetupCommand GetCommand(string cmdId)
        {
            return _axDs.GetCommand(cmdId);
        }

        /// <summary>
        /// Returns true only when AxisUtilities.ValidateUserInput returns without throwing. Every
        /// caught exception leaves the result false, including a ValidationFailedException of
        /// Warning severity, so the caller rejects the value even after a mere warning dialog.
        /// </summary>
        public bool ValidateUserInput<T>(Control sender, string jetId, T value)
        {
            bool isValid = false;
            try
            {
                AxisUtilities.ValidateUserInput(jetId, value, DataSource);
                isValid = true;
            }
            catch (ValidationFailedException vex)
            {
                var msg = BuildDialogMessage(jetId, vex.Message);
                // The Severity of the exception selects between a warning dialog and an error
                // dialog; all other exception types go to the error dialog below.
                if (vex.Severity == ValidationFailedSeverity.Warning)
                {
                    CustomDialog.Instance.ShowWarning(_window, msg);
                }
                else
                {
                    CustomDialog.Instance.ShowError(_window, msg);
                }
            }
            catch (Exception ex)
            {
                var msg = BuildDialogMessage(jetId, ex.Message);
                CustomDialog.Instance.ShowError(_window, msg);
            }
            return isValid;
        }

        /// <summary>
        /// Fills the resource template with the item's display name and the raw error text. If the
        /// item info lookup or the formatting throws, the failure is traced and the raw text is
        /// returned unchanged, so a dialog always has a message.
        /// </summary>
        private string BuildDialogMessage(string jetId, string errorText)
        {
            string msg = errorText;
            try
            {
                IJetDataItemInfo diInfo = DataSource.GetDataItemInfo(jetId);
                msg = string.Format(Properties.Resources.ErrMsgTpl_NumValueExpected,
                                    diInfo.Name, errorText);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return msg;
        }

        /// <summary>
        /// The controller write-back runs before AxisUtilities.OnChangedByUser. If the write-back
        /// throws, OnChangedByUser is skipped and the exception text is shown in a message box
        /// owned by the control instead of propagating to the caller.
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

        /// <summary>
        /// Pushes a parameter the user just edited to the motion controller. Each early return
        /// below narrows the IDs that qualify, and the order of the checks matters: the cheapest
        /// filters come first, and the operating mode is read only for IDs that pass them.
        /// </summary>
        private void CallMCFunctionAfterParameterChange(string jetID)
        {
            // IDs unknown to MCDataItemInfo return here, before any prefix test, so plain items
            // never reach the controller.
            if (!MCDataItemInfo.Exists(jetID))
                return;

            // Only IDs that begin with "MC01" are written back; the other MC groups are edited
            // without any function call.
            if (!jetID.StartsWith("MC01"))
                return;

            // Parameter write protection MC010504 is excluded
            if (jetID.StartsWith("MC0105"))
                return;

            // Read through the wrapper, so the value comes from the wrapped data source like any
            // other value.
            int operatingMode = _axDs.GetValue<int>("MC019003");

            // A value of zero or below stops here, so the edit stays in the data source without
            // any controller call.
            if (operatingMode <= 0)
                return;
            
            // Only the FctNo part of the parsed ID is used to decide between a named function and
            // the generic trigger.
            int mcFctNo = MCDataItemInfo.MCParamUID.Parse(jetID).FctNo;

            if (Enum.IsDefined(typeof(AxisFunction), mcFctNo))
            {
                AxisFunction mcFctType = (AxisFunction)mcFctNo;

                // A speed change is sent only while the operating mode is Continuous or
                // ContinuousBufferd; in any other positive mode the method returns without calling
                // anything.
                if (mcFctType == AxisFunction.MoveSpeed)
                {
                    if (operatingMode != (int)OperatingMode.Continuous &&
                        operatingMode != (int) OperatingMode.ContinuousBufferd)
                        return;
                }
                // InvokeFunction itself falls back to the generic trigger for defined values it
                // has no case for.
                _axDs.InvokeFunction(mcFctType);
            }
            else
            {
                // use generic functions to write all parameters 
                string itemId = jetID.Substring(0, 6) + "00";
                // The generic trigger item is the first six characters of the ID plus "00"; for
                // example, "MC013305" writes 1 to "MC013300".
                _axDs.SetValue(itemId, 1);
            }
        }

        #endregion // ISetupControlContext Members

        #region Inner Classes
        
        /// <summary>
        /// Decorates the setup data source. Every data call is forwarded unchanged, commands are
        /// created on first request and cached per ID, and MC axis functions can be triggered by
        /// enum value.
        /// </summary>
        private class AxisSetupDataSource : ISetupDataSource, IJetDataItemInfoSource
        {
            #region Fields

            /// <summary>
            /// The wrapped source; each command context and the axis command factory receive this
            /// same instance.
            /// </summary>
            private readonly ISetupDataSource _dataSource;
            /// <summary>
            /// Command cache keyed by command ID; GetCommand fills it and Dispose empties it.
            /// </summary>
            private readonly IDictionary<string, ISetupCommand> _cmdTable;

            /// <summary>
            /// General context used for the named setup commands and for the JM2xx fallback in
            /// GetCommand.
            /// </summary>
            private readonly ICommandContextX _cmdContext;
            /// <summary>
            /// Context for commands whose ID starts with "MC", and the target of InvokeFunction.
            /// </summary>
            private readonly IMCAxisCommandContext _mcAxisCmdContext;
            /// <summary>
            /// Context for commands whose ID starts with "DM".
            /// </summary>
            private readonly IDriveCommandContext _driveCmdContext;
            /// <summary>
            /// Captures the constructor arguments, so commands from the header's axis command list
            /// are later created with the same project, model, source and window.
            /// </summary>
            private readonly Func<string, ISetupCommand> _createAxisCommand;

            #endregion // Fields

            #region Constructors

            public AxisSetupDataSource(ISetupDataSource dataSource,
                                        IProjectContext projectContext,
                                        IAxisSetupDataModel dataModel,
                                        IWin32Window window)
            {
                _dataSource = dataSource;
                _cmdTable = new Dictionary<string, ISetupCommand>();

                // The explicit casts require the model to be an AxisSetupDataModel; any other
                // non-null implementation throws InvalidCastException here, before any context
                // exists. Each of the three contexts adds its own handler to the model's
                // PropertyChanged in the base constructor.
                _cmdContext = new CommandContextX(projectContext, (AxisSetupDataModel) dataModel, dataSource, window);
                _driveCmdContext = new DriveCommandContext((AxisSetupDataModel)dataModel, dataSource, window);
                _mcAxisCmdContext = new MCAxisCommandContext((AxisSetupDataModel)dataModel, dataSource, window);
                // Unlike the contexts, this factory receives the model through the interface,
                // without a cast.
                _createAxisCommand = cmdID => Controls.JM.JM2xx.AxisCommand.CreateCommand(cmdID, projectContext, dataModel, dataSource, window);
            }

            #endregion // Constructors

            /// <summary>
            /// Maps each of the ten named axis functions to the call of the same name on the MC
            /// axis context. Any other value writes 1 to a generic item built from the function
            /// number.
            /// </summary>
            public void InvokeFunction(AxisFunction mcFct)
            {
                switch (mcFct)
                {
                    case Motion.McxProxy.AxisFunction.MoveSpeed:
                        // These calls pass no arguments through IMCAxisCommandContext, so the
                        // default values that apply are those declared on that interface, not the
                        // ones on the class below.
                        _mcAxisCmdContext.MoveSpeed();
                        return;
                    case Motion.McxProxy.AxisFunction.MoveAcceleration:
                        _mcAxisCmdContext.MoveAcceleration();
                        return;
                    case Motion.McxProxy.AxisFunction.MoveDeceleration:
                        _mcAxisCmdContext.MoveDeceleration();
                        return;
                    case Motion.McxProxy.AxisFunction.ConfigAxis:
                        _mcAxisCmdContext.ConfigAxis();
                        return;
                    case Motion.McxProxy.AxisFunction.ConfigHoming:
                        _mcAxisCmdContext.ConfigHoming();
                        return;
                    case Motion.McxProxy.AxisFunction.ConfigMonitoring:
                        _mcAxisCmdContext.ConfigMonitoring();
                        return;
                    case Motion.McxProxy.AxisFunction.ConfigKinematics:
                        _mcAxisCmdContext.ConfigKinematics();
                        return;
                    case Motion.McxProxy.AxisFunction.ConfigSlope:
                        _mcAxisCmdContext.ConfigSlope();
                        return;
                    case Motion.McxProxy.AxisFunction.DefineOptions:
                        _mcAxisCmdContext.DefineOptions();
                        return;
                    case Motion.McxProxy.AxisFunction.DefineUnits:
                        _mcAxisCmdContext.DefineUnits();
                        return;

                    default:
                        // use generic functions to write all parameters 
                        var mcFctNo = (int)mcFct;
                        // The format pads the number to two digits: 7 gives "MC010700" and 12
                        // gives "MC011200", while a value of 100 or more would give a longer ID.
                        string itemId = String.Format("MC01{0:00}00", mcFctNo);
                        SetValue(itemId, 1);
                        return;
                }
            }

            #region ISetupDataSource Members

            /// <summary>
            /// Only cached commands of type MotionCommandBase get Deinit; any other commands are
            /// simply dropped when the table is cleared. The wrapped data source is not disposed
            /// here, and a later GetCommand would create fresh commands.
            /// </summary>
            public void Dispose()
            {
                // dispose all created commands
                IEnumerable<MotionCommandBase> cmdList = _cmdTable.Values.OfType<MotionCommandBase>();
                foreach (MotionCommandBase cmd in cmdList)
                {
                    cmd.Deinit();
                }
                _cmdTable.Clear();
            }

            /// <summary>
            /// This member and the ones after it up to GetCommand forward straight to the wrapped
            /// source, so its behaviour on unknown IDs or type mismatches applies unchanged.
            /// </summary>
            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                return _dataSource.GetDataItemInfos();
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return _dataSource.GetDataItemInfo(jetID);
            }

            public bool IsCyclicUpdateActive
            {
                get { return _dataSource.IsCyclicUpdateActive; }
            }

            /// <summary>
            /// The index range is passed through as given, without checks at this level.
            /// </summary>
            public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
            {
                return _dataSource.GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
            }

            public T GetValue<T>(string jetID)
            {
                return _dataSource.GetValue<T>(jetID);
            }

            public void SetValue<T>(string jetID, T value)
            {
                _dataSource.SetValue(jetID, value);
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return _dataSource.GetDataItem(jetID);
            }

            /// <summary>
            /// A command is created once per ID and reused on every later call. The lookup order
            /// matters: the named setup commands are checked first, then the "MC" prefix, then the
            /// "DM" prefix, then the axis commands of the header, and every other ID goes to the JM2xx factory.
            /// </summary>
            public ISetupCommand GetCommand(string cmdID)
            {
                // The lock makes the check-and-create step atomic. Without it, two threads asking
                // for the same new ID could both create a command, and the second Add would throw
                // on the duplicate key.
                lock (_cmdTable)
                {
                    if (!_cmdTable.ContainsKey(cmdID))
                    {
                        ISetupCommand cmd;
                        // The named list is tested first, so it wins even for IDs that also start
                        // with "MC" or "DM".
                        if (SetupCommands.CommandList.Contains(cmdID))
                        {
                            cmd = SetupCommands.CreateCommand(cmdID, _cmdContext);
                        }
                        else if (cmdID.StartsWith("MC"))
                        {
                            cmd = MCAxisCommands.CreateCommand(cmdID, _mcAxisCmdContext);
                        }
                        else if (cmdID.StartsWith("DM"))
                        {
                            cmd = DriveCommands.CreateCommand(cmdID, _driveCmdContext);
                        }
                        else if (Controls.JM.JM2xx.AxisCommand.CommandList.Contains(cmdID))
                        {
                            // The parameter file commands of the setup header (LoadParameterFileCommand, ...).
                            cmd = _createAxisCommand(cmdID);
                        }
                        else
                        {
                            // Every ID not matched above ends here with the general context; how
                            // an unknown ID is handled depends on JM2xxCommands.
                            cmd = JM2xxCommands.CreateCommand(cmdID, _cmdContext);
                        }

                        _cmdTable.Add(cmdID, cmd);
                    }
                    else
                    {
                        // A repeat request only logs a trace line; the cached instance is returned
                        // below with whatever state it already holds.
                        Trace.TraceInformation("Recycling command: " + cmdID);
                    }
                }

                // Read after the lock is released; the entry was either already present or added
                // inside the lock.
                return _cmdTable[cmdID];
            }

            #endregion // ISetupDataSource Members

            #region Nested type: CommandContext

            /// <summary>
            /// Base for the three command contexts. It holds the model, data source and owner
            /// window, sends reads and writes to the model and item lookups to the data source, and
            /// relays connection changes as ConnectionStateChanged.
            /// </summary>
            private class CommandContext : ICommandContext
            {
                private readonly AxisSetupDataModel _dataModel;
                private readonly ISetupDataSource _dataSource;
                private readonly IWin32Window _window;

                #region Events

                public event EventHandler ConnectionStateChanged;

                #endregion // Events

                #region Constructors

                /// <summary>
                /// Protected, so instances only come into being through the derived contexts; each
                /// instance subscribes separately to the model.
                /// </summary>
                protected CommandContext(AxisSetupDataModel dataModel,
                                       ISetupDataSource dataSource,
                                       IWin32Window window)
                {
                    _dataModel = dataModel;
                    _dataSource = dataSource;
                    _window = window;

                    _dataModel.PropertyChanged += OnPropertyChange;
                }

                #endregion // Constructors

                private void OnPropertyChange(object sender, PropertyChangedEventArgs e)
                {
                    // Only a change whose name is exactly "ConnectionState" is relayed, and only
                    // while a handler is attached; every other property change is ignored.
                    if (e.PropertyName.Equals("ConnectionState") && ConnectionStateChanged != null)
                    {
                        ConnectionStateChanged(this, EventArgs.Empty);
                    }
                }
                #region ICommandContext Members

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

                /// <summary>
                /// Reads and writes go to the model by item info, bypassing the data source that
                /// item lookups use.
                /// </summary>
                public T Read<T>(IJetDataItemInfo itemInfo)
                {
                    return _dataModel.Read<T>(itemInfo);
                }

                public void Write<T>(IJetDataItemInfo itemInfo, T value)
                {
                    _dataModel.Write(itemInfo, value);
                }

                public IJetDataItemInfo GetDataItemInfo(string jetID)
                {
                    return _dataSource.GetDataItemInfo(jetID);
                }

                public IJetDataItemBase GetDataItem(string jetID)
                {
                    return _dataSource.GetDataItem(jetID);
                }

                public IJetModule JetModule { get { return _dataModel.Axis; } }

                /// <summary>
                /// The result has the form "Name (Type) - JC=state, Dev=state". With no module, the
                /// text starts with " - JC=". Enum.GetName returns null for an undefined value,
                /// which string.Format renders as empty.
                /// </summary>
                public override string ToString()
                {
                    IJetModule module = _dataModel.JetModule;
                    string moduleName = module == null ? String.Empty : string.Format("{0} ({1})", module.Name, module.ModuleType);
                    return string.Format("{0} - JC={1}, Dev={2}",
                        moduleName,
                        Enum.GetName(typeof(JetConnectionState), ConnectionState),
                        Enum.GetName(typeof(JetConnectionState), DeviceConnectionState));
                }
                #endregion // ICommandContext Members
            }

            #endregion // Nested type: CommandContext

            #region Nested type: CommandContextX

            /// <summary>
            /// Adds project directories, parameter file paths, the controller and the module to the
            /// base context for the named setup commands and the JM2xx fallback.
            /// </summary>
            private class CommandContextX : CommandContext, ICommandContextX
            {
                private readonly IProjectContext _projectContext;
                /// <summary>
                /// Holds its own reference to the model because the base class field is private.
                /// </summary>
                private readonly AxisSetupDataModel _dataModel;

                public CommandContextX(IProjectContext projectContext, 
                                        AxisSetupDataModel dataModel, 
                                        ISetupDataSource dataSource, 
                                        IWin32Window window)
                    : base(dataModel, dataSource, window)
                {
                    _projectContext = projectContext;
                    _dataModel = dataModel;
                    // Set once here; the private setter keeps it fixed for the lifetime of the
                    // context.
                    DataSource = dataSource;
                }

                #region ICommandContextX Members

                public DirectoryInfo ProjectConfigDir { get { return _projectContext.ProjectConfigOutputDir; } }

                public DirectoryInfo ProjectConfigTempDir { get { return _projectContext.ProjectConfigMotionTempDir; } }

                /// <summary>
                /// Computed on every read from the controller type ID and the model's current axis,
                /// so it follows later changes to either.
                /// </summary>
                public string RemoteParameterFile
                {
                    get
                    {
                        IAxis axis = _dataModel.Axis;
                        return ParameterFile.GetRemoteFilePath(Controller.ControllerType.ID, axis);
                    }
                }

                /// <summary>
                /// Uses the same controller type ID and axis as RemoteParameterFile, plus the
                /// target, to pick the file name.
                /// </summary>
                public string GetFileName(ParameterFile.FileTarget target)
                {
                    return ParameterFile.GetFileName(Controller.ControllerType.ID, _dataModel.Axis, target);
                }

                public IAxisSetupDataModel AxisSetupDataModel { get { return _dataModel; } }

                public IController Controller
                {
                    get { return _dataModel.Controller; }
                }

                public IJetModule Module
                {
                    get { return _dataModel.JetModule; }
                }

                public ISetupDataSource DataSource { get; private set; }

                #endregion  // ICommandContextX Members
            }
            
            #endregion // Nested type: CommandContextX

            #region Nested type: DriveCommandContext

            /// <summary>
            /// Adds drive operations. Brake control, controller parameter calculation, commutation
            /// offset measurement, identification and initialization go to the device manager for
            /// one device ID; motion-control activation goes to the controller's axis API instead.
            /// </summary>
            private class DriveCommandContext : CommandContext, IDriveCommandContext
            {
                private readonly AxisSetupDataModel _dataModel;
                private readonly DeviceManager _deviceManager;
                private readonly int _deviceId;

                #region Constructors

                public DriveCommandContext(AxisSetupDataModel dataModel,
                                           ISetupDataSource dataSource,
                                           IWin32Window window)
                    : base(dataModel, dataSource, window)
                {
                    _dataModel = dataModel;
                    // The device manager and ID are captured once at construction, so later
                    // changes to them on the model are not seen by this context.
                    _deviceManager = dataModel.DeviceManager;
                    // A negative ID, like a null manager, turns every device manager call below
                    // into a no-op.
                    _deviceId = dataModel.DeviceId;
                }

                #endregion // Constructors

                #region IDriveCommandContext Members
    
                public void ApplyBrake()
                {
                    // Each method below repeats this guard: when there is no manager or no valid
                    // ID, nothing is sent and nothing is reported, so a caller cannot tell a
                    // skipped call from a completed one.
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
                /// The speed limit, torque limit and stiffness are passed through without any range
                /// check at this level.
                /// </summary>
                public void StartMechanicIdentification(double speedLimit, double torqueLimit, double stiffness)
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

                /// <summary>
                /// Unlike the guarded methods above, this one reads the axis object number and axis
                /// API from the model at each call and does not use the device ID.
                /// </summary>
                public void SetMotionControlInactive(bool inactive)
                {
                    var axisId = _dataModel.Axis.ObjectNumber;
                    var mcAxisApi = _dataModel.Mcx.AxisApi;
                    var param = new AxisUserInactiveParam();
                    // True maps to UserInactive and false to UserActive.
                    param.Mode = inactive ? AxisActivationMode.UserInactive : AxisActivationMode.UserActive;
                    mcAxisApi.UserInactive(axisId, param);
                }

                #endregion // IDriveCommandContext Members
            }

            #endregion // Nested type: DriveCommandContext

            #region Nested type: MCAxisCommandContext

            /// <summary>
            /// Packs the arguments of each axis call into the controller's parameter object and
            /// sends it together with the cached axis object number. It also composes multi-step
            /// reversing sequences out of those calls.
            /// </summary>
            private class MCAxisCommandContext : CommandContext, IMCAxisCommandContext
            {
                private readonly AxisSetupDataModel _dataModel;
                private readonly int _mcAxId;

                #region Constructors

                public MCAxisCommandContext(AxisSetupDataModel dataModel, 
                                            ISetupDataSource dataSource, 
                                            IWin32Window window)
                    : base(dataModel, dataSource, window)
                {
                    _dataModel = dataModel;
                    // The object number is cached here, while the axis API is fetched again
                    // through the Axis property on every call.
                    _mcAxId = dataModel.Axis.ObjectNumber;
                    DataSource = dataSource;
                }

                #endregion  // Constructors

                #region Properties

                /// <summary>
                /// Reads the model's current Mcx on each access instead of caching the API object.
                /// </summary>
                private McxAxisUserApi Axis { get { return _dataModel.Mcx.AxisApi; } }

                public ISetupDataSource DataSource { get; private set; }

                #endregion  // Properties

                #region  IMCAxisCommandContext Members

                /// <summary>
                /// The struct constraint restricts reads and writes to value types; the parameter
                /// is addressed by enum, not by data item ID.
                /// </summary>
                public T ReadParameter<T>(AxisParameter axParam) where T : struct 
                {
                    return Axis.ReadParameter<T>(_mcAxId, axParam);
                }

                public void WriteParameter<T>(AxisParameter axParam, T value) where T : struct
                {
                    Axis.WriteParameter(_mcAxId, axParam, value);
                }

                /// <summary>
                /// Values the caller omits stay at double.MaxValue and are sent that way;
                /// StartReversing relies on this by passing only the mode and a position.
                /// </summary>
                public void MovePtp(AxisPositioningMode positioningMode, double targetPosition = double.MaxValue,
                    double speed = double.MaxValue, double acceleration = double.MaxValue, double deceleration = double.MaxValue,
                    double targetWindow = double.MaxValue)
                {
                    var movePtpParam = new AxisMovePtpParam
                    {
                        PositioningMode = positioningMode,
                        TargetPosition = targetPosition,
                        Speed = speed,
                        Acceleration = acceleration,
                        Deceleration = deceleration,
                        TargetWindow = targetWindow
                    };
                    Axis.MovePtp(_mcAxId, movePtpParam);
                }
                
                /// <summary>
                /// Only the speed goes into the parameter object; the operating mode check for
                /// speed edits happens in CallMCFunctionAfterParameterChange, not here.
                /// </summary>
                public void MoveSpeed(double speed = double.MaxValue)
                {
                    var moveSpeedploParam = new AxisNewSpeedParam
                    {
                        Speed = speed
                    };
                    Axis.MoveSpeed(_mcAxId, moveSpeedploParam);
                }

                public void MoveAcceleration(double acceleration = double.MaxValue)
                {
                    var moveAccelerationParam = new AxisNewAccelerationParam
                    {
                        Acceleration = acceleration
                    };
                    Axis.MoveAcceleration(_mcAxId, moveAccelerationParam);
                }

                public void MoveDeceleration(double deceleration = double.MaxValue)
                {
                    var moveDecelerationParam = new AxisNewDecelerationParam
                    {
                        Deceleration = deceleration
                    };
                    Axis.MoveDeceleration(_mcAxId, moveDecelerationParam);
                }

                public void MoveVelocity(Direction direction, double targetSpeed = double.MaxValue,
                    double acceleration = double.MaxValue, double deceleration = double.MaxValue)
                {
                    var moveVelocityParam = new AxisMoveVelocityParam
                    {
                        Direction = direction,
                        TargetSpeed = targetSpeed,
                        Acceleration = acceleration,
                        Deceleration = deceleration
                    };
                    Axis.MoveVelocity(_mcAxId, moveVelocityParam);
                }

                public void MoveHalt(AxisHaltMode haltMode, double deceleration = double.MaxValue)
                {
                    var moveHalt = new AxisMoveHaltParam
                    {
                        HaltMode = haltMode,
                        Deceleration = deceleration
                    };
                    Axis.MoveHalt(_mcAxId, moveHalt);
                }

                public void MoveHome()
                {
                    Axis.MoveHome(_mcAxId);
                }

                /// <summary>
                /// The reference option and reference shift are always sent as 0; only the
                /// reference position comes from the caller.
                /// </summary>
                public void SetHome(double referencePosition)
                {
                    var setHomeParam = new AxisSetHomeParam
                    {
                        ReferencePosition = referencePosition,
                        SetRefOption = 0,
                        ReferenceShift = 0
                    };
                    Axis.SetHome(_mcAxId, setHomeParam);
                }

                public void SetAbsEncoderReference(double value)
                {
                    Axis.SetAbsEncoderReference(_mcAxId, value);
                }

                public void SetReferenceShift(double value)
                {
                    Axis.SetReferenceShift(_mcAxId, value);
                }

                public void ClearAbsEncoderReferenceStatus()
                {
                    Axis.ClearAbsEncoderReferenceStatus(_mcAxId);
                }

                public void AbsEncOverflow(AbsEncOverflowHandlerOption option)
                {
                    var absEncOverflowParam = new AxisAbsEncOverflowParam
                    {
                        Option = option
                    };
                    Axis.AbsEncOverflow(_mcAxId, absEncOverflowParam);
                }

                /// <summary>
                /// Enum arguments default to LeaveUnchanged and numeric ones to Double.MaxValue;
                /// all nine values are sent together in one ConfigAxis call.
                /// </summary>
                public void ConfigAxis(Mode invertDirection = Mode.LeaveUnchanged, 
                    double linRot = Double.MaxValue, double gearMotor = Double.MaxValue, double gearLoad = Double.MaxValue,
                    double posUpper = Double.MaxValue, double posLower = Double.MaxValue, double maxSpeed = Double.MaxValue,
                    double maxAcceleration = Double.MaxValue, double maxJerk = Double.MaxValue)
                {
                    var configAxisParam = new AxisConfigAxisParam
                    {
                        InvertDirection = invertDirection,
                        LinRot = linRot,
                        GearMotor = gearMotor,
                        GearLoad = gearLoad,
                        PosUpper = posUpper,
                        PosLower = posLower,
                        MaxSpeed = maxSpeed,
                        MaxAcceleration = maxAcceleration,
                        MaxJerk = maxJerk
                    };
                    Axis.ConfigAxis(_mcAxId, configAxisParam);
                }

                /// <summary>
                /// The two referencing enums default to Wildcard rather than LeaveUnchanged; all
                /// eleven values go out in a single call.
                /// </summary>
                public void ConfigHoming(ReferencingMode referenceMark = ReferencingMode.Wildcard,
                    ReferencingSwitchConfig switchConfig = ReferencingSwitchConfig.Wildcard, Direction direction = Direction.LeaveUnchanged,
                    double normalPosition = Double.MaxValue, double referenceOffset = Double.MaxValue, double speedSwitchSearch = Double.MaxValue,
                    double speedReferenceSearch = Double.MaxValue, double acceleration = Double.MaxValue,
                    double maxDistanceSwitchSearch = Double.MaxValue, double maxDistanceReferenceSearch = Double.MaxValue,
                    double maxDistanceSwitch = Double.MaxValue)
                {
                    var configHomingParam = new AxisConfigHomingParam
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
                    Axis.ConfigHoming(_mcAxId, configHomingParam);
                }

                public void ConfigMonitoring(double swLimitSwitchMax = Double.MaxValue, double swLimitSwitchMin = Double.MaxValue, double trackingErrorLimit = Double.MaxValue, 
                    ErrorLevel configHWLimitSwitch = ErrorLevel.LeaveUnchanged, ErrorLevel configSWLimitSwitch = ErrorLevel.LeaveUnchanged,
                    ErrorLevel configTrackingError = ErrorLevel.LeaveUnchanged, double gantryWindow = Double.MaxValue, 
                    ErrorLevel configGantryWindow = ErrorLevel.LeaveUnchanged)
                {
                    var configMonitoringParam = new AxisConfigMonitoringParam
                    {
                        SwLimitSwitchMax = swLimitSwitchMax,
                        SwLimitSwitchMin = swLimitSwitchMin,
                        TrackingErrorLimit = trackingErrorLimit,
                        ConfigHWLimitSwitch = configHWLimitSwitch,
                        ConfigSWLimitSwitch = configSWLimitSwitch,
                        ConfigTrackingError = configTrackingError,
                        GantryWindow = gantryWindow,
                        ConfigGantryWindow = configGantryWindow
                    };
                    Axis.ConfigMonitoring(_mcAxId, configMonitoringParam);
                }

                public void ConfigKinematics(double offset = Double.MaxValue, Mode invertDirection = Mode.LeaveUnchanged, 
                    double parameter1 = Double.MaxValue, double parameter2 = Double.MaxValue)
                {
                    var configKinematicsParam = new AxisConfigKinematicsParam
                    {
                        Offset = offset,
                        InvertDirection = invertDirection,
                        Parameter1 = parameter1,
                        Parameter2 = parameter2
                    };
                    Axis.ConfigKinematics(_mcAxId, configKinematicsParam);
                }

                public void ConfigSlope(RampCombiType type = RampCombiType.LeaveUnchanged, 
                    RampTypeSpeedUnit speedUnit = RampTypeSpeedUnit.LeaveUnchanged, double speed = Double.MaxValue,
                    RampTypeAccelerationUnit accelerationUnit = RampTypeAccelerationUnit.LeaveUnchanged,
                    double acceleration = Double.MaxValue, double deceleration = Double.MaxValue)
                {
                    var configSlopeParam = new AxisConfigSlopeParam
                    {
                        Type = type,
                        SpeedUnit = speedUnit,
                        Speed = speed,
                        AccelerationUnit = accelerationUnit,
                        Acceleration = acceleration,
                        Deceleration = deceleration
                    };
                    Axis.ConfigSlope(_mcAxId, configSlopeParam);
                }

                public void DefineOptions(ReactionEnable reactionEnable = ReactionEnable.LeaveUnchanged, 
                    ReactionDisable reactionDisable = ReactionDisable.LeaveUnchanged, ReactionStopSuspend reactionStopSuspend = ReactionStopSuspend.LeaveUnchanged,
                    ReactionErrorDisable reactionErrorDisable = ReactionErrorDisable.LeaveUnchanged, 
                    ReactionErrorStopSuspend reactionErrorStopSuspend = ReactionErrorStopSuspend.LeaveUnchanged,
                    ReactionUserInactive reactionUserInactive = ReactionUserInactive.LeaveUnchanged,
                    ReactionAbsoluteModuloAutomatic reactionAbsModuloAuto = ReactionAbsoluteModuloAutomatic.LeaveUnchanged,
                    ReactionStopRamp reactionStopRamp = ReactionStopRamp.LeaveUnchanged)
                {
                    var defineOptionsParam = new AxisDefineOptionsParam
                    {
                        ReactionEnable = reactionEnable,
                        ReactionDisable = reactionDisable, 
                        ReactionStopSuspend = reactionStopSuspend,
                        ReactionErrorDisable = reactionErrorDisable, 
                        ReactionErrorStopSuspend = reactionErrorStopSuspend,
                        ReactionUserInactive = reactionUserInactive,
                        ReactionAbsModuloAuto = reactionAbsModuloAuto,
                        ReactionStopRamp = reactionStopRamp
                    };
                    Axis.DefineOptions(_mcAxId, defineOptionsParam);
                }


                /// <summary>
                /// Same mapping as DriveCommandContext.SetMotionControlInactive, but this one uses
                /// the cached object number.
                /// </summary>
                public void SetUserInactive(bool inactive)
                {
                    var param = new AxisUserInactiveParam {Mode = inactive ? AxisActivationMode.UserInactive : AxisActivationMode.UserActive};
                    Axis.UserInactive(_mcAxId, param);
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

                /// <summary>
                /// The buffer calls below operate on the axis buffer that StartReversing fills and
                /// StopReversing removes.
                /// </summary>
                public void BufferCreate(BufferType bufferType)
                {
                    var bufferCreateParam = new AxisBufferCreateParam
                    {
                        BufferType = bufferType
                    };
                    Axis.BufferCreate(_mcAxId, bufferCreateParam);
                }

                public void BufferDelete()
                {
                    Axis.BufferDelete(_mcAxId);
                }

                public void BufferClear()
                {
                    Axis.BufferClear(_mcAxId);
                }

                /// <summary>
                /// The time is passed as an int exactly as given; its unit is defined by the axis
                /// API.
                /// </summary>
                public void BufferWait(int time)
                {
                    var bufferWaitParam = new AxisBufferWaitParam
                    {
                        Time = time
                    };
                    Axis.BufferWait(_mcAxId, bufferWaitParam);
                }

                public void DefineUnits(LinearPositionUnit linearPositionUnit = LinearPositionUnit.LeaveUnchanged,
                    LinearSpeedUnit linearSpeedUnit = LinearSpeedUnit.LeaveUnchanged,
                    LinearAccelerationUnit linearAccelerationUnit = LinearAccelerationUnit.LeaveUnchanged,
                    LinearJerkUnit linearJerkUnit = LinearJerkUnit.LeaveUnchanged,
                    RotatoryPositionUnit rotatoryPositionUnit = RotatoryPositionUnit.LeaveUnchanged,
                    RotatorySpeedUnit rotatorySpeedUnit = RotatorySpeedUnit.LeaveUnchanged,
                    RotatoryAccelerationUnit rotatoryAccelerationUnit = RotatoryAccelerationUnit.LeaveUnchanged,
                    RotatoryJerkUnit rotatoryJerkUnit = RotatoryJerkUnit.LeaveUnchanged)
                {
                    var definUnitsParam = new AxisDefineUnitsParam
                    {
                        LinearPositionUnit = linearPositionUnit,
                        LinearSpeedUnit = linearSpeedUnit,
                        LinearAccelerationUnit = linearAccelerationUnit,
                        LinearJerkUnit = linearJerkUnit,
                        RotatoryPositionUnit = rotatoryPositionUnit,
                        RotatorySpeedUnit = rotatorySpeedUnit,
                        RotatoryAccelerationUnit = rotatoryAccelerationUnit,
                        RotatoryJerkUnit = rotatoryJerkUnit
                    };
                    Axis.DefineUnits(_mcAxId, definUnitsParam);
                }


                /// <summary>
                /// Builds a reversing motion as a cyclic buffer of point-to-point moves with waits
                /// between them. A one-way sequence queues only position1.
                /// </summary>
                public void StartReversing(AxisPositioningMode positioningMode, double position1, double position2, 
                    int reversingWaitTime, bool isUniDirectional)
                {
                    // The controller version is read on every call; it decides both whether the
                    // positions are reordered and whether the buffer is cleared first.
                    var isMcxV3 = HardwareConfigurationUtilities.IsMcxV3(_dataModel.Mcx.ReadVersion());

                    if (isMcxV3 && !isUniDirectional)
                    {                        
                        // The cast expects the item to hold a double; an item of another type
                        // throws InvalidCastException before any motion command is sent.
                        var modeVal = ((IJetDataItem<double>)GetDataItem("MC019206")).Value;   

                        // A value of exactly zero sets neither flag, so the positions keep their
                        // given order.
                        var dirPos_1to2 = modeVal < 0; // lin. or rot. position direction is from pos1 to pos2
                        var dirPos_2to1 = modeVal > 0; // or from pos2 to pos1

                        // order position1 and position2 accordingly to direction mode, otherwise you will get the error "wrong direction" in axis cyclic reversing
                        // wrong direction: cyclic reversing --> pos2 is positioned first instead pos1, 
                        // although "direction mode" is defined to pos1 --> pos2
                        if (dirPos_1to2 && position1 > position2)
                        {
                            // With a negative mode value, position1 100 and position2 20 become 20
                            // and 100, so the lower position comes first.
                            var tmp = position2;
                            position2 = position1;
                            position1 = tmp;
                        }
                        else if (dirPos_2to1 && position2 > position1)
                        {
                            // With a positive mode value, 20 and 100 become 100 and 20, so the
                            // higher position comes first.
                            var tmp = position2;
                            position2 = position1;
                            position1 = tmp;
                        }
                    }

                    // The axis is halted before the buffer is built, so the queued moves do not
                    // overlap a motion that is already running.
                    MoveHalt(AxisHaltMode.Normal);
                    // Older controllers get an explicit buffer clear; on V3 the cyclic buffer is
                    // created directly.
                    if (!isMcxV3) BufferClear();
                    BufferCreate(BufferType.Cyclic);
                    // Speed, accelerations and target window stay at double.MaxValue, and only the
                    // mode and the position are supplied.
                    MovePtp(positioningMode, position1);
                    BufferWait(reversingWaitTime);
                    if (!isUniDirectional)
                    {
                        MovePtp(positioningMode, position2);
                        BufferWait(reversingWaitTime);
                    }
                    // Called last, after every step has been queued, to close the sequence that
                    // BufferCreate opened.
                    BufferDelete();
                }

                /// <summary>
                /// Undoes StartReversing in reverse order: the buffer is deleted only while the
                /// reported operating mode is Buffered, older controllers also clear it, and the
                /// halt is issued last.
                /// </summary>
                public void StopReversing()
                {
                    var isMcxV3 = HardwareConfigurationUtilities.IsMcxV3(_dataModel.Mcx.ReadVersion());
                    var operatingMode = ReadParameter<OperatingMode>(AxisParameter.StatusOperatingMode);

                    if (operatingMode == OperatingMode.Buffered) BufferDelete();
                    if (!isMcxV3) BufferClear();
                    MoveHalt(AxisHaltMode.Normal);
                }

                /// <summary>
                /// Queried from the controller on every read; the result is not cached.
                /// </summary>
                public bool IsBusy { get { return Axis.IsBusy(_mcAxId); } }

                #endregion
            }

            #endregion // Nested type: MCAxisCommandContext
        }
        #endregion // Inner Classes
    }
}
