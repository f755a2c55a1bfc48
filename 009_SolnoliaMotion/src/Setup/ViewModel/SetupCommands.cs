/*
 * Provides the commands behind a motion axis setup screen. They load and save parameter files,
 * download files to the controller and upload them back, and also open settings, show help, copy
 * generated code and reset to defaults. Each command is a nested type whose ID is its type name,
 * and CreateCommand builds it by reflection from that ID. FileCommandBase holds the shared file,
 * dialog and transfer helpers, including the full load sequence. LoadSaveBase adds an enable rule
 * that compares the configured axis mechanism and modulo type with values read from a drive or an
 * MC axis. Each transfer helper connects the adapter, throws if the connection fails and
 * disconnects in a finally block.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using static Solnolia.Common.SpecialOptions.Motion;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Controls;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Resources = Solnolia.Motion.Properties.Resources;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Holds the nested command types, their string IDs and the factory that turns an ID into an
    /// initialized command.
    /// </summary>
    public class SetupCommands
    {
        #region Constructed Types
        /// <summary>
        /// Base for commands that read or write parameter files. It keeps the extended context so
        /// that subclasses can reach the owner window, data model, controller, project directories
        /// and data source.
        /// </summary>
        protected abstract class FileCommandBase : MotionCommandBase
        {
            private const bool requiresUI = true;          // Dieses Kommando ändert Daten an der Schnittstelle (z.B. Zustand)

            /// <summary>
            /// Kept as the extended interface because the base class only sees the plain command
            /// context, and these helpers need the window, directories and file names.
            /// </summary>
            protected readonly ICommandContextX CmdContext;

            protected FileCommandBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates) :
                base(cmdContext, labelNo, tooltipLabelNo, execStates, !requiresUI)
            {
                CmdContext = cmdContext;
            }
            protected override void UpdateState()
            {
                // Because && binds tighter than ||, this reads as online controller OR (offline
                // AND not in setup mode). An online controller enables the command even while
                // setup mode is active.
                CanExecute = IsControllerOnline || IsOffline && !IsSetupModeActive;
            }
            protected IWin32Window Window
            {
                get { return CmdContext.OwnerWindow; }
            }
            protected IAxisSetupDataModel AxisDataModel
            {
                get { return CmdContext.AxisSetupDataModel; }
            }
            protected IController Controller
            {
                get { return CmdContext.Controller; }
            }
            protected IAxis Axis
            {
                // The cast yields null when the context module is not an axis, and IsMC and the
                // dialog titles then dereference it. These commands therefore expect an axis
                // module.
                get { return CmdContext.Module as IAxis; }
            }
            protected DirectoryInfo OutputDir
            {
                get { return CmdContext.ProjectConfigDir; }
            }
            protected bool IsMC
            {
                get { return Axis.Info.IsMC; }
            }
            protected bool IsDisabled
            {
                get { return OperatingState == MotionOperatingStates.Disabled; }
            }
            protected ISetupDataSource DataSource
            {
                get { return CmdContext.DataSource; }
            }

            protected string GetRemoteFilePath()
            {
                return CmdContext.RemoteParameterFile;
            }
            /// <summary>
            /// Copies the file into the project's temp config directory under the given name. A
            /// read-only flag on an existing target is cleared first, because File.Copy with
            /// overwrite fails on a read-only destination. A missing directory is created first.
            /// </summary>
            protected void CreateTempFile(FileInfo originalFile, string tempFileName)
            {
                var tempFile = new FileInfo(Path.Combine(CmdContext.ProjectConfigTempDir.FullName, tempFileName));
                if (tempFile.Exists)
                    System.IO.File.SetAttributes(tempFile.FullName, File.GetAttributes(tempFile.FullName) & ~FileAttributes.ReadOnly);
                else if (!tempFile.Directory.Exists)
                    tempFile.Directory.Create();

                System.IO.File.Copy(originalFile.FullName, tempFile.FullName, overwrite: true);
            }
            /// <summary>
            /// Same pattern as CreateTempFile, but the target is the project config directory.
            /// Callers use it for the copy last sent to the controller.
            /// </summary>
            protected void CreateBackupFile(FileInfo originalFile, string backupFileName)
            {
                FileInfo file = new FileInfo(Path.Combine(OutputDir.FullName, backupFileName));
                if (file.Exists)
                    System.IO.File.SetAttributes(file.FullName, File.GetAttributes(file.FullName) & ~FileAttributes.ReadOnly);
                else if (!file.Directory.Exists)
                    file.Directory.Create();

                System.IO.File.Copy(originalFile.FullName, file.FullName, overwrite: true);
            }
            protected DialogResult ShowMessage(string text, MessageBoxButtons buttons = MessageBoxButtons.OK)
            {
                return CustomDialog.Instance.Show(Window, text, "Motion Setup", buttons, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None);
            }
            protected DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, CustomDialog.MessageType msgType)
            {
                return CustomDialog.Instance.Show(Window, text, "Motion Setup", buttons, defaultButton, msgType);
            }
            /// <summary>
            /// Reports false when the context model is not the concrete AxisSetupDataModel, because
            /// only that type exposes the setup-mode flag.
            /// </summary>
            protected bool IsSetupModeActive
            {
                get
                {
                    AxisSetupDataModel dataModel = CmdContext.AxisSetupDataModel as AxisSetupDataModel;
                    return dataModel != null && dataModel.IsSetupModeActive;
                }
            }

            /// <summary>
            /// Full load sequence. It confirms the transfer and requires the Disabled state when
            /// online, then checks the file type and its compatibility. Next it loads the file into
            /// the data model, pushes a generated copy to the controller for an online MC axis,
            /// refreshes the temp backup and reports the result. Every refusal or failure before
            /// the load returns without changing the model.
            /// </summary>
            protected void LoadFile(string filename, bool askForTransfer)
            {
                MotionParameterFile.MessageHandler messageBox = text => CustomDialog.Instance.ShowInformation(Window, text);
                FileInfo fileInfo = new FileInfo(filename);
                // The online state is read once, so the confirmation, the load mode and the final
                // message all use the same value.
                bool online = IsOnline;
                if (online)
                {
                    // Drive and MC axes get different confirmation texts. When askForTransfer is
                    // false, no confirmation is shown at all.
                    int resNo = IsMC ? 72009 : 72002;
                    if (askForTransfer && ShowMessage(ResMgr.GetString(resNo), MessageBoxButtons.OKCancel) != DialogResult.OK)
                        return;

                    // An online load runs only while the axis is Disabled. Any other state shows a
                    // message and aborts, even after the user has confirmed.
                    if (!IsDisabled)
                    {
                        resNo = 72008;
                        ShowMessage(ResMgr.GetString(resNo), MessageBoxButtons.OK);
                        return;
                    }
                }
                // Files that are not parameter files for this model are rejected with their full
                // path appended to the message.
                if (!MotionParameterFile.IsParameterFile(fileInfo, AxisDataModel))
                {
                    string msg = string.Format("{0} {1}", ResMgr.GetString(70102), fileInfo.FullName);
                    ShowMessage(msg, MessageBoxButtons.OK);
                    return;
                }

                StringBuilder incompatibilityMessage = new StringBuilder();
                if (!MotionParameterFile.IsCompatible(fileInfo, AxisDataModel, incompatibilityMessage))
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendLine(ResMgr.GetString(70133));
                    msg.AppendLine();
                    // The incompatibility text is split on both CR and LF, and empty pieces are
                    // dropped, so "A\r\nB" becomes the two bullets "- A" and "- B", each followed
                    // by a blank line.
                    foreach (string s in incompatibilityMessage.ToString().Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                    {
                        msg.AppendLine(string.Format("- {0}", s));
                        msg.AppendLine();
                    }
                    // The closing question differs for online and offline loads.
                    int resID = online ? 70111 : 70110;
                    msg.AppendLine();
                    msg.AppendLine(ResMgr.GetString(resID));
                    // No is the default button, so pressing Enter on this warning skips loading
                    // the incompatible file.
                    if (ShowMessage(msg.ToString(), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, CustomDialog.MessageType.Warning) == DialogResult.No)
                        return;
                }

                bool loadPerformed = false;
                try
                {
                    messageBox = null;
                    MotionParameterFile.Load(fileInfo, AxisDataModel, messageBox, online);
                    // For an online MC axis, loading into the model is not enough. A file
                    // generated from the loaded data must also be activated on the controller
                    // through RemoteLoadParameters.
                    if (online && AxisDataModel.Axis.Info.IsMC)
                    {
                        // The remote name includes the axis object number. For example, object 3
                        // gives "/Motion/MCAxis_3_Tmp-1.ini".
                        string remoteFile = "/Motion/MCAxis_" + Axis.ObjectNumber + "_Tmp-1.ini";
                        FileInfo updatedFile = MotionParameterFile.CreateFile(fileInfo, AxisDataModel);
                        RemoteLoadParameters(CmdContext.DataSource, updatedFile, remoteFile);
                        // The generated local copy is removed once the remote load returns. The
                        // remote copy is deleted inside RemoteLoadParameters.
                        updatedFile.Delete();
                    }
                    // Set only when neither the load nor the remote activation threw. An exception
                    // leaves it false and produces the failure message below.
                    loadPerformed = true;
                }
                catch (Exception e)
                {
                    // The exception text is shown here. The failure message further down is then
                    // shown as well, because loadPerformed stays false.
                    ShowMessage(e.Message, MessageBoxButtons.OK);
                }

                // This step follows the catch block, so the temp backup is refreshed from the
                // selected file whether or not the load succeeded.
                var tempFileName = CmdContext.GetFileName(ParameterFile.FileTarget.TempBackup);
                CreateTempFile(fileInfo, tempFileName);

                // Online success shows the success text, and any failure shows the failure text.
                // An offline success shows nothing.
                if (online && (loadPerformed))
                    ShowMessage(ResMgr.GetString(50058), MessageBoxButtons.OK);
                else if (!loadPerformed)
                    ShowMessage(ResMgr.GetString(70004), MessageBoxButtons.OK);
            }
            /// <summary>
            /// Sends a local file to the controller path. It returns false when the user declines
            /// an overwrite or a patch warning, and true after the download. It throws
            /// ApplicationException when the connection fails or the transfer throws.
            /// </summary>
            protected bool Download(FileInfo localFile, string remoteFile, bool askBeforeOverwrite)
            {
                var adapter = Jet32Adapter.Get(Controller);
                adapter.Connect();
                if (adapter.ConnectionState != JetConnectionState.Connected)
                    throw new ApplicationException(ResMgr.GetString(70104));

                FileInfo patchedMotionParameterFile = null;
                try
                {
                    // The existence check on the controller runs only when askBeforeOverwrite is
                    // set. Answering No returns false, and the finally block still disconnects.
                    if (askBeforeOverwrite && adapter.FileSystem.Exists(remoteFile) &&
                        ShowMessage(ResMgr.GetString(72006), MessageBoxButtons.YesNo) == DialogResult.No)
                        return false; // Cancel

                    FileInfo parameterFile = localFile;

                    // A non-null result is a patched copy for the connected controller, which
                    // replaces the original as the download source once the user accepts the
                    // warning. A null result keeps the original.
                    patchedMotionParameterFile = PatchMotionParameterFile.GetPatchedMotionParameterFile(localFile, adapter);

                    if (patchedMotionParameterFile != null)
                    {
                        // The warning text shows the controller display name, its OS version and
                        // the bare remote file name.
                        string msg = string.Format(PatchMotionParameterFile.WarningTemplate, adapter.ConnectionParameter.ControllerInfo.DisplayName, adapter.ConnectInfo.OsVersion, Path.GetFileName(remoteFile));
                        if (ShowMessage(msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1, CustomDialog.MessageType.Warning) == DialogResult.Cancel)
                            return false;   // no upload
                        parameterFile = patchedMotionParameterFile;
                    }

                    adapter.FileSystem.Download(parameterFile, remoteFile);
                }
                catch (Jet32Exception e)
                {
                    // Adapter exceptions add the adapter's last error text to the generic failure
                    // text. Other exceptions are wrapped with only the generic text and keep the
                    // original as the inner exception.
                    string msg = string.Format("{0}\n\n{1}", ResMgr.GetString(70004),
                        e.LastErrorAsString);
                    throw new ApplicationException(msg, e);
                }
                catch (Exception e)
                {
                    throw new ApplicationException(ResMgr.GetString(70004), e);
                }
                finally
                {
                    // Disconnect errors are swallowed so they cannot replace the original
                    // exception or the return value. TryDelete then removes any patched copy,
                    // including on the cancel paths, because those return from inside the try.
                    try { adapter.Disconnect(); }
                    catch { }

                    IOUtilities.TryDelete(patchedMotionParameterFile);
                }

                return true;
            }

            // Description: Download,Write and Activate the Parameterfile as RemoteCommand
            protected bool RemoteLoadParameters(ISetupDataSource dataSource, FileInfo localFile, string remoteFile)
            {
                // Requires a successful connection, otherwise it throws before touching the
                // controller. The file is written and activated on the controller, and the remote
                // copy is always deleted afterwards unless an earlier step throws.
                var adapter = Jet32Adapter.Get(Controller);
                adapter.Connect();
                if (adapter.ConnectionState != JetConnectionState.Connected)
                    throw new ApplicationException(ResMgr.GetString(70104));

                try
                {
                    // The busy item comes from the context's data source. If it is not an update
                    // item, the cast throws, and the generic catch wraps that error.
                    IJetUpdateItem mcBusyBit = (IJetUpdateItem)CmdContext.DataSource.GetDataItem("MC.Obj.BusyState.0");

                    //Download the File
                    adapter.FileSystem.Download(localFile, remoteFile);

                    //Then Activate the File
                    int objectId = CmdContext.AxisSetupDataModel.Axis.ObjectNumber;
                    // Asks the axis API to activate the parameter file for this axis object. The
                    // call only starts the activation, so the busy bit is polled next.
                    CmdContext.AxisSetupDataModel.AxisApi.LoadParameterFile(objectId, -1);

                    try
                    {
                        // Waits while the MC busy bit reads true, bounded by the value 2000 passed
                        // to the helper. A timeout is only traced, so the remote file is still
                        // deleted and the method still returns true.
                        WaitWhileTrue(() => mcBusyBit.RemoteAccess.ReadValue<bool>(), 2000);
                    }
                    catch (Exception)
                    {
                        Trace.WriteLine("Timeout while waiting for MC busy");
                    }
                    //Then Delete the file from the Controller
                    adapter.FileSystem.Delete(remoteFile);
                }
                catch (Jet32Exception e)
                {
                    string msg = string.Format("{0}\n\n{1}", ResMgr.GetString(70004), e.LastErrorAsString);
                    throw new ApplicationException(msg, e);
                }
                catch (Exception e)
                {
                    throw new ApplicationException(ResMgr.GetString(70004), e);
                }
                finally
                {
                    try { adapter.Disconnect(); }
                    catch { }
                }

                return true;
            }
        }

        /// <summary>
        /// Reads mechanism and modulo type directly from two drive registers, so LoadSaveBase can
        /// compare them with the configured values.
        /// </summary>
        protected abstract class DriveLoadSaveBase : LoadSaveBase
        {
            private readonly IJetDataItem<int> _dr191;
            private readonly IJetDataItem<int> _dr192;

            protected DriveLoadSaveBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates) :
                base(cmdContext, labelNo, tooltipLabelNo, execStates)
            {
                _dr191 = CreateSourceDataItem<int>("DR191");
                _dr192 = CreateSourceDataItem<int>("DR192");
            }
            protected override int AxisMechanism
            {
                get { return _dr191.Value; }
            }
            protected override int AxisModuloType
            {
                get { return _dr192.Value; }
            }
        }

        /// <summary>
        /// Derives mechanism and modulo type from the MC axis type value, so MC axes use the same
        /// enable rule as drive axes.
        /// </summary>
        protected abstract class MCLoadSaveBase : LoadSaveBase
        {
            private readonly IJetDataItem<int> _mc0001;
            private readonly IJetDataItem<int> _mc0002;

            protected MCLoadSaveBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates) :
                base(cmdContext, labelNo, tooltipLabelNo, execStates)
            {
                _mc0001 = CreateSourceDataItem<int>("MC010001");
                _mc0002 = CreateSourceDataItem<int>("MC010002");
            }
            protected override int AxisMechanism
            {
                // Linear axis types map to mechanism 1, and every other value maps to 2. For
                // example, type 12 gives 1 and type 22 gives 2.
                get { return IsLinearType(_mc0002.Value) ? 1 : 2; }
            }
            protected override int AxisModuloType
            {
                get { return GetModuloType(_mc0002.Value); }
            }

            /// <summary>
            /// Types 1 and 2 map to 0, 11 and 21 to 1, 12 and 22 to 2, and 13 and 23 to 3. Any
            /// other value falls back to 0, so type 23 gives 3 and type 5 gives 0.
            /// </summary>
            private static int GetModuloType(int mcAxisType)
            {
                switch (mcAxisType)
                {
                    case 1:
                    case 2: return 0;
                    case 11:
                    case 21: return 1;
                    case 12:
                    case 22: return 2;
                    case 13:
                    case 23: return 3;
                    default: return 0;
                }
            }
            /// <summary>
            /// True only for 1, 11, 12 and 13. Types 2, 21, 22 and 23, as well as any unknown
            /// value, report false.
            /// </summary>
            private static bool IsLinearType(int mcAxisType)
            {
                switch (mcAxisType)
                {
                    case 1:
                    case 11:
                    case 12:
                    case 13: return true;
                    case 2:
                    case 21:
                    case 22:
                    case 23: return false;
                    default: return false;
                }
            }
        }
        /// <summary>
        /// Base for the load and save commands. Subclasses supply the axis's actual mechanism and
        /// modulo type, and this class compares them with the virtual configuration items.
        /// </summary>
        protected abstract class LoadSaveBase : FileCommandBase
        {
            private readonly IJetDataItem<int> _cfgAxisMechanism;
            private readonly IJetDataItem<int> _cfgAxisModuloType;

            protected LoadSaveBase(ICommandContextX cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates) :
                base(cmdContext, labelNo, tooltipLabelNo, execStates)
            {
                // These virtual configuration items hold the configured mechanism and modulo type,
                // which the live axis values must match before an online load or save is allowed.
                _cfgAxisMechanism = CreateSourceDataItem<int>("VIRT.Config.Axis.Mechanism");
                _cfgAxisModuloType = CreateSourceDataItem<int>("VIRT.Config.Axis.ModuloType");
            }

            protected abstract int AxisMechanism { get; }
            protected abstract int AxisModuloType { get; }

            protected override void UpdateState()
            {
                // Offline, the command is enabled whenever setup mode is off. Online, it also
                // needs an acceptable operating state and both values must match. For example,
                // configured mechanism 1 with modulo 2 matches MC type 12 but not type 22.
                bool isConfigMetched = _cfgAxisMechanism.Value == AxisMechanism && _cfgAxisModuloType.Value == AxisModuloType;
                CanExecute = IsOffline && !IsSetupModeActive ||
                             IsOnline && IsOpStateOK && isConfigMetched;
            }

            /// <summary>
            /// The dialog opens in the project config directory with the default file name. Only
            /// confirmed selections reach the full load, which then asks before an online transfer.
            /// </summary>
            protected void LoadFile()
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(72000)),
                    Filter = ResMgr.GetString(72001) + " " +
                        ParameterFile.GetFileFilter(Axis),
                    InitialDirectory = OutputDir.FullName,
                    FileName = ParameterFile.GetFileName(-1, Axis)
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                    LoadFile(dialog.FileName, askForTransfer: true);
            }
            protected void SaveFile()
            {
                // The online state is captured before the dialog, so the title and the save mode
                // use the same value.
                bool online = IsOnline;
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(online ? 72025 : 72026)),
                    Filter = ResMgr.GetString(72001) + " " +
                        ParameterFile.GetFileFilter(Axis),
                    InitialDirectory = OutputDir.FullName,
                    FileName = ParameterFile.GetFileName(-1, Axis)
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                    SaveFile(dialog.FileName, online);
            }

            /// <summary>
            /// Writes the model to the file; any failure is traced, shown and ends the method
            /// before the temp copy. It then refreshes the temp backup, offers to download the file
            /// unless the MC axis is unsupported, and keeps a last-saved backup only after a
            /// successful download.
            /// </summary>
            protected void SaveFile(string filename, bool online)
            {
                FileInfo fileInfo = new FileInfo(filename);
                try
                {
                    MotionParameterFile.Save(fileInfo, AxisDataModel, online);
                }
                catch (Jet32Exception e)
                {
                    // Adapter errors add the adapter's last error text and I/O errors add their
                    // exception message. Other exceptions show only the generic text, with full
                    // details going to the trace.
                    string msg = string.Format(Properties.Resources.Msg_FailedToSaveParamFile, fileInfo.Name);
                    msg = string.Format("{0}\n\n{1}", msg, e.LastErrorAsString);
                    Trace.WriteLine(string.Format("{0}\n{1}", msg, e));
                    ShowMessage(msg, MessageBoxButtons.OK);
                    return;
                }
                catch (IOException e)
                {
                    string msg = string.Format(Properties.Resources.Msg_FailedToSaveParamFile, fileInfo.Name);
                    msg = string.Format("{0}\n\n{1}", msg, e.Message);
                    Trace.WriteLine(string.Format("{0}\n{1}", msg, e));
                    ShowMessage(msg, MessageBoxButtons.OK);
                    return;
                }
                catch (Exception e)
                {
                    string msg = string.Format(Properties.Resources.Msg_FailedToSaveParamFile, fileInfo.Name);
                    Trace.WriteLine(string.Format("{0}\n{1}", msg, e));
                    ShowMessage(msg, MessageBoxButtons.OK);
                    return;
                }

                var tempFileName = CmdContext.GetFileName(ParameterFile.FileTarget.TempBackup);
                CreateTempFile(fileInfo, tempFileName);

                // MC axes on controllers without MC support stop after the local save and temp
                // copy, so no download is offered.
                if (IsMC && !Controller.ControllerType.Motion.MC.IsSupported)
                    return;

                if (ShowMessage(ResMgr.GetString(72003), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        string remoteFile = GetRemoteFilePath();
                        // A false result means the user cancelled the overwrite or patch prompt,
                        // so neither the success message nor the backup appears.
                        if (!Download(fileInfo, remoteFile, askBeforeOverwrite: true))
                            return;

                        ShowMessage(ResMgr.GetString(50050), MessageBoxButtons.OK);
                    }
                    catch (Exception ex)
                    {
                        ShowMessage(ex.Message, MessageBoxButtons.OK);
                        return;
                    }

                    // The backup of the file sent to the controller is written only after a
                    // confirmed, successful download.
                    var backupFileName = CmdContext.GetFileName(ParameterFile.FileTarget.LastSavedToController);
                    CreateBackupFile(fileInfo, backupFileName);
                }
            }
        }
        #endregion

        #region Constructed Types
        /// <summary>
        /// Drive-axis load command, executable only in the Disabled state.
        /// </summary>
        protected class LoadParameterFile : DriveLoadSaveBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 50000;
            private const int TooltipLabelNo = 50001;

            public LoadParameterFile(ICommandContextX cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                LoadFile();
            }
        }
        /// <summary>
        /// Drive-axis save command, executable in every operating state.
        /// </summary>
        protected class SaveParameterFile : DriveLoadSaveBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = 50010;
            private const int TooltipLabelNo = 50011;
            public SaveParameterFile(ICommandContextX cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                SaveFile();
            }
        }

        /// <summary>
        /// MC counterpart of LoadParameterFile. It uses the same labels and state rule but takes
        /// its enable values from the MC axis type.
        /// </summary>
        protected class MCLoadParameterFile : MCLoadSaveBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 50000;
            private const int TooltipLabelNo = 50001;

            public MCLoadParameterFile(ICommandContextX cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                LoadFile();
            }
        }
        /// <summary>
        /// MC counterpart of SaveParameterFile, with the same labels and operating states.
        /// </summary>
        protected class MCSaveParameterFile : MCLoadSaveBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = 50010;
            private const int TooltipLabelNo = 50011;
            public MCSaveParameterFile(ICommandContextX cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                SaveFile();
            }
        }
        /// <summary>
        /// Sends a chosen local file to the controller. It derives directly from FileCommandBase,
        /// so it uses the looser enable rule without the configuration match.
        /// </summary>
        protected class DownloadParameterFile : FileCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = 50030;
            private const int TooltipLabelNo = 50036;

            public DownloadParameterFile(ICommandContextX cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(72023)),
                    Filter = ParameterFile.GetFileFilter(Axis),
                    InitialDirectory = OutputDir.FullName,
                    FileName = ParameterFile.GetFileName(-1, Axis)
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                    DownloadFile(dialog.FileName);
            }
            /// <summary>
            /// Checks MC support and the file type, converts the file if needed and downloads it to
            /// the controller. When the model is connected, it also offers to load the file into
            /// the axis.
            /// </summary>
            private void DownloadFile(string filename)
            {
                int count = 0;
                if (IsMC && !Controller.ControllerType.Motion.MC.IsSupported)
                    return;

                if (filename == null) return;
                FileInfo fileInfo = new FileInfo(filename);

                if (!MotionParameterFile.IsParameterFile(fileInfo, AxisDataModel))
                {
                    string msg = string.Format("{0} {1}", ResMgr.GetString(70102), fileInfo.FullName);
                    ShowMessage(msg, MessageBoxButtons.OK);
                    return;
                }
                bool isPatched = false;
                // When the file needs converting, the user must agree. CreateFile then writes a
                // converted copy that replaces fileInfo, and isPatched marks that copy for
                // deletion.
                if (MotionParameterFile.RequiresPatch(fileInfo, AxisDataModel))
                {
                    int msgId = count != 0 ? 70106 : 70105;

                    if (ShowMessage(ResMgr.GetString(msgId), MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    fileInfo = MotionParameterFile.CreateFile(fileInfo, AxisDataModel);
                    isPatched = true;
                }

                try
                {
                    string remoteFile = GetRemoteFilePath();
                    // A false result is a user cancel. Exceptions are already wrapped with
                    // readable text, which is shown as is.
                    if (!Download(fileInfo, remoteFile, askBeforeOverwrite: true))
                        return;
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message, MessageBoxButtons.OK);
                    return;
                }

                // With the model connected, the user may load the file just downloaded.
                // askForTransfer is false because the transfer was already confirmed. The backup
                // is written after LoadFile, which reports its own errors.
                if (AxisDataModel.Connected)
                {
                    int resNo = IsMC ? 72020 : 72018;
                    if (ShowMessage(ResMgr.GetString(resNo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        LoadFile(fileInfo.FullName, askForTransfer: false);
                        var backupFileName = CmdContext.GetFileName(ParameterFile.FileTarget.LastSavedToController);
                        CreateBackupFile(fileInfo, backupFileName);
                    }
                }
                else // Drive is offline
                {
                    // Without a connection, the user is only told that the file was downloaded.
                    int resNo = IsMC ? 72021 : 72019;
                    ShowMessage(ResMgr.GetString(resNo), MessageBoxButtons.OK);
                }
                // Removes the converted copy created above. The file the user picked is never
                // deleted.
                if (isPatched)
                    fileInfo.Delete();
            }
        }
        /// <summary>
        /// Copies the controller's parameter file to a local file that the user chooses.
        /// </summary>
        protected class UploadParameterFile : FileCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = 50020;
            private const int TooltipLabelNo = 50026;

            public UploadParameterFile(ICommandContextX cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                UploadFile();
            }
            private void UploadFile()
            {
                SaveFileDialog dialog = new SaveFileDialog
                {
                    Title = string.Format("{0}: {1}", Axis.Name, ResMgr.GetString(72024)),
                    Filter = ParameterFile.GetFileFilter(Axis),
                    InitialDirectory = OutputDir.FullName,
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                    UploadFile(dialog.FileName);
            }
            /// <summary>
            /// Adapter errors show their message plus the last error text, and all errors are also
            /// traced.
            /// </summary>
            private void UploadFile(string filename)
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(filename);
                    string remoteFile = GetRemoteFilePath();
                    bool success = Upload(remoteFile, fileInfo);
                    // Success here is judged by the local result file, not by the transfer call
                    // alone.
                    int id = success ? 50050 : 50051;
                    ShowMessage(ResMgr.GetString(id), MessageBoxButtons.OK);
                }
                catch (Jet32Exception e)
                {
                    string msg = string.Format("{0}\n\n{1}", e.Message, e.LastErrorAsString);
                    System.Diagnostics.Trace.TraceError(msg);
                    ShowMessage(msg, MessageBoxButtons.OK);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceError(e.ToString());
                    ShowMessage(e.Message, MessageBoxButtons.OK);
                }
            }
            /// <summary>
            /// Throws ApplicationException when the connection fails or the remote file does not
            /// exist. Transfer errors are not wrapped and reach UploadFile's handlers unchanged.
            /// </summary>
            private bool Upload(string remoteFile, FileInfo localFile)
            {
                var adapter = Jet32Adapter.Get(Controller);
                adapter.Connect();
                if (adapter.ConnectionState != JetConnectionState.Connected)
                    throw new ApplicationException(ResMgr.GetString(70104));

                try
                {
                    if (!adapter.FileSystem.Exists(remoteFile))
                        throw new ApplicationException(string.Format(MotionResources.Strings.GetString(70117), remoteFile));

                    adapter.FileSystem.Upload(remoteFile, localFile);
                }
                finally
                {
                    try { adapter.Disconnect(); }
                    catch { }
                }

                // Success requires the local file to exist and be non-empty. An empty upload
                // counts as failure.
                return localFile.Exists && localFile.Length > 0;
            }
        }
        /// <summary>
        /// Opens the setup settings dialog for the context's data source.
        /// </summary>
        protected class EditSettings : MotionCommandBase
        {
            private const bool requiresUI = true;          // Dieses Kommando ändert Daten an der Schnittstelle (z.B. Zustand)
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 80110;
            private readonly ICommandContextX _cmdContextX;

            public EditSettings(ICommandContextX cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, !requiresUI)
            {
                _cmdContextX = cmdContext;
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                SetupSettings.ShowDialog(_cmdContextX.OwnerWindow, _cmdContextX.DataSource);
            }
            /// <summary>
            /// Always enabled. The setter ignores assignments, so base state updates cannot disable
            /// this command.
            /// </summary>
            public override bool CanExecute
            {
                get { return true; }
                protected set { }
            }
        }
        /// <summary>
        /// Help is triggered by sending an F1 key press, so whatever F1 handler the focused window
        /// has does the work.
        /// </summary>
        protected class ShowHelp : MotionCommandBase
        {
            private const bool requiresUI = true;          // Dieses Kommando ändert Daten an der Schnittstelle (z.B. Zustand)
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = 50040;
            private const int TooltipLabelNo = 50040;

            public ShowHelp(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, !requiresUI)
            {
            }
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // SendWait blocks until the key has been processed.
                SendKeys.SendWait("{F1}");
            }
            public override bool CanExecute
            {
                get { return true; }
                protected set { }
            }
        }

        
        /// <summary>
        /// Generates code from the axis model and puts it on the clipboard. Generic or specific
        /// output is chosen in a dialog.
        /// </summary>
        protected class CopyAsStxCode : MotionCommandBase
        {
            private const bool requiresUI = true;          // Dieses Kommando ändert Daten an der Schnittstelle (z.B. Zustand)
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = -1;
            private readonly ICommandContextX _cmdContext;

            public CopyAsStxCode(ICommandContextX cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, !requiresUI)
            {
                _cmdContext = cmdContext;
            }

            /// <summary>
            /// The label number is -1, so the display name comes from a resource string instead.
            /// </summary>
            public override string Name
            {
                get { return Properties.Resources.Cmd_CopyAsStx; }
                protected set { base.Name = value; }
            }
            protected override void UpdateState()
            {
                IAxisSetupDataModel model = _cmdContext.AxisSetupDataModel;
                // Enabled only when a model exists and it returns an API reference.
                CanExecute = model != null && model.GetApiReference() != null;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    var dlg = new GenerateStxCodeDialog { StartPosition = FormStartPosition.CenterParent };
                    if (dlg.ShowDialog(_cmdContext.OwnerWindow) == DialogResult.OK)
                    {
                        bool generic = dlg.IsGenericCodeOptionSelected;
                        IAxisSetupDataModel model = _cmdContext.AxisSetupDataModel;
                        // The online flag is passed along with the generic choice, so the
                        // generated code can depend on the connection state.
                        var code = MotionParameterFile.ToStxFunction(generic, model, IsOnline);
                        Clipboard.SetDataObject(code);
                    }
                }
                catch (Exception exc)
                {
                    // Any error during generation or clipboard access is shown with its full
                    // exception text.
                    MessageBox.Show(exc.ToString());
                }
            }

            private void DumpTooltipInfo(IAxisSetupDataModel model)
            {
                int[] idList = new[] {
                    1001, 1002, 
                    107, 
                    1115, 1107, 1106, 1108, 1109,
                    1101, 1102, 1103, 1104, 1105, 301, 1110, 1004, 1112,
                    203, 204, 201,
                    801, 802, 803, 804,
                    704, 701, 703, 702,
                    501, 503,
                    601, 603,
                    506,
                    304, 305, 507, 508, 509, 510,
                    402, 401, 901
                };
                string fmt = "{0,-24}, {1,-20}, {2}";
                StringBuilder sb = new StringBuilder();
                var group = model.CreateGroup("DumpTooltips");
                Func<string, string> formatMMD = (line) =>
                    {
                        var parts = line.Split(',');
                        return string.Format(fmt, parts[2].Trim(), parts[0].Trim(), parts[1].Trim());
                    };
                Action<string> dump = (id) =>
                {
                    try
                    {
                        var item = group.GetDataItem(id);
                        var enumItem = item as IJetEnumDataItem;
                        var intItem = item as IJetNumericDataItem<int>;
                        var realItem = item as IJetNumericDataItem<double>;

                        string details = "---";
                        if (enumItem != null)
                        {
                            var intEnumItem = (IJetDataItem<int>)item;
                            var minValue = enumItem.ValidEnumOptions.OrderBy(o => o.Value).First();
                            var maxValue = enumItem.ValidEnumOptions.OrderByDescending(o => o.Value).First();
                            var defaultValue = enumItem.ValidEnumOptions.FirstOrDefault(o => object.Equals(o.Value, intEnumItem.DefaultValue));
                            details = string.Format("min: {0} (={1}), max: {2} (={3}), default: {4} (={5})",
                                minValue.Name, minValue.Value,
                                maxValue.Name, maxValue.Value,
                                defaultValue == null ? "---" : defaultValue.Name, defaultValue == null ? "???" : Convert.ToString(defaultValue.Value));
                        }
                        else if (intItem != null)
                            details = intItem.ValueDetails;
                        else if (realItem != null)
                            details = realItem.ValueDetails;

                        var line = string.Format("{0,-38} ({1,-11}): {2}", item.Name, id, formatMMD(details));
                        sb.AppendLine(line);
                    }
                    catch (Exception)
                    {
                        sb.AppendLine(string.Format("{0}: --- not found ---", id));
                    }
                };
                foreach (int fileParamNo in idList)
                {
                    string baseId = string.Format("DM04{0:D4}", fileParamNo);
                    var ids = fileParamNo / 100 != 8 ? new[] { baseId } : new[] { baseId + "X01", baseId + "X02" };
                    foreach (var id in ids) dump(id);
                }
                var path = string.Format("TooltipInfo_{0}.txt", model.Axis.Info.DriveType.Name);
                File.WriteAllText(Path.Combine(@"D:\", path), sb.ToString());
            }
        }
        /// <summary>
        /// Resets the axis model to default values, and only while it is disconnected.
        /// </summary>
        protected class ResetToDefaultValues : MotionCommandBase
        {
            private const bool requiresUI = true;          // Dieses Kommando ändert Daten an der Schnittstelle (z.B. Zustand)
            private const MotionOperatingStates ExecStates = MotionOperatingStates.All;
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = -1;
            private readonly ICommandContextX _cmdContext;

            public ResetToDefaultValues(ICommandContextX cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, !requiresUI)
            {
                _cmdContext = cmdContext;
            }

            public override string Name
            {
                // A fixed display name is used because the label number is -1.
                get { return "Reset to Defaults"; }
                protected set { base.Name = value; }
            }
            protected override void UpdateState()
            {
                IAxisSetupDataModel model = _cmdContext.AxisSetupDataModel;
                // A null model or any connection state other than Disconnected disables the
                // command.
                CanExecute = model!=null && model.ConnectionState == JetConnectionState.Disconnected;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    // ResetToDefaultValues is called on the concrete model type. Any exception,
                    // including a failed reset, is shown in a message box.
                    var model = _cmdContext.AxisSetupDataModel as AxisSetupDataModel;
                    model.ResetToDefaultValues();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }
            }
        }
        #endregion

        #region StaticMembers
        /// <summary>
        /// Each command ID equals its nested type's simple name, and CreateCommand relies on that
        /// to find the type.
        /// </summary>
        public static readonly string CmdMCLoadParameterFile = typeof(MCLoadParameterFile).Name;
        public static readonly string CmdMCSaveParameterFile = typeof(MCSaveParameterFile).Name;
        public static readonly string CmdLoadParameterFile = typeof(LoadParameterFile).Name;
        public static readonly string CmdSaveParameterFile = typeof(SaveParameterFile).Name;
        public static readonly string CmdDownloadParameterFile = typeof(DownloadParameterFile).Name;
        public static readonly string CmdUploadParameterFile = typeof(UploadParameterFile).Name;
        public static readonly string CmdEditSettings = typeof(EditSettings).Name;
        public static readonly string CmdShowHelp = typeof(ShowHelp).Name;
        public static readonly string CmdCopyAsStxCode = typeof(CopyAsStxCode).Name;
        public static readonly string CmdResetToDefaultValues = typeof(ResetToDefaultValues).Name;
        #endregion

        #region Fields
        /// <summary>
        /// Read-only list of every command ID that CreateCommand can build, in a fixed order.
        /// </summary>
        private static readonly IEnumerable<string> cmdList = new List<string>
        {
            CmdMCLoadParameterFile,
            CmdMCSaveParameterFile,
            CmdLoadParameterFile,
            CmdSaveParameterFile,
            CmdDownloadParameterFile,
            CmdUploadParameterFile,
            CmdEditSettings,
            CmdShowHelp,
            CmdCopyAsStxCode,
            CmdResetToDefaultValues
        }.AsReadOnly();
        #endregion

        #region Methods
        public static IEnumerable<string> CommandList
        {
            get { return cmdList; }
        }
        /// <summary>
        /// For example, "LoadParameterFile" becomes "...SetupCommands+LoadParameterFile", using the
        /// '+' nested-type syntax. That type is looked up in the executing assembly and constructed
        /// with the context as its single constructor argument. Init runs before the command is
        /// returned. An unknown ID makes GetType return null, and Activator.CreateInstance then
        /// throws.
        /// </summary>
        public static ISetupCommand CreateCommand(string cmdID, ICommandContextX cmdContext)
        {
            string typeName = string.Format("{0}+{1}", typeof(SetupCommands).FullName, cmdID);
            MotionCommandBase cmd = (MotionCommandBase)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(typeName), new object[] { cmdContext });
            cmd.Init();
            return cmd;
        }
        #endregion
    }
}
