/*
 * Provides four WPF commands that move motion-controller parameter files between local disk, the
 * object's parameters and the controller's file system. Each command receives an
 * ILoadSaveInteraction as its Execute parameter, which it uses for file choice and messages. It
 * works through ICommandContext, which supplies the object class and ID, local and remote file
 * paths, connection settings and the local load, save and read operations.
 * ParameterFileCommandBase holds the shared steps: CheckParameterFile validates version and object
 * ID, and the transfer helpers each connect through ExecuteRemote and disconnect afterwards. Load
 * and Download validate a file before sending it, Save writes locally and then offers a download,
 * and Upload copies the controller file to disk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.ViewModel
{
    internal class McxParameterFileCommands
    {
        /// <summary>
        /// One context shared by all four commands; it is also passed to the base class as the item
        /// provider.
        /// </summary>
        private readonly ICommandContext _cmdContext;

        internal McxParameterFileCommands(ICommandContext cmdContext)
        {
            _cmdContext = cmdContext;

            // The commands are built once here and exposed unchanged through the get-only
            // properties below.
            CmdLoadParameterFile = new LoadParameterFile(_cmdContext);
            CmdSaveParameterFile = new SaveParameterFile(_cmdContext);
            CmdDownloadParameterFile = new DownloadParameterFile(_cmdContext);
            CmdUploadParameterFile = new UploadParameterFile(_cmdContext);
        }

        public ICommand CmdLoadParameterFile { get; }

        public ICommand CmdSaveParameterFile { get; }

        public ICommand CmdDownloadParameterFile { get; }

        public ICommand CmdUploadParameterFile { get; }

        /// <summary>
        /// Suffix 0 names the object's regular remote file, used by download and upload. Suffix -1
        /// names the temporary remote file that LoadParameterFile deletes after the controller has
        /// loaded it.
        /// </summary>
        internal interface ICommandContext : IItemProvider
        {
            MCObjectClass Class { get; }

            int ObjectID { get; }

            string LocalParameterFile { get; }

            string LocalParameterFileDownloaded { get; }

            string GetRemoteParameterFile(int suffix);

            JetConnectionParam ConnectionParam { get; }

            void LoadFromFile(FileInfo fileName);

            void SaveToFile(FileInfo fileName);

            McxParameterFileBase.ParamFileContent ReadFile(FileInfo fileName);
        }

        /// <summary>
        /// GetSourceFile and GetTargetFile return null to cancel, and Proceed returns false to
        /// stop. Every command returns quietly in those cases.
        /// </summary>
        public interface ILoadSaveInteraction
        {
            string GetSourceFile(string fileName);

            string GetTargetFile(string fileName);

            void Confirm(MessageType msgType, string message);

            bool Proceed(MessageType msgType, string message);
        }

        public enum MessageType
        {
            Information = 1,
            Question = 2,
            Exclamation = 3,
            Critical = 4
        }

        private abstract class ParameterFileCommandBase : McxCommandBase
        {
            /// <summary>
            /// Same 1.19 that McxParameterFileBase writes, so files from this program pass the
            /// version check without a prompt.
            /// </summary>
            private static readonly Version FILE_VERSION = new Version(1, 19);

            protected readonly ICommandContext _cmdContext;
            /// <summary>
            /// A fixed name, so each object-ID patch overwrites the previous patched copy next to
            /// LocalParameterFileDownloaded.
            /// </summary>
            protected const string TMP_FILENAME = "MCTemp.ini";

            protected ParameterFileCommandBase(ICommandContext cmdContext, HashSet<OperatingMode> opModes, HashSet<OperatingState> opStates)
                : base(cmdContext.Class, cmdContext, opModes, opStates)
            {
                _cmdContext = cmdContext;
                UpdateCanExecute();
            }

            protected override bool IsExecutable()
            {
                // Offline, the command is always executable. Online, the base check applies with
                // the mode and state sets that each command passes in.
                return !IsOnline || base.IsExecutable();
            }

            /// <summary>
            /// Returns the file to use, a patched temporary copy, or null to abort. The checks run
            /// in order: missing version aborts with a message, a newer version asks, and an object
            /// mismatch asks and then patches. Example: with context Axis 2 and a file for Axis 5,
            /// confirming writes MCTemp.ini with [5] replaced by [2]. Patching changes only the ID,
            /// so a file whose first entry has another class keeps its tags.
            /// </summary>
            protected FileInfo CheckParameterFile(ILoadSaveInteraction loadSaveInteraction, FileInfo paramFile)
            {
                var fileContent = _cmdContext.ReadFile(paramFile);

                if (fileContent.version == null)
                {
                    string noVersionInfo = MotionResources.Strings.GetString(70102);
                    loadSaveInteraction.Confirm(MessageType.Exclamation, noVersionInfo);
                    return null;
                }

                // Only a strictly newer file prompts: "1.20" compares above 1.19, while 1.19 and
                // older pass silently.
                if (fileContent.version.CompareTo(FILE_VERSION) > 0)
                {
                    string parameterFileTooNew = MotionResources.Strings.GetString(70122);
                    if (!loadSaveInteraction.Proceed(MessageType.Exclamation, parameterFileTooNew))
                        return null;
                }

                // A file whose first line could not be recognised reports (Setup, -1) and so
                // always reaches this prompt.
                if (!Equals(new McxObjectUID(_cmdContext.Class, _cmdContext.ObjectID), fileContent.mcxObject))
                {
                    string wrongMcxObjectCaption = MotionResources.Strings.GetString(70132);
                    if (!loadSaveInteraction.Proceed(MessageType.Question, wrongMcxObjectCaption))
                        return null;

                    FileInfo patchedFile = new FileInfo(
                            Path.Combine(Path.GetDirectoryName(_cmdContext.LocalParameterFileDownloaded) ?? string.Empty, TMP_FILENAME));
                    McxParameterFileBase.PatchObjectID(paramFile, _cmdContext.ObjectID, patchedFile);
                    return patchedFile;
                }

                return paramFile;
            }

            /// <summary>
            /// Reports every outcome, including exceptions, through the interaction, so callers
            /// never see a failure. The file is copied to LocalParameterFileDownloaded only after
            /// the transfer succeeds. Online, askForTransferToRegister decides between offering to
            /// load the file into the object's parameters and showing a plain success message.
            /// </summary>
            protected void Download(ILoadSaveInteraction loadSaveInteraction, FileInfo paramFile, bool askForTransferToRegister)
            {
                try
                {
                    string remoteFile = _cmdContext.GetRemoteParameterFile(0);
                    // An existing remote file is overwritten only after the user agrees.
                    if (RemoteExists(remoteFile))
                    {
                        string abortLoadingCaption = MotionResources.Strings.GetString(72006);
                        if (!loadSaveInteraction.Proceed(MessageType.Question, abortLoadingCaption))
                            return;
                    }

                    // just download it
                    Download(paramFile, remoteFile);

                    // Overwrites the previous copy so it mirrors what was last sent.
                    File.Copy(paramFile.FullName, _cmdContext.LocalParameterFileDownloaded, true);

                    if (IsOnline)
                    {
                        // download complete: ask for loading of it into the register (if asked)
                        if (askForTransferToRegister)
                        {
                            string askForLoadingCaption = MotionResources.Strings.GetString(72020);
                            if (loadSaveInteraction.Proceed(MessageType.Question, askForLoadingCaption))
                            {
                                _cmdContext.LoadFromFile(paramFile);
                            }
                        }
                        else
                        {
                            string okCaption = MotionResources.Strings.GetString(50050);
                            loadSaveInteraction.Confirm(MessageType.Information, okCaption);
                        }
                    }
                    else
                    {
                        string loadInformation = MotionResources.Strings.GetString(72021);
                        loadSaveInteraction.Confirm(MessageType.Information, loadInformation);
                    }
                }
                catch (Exception ex)
                {
                    loadSaveInteraction.Confirm(MessageType.Exclamation, ex.Message);
                }
            }

            /// <summary>
            /// Throws when the remote file is missing. Otherwise success means the local file
            /// exists and is not empty after the transfer.
            /// </summary>
            protected bool Upload(string remoteFile, FileInfo localFile)
            {
                Func<IJet32Adapter, bool> action = jet32 =>
                {
                    if (!jet32.FileSystem.Exists(remoteFile))
                    {
                        throw new ApplicationException(string.Format(MotionResources.Strings.GetString(70117), remoteFile));
                    }

                    jet32.FileSystem.Upload(remoteFile, localFile);

                    return localFile.Exists && localFile.Length > 0;
                };

                return ExecuteRemote(action);
            }

            /// <summary>
            /// Always returns normally on success; transfer errors surface as exceptions from the
            /// adapter or ExecuteRemote.
            /// </summary>
            protected void Download(FileInfo localFile, string remoteFile)
            {
                Func<IJet32Adapter, bool> action = jet32 =>
                {
                    // download current parameters into file
                    jet32.FileSystem.Download(localFile, remoteFile);
                    return true;
                };

                ExecuteRemote(action);
            }

            protected void RemoteDelete(string remoteFile)
            {
                // The Boolean from Delete is returned by ExecuteRemote and then discarded.
                Func<IJet32Adapter, bool> action = jet32 => jet32.FileSystem.Delete(remoteFile);

                ExecuteRemote(action);
            }

            /// <summary>
            /// Builds a new communication object on each call's connection and asks the controller
            /// to load the file with this suffix into the context's object.
            /// </summary>
            protected void RemoteLoadParamFromFile(int suffix)
            {
                Func<IJet32Adapter, bool> action = jet32 =>
                {
                    McxCommunication comm = new McxCommunication(new McxConnection(jet32));
                    comm.LoadParameterFile(_cmdContext.Class, _cmdContext.ObjectID, new LoadFromFileParam { suffix = suffix });

                    return true;
                };

                ExecuteRemote(action);
            }

            protected void RemoteSaveParamToFile(int suffix)
            {
                Func<IJet32Adapter, bool> action = jet32 =>
                {
                    McxCommunication comm = new McxCommunication(new McxConnection(jet32));
                    comm.SaveParameterFile(_cmdContext.Class, _cmdContext.ObjectID, new SaveToFileParam { suffix = suffix });

                    return true;
                };

                ExecuteRemote(action);
            }

            private bool RemoteExists(string remoteFile)
            {
                return ExecuteRemote(jet32 => jet32.FileSystem.Exists(remoteFile));
            }

            /// <summary>
            /// Connects, and requires the Port state or throws with a resource message. Disconnect
            /// runs in finally, and its errors are swallowed so they cannot replace the action's
            /// result or exception.
            /// </summary>
            private T ExecuteRemote<T>(Func<IJet32Adapter, T> action)
            {
                IJet32Adapter jet32 = Jet32Adapter.Get(_cmdContext.ConnectionParam);
                jet32.Connect();
                if (jet32.ConnectionState != JetConnectionState.Port)
                {
                    throw new ApplicationException(MotionResources.Strings.GetString(70104));
                }

                try
                {
                    return action(jet32);
                }
                finally
                {
                    try { jet32.Disconnect(); }
                    catch { }
                }
            }
        }

        private class LoadParameterFile : ParameterFileCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Inactive };
            /// <summary>
            /// Only the Disabled state is listed, so loading is offered just while the object is
            /// disabled.
            /// </summary>
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Disabled };

            public LoadParameterFile(ICommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
            }

            /// <summary>
            /// The parameter must be an ILoadSaveInteraction, because otherwise the first call on
            /// it throws. The file is loaded locally first and only then pushed to the controller,
            /// so a failed transfer leaves the local load in place.
            /// </summary>
            public override void Execute(object parameter)
            {
                ILoadSaveInteraction loadSaveInteraction = parameter as ILoadSaveInteraction;

                string sourceFile = loadSaveInteraction.GetSourceFile(_cmdContext.LocalParameterFile);
                if (sourceFile == null)
                    return;

                // An online object that is not disabled is refused before any file is read.
                if (IsOnline && !IsDisabled)
                {
                    string confirmMessage = MotionResources.Strings.GetString(72014);
                    loadSaveInteraction.Confirm(MessageType.Exclamation, confirmMessage);
                    return;
                }

                FileInfo fileInfo;
                fileInfo = CheckParameterFile(loadSaveInteraction, new FileInfo(sourceFile));
                if (fileInfo == null)
                    return;

                _cmdContext.LoadFromFile(fileInfo);
                if (IsOnline)
                {
                    // Uses the temporary remote file (suffix -1) so the object's regular remote
                    // file is left untouched.
                    string tempFile = _cmdContext.GetRemoteParameterFile(-1);

                    try
                    {
                        Download(fileInfo, tempFile); // Download File

                        RemoteLoadParamFromFile(-1); // load file on the controler

                        // cleanup the internal temp parameter file
                        try
                        {
                            // A failed delete is only logged, and the success message is still
                            // shown.
                            RemoteDelete(tempFile);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }

                        // and inform the user
                        loadSaveInteraction.Confirm(MessageType.Information, MotionResources.Strings.GetString(50058));
                    }
                    catch (Exception ex)
                    {
                        // Transfer errors are written to the console and reported to the user.
                        Console.WriteLine(ex);
                        loadSaveInteraction.Confirm(MessageType.Exclamation, ex.Message);
                    }
                }

                // cleanup
                if (Equals(sourceFile, TMP_FILENAME))
                {
                    File.Delete(sourceFile);
                }
            }
        }

        private class SaveParameterFile : ParameterFileCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Inactive };
            /// <summary>
            /// Save is allowed in every listed state, because it only reads values and offers the
            /// download separately.
            /// </summary>
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Disabled, OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.Suspended, OperatingState.EnabledError, OperatingState.DisabledError };

            public SaveParameterFile(ICommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
            }

            /// <summary>
            /// The local save comes first, then a copy to LocalParameterFileDownloaded, then the
            /// offer to download with the register-load question enabled.
            /// </summary>
            public override void Execute(object parameter)
            {
                ILoadSaveInteraction loadSaveInteraction = parameter as ILoadSaveInteraction;

                string targetFile = loadSaveInteraction.GetTargetFile(_cmdContext.LocalParameterFile);
                    if (targetFile == null)
                        return;

                    _cmdContext.SaveToFile(new FileInfo(targetFile));
                File.Copy(targetFile, _cmdContext.LocalParameterFileDownloaded, true);

                string loadIntoControllerCaption = MotionResources.Strings.GetString(72003);
                if (loadSaveInteraction.Proceed(MessageType.Question, loadIntoControllerCaption))
                {
                    Download(loadSaveInteraction, new FileInfo(targetFile), true);
                }
            }
        }

        private class DownloadParameterFile : ParameterFileCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Inactive };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState> { OperatingState.Disabled, OperatingState.Enabled, OperatingState.EnabledRunning, OperatingState.Suspended, OperatingState.EnabledError, OperatingState.DisabledError };

            public DownloadParameterFile(ICommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
            }

            public override void Execute(object parameter)
            {
                ILoadSaveInteraction loadSaveInteraction = parameter as ILoadSaveInteraction;
                DownloadFile(loadSaveInteraction);
            }

            /// <summary>
            /// A null source file means the user cancelled, and nothing is checked or sent.
            /// </summary>
            private void DownloadFile(ILoadSaveInteraction loadSaveInteraction)
            {
                string sourceFile = loadSaveInteraction.GetSourceFile(_cmdContext.LocalParameterFile);
                    if (sourceFile == null)
                        return;

                DownloadFile(loadSaveInteraction, new FileInfo(sourceFile));
            }

            private void DownloadFile(ILoadSaveInteraction loadSaveInteraction, FileInfo paramFile)
            {
                FileInfo fileInfo;
                fileInfo = CheckParameterFile(loadSaveInteraction, paramFile);
                if (fileInfo == null)
                    return;

                // Sends the checked (possibly patched) file and offers to load it into the
                // register when online.
                Download(loadSaveInteraction, fileInfo, true);
            }
        }

        private class UploadParameterFile : ParameterFileCommandBase
        {
            private static readonly HashSet<OperatingMode> opModes = new HashSet<OperatingMode> { OperatingMode.Normal, OperatingMode.Inactive };
            private static readonly HashSet<OperatingState> opStates = new HashSet<OperatingState>
            {
                OperatingState.Inactive, OperatingState.Disabled, OperatingState.Enabled, OperatingState.EnabledRunning,
                OperatingState.Suspended, OperatingState.EnabledError, OperatingState.DisabledError
            };

            public UploadParameterFile(ICommandContext cmdContext) : base(cmdContext, opModes, opStates)
            {
            }

            public override void Execute(object parameter)
            {
                ILoadSaveInteraction loadSaveInteraction = parameter as ILoadSaveInteraction;
                UploadFile(loadSaveInteraction);
            }

            protected override bool IsExecutable()
            {
                // Upload skips the online operating-mode and state check entirely, so it can run
                // whenever the command is bound.
                return true;
            }

            private void UploadFile(ILoadSaveInteraction loadSaveInteraction)
            {
                string targetFile = loadSaveInteraction.GetTargetFile(_cmdContext.LocalParameterFile);
                if (targetFile != null)
                {
                    UploadFile(loadSaveInteraction, targetFile);
                }
            }

            /// <summary>
            /// A false result from Upload shows the failure text as Critical, while exceptions show
            /// as Exclamation. A Jet32Exception adds the adapter's last error text, and both
            /// exception kinds are also traced.
            /// </summary>
            private void UploadFile(ILoadSaveInteraction loadSaveInteraction, string localTargetFile)
            {
                try
                {
                    FileInfo localFile = new FileInfo(localTargetFile);
                    string remoteFile = _cmdContext.GetRemoteParameterFile(0);
                    // just upload it
                    bool ok = Upload(remoteFile, localFile);

                    // 50050 is the same success text that Download shows when no register load is
                    // offered.
                    int resultMessageCaption = ok ? 50050 : 50051;
                    MessageType msgType = ok ? MessageType.Information : MessageType.Critical;
                    loadSaveInteraction.Confirm(msgType, MotionResources.Strings.GetString(resultMessageCaption));
                }
                catch (Jet32Exception jx)
                {
                    string message = jx.Message + "\n\n" + jx.LastErrorAsString;
                    Trace.TraceError(message);
                    loadSaveInteraction.Confirm(MessageType.Exclamation, message);
                }
                catch (Exception x)
                {
                    Trace.TraceError(x.ToString());
                    loadSaveInteraction.Confirm(MessageType.Exclamation, x.Message);
                }
            }
        }
    }
}
