/*
 * Adapts a Jet data item group into the setup control context for a BNEC module. The constructor
 * wraps the item group, passed in as the data source, in a nested BnecSetupDataSource. That
 * wrapper forwards every data call to the group unchanged and adds a command cache. Commands are
 * built on first request by BnecCommands.CreateCommand and all share one CommandContext. The
 * context gives them the data model, project directories, owner window and controller, and relays
 * the data model's ConnectionState changes as its own event. The Jx3 configuration callback given
 * to the outer constructor is passed along on each command request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.ViewModel
{
    
    
    /// <summary>
    /// Implements ISetupControlContext for BNEC. User input is not checked here and value-change
    /// notifications are ignored, so all interaction goes through the data source and the cached
    /// commands.
    /// </summary>
    internal class BnecSetupControlContext : ISetupControlContext
    {
        private readonly IJetDataItemGroup _itemGroup;
        private readonly IWin32Window _window;
        private readonly BnecSetupDataSource _ds;
        private readonly Action<List<int>> _applyJx3Config;

        public BnecSetupControlContext(IProjectContext projectContext, BnecSetupDataModel dataModel, IJetDataItemGroup itemGroup,
               IWin32Window window, Action<List<int>> applyJx3Config)
        {
            // The same item group serves as the wrapped data source and as the disposable
            // resource. DataSource exposes the wrapper, so callers get the command-aware view
            // while reads and writes still reach the group.
            _ds = new BnecSetupDataSource(itemGroup, projectContext, dataModel, window);
            _itemGroup = itemGroup;
            DataSource = _ds;
            _window = window;
            _applyJx3Config = applyJx3Config;
        }

        /// <summary>
        /// Disposes the item group passed to the constructor.
        /// </summary>
        public void Dispose()
        {
            _itemGroup.Dispose();
        }

        public ISetupDataSource DataSource { get; private set; }

        // ISetupControlContext

        public ISetupCommand GetCommand(string cmdId)
        {
            // Forwards to the wrapper's cache together with the Jx3 callback, so repeated requests
            // for one ID return the same command instance.
            return _ds.GetCommand(cmdId, _applyJx3Config);
        }

        // ISetupControlContext.ValidateUserInput()
        public bool ValidateUserInput<T>(Control sender, string jetId, T value)
        {
            // Accepts every value for every item; no type or range check is done at this level.
            return true;
        }

        // NotifyValueChangedByUser() -- Async Notification for User-Input
        public void NotifyValueChangedByUser(Control control, string jetId)
        {
        }

        // BnecSetupDataSource - Filter for Display Items
        private class BnecSetupDataSource : ISetupDataSource
        {
           
            /// <summary>
            /// The wrapped item group; every data member of this class passes straight through to
            /// it.
            /// </summary>
            private readonly ISetupDataSource _dataSource;
            /// <summary>
            /// Commands keyed by ID, created lazily and kept until Dispose; creation is serialised
            /// by locking this dictionary.
            /// </summary>
            private readonly IDictionary<string, ISetupCommand> _cmdTable;
            private readonly ICommandContextX _cmdContext;
                      
            public BnecSetupDataSource(ISetupDataSource dataSource, IProjectContext projectContext, BnecSetupDataModel dataModel, IWin32Window window)
            {
                _dataSource = dataSource;
                _cmdTable = new Dictionary<string, ISetupCommand>();
                // One context is shared by all commands created from this source, so they all see
                // the same data model and connection-state event.
                _cmdContext = new CommandContext(projectContext, dataModel, dataSource, window);
            }

            public void Dispose()
            {
                // Only commands derived from MotionCommandBase get Deinit; other command types are
                // just dropped when the table is cleared.
                foreach (MotionCommandBase cmd in _cmdTable.Values.OfType<MotionCommandBase>())
                {
                    cmd.Deinit();
                }
                _cmdTable.Clear();
            }

            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                return _dataSource.GetDataItemInfos();
            }

            // IDataItemInfoSource Impl

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return _dataSource.GetDataItemInfo(jetID);
            }

            // ISetupDataSource Impl

            public bool IsCyclicUpdateActive
            {
                get { return _dataSource.IsCyclicUpdateActive; }
            }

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

            // For: ItemSetupControls (Editable Items)

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return _dataSource.GetDataItem(jetID);
            }

            // For: BnecSetupControl (Setup Commands)

            public ISetupCommand GetCommand(string cmdID, Action<List<int>> applyJx3Config)
            {
                // A null or empty ID yields null without touching the cache.
                if (string.IsNullOrEmpty(cmdID))
                { return null; }
                
                lock (_cmdTable)
                {
                    // Example: the first call with ID X creates and stores the command, and a
                    // second call with X finds it and only logs the reuse. The Jx3 callback of
                    // that later call is not applied to the existing command.
                    if (!_cmdTable.ContainsKey(cmdID))
                    {                        
                        ISetupCommand cmd = BnecCommands.CreateCommand(cmdID, _cmdContext, applyJx3Config);
                        _cmdTable.Add(cmdID, cmd);
                    }
                    else
                    { System.Diagnostics.Trace.TraceInformation("Recycling command: " + cmdID); }
                }
                // The entry exists here because it was added above or on an earlier call.
                return _cmdTable[cmdID];
            }

            #region CommandContext impl

            /// <summary>
            /// Supplies BNEC commands with data access, connection state and project paths. The
            /// axis setup model and parameter file names are not available through it.
            /// </summary>
            private class CommandContext : ICommandContextX
            {
                private readonly IProjectContext _projectContext;
                private readonly BnecSetupDataModel _dataModel;
                private readonly ISetupDataSource _dataSource;
                private readonly IWin32Window _window;

                public CommandContext(IProjectContext projectContext, BnecSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
                {
                  _projectContext = projectContext;
                  _dataModel = dataModel;
                  _dataSource = dataSource;
                  _window = window;
                  // Lets ConnectionStateChanged be raised; of all data model property changes,
                  // only ConnectionState is relayed.
                  _dataModel.PropertyChanged += OnPropertyChange;
                }

                private void OnPropertyChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
                {
                  if ("ConnectionState".Equals(e.PropertyName) &&
                       ConnectionStateChanged != null)
                  {
                    ConnectionStateChanged(this, EventArgs.Empty);
                  }
                }

                // ICommandContextX Impl
              public event EventHandler ConnectionStateChanged;

                public IWin32Window OwnerWindow
                {
                    get { return _window; }
                }

                public JetConnectionState ConnectionState
                {
                    get { return _dataModel.ConnectionState; }
                }

                /// <summary>
                /// Reports the data model's ConnectionState, the same value as the ConnectionState
                /// property.
                /// </summary>
                public JetConnectionState DeviceConnectionState
                {
                    get { return _dataModel.ConnectionState; }
                }

                /// <summary>
                /// Reads and writes go to the data model, while the item lookups below go to the
                /// data source.
                /// </summary>
                public T Read<T>(IJetDataItemInfo itemInfo)
                {
                    return _dataModel.Read<T>(itemInfo);
                }

                public void Write<T>(IJetDataItemInfo itemInfo, T value)
                {
                    _dataModel.Write(itemInfo, value);
                }

                public IJetDataItemInfo GetDataItemInfo(String jetID)
                {
                    return _dataSource.GetDataItemInfo(jetID);
                }

                public IJetDataItemBase GetDataItem(string jetID)
                {
                    return _dataSource.GetDataItem(jetID);
                }

                // ICommandContext Impl

                public IJetModule JetModule
                {
                    get { return _dataModel.JetModule; }
                }

                public override string ToString()
                {
                    IJetModule module = JetModule;
                    // Example: with no module and both states Closed the result is " - JC=Closed,
                    // Dev=Closed"; with a module, its name and its type in parentheses come first.
                    string moduleInfo = (null == module) ? string.Empty :
                        string.Format("{0} ({1})", module.Name, module.ModuleType);
                    return string.Format("{0} - JC={1}, Dev={2}", moduleInfo,
                        Enum.GetName(typeof(JetConnectionState), ConnectionState),
                        Enum.GetName(typeof(JetConnectionState), DeviceConnectionState));
                }


                public DirectoryInfo ProjectConfigDir
                {
                    get { return _projectContext.ProjectConfigOutputDir; }
                }

                public DirectoryInfo ProjectConfigTempDir
                {
                    get { return _projectContext.ProjectConfigMotionTempDir; }
                }

                public string RemoteParameterFile
                {
                    // An empty string is returned as the remote parameter file.
                    get { return String.Empty; }
                }

                // Parameter file names are: unit name + extension
                public string GetFileName(ParameterFile.FileTarget target)
                {
                    // Every target yields an empty string.
                    return String.Empty;
                }

                public IAxisSetupDataModel AxisSetupDataModel
                {
                    // Any access throws NotImplementedException, so commands used with this
                    // context must not read this property.
                    get { throw new NotImplementedException("Cannot be used for BNEC"); }
                }
                
                /// <summary>
                /// Same module as JetModule; both read from the data model on each access.
                /// </summary>
                public IJetModule Module
                {
                    get { return _dataModel.JetModule; }
                }

                public ISetupDataSource DataSource
                {
                    get { return _dataSource; }
                }

                /// <summary>
                /// Resolved through the project's hardware configuration on each access.
                /// </summary>
                public IController Controller => _projectContext.HardwareConfig.Controller;


                #endregion

            }
        }

    }

}
