/*
 * Holds the shared view model part of an MCX motion object such as an axis. It identifies the
 * object by class and ID, exposes its operating mode and state items, collects its faults and
 * messages, and offers load, save, download and upload commands for its parameter file. The
 * parameter file commands work through a nested context that derives local and remote file names
 * from the configuration and calls back into the subclass's LoadFromFile and SaveToFile.
 * McxObjectReadError watches the error and message counters, reads the entries on a background
 * task, and publishes the rebuilt list on its creator's dispatcher thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

using ErrorCategory = Solnolia.Motion.McxProxy.McxErrorDescriptor.ErrorCategory;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// This class contains all objects of a certain motion object type
    /// (i.e. axis)
    /// </summary>
    /// <typeparam name="T">Type of motion object configuration (e.g. axis)</typeparam>
    public abstract class McxMotionObjectViewModel<T> : McxObjectViewModel<T>, IMcxMotionObjectViewModel, IUpdateItems
        where T : IMcxMotionObjectConfig
    {

        /// <summary>
        /// Created last in the constructor because its context reads Config and ItemProvider from
        /// this instance.
        /// </summary>
        private readonly McxParameterFileCommands _parameterFileCommands;

        /// <summary>
        /// Form for objects without a unit configuration; passes null as unitConfig.
        /// </summary>
        protected McxMotionObjectViewModel(IMcxProjectContext mcxProjectContext, T objectConfig, McxConnection mcxConnection)
            : this(mcxProjectContext, objectConfig, null, mcxConnection)
        {
        }

        protected McxMotionObjectViewModel(IMcxProjectContext mcxProjectContext, T objectConfig, IMcxUnitConfig unitConfig, McxConnection mcxConnection)
            : base(mcxProjectContext.McxInfo, objectConfig, unitConfig, mcxConnection, mcxProjectContext.ApiReference)
        {
            ObjectUid = new McxObjectUID(objectConfig.McxClass, objectConfig.ObjectID);

            // For example, a class value of 3 gives "03", so operating mode is "MC039002" and
            // operating state is "MC039003", both fetched from the inherited _itemProvider.
            string objClassStr = string.Format("{0:00}", Convert.ToInt32(objectConfig.McxClass));
            StatusOperatingMode = _itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC" + objClassStr + "9002");
            StatusOperatingState = _itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC" + objClassStr + "9003");
            // Error data gets its own UID with the same class and ID. Its constructor throws
            // ArgumentException for classes other than Axis, Techno and Geo.
            ErrorData = new McxObjectReadError(
                new McxObjectUID(objectConfig.McxClass, objectConfig.ObjectID), mcxConnection, _itemProvider);

            // Passes this instance before construction finishes; at this point the context reads
            // only Config, ItemProvider and the parameter directory.
            var parameterFileCommandContext = new McxParameterFileCommandContext(this, mcxConnection, mcxProjectContext);
            _parameterFileCommands = new McxParameterFileCommands(parameterFileCommandContext);
        }


        /// <summary>
        /// Bridges the parameter file commands to this view model. It supplies identity, file paths
        /// and connection data, forwards item requests, and routes load and save to the view
        /// model's abstract methods.
        /// </summary>
        private class McxParameterFileCommandContext : McxParameterFileCommands.ICommandContext, IItemProvider
        {
            private readonly McxMotionObjectViewModel<T> _viewModel;
            private readonly McxConnection _mcxConnection;
            private readonly IMcxProjectContext _mcxProjectContext;

            public McxParameterFileCommandContext(McxMotionObjectViewModel<T> viewModel, McxConnection mcxConnection, IMcxProjectContext mcxProjectContext)
            {
                _viewModel = viewModel;
                _mcxConnection = mcxConnection;
                _mcxProjectContext = mcxProjectContext;
                // Class must be set before the file name below, which uses its enum name.
                Class = _viewModel.Config.McxClass;
                ObjectID = _viewModel.Config.ObjectID;
                ItemProvider = _viewModel.ItemProvider;
                // Example: class Axis with ObjectID 2 gives "MCAxis_2.ini", so the downloaded copy
                // is stored as "MCAxis_2.ini_" in the parameter directory. The local file instead
                // uses the configuration name plus ".ini".
                string mcxFileName = string.Format("MC{0}_{1}.ini",
                    Enum.GetName(typeof(MCObjectClass), Class), ObjectID);
                LocalParameterFile = Path.Combine(mcxProjectContext.ParameterFileDir.FullName, _viewModel.Config.Name + ".ini");
                LocalParameterFileDownloaded = Path.Combine(mcxProjectContext.ParameterFileDir.FullName, mcxFileName + "_");
            }

            public MCObjectClass Class { get; }

            public int ObjectID { get; }

            private IItemProvider ItemProvider { get; }

            public IMcxInfo McxInfo => _mcxProjectContext.McxInfo;

            public V GetUpdateItem<V>(string jetID) where V : IJetDataItemBase
            {
                return ItemProvider.GetUpdateItem<V>(jetID);
            }

            public McxParameterFileBase.ParamFileContent ReadFile(FileInfo fileName)
            {
                return McxParameterFileBase.ReadFile(fileName);
            }

            public string LocalParameterFile { get; }

            public string LocalParameterFileDownloaded { get; }

            public string GetRemoteParameterFile(int suffix)
            {
                // Example for class Axis, ID 2: suffix 0 gives "/Motion/MCAxis_2.ini" and suffix 1
                // gives "/Motion/MCAxis_2_Tmp1.ini".
                string suffixName = suffix == 0 ? string.Empty : string.Format("_Tmp{0}", suffix);
                return string.Format("/Motion/MC{0}_{1}{2}.ini", Enum.GetName(typeof(MCObjectClass), Class), ObjectID, suffixName);
            }

            public JetConnectionParam ConnectionParam
            {
                get { return _mcxConnection.ConnectionParam; }
            }

            public void LoadFromFile(FileInfo fileName)
            {
                // Load and save run the subclass's implementations, so the file content is decided
                // there.
                _viewModel.LoadFromFile(fileName);
            }

            public void SaveToFile(FileInfo fileName)
            {
                _viewModel.SaveToFile(fileName);
            }
        }
        
        public McxObjectUID ObjectUid { get; }

        public IJetNumericDataItem<int> StatusOperatingMode { get; }

        public IJetNumericDataItem<int> StatusOperatingState { get; }

        public IMcxMotionObjectErrorData ErrorData { get; }

        public abstract void SaveTempOfflineValues();

        public abstract ICommand CmdEnable { get; }

        public abstract ICommand CmdDisable { get; }

        public abstract ICommand CmdClearErrors { get; }

        public ICommand CmdLoadParameterFile => _parameterFileCommands.CmdLoadParameterFile;

        public ICommand CmdSaveParameterFile => _parameterFileCommands.CmdSaveParameterFile;

        public ICommand CmdDownloadParameterFile => _parameterFileCommands.CmdDownloadParameterFile;

        public ICommand CmdUploadParameterFile => _parameterFileCommands.CmdUploadParameterFile;

        /// <summary>
        /// Called to load the offline view model from a previously saved parameter file.
        /// </summary>
        protected abstract void LoadFromFile(FileInfo filename);

        /// <summary>
        /// Called to save the view models online values.
        /// (e.g. after the the axis has been disabled)
        /// </summary>
        protected abstract void SaveToFile(FileInfo filename);

        /// <summary>
        /// Describes motion object generic errors.
        /// </summary>
        public class McxObjectReadError : IMcxMotionObjectErrorData
        {
            private readonly McxObjectUID _mcxObjUID;
            private readonly Dispatcher _dispatcher;
            private readonly McxCommunication _mcxCommunication;

            /// <summary>
            /// Refilled on each update and changed only on the dispatcher thread; it also serves as
            /// the lock object for the background reads.
            /// </summary>
            private readonly ObservableCollection<MotionMessage> _errorsAndWarnings =
                new ObservableCollection<MotionMessage>();

            protected internal McxObjectReadError(McxObjectUID mcxObjUID, McxConnection mcxConnection, IItemProvider itemProvider)
            {
                _mcxObjUID = mcxObjUID;
                // Captured from the constructing thread; results computed on worker threads are
                // posted here.
                _dispatcher = Dispatcher.FromThread(System.Threading.Thread.CurrentThread);
                _mcxCommunication = new McxCommunication(mcxConnection);

                string objClassStr = string.Format("{0:00}", Convert.ToInt32(mcxObjUID.Class));
                // A change in either counter starts a full re-read on the thread pool rather than
                // on the notifying thread.
                ErrorCount = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC" + objClassStr + "9106");
                MessageCount = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC" + objClassStr + "9108");
                // Item IDs are fixed per class; any class other than Axis, Techno or Geo throws
                // ArgumentException here.
                UserError = itemProvider.GetUpdateItem<IJetIntEnumDataItem>(GetUserErrorItemID(_mcxObjUID.Class));
                ProcessError = itemProvider.GetUpdateItem<IJetIntEnumDataItem>(GetProcessErrorItemID(_mcxObjUID.Class));

                ErrorCount.ValueChanged += (src, args) => Task.Run(() => UpdateErrorsAndWarnings());
                MessageCount.ValueChanged += (src, args) => Task.Run(() => UpdateErrorsAndWarnings());
                // Stays empty until the first update has been applied.
                ErrorsAndWarningsText = string.Empty;
            }

            public IJetNumericDataItem<int> ErrorCount { get; }

            public IJetNumericDataItem<int> MessageCount { get; }

            public ObservableCollection<MotionMessage> ErrorsAndWarnings
            {
                get { return _errorsAndWarnings; }
            }

            public string ErrorsAndWarningsText { get; private set; }

            public IJetIntEnumDataItem UserError { get; }

            public IJetIntEnumDataItem ProcessError { get; }

            private string GetUserErrorItemID(MCObjectClass mcxClass)
            {
                switch (mcxClass)
                {
                    case MCObjectClass.Axis:
                        return "VIRT.MCAxis.UserError";
                    case MCObjectClass.Techno:
                        return "VIRT.MCTechno.UserError";
                    case MCObjectClass.Geo:
                        return "VIRT.MCGeo.UserError";
                    default:
                        throw new System.ArgumentException("Unexpected Mcx object class: " + mcxClass.ToString());
                }
            }

            private string GetProcessErrorItemID(MCObjectClass mcxClass)
            {
                switch (mcxClass)
                {
                    case MCObjectClass.Axis:
                        return "VIRT.MCAxis.AxisError";
                    case MCObjectClass.Techno:
                        return "VIRT.MCTechno.TechnoError";
                    case MCObjectClass.Geo:
                        return "VIRT.MCGeo.GeoError";
                    default:
                        throw new System.ArgumentException("Unexpected Mcx object class: " + mcxClass.ToString());
                }
            }

            private void UpdateErrorsAndWarnings()
            {
                // Serialises concurrent background reads; the collection itself is changed only
                // inside the dispatched action on the dispatcher thread.
                lock (_errorsAndWarnings)
                {
                    var msgList = GetErrorsAndWarnings();
                    // If no dispatcher was found for the creating thread, the result is dropped.
                    _dispatcher?.BeginInvoke(new Action(() =>
                    {
                        _errorsAndWarnings.Clear();
                        foreach (var msg in msgList)
                        {
                            _errorsAndWarnings.Add(msg);
                        }
                        // Entries built as "<prefix> 150: text\n" become separate lines joined by
                        // Environment.NewLine, with each entry's trailing newline removed by Trim.
                        ErrorsAndWarningsText = string.Join(Environment.NewLine,
                            ErrorsAndWarnings.Select(m => m.Text.Trim()));
                    }));
                }
            }

            private IEnumerable<MotionMessage> GetErrorsAndWarnings()
            {
                var errorsAndWarnings = new List<MotionMessage>();
                // When offline the list stays empty, which clears the displayed messages on the
                // next update.
                if (_mcxCommunication.IsOnline)
                {
                    try
                    {
                        MCObjectClass mcxClass = _mcxObjUID.Class;
                        int mcObjectID = _mcxObjUID.ID;

                        {   // Read Faults
                            // The count is read first, then each ID by index. For example, a count
                            // of 2 with IDs 0 and 150 adds only 150, since IDs outside 1 to 9999
                            // are skipped.
                            int errorCount = _mcxCommunication.ReadValue<int>(mcxClass, mcObjectID, 91, 6);
                            for (int i = 0; i < errorCount; ++i)
                            {
                                int errorID = _mcxCommunication.ReadValue<int>(mcxClass, mcObjectID, 91, 7, i);
                                if ((0 < errorID) && (errorID < 10000))
                                {
                                    McxErrorDescriptor ed = McxErrorDescriptor.Get(errorID);
                                    // Fault-category descriptors map to MCUserErrorFault, every
                                    // other category to MCUserErrorWarning.
                                    MotionMessage.MessageType msgType = (ed.Category == ErrorCategory.Fault) ?
                                        MotionMessage.MessageType.MCUserErrorFault : MotionMessage.MessageType.MCUserErrorWarning;
                                    errorsAndWarnings.Add(new MotionMessage(msgType,
                                        string.Format("{0} {1}: {2}\n", MotionResources.Strings.GetString("LngError"), errorID, ed.Message)));
                                }
                            }
                        }
                        {   // Read Messages
                            // Message entries are read the same way but typed as process faults or
                            // warnings.
                            int messageCount = _mcxCommunication.ReadValue<int>(mcxClass, mcObjectID, 91, 8);
                            for (int i = 0; i < messageCount; ++i)
                            {
                                int errorID = _mcxCommunication.ReadValue<int>(mcxClass, mcObjectID, 91, 9, i);
                                if ((0 < errorID) && (errorID < 10000))
                                {
                                    McxErrorDescriptor ed = McxErrorDescriptor.Get(errorID);
                                    MotionMessage.MessageType msgType = (ed.Category == ErrorCategory.Fault) ?
                                        MotionMessage.MessageType.MCProcessFault : MotionMessage.MessageType.MCProcessWarning;
                                    errorsAndWarnings.Add(new MotionMessage(msgType,
                                        string.Format("{0} {1}: {2}\n", MotionResources.Strings.GetString("LngMessage"), errorID, ed.Message)));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Entries gathered before the failure stay in the list; the exception text
                        // is appended as one MCProcessError entry.
                        errorsAndWarnings.Add(new MotionMessage(MotionMessage.MessageType.MCProcessError, ex.ToString()));
                    }
                }
                return errorsAndWarnings;
            }
        }
    }
}
