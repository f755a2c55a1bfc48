/*
 * Provides the base for a module setup dialog. It reads its options from the registry, binds the
 * dialog to a module and project, saves and restores the format and temporary parameter files, and
 * switches between online and offline mode. SetHardware is the entry point: it saves the files of
 * the previous binding, stops the old file watcher, stores the module and project context, lets
 * the subclass configure the data model, loads both files, picks a start page and starts watching
 * *.wsp files. The selected page is kept in the data item "VIRT.Config.CurrentPage". ShowTopic
 * writes the page ID into it, and changes to it are shown again on the UI thread. SetSetupMode
 * hands GoOnline or GoOffline to an OnlineOfflineManager, which runs one switch at a time on a
 * background thread and keeps only the latest request waiting.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Solnolia.Common;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Common.Hardware;
using System.Diagnostics;

namespace Solnolia.Motion.Setup.Controls
{
    /// <summary>
    /// Only holds the nested types; it has no members of its own.
    /// </summary>
    public class SetupBase
    {
        #region setup settings

        /// <summary>
        /// Each property reads the registry again on every access, so nothing is cached.
        /// </summary>
        class Settings
        {
            #region setting options

            /// <summary>
            /// True, if the last setup page is loaded
            /// </summary>
            public static bool LoadLastPage
            {
                get { return IsOptionEnabled("LoadLastPage", true); }
            }

            /// <summary>
            /// True, if the changes of the online parameters are saved after each change. Changing this option requires a restart of the setup dialog.
            /// </summary>
            public static bool SaveTempOfflineFile
            {
                get { return IsOptionEnabled("SaveTempOfflineFile", true); }
            }

            #endregion

            #region helper

            /// <summary>
            /// Returns true if an "enabled" motion setup option is set in the registry.
            /// </summary>
            /// <param name="option">Option name</param>
            /// <returns>Returns true or false</returns>
            private static bool IsOptionEnabled( string option, bool defaultValue )
            {
                // The default is passed as "yes" or "no", so a missing entry gives back the
                // caller's default through the same comparison below.
                string value = RegistryHelper.GetTypedValue<string>( "Motion", option, defaultValue ? "yes" : "no" );
                value = value.ToLowerInvariant();
                // Only "yes" or "true" count as enabled, in any letter case: "TRUE" becomes "true"
                // and gives true, while "1" or "on" give false.
                return value.Equals( "yes" ) || value.Equals( "true" );
            }

            #endregion
        }

        #endregion

        #region ModuleSetupBase

        /// <summary>
        /// SetupBase class for JetModules
        /// </summary>
        public abstract class ModuleSetupBase : SetupContainerBase
        {
            #region private member

            /// <summary>
            /// One manager per dialog, so the online and offline switches of this dialog never run
            /// at the same time.
            /// </summary>
            private readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();
            /// <summary>
            /// Holds the ID of the shown page; SetHardware also matches it against topic names when
            /// no ID matches.
            /// </summary>
            private readonly IJetDataItem<string> _currentPage;
            /// <summary>
            /// Created at the end of SetHardware and torn down before the next binding and on
            /// disposal.
            /// </summary>
            private FileSystemWatcher _fileWatcher = null;
            /// <summary>
            /// Built from the project context in SetHardware and refreshed whenever a *.wsp file
            /// changes.
            /// </summary>
            private ApiReference _apiReference = null;

            #endregion

            #region abstract methods/props

            protected abstract string GetTitle();

            /// <summary>
            /// Called by SetHardware after JetModule and ProjectContext are set, so Controller is
            /// available; deviceId is -1 when no device was found.
            /// </summary>
            protected abstract void ConfigureDataModel( Solnolia.Common.Hardware.IController controller,
                                                        Solnolia.Common.Hardware.IJetModule setupObject,
                                                        int deviceId,
                                                        ApiReference apiRef );

            /// <summary>
            /// Forces the first page in SetHardware and decides the result of IsValid.
            /// </summary>
            protected abstract bool IsValidHardwareConfig { get; }

            #region load/save format file, temp online/offline file

            public abstract void LoadFormatFile();
            public abstract void SaveFormatFile();

            /// <summary>
            /// Loaded in SetHardware and after leaving setup mode; saved on disposal, before
            /// entering setup mode and when the empty topic is shown.
            /// </summary>
            protected abstract void LoadTempParameterFile();
            protected abstract void SaveTempParameterFile();

            /// <summary>
            /// GoOffline calls this only when the SaveTempOfflineFile option is off.
            /// </summary>
            protected abstract void CopyOnlineToOffline();

            #endregion

            #endregion

            #region c'tor

            /// <summary>
            /// The data model must supply a string data item under this name, or the cast throws
            /// InvalidCastException; the handler attached here is removed in OnDisposed.
            /// </summary>
            protected ModuleSetupBase( ISetupDataModel dataModel )
            {
                DataModel = dataModel;

                IJetDataItemGroup settings = DataModel.CreateGroup( "*Setup-ConfigSettings*" );
                _currentPage = (IJetDataItem<string>)settings.GetDataItem( "VIRT.Config.CurrentPage" );
                _currentPage.ValueChanged += new ValueChangedEventHandler( OnCurrentPageChanged );
            }

            #endregion

            #region public

            /// <summary>
            /// True if all online changes should be stored in a temporary offline file
            /// </summary>
            protected bool SaveTempOfflineFile
            {
                // Comes from the registry on each read, and the option text says a change needs a
                // restart of the dialog.
                get { return Settings.SaveTempOfflineFile; }
            }

            #endregion

            #region private

            private void OnCurrentPageChanged( object sender, ValueChangedEventArgs e )
            {
                OnCurrentPageChanged( _currentPage.Value );
            }

            /// <summary>
            /// Matches by ID only; a value that names no topic is ignored.
            /// </summary>
            private void OnCurrentPageChanged( string topicId )
            {
                var topic = Topics.FirstOrDefault( ( t ) => { return object.Equals( t.ID, topicId ); } );
                if( topic != null )
                {
                    // When a window handle exists the page is shown later through BeginInvoke on
                    // the UI thread, because the value change can come from another thread;
                    // without a handle it is shown directly.
                    if( InvokeRequired || IsHandleCreated )
                    {
                        // ShowTopicBase is used here because, unlike ShowTopic, it does not write
                        // the ID back into _currentPage.
                        BeginInvoke( new System.Windows.Forms.MethodInvoker( () => ShowTopicBase( topic ) ) );
                    }
                    else
                    {
                        ShowTopicBase( topic );
                    }
                }
            }

            /// <summary>
            /// The handler is removed first, then the base is disposed. The files are saved only if
            /// a module was bound, each in its own try so that one failure does not skip the other,
            /// and the watcher is stopped last.
            /// </summary>
            protected override void OnDisposed( object sender, EventArgs args )
            {
                // A new delegate for the same target and method is equal to the one that was
                // added, so this removes it.
                _currentPage.ValueChanged -= new ValueChangedEventHandler( OnCurrentPageChanged );

                base.OnDisposed( sender, args );

                // Both are null until SetHardware has run, so an unbound dialog saves nothing.
                if( this.JetModule != null && this.ProjectContext != null )
                {
                    // save formattable
                    try
                    {
                        SaveFormatFile();
                    }
                    catch( Exception ex )
                    {
                        Trace.TraceError( "Saving format file failed. " + ex.ToString() );
                    }

                    // save temple parameter file
                    try
                    {
                        SaveTempParameterFile();
                    }
                    catch( Exception ex )
                    {
                        Trace.TraceError( "Saving temp da/ini file failed. " + ex.ToString() );
                    }
                }

                try
                {
                    // switch off file watcher
                    if( _fileWatcher != null )
                    {
                        // Turning events off before Dispose stops further Changed callbacks into a
                        // dialog that is going away.
                        _fileWatcher.EnableRaisingEvents = false;
                        _fileWatcher.Dispose();
                        _fileWatcher = null;
                    }
                }
                catch( Exception ex )
                {
                    Trace.TraceError( "Terminating file watcher failed. " + ex.ToString() );
                }
            }

            /// <summary>
            /// A null topic is replaced by EmptyTopic. The format file is saved after every show,
            /// but the temporary parameter file only for the empty topic. If saving throws after
            /// the base showed the page, the warning is logged and true is still returned.
            /// </summary>
            bool ShowTopicBase( SetupTopic topic )
            {
                topic = topic ?? SetupTopic.EmptyTopic;

                bool result = false;

                try
                {
                    result = base.ShowTopic( topic );

                    SaveFormatFile();
                    if( object.Equals( topic, SetupTopic.EmptyTopic ) )
                        SaveTempParameterFile();
                }
                catch( Exception ex )
                {
                    Trace.TraceWarning( string.Format( "Failed to show setup page '{0}'.\n{1}", topic.ID, ex ) );
                }

                return result;
            }

            /// <summary>
            /// Unlike ShowTopicBase, a null topic is passed on as it is, and on success the topic
            /// ID is stored in _currentPage so it can be restored later. If SaveFormatFile throws,
            /// the ID is not stored, but the result can still be true.
            /// </summary>
            protected override bool ShowTopic( SetupTopic topic )
            {
                bool result = false;

                try
                {
                    result = base.ShowTopic( topic );

                    SaveFormatFile();
                    if( topic == null || topic.Equals( SetupTopic.EmptyTopic ) )
                        SaveTempParameterFile();

                    if( result && topic != null )
                    {
                        _currentPage.Value = topic.ID;
                    }
                }
                catch( Exception ex )
                {
                    Trace.TraceWarning( string.Format( "Failed to show setup page '{0}'.\n{1}", topic == null ? "<null>" : topic.Name, ex ) );
                }

                return result;
            }

            #endregion

            #region base class overrides

            public override void SetHardware( IJetModule setupObject, IProjectContext projectContext )
            {
                // When the factory declines the module, the method returns and the dialog keeps
                // its current binding.
                if( !SetupFactory.ShowMotionSetupDotNet( setupObject ) )
                    return;

                // save formattable
                if( this.ProjectContext != null )
                {
                    try
                    {
                        SaveFormatFile();
                    }
                    catch( Exception ex )
                    {
                        Trace.TraceError( "Saving format file failed. " + ex.ToString() );
                    }
                }

                try
                {
                    // switch off file watcher
                    if( _fileWatcher != null )
                    {
                        _fileWatcher.EnableRaisingEvents = false;
                        _fileWatcher.Dispose();
                        _fileWatcher = null;
                    }
                }
                catch( Exception ex )
                {
                    Trace.TraceWarning( "Terminating file watcher failed: " + ex.Message );
                }

                // These must be set before ConfigureDataModel, because Controller is read through
                // ProjectContext.
                this.JetModule = setupObject;
                this.ProjectContext = projectContext;
                _apiReference = new ApiReference( projectContext );

                int deviceId = GetDeviceID( projectContext, setupObject );
                ConfigureDataModel( this.Controller, setupObject, deviceId, _apiReference );

                // load online/offline temporary file
                try
                {
                    // The temporary parameter file is loaded before the format file; failures of
                    // either are logged and not thrown.
                    LoadTempParameterFile();
                }
                catch( Exception ex )
                {
                    Trace.TraceError( "Loading temp da/ini file failed. " + ex.ToString() );
                }

                #region load formattable

                try
                {
                    LoadFormatFile();
                }
                catch( Exception ex )
                {
                    Trace.TraceError( "Loading format file failed." + ex.ToString() );
                }

                #endregion

                OnModuleChanged();

                if( this.HeaderPanel is SetupHeaderBase )
                {
                    var derrivedPanel = (SetupHeaderBase)this.HeaderPanel;
                    // The title is set only when the header panel derives from SetupHeaderBase.
                    derrivedPanel.Title = GetTitle();
                }

                #region select setup page

                SetupTopic currentTopic = SetupTopic.EmptyTopic;
                try
                {
                    // The ID is tried first, then the name. A stored value "Axis1" selects the
                    // topic with ID "Axis1", and only if none has that ID, the topic named
                    // "Axis1".
                    currentTopic = Topics.FirstOrDefault( ( t ) => { return object.Equals( t.ID, _currentPage.Value ); } ) ??       // new version with ID
                                    Topics.FirstOrDefault( ( t ) => { return object.Equals( t.Name, _currentPage.Value ); } );      // old version with page name
                }
                catch( Exception ex )
                {
                    Trace.TraceError( "Could not get current page." + ex.ToString() );
                }

                // An invalid hardware setup always opens the first topic, whatever LoadLastPage
                // says; with no topics the else branch is checked.
                if( !this.IsValidHardwareConfig && Topics.Any() )
                {
                    this.ShowTopic( Topics.First() );
                }
                else if( !object.Equals( currentTopic, SetupTopic.EmptyTopic ) && Settings.LoadLastPage )
                {
                    this.ShowTopic( currentTopic );
                }

                #endregion

                #region add FileSystemWatcher for *.wsp file changes

                // Only the project root is watched, for last-write changes to *.wsp files; Changed
                // events come in on a thread-pool thread.
                _fileWatcher = new FileSystemWatcher();
                _fileWatcher.Path = projectContext.ProjectRootDir.FullName;
                _fileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                _fileWatcher.Filter = "*.wsp";
                _fileWatcher.Changed += new FileSystemEventHandler( OnWspFileChanged );
                _fileWatcher.EnableRaisingEvents = true;

                #endregion
            }

            private int GetDeviceID( IProjectContext projectContext, IJetModule jetModule )
            {
                // The module is used as the device when it is one; otherwise the device with the
                // same name is looked up on the main controller, and -1 is returned when none is
                // found.
                IDevice device = jetModule as IDevice ?? projectContext.HardwareConfig.MainController.FindDeviceByName( jetModule.Name );
                if( device == null )
                    return -1;
                return device.DeviceID;
            }

            /// <summary>
            /// Runs on the watcher's thread, and one save can raise several Changed events, so
            /// Update can run more than once for a single write.
            /// </summary>
            void OnWspFileChanged( object source, FileSystemEventArgs e )
            {
                if( _apiReference != null )
                {
                    _apiReference.Update();
                }
            }

            protected override bool IsValid( out ErrorPageInfo errorPageInfo )
            {
                var result = IsValidHardwareConfig;
                // The message is built only when the setup is invalid; for example module "X" on
                // controller "Y" gives "'X' is not supported by 'Y'". In that case Controller must
                // not be null.
                var errorMessage = ( result ) ? string.Empty : string.Format( "'{0}' is not supported by '{1}'", JetModule.Name, this.Controller.Name );

                // An ErrorPageInfo is returned in both cases; when valid it carries an empty
                // message.
                errorPageInfo = new ErrorPageInfo( this.RootTopicName, string.Empty, 120832, errorMessage, MotionResources.Strings );
                return result;
            }

            #endregion

            #region properties

            public IJetModule JetModule { get; private set; }
            protected IProjectContext ProjectContext { get; private set; }
            /// <summary>
            /// Only valid after SetHardware, since ProjectContext is null before that.
            /// </summary>
            protected DirectoryInfo OutputDir
            {
                get { return ProjectContext.ProjectConfigOutputDir; }
            }

            protected DirectoryInfo IntermediateDir
            {
                get { return ProjectContext.ProjectConfigOutputDir; }
            }

            protected IHardwareConfiguration HardwareConfiguration
            {
                get { return ProjectContext.HardwareConfig; }
            }

            protected IController Controller
            {
                // Null when the project has no hardware configuration, but a null ProjectContext
                // throws.
                get { return HardwareConfiguration != null ? HardwareConfiguration.Controller : null; }
            }

            #endregion

            #region methods

            protected System.Windows.Forms.DialogResult ShowMessage( string text, System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK )
            {
                // The dialog is owned by this control and always has the caption "Module Setup";
                // the buttons default to OK only.
                return CustomDialog.Instance.Show(
                    this,
                    text,
                    "Module Setup",
                    buttons,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    CustomDialog.MessageType.None );
            }

            #endregion

            #region IOnlineOffline impl

            /// <summary>
            /// The mode is not switched here: GoOnline for true or GoOffline for false is queued on
            /// the manager. IsSetupModeActive is set right after queuing, so it can change before
            /// the queued switch has run.
            /// </summary>
            public override void SetSetupMode( bool setupMode )
            {
                _onOffMgr.SetAction( setupMode ? new Action( GoOnline ) : new Action( GoOffline ) );

                var setupDataModel = DataModel as AxisSetupDataModel;
                if( setupDataModel != null )
                {
                    setupDataModel.IsSetupModeActive = setupMode;
                }
            }

            /// <summary>
            /// Runs on the manager's thread and does nothing unless setup mode is active.
            /// </summary>
            void GoOffline()
            {
                if( !IsSetupMode )
                    return;

                // When the option is on, online changes are already kept in the temporary file, so
                // the copy is done only when it is off.
                if( !Settings.SaveTempOfflineFile )
                    CopyOnlineToOffline();

                base.SetSetupMode( false );
                // load temp. parameter file
                try
                {
                    // The temporary file is loaded only after setup mode has been left.
                    LoadTempParameterFile();
                }
                catch( Exception ex )
                {
                    Trace.TraceWarning( "Failed to load temp parameter file. " + ex.ToString() );
                }

            }

            /// <summary>
            /// Runs on the manager's thread. It does nothing if setup mode is already active, and
            /// it saves the temporary file before entering it.
            /// </summary>
            void GoOnline()
            {
                if( IsSetupMode )
                    return;

                // save temp. parameter file
                try
                {
                    SaveTempParameterFile();
                }
                catch( Exception ex )
                {
                    Trace.TraceWarning( "Failed to save temp parameter file. " + ex.ToString() );
                }

                base.SetSetupMode( true );
            }

            #endregion
        }

        #endregion ModuleSetupBase

        /// <summary>
        /// Runs online and offline switches one at a time on its own thread and keeps at most one
        /// request waiting.
        /// </summary>
        class OnlineOfflineManager
        {
            private readonly object _syncLock = new object();

            private Thread _executionThread;
            private Action _currentAction;
            private Action _nextAction;

            /// <summary>
            /// True only while an action is running and another is waiting.
            /// </summary>
            public bool IsBusy { get { return _currentAction != null && _nextAction != null; } }

            /// <summary>
            /// A request equal to the running action clears the waiting one: with GoOnline running
            /// and GoOffline waiting, a new GoOnline drops GoOffline. A different request replaces
            /// the waiting one, and a repeat of the waiting one changes nothing. ExecuteAction is
            /// called in every case.
            /// </summary>
            public void SetAction( Action action )
            {
                lock( _syncLock )
                {
                    if( action == _currentAction )
                    {
                        _nextAction = null;
                        Trace.TraceInformation( "Motion Setup: '{0}' already in execution", action.Method.Name );
                    }
                    else if( action != _nextAction )
                    {
                        _nextAction = action;
                        Trace.TraceInformation( "Motion Setup: '{0}'", action.Method.Name );
                    }
                    else
                    {
                        Trace.TraceInformation( "Motion Setup: '{0}' ready for execution", action.Method.Name );
                    }
                }

                ExecuteAction();
            }

            void ExecuteAction()
            {
                // The check outside the lock skips locking while a thread runs; the second check
                // under the lock makes sure no more than one thread is started.
                if( _executionThread == null )
                {
                    lock( _syncLock )
                    {
                        if( _executionThread == null )
                        {
                            if( _nextAction != null )
                            {
                                // The waiting action moves into the running slot, so requests that
                                // arrive later wait behind it.
                                _currentAction = _nextAction;
                                _nextAction = null;

                                _executionThread = new Thread( PerformAction );
                                _executionThread.Name = "AsyncOnlineOffline";
                                // As a background thread it does not keep the process alive.
                                _executionThread.IsBackground = true;
                                _executionThread.Start();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Exceptions from the action are swallowed. The finally block still clears the running
            /// action and frees the thread slot.
            /// </summary>
            void PerformAction()
            {
                try
                {
                    // Read without the lock, because it is set before the thread starts and
                    // cleared only in the finally block below.
                    _currentAction();
                }
                catch
                {
                }
                finally
                {
                    // Clearing both fields under the lock and then calling ExecuteAction starts
                    // any request that was queued while this action ran.
                    lock( _syncLock )
                    {
                        _currentAction = null;
                        _executionThread = null;
                    }

                    ExecuteAction();
                }
            }
        }
    }
}
