/*
 * Base for the axis setup commands. It holds the project context, data model, data source and
 * owner window, and follows the model's connection state to keep CanExecute current. A static list
 * names the nested command classes, and CreateCommand builds one of them by reflection from such a
 * name. The protected helpers chain into user flows: save writes a file and may offer a download;
 * download sends the file to the controller, keeps a backup and may offer a load; load checks the
 * file and applies it to the model; upload fetches the controller's copy. Each transfer opens its
 * own adapter connection and closes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Controls;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    /// <summary>
    /// コントロール用のコマンド定義
    /// </summary>
    public abstract partial class AxisCommand : SetupCommandBase
    {
  
        #region Static Methods /////////////////////////////////////////////////

        /// <summary>
        /// Command IDs are the nested class names, and CreateCommand relies on that to map an ID
        /// back to its type.
        /// </summary>
        public static readonly string CmdLoadParameterFile = typeof(LoadParameterFileCommand).Name;
        public static readonly string CmdSaveParameterFile = typeof(SaveParameterFileCommand).Name;
        public static readonly string CmdDownloadParameterFile = typeof(DownloadParameterFileCommand).Name;
        public static readonly string CmdUploadParameterFile = typeof(UploadParameterFileCommand).Name;
        public static readonly string CmdEditSettings = typeof(EditSettingsCommand).Name;
        public static readonly string CmdShowHelp = typeof(ShowHelpCommand).Name;

        /// <summary>
        /// Static field initializers run before the static constructor body, so the IDs above are
        /// already set when this list is built.
        /// </summary>
        private static readonly IEnumerable<string> cmdList;

        protected static readonly IJetResourceManager ResMgr = MotionResources.Strings;


        static AxisCommand()
        {
            List<string> cmds = new List<string>()
            {
                CmdLoadParameterFile,
                CmdSaveParameterFile,
                CmdDownloadParameterFile,
                CmdUploadParameterFile,
                CmdEditSettings,
                CmdShowHelp
            };
            // Wrapped as a ReadOnlyCollection so callers of CommandList cannot cast it back to a
            // List and change the registry.
            cmdList = cmds.AsReadOnly();
        }


        public static IEnumerable<string> CommandList
        {
            get { return cmdList; }
        }

        
        public static ISetupCommand CreateCommand(string cmdID, 
            IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window)
        {
            // Nested types are named with '+' in reflection. For example, "ShowHelpCommand"
            // becomes "Solnolia.Motion.Setup.Controls.JM.JM2xx.AxisCommand+ShowHelpCommand".
            var name = string.Format("{0}+{1}", typeof(AxisCommand).FullName, cmdID);
            var type = System.Reflection.Assembly.GetExecutingAssembly().GetType(name);
            // The type needs a public constructor taking exactly these four arguments. An unknown
            // ID makes GetType return null, and CreateInstance then throws ArgumentNullException.
            var cmd = (ISetupCommand) Activator.CreateInstance(type, new object[] {projectContext, dataModel, dataSource, window});
            return cmd;
        }

        #endregion


        /// <summary>
        /// Starts at the enum's default value and changes only when the model reports a
        /// ConnectionState change.
        /// </summary>
        private JetConnectionState connectionState;


        protected AxisCommand(
            IProjectContext projectContext, IAxisSetupDataModel dataModel, ISetupDataSource dataSource, IWin32Window window,
            bool execAsync)
            : base(dataModel, execAsync)
        {
            this.ProjectContext = projectContext;
            this.AxisDataModel = dataModel;
            this.DataSource = dataSource;
            this.Window = window;

            // Both flags start true. Subclasses adjust CanExecute later through UpdateCanExecute.
            CanExecute = true;
            IsAvailable = true;

            // Only ConnectionState notifications matter. Other model property changes leave the
            // command untouched.
            dataModel.PropertyChanged +=
                (sender, args) =>
                {
                    if (args.PropertyName.Equals("ConnectionState"))
                    {
                         ConnectionState = dataModel.ConnectionState;
                    }
                };
        }


        #region Properties /////////////////////////////////////////////////////

        protected JetConnectionState ConnectionState 
        {
            get { return connectionState; }
            private set
            {
                // UpdateCanExecute runs only on a real change, so repeated notifications of the
                // same state do nothing.
                if (connectionState != value)
                {
                    connectionState = value;
                    UpdateCanExecute();
                }
            }
        }


        protected virtual void UpdateCanExecute()
        {
            // Default rule: blocked only while connecting. LoadSaveBase overrides it with stricter
            // checks.
            CanExecute = (ConnectionState != JetConnectionState.Connecting);
        }


        protected IWin32Window Window
        {
            get;
            private set;
        }


        protected IProjectContext ProjectContext
        {
            get;
            private set;
        }


        protected IAxisSetupDataModel AxisDataModel
        {
            get;
            private set;
        }


        protected ISetupDataSource DataSource
        {
            get;
            private set;
        }


        protected IController Controller
        {
            get { return AxisDataModel.Controller; }
        }


        protected IAxis Axis
        {
            get { return AxisDataModel.Axis; }
        }


        protected System.IO.DirectoryInfo OutputDir
        {
            get { return ProjectContext.ProjectConfigOutputDir; }
        }        

        protected bool IsMC
        {
            get { return Axis.Info.IsMC; }
        }


        protected bool IsDisabled
        {
            get
            {
                // MC axes are disabled when the integer state item equals Disabled. Other axes are
                // disabled when the boolean DR100.11 item is false.
                if (IsMC)
                {
                    var opState = (IJetDataItem<int>)DataSource.GetDataItem("MC019003");
                    return opState.Value == (int) MotionOperatingStates.Disabled;
                }
                else
                {
                    var enable = (IJetDataItem<bool>) DataSource.GetDataItem("DR100.11");
                    return !enable.Value;
                }
            }
        }

        #endregion


        #region GetFile... /////////////////////////////////////////////////////

        protected string GetRemoteFilePath()
        {
            // MC axes keep their file in a Motion folder on the controller. For example, a name
            // "x" becomes "Motion/x" for MC axes and "x" otherwise.
            string path = string.Format("{0}{1}",
                                        IsMC ? "Motion/" : "",
                                        GetFileName(MotionParameterFile.FileTarget.Controller));
            return path;
        }        

        
        protected string GetFileName(MotionParameterFile.FileTarget target)
        {
            // The controller type ID and the axis let MotionParameterFile pick the name for each
            // target: controller, local temp or local backup.
            int ctype = AxisDataModel.Controller.ControllerType.ID;
            return MotionParameterFile.GetFileName(ctype, AxisDataModel.Axis, target);
        }

        #endregion


        protected void CreateTempFile(System.IO.FileInfo originalFile, string tempFileName)
        {
            var tempFile = new System.IO.FileInfo(System.IO.Path.Combine(ProjectContext.ProjectConfigMotionTempDir.FullName, tempFileName));
            // The read-only bit is cleared first because File.Copy with overwrite fails on a
            // read-only destination. A missing directory is created because Copy does not create
            // one.
            if (tempFile.Exists)
            {
                System.IO.File.SetAttributes(tempFile.FullName, 
                    System.IO.File.GetAttributes(tempFile.FullName) & ~System.IO.FileAttributes.ReadOnly);
            }
            else if (!tempFile.Directory.Exists)
            {
                tempFile.Directory.Create();
            }
            System.IO.File.Copy(originalFile.FullName, tempFile.FullName, true);
        }


        protected void CreateBackupFile(System.IO.FileInfo originalFile, string backupFileName)
        {
            // Same steps as CreateTempFile, but the copy goes to the project output directory.
            var tempFile = new System.IO.FileInfo(System.IO.Path.Combine(OutputDir.FullName, backupFileName));
            if (tempFile.Exists)
            {
                System.IO.File.SetAttributes(tempFile.FullName,
                    System.IO.File.GetAttributes(tempFile.FullName) & ~System.IO.FileAttributes.ReadOnly);
            }
            else if (!tempFile.Directory.Exists)
            {
                tempFile.Directory.Create();
            }
            System.IO.File.Copy(originalFile.FullName, tempFile.FullName, true);
        }

        #region Message Dialog /////////////////////////////////////////////////

        protected DialogResult ShowMessage(
            string text, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // The caption is fixed, the first button is the default, and no message type icon is
            // used.
            return CustomDialog.Instance.Show(Window, text, "Motion Setup", buttons,
                MessageBoxDefaultButton.Button1, CustomDialog.MessageType.None);
        }
        

        protected DialogResult ShowMessage(string text, 
            MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, CustomDialog.MessageType msgType)
        {
            return CustomDialog.Instance.Show(Window, text, "Motion Setup", buttons, defaultButton, msgType);
        }

        #endregion


        #region Load/Save/Upload/Download //////////////////////////////////////

        protected void LoadParameterFile()
        {
            var dlg = new OpenFileDialog();
            dlg.Title = ResMgr.GetString(72000);
            dlg.Filter = ResMgr.GetString(72001) + " " + MotionParameterFile.GetFileFilter(Axis);
            // The dialog filter is a resource prefix followed by the axis's parameter-file filter,
            // and the dialog opens in the project output directory.
            dlg.InitialDirectory = OutputDir.FullName;

            var result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                LoadParameterFile(dlg.FileName);
            }            
        }

        /// <summary>
        /// Steps, in order: online confirmation, operating-state check, file-type check,
        /// compatibility warning, load, temp copy, result message. Any rejection before the load
        /// returns with nothing changed.
        /// </summary>
        protected void LoadParameterFile(string filename)
        {
            MotionParameterFile.MessageHandler msgHandler = text =>
                CustomDialog.Instance.ShowInformation(Window, text);

            // Load parameters from file
            var paramFile = new System.IO.FileInfo(filename);

            // Any state other than Offline, including Connecting, counts as online.
            bool isOnline = (AxisDataModel.ConnectionState != JetConnectionState.Offline);

            int msgID;

            if (isOnline)
            {
                // Online download parameters
                msgID = IsMC ? 72009 : 72002;
                if (ShowMessage(ResMgr.GetString(msgID), MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                // An online load proceeds only when IsDisabled reports the axis as disabled.
                // Otherwise a notice is shown and nothing is loaded.
                if (!IsDisabled)
                {
                    msgID = 72008;
                    ShowMessage(ResMgr.GetString(msgID), MessageBoxButtons.OK);
                    return;
                }
            }

            if (!MotionParameterFile.IsParameterFile(paramFile, AxisDataModel))
            {
                string errMsg = string.Format("{0} {1}", ResMgr.GetString(70102), paramFile.FullName);
                ShowMessage(errMsg, MessageBoxButtons.OK);
                return;
            }

            {
                System.Text.StringBuilder report = new System.Text.StringBuilder();

                // Incompatibility is not fatal. The user sees the collected reasons and may still
                // continue.
                if (!MotionParameterFile.IsCompatible(paramFile, AxisDataModel, report))
                {
                    System.Text.StringBuilder msg = new System.Text.StringBuilder();
                    msg.AppendLine(ResMgr.GetString(70133));
                    msg.AppendLine();
                    // Splitting on both CR and LF and dropping empty entries turns "a\r\nb" into
                    // "a" and "b", so each line becomes its own "- " bullet followed by a blank
                    // line.
                    var reportLines = report.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in reportLines)
                    {
                        msg.AppendLine(string.Format("- {0}", line));
                        msg.AppendLine();
                    }
                    // The closing question differs between online and offline loads.
                    msgID = isOnline ? 70111 : 70110;
                    msg.AppendLine();
                    msg.AppendLine(ResMgr.GetString(msgID));


                    // No is the default button, so pressing Enter cancels the load.
                    if (ShowMessage(msg.ToString(), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, CustomDialog.MessageType.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }                     
            }

            // If Load throws, its message is shown and ok stays false, so a generic failure
            // message follows later.
            bool ok = false;
            try
            {
                msgHandler = null;  // do not check compatibility again
                MotionParameterFile.Load(paramFile, AxisDataModel, msgHandler, isOnline);
                ok = true;
            }
            catch (Exception e)
            {
                ShowMessage(e.Message, MessageBoxButtons.OK);
            }

            {
                // Create temporary file
                var localFileName = GetFileName(MotionParameterFile.FileTarget.LocalTemp);
                CreateTempFile(paramFile, localFileName);
            }
            
            // Online, the user always gets a result message. Offline, only a failure is reported.
            if (isOnline)
            {
                if (ok)
                {
                    ShowMessage(ResMgr.GetString(50058), MessageBoxButtons.OK);
                }
                else
                {
                    ShowMessage(ResMgr.GetString(70004), MessageBoxButtons.OK);
                }
            }
            else
            {
                if (!ok)
                {
                    ShowMessage(ResMgr.GetString(70004), MessageBoxButtons.OK);
                }
            }
        }


        protected void SaveParameterFile()
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = MotionParameterFile.GetFileFilter(Axis);
            // Starts in the project output directory, the same place the load dialog opens.
            dlg.InitialDirectory = OutputDir.FullName;

            var result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                SaveParameterFile(dlg.FileName);
            }
        }


        protected void SaveParameterFile(string filename)
        {
            System.IO.FileInfo paramFile = new System.IO.FileInfo(filename);

            bool isOnline;
            try
            {
                // The connection state is read inside the try block, so a failure here is reported
                // like a failed save.
                isOnline = AxisDataModel.ConnectionState != JetConnectionState.Offline;
                MotionParameterFile.Save(paramFile, AxisDataModel, isOnline);
            }
            catch (Exception e)
            {
                // The full exception goes to the trace output. The user sees only the generic
                // failure text.
                System.Diagnostics.Trace.WriteLine("Saving parameter file failed. " + e.ToString());
                ShowMessage(ResMgr.GetString(70004), MessageBoxButtons.OK);
                return;
            }

            {            
                // Create temporary file
                var localFileName = GetFileName(MotionParameterFile.FileTarget.LocalTemp);
                CreateTempFile(paramFile, localFileName);
            }


            // For MC axes the download offer appears only on controllers that support MC. Other
            // axes always get the offer.
            if (!IsMC || Common.CodeGen.ControllerRegisterInfo.Get(Controller.ControllerType.ID).IsMCSupported)
            { 
                var msgID = 72003;
                
                if (ShowMessage(ResMgr.GetString(msgID), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // askForLoad is false, so a successful download to a connected controller
                    // shows a plain success message instead of offering to load.
                    DownloadParameterFile(paramFile.FullName, false);
                }                
            }
        }


        /// <summary>
        /// Private, yet callable from the nested upload command because nested classes can reach
        /// their container's private members.
        /// </summary>
        private void UploadParameterFile()
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = MotionParameterFile.GetFileFilter(Axis);
            dlg.InitialDirectory = OutputDir.FullName;

            var result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                UploadParameterFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Exceptions are traced and counted as failure. Either way the user gets exactly one
        /// success or failure message.
        /// </summary>
        private void UploadParameterFile(string filename)
        {
            bool ok = false;
            try
            {
                var localFile = new System.IO.FileInfo(filename);
                var remotePath = GetRemoteFilePath();               
                ok = Upload(remotePath, localFile);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError(e.ToString());
            }
            ShowMessage(ResMgr.GetString( ok ? 50050 : 50051), MessageBoxButtons.OK);
        }
        

        /// <summary>
        /// Sends a local file to the controller's parameter path, keeps a local backup, then either
        /// offers to load it, confirms success, or shows an offline notice. A file that needs
        /// patching is replaced by a patched copy, which is deleted at the end.
        /// </summary>
        private void DownloadParameterFile(string filename, bool askForLoad)
        {
            if (IsMC)
            {
                // On controllers without MC support, MC axes return here without any message.
                if (!Common.CodeGen.ControllerRegisterInfo.Get(Controller.ControllerType.ID).IsMCSupported)
                {
                    return;
                }
            }

            if (filename == null)
                return;

            var paramFile = new System.IO.FileInfo(filename);
            if (!MotionParameterFile.IsParameterFile(paramFile, AxisDataModel))
            {
                string errMsg = string.Format("{0} {1}", ResMgr.GetString(70102), paramFile.FullName);
                ShowMessage(errMsg, MessageBoxButtons.OK);
                return;
            }
            
            bool deleteParamFile = false;
            
            // Patching needs the user's consent. CreateFile produces a separate file, so the
            // user's original file is left as it was.
            if (MotionParameterFile.RequiresPatch(paramFile, AxisDataModel))
            {
                var msgID = 70105;
                if (ShowMessage(ResMgr.GetString(msgID), MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                paramFile = MotionParameterFile.CreateFile(paramFile, AxisDataModel);
                deleteParamFile = true;
            }

            // Download wraps transfer errors in a generic message, so that text is what gets
            // shown. A failed connection throws before the wrapping and keeps its own message.
            try
            {
                string remoteFile = GetRemoteFilePath();
                // A false result means the user declined to overwrite the remote file, so the
                // method returns without a message.
                if (!Download(paramFile, remoteFile, true))
                    return;
            }
            catch (Exception e)
            {
                // Download failed
                ShowMessage(e.Message, MessageBoxButtons.OK);
                return;
            }            
            
            {
                // The backup is written only after a successful transfer, from the file actually
                // sent, which may be the patched copy.
                var localFileName = GetFileName(MotionParameterFile.FileTarget.LocalBackup);
                CreateBackupFile(paramFile, localFileName);
            }

            if (AxisDataModel.Connected)
            {
                if (askForLoad)
                {
                    var msgID = IsMC ? 72020 : 72018;
                    if (ShowMessage(ResMgr.GetString(msgID), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // This loads the file just sent, before any patched copy is deleted below.
                        // The load flow asks for online confirmation again.
                        LoadParameterFile(paramFile.FullName);
                    }
                }
                else
                {
                    ShowMessage(ResMgr.GetString(50050), MessageBoxButtons.OK);
                }
            }
            else
            {
                var msgID = IsMC ? 72021 : 72019;
                ShowMessage(ResMgr.GetString(msgID),
                    MessageBoxButtons.OK);
            }

            if (deleteParamFile)
            {
                // Reached only on the normal path, after the load offer, because the patched file
                // must still exist for that load.
                paramFile.Delete();
            }                
        }


        /// <summary>
        /// Transfer errors, including the missing-remote-file exception, are passed on to the
        /// caller; after a completed transfer, success is judged by the local file existing and
        /// not being empty.
        /// </summary>
        protected bool Upload(string remoteFile, System.IO.FileInfo localFile)
        {
            // Each transfer gets its adapter for the controller, connects, and disconnects in the
            // finally block.
            var adapter = (Jet32Adapter)Jet32Adapter.Get(Controller);
            adapter.Connect();
            // A failed connection throws before the try block, so no disconnect is attempted for
            // it.
            if (adapter.ConnectionState != JetConnectionState.Connected)
            {
                throw new ApplicationException(ResMgr.GetString(70104));
            }

            try
            {
                if (!adapter.Exists(remoteFile))
                {
                    var msg = string.Format("File '{0}' not found on JetControl's file system!", remoteFile);
                    throw new ApplicationException(msg);
                }

                adapter.Upload(remoteFile, localFile);
            }
            catch
            {
                throw;
            }
            finally
            {
                try
                {
                    // Disconnect errors are swallowed so they cannot hide the transfer result or
                    // the original exception.
                    adapter.Disconnect();
                }
                catch
                {
                }
            }

            var ok = localFile.Exists && (localFile.Length > 0);
            return ok;
        }


        /// <summary>
        /// Returns false only when the user declines to overwrite an existing remote file. Every
        /// other failure throws.
        /// </summary>
        protected bool Download(System.IO.FileInfo paramFile, string remoteFile, bool askBeforeOverwrite)
        {
            var adapter = (Jet32Adapter)Jet32Adapter.Get(Controller);
            adapter.Connect();
            if (adapter.ConnectionState != JetConnectionState.Connected)
            {
                throw new ApplicationException(ResMgr.GetString(70104));
            }

            try
            {
                if (askBeforeOverwrite)
                {
                    // When askBeforeOverwrite is true, the user is asked only if the remote file
                    // already exists. Returning false here still runs the finally block, so the
                    // adapter is disconnected.
                    if (adapter.Exists(remoteFile))
                    {
                        var msgID = 72006;
                        if (ShowMessage(ResMgr.GetString(msgID), MessageBoxButtons.YesNo) == DialogResult.No)
                            return false;
                    }
                }

                adapter.Download(paramFile, remoteFile);
            }
            catch (Exception e)
            {
                var msg = ResMgr.GetString(70004);
                // The original exception is kept as the inner exception, while callers see only
                // the generic message.
                throw new ApplicationException(msg, e);
            }
            finally
            {
                try
                {
                    adapter.Disconnect();
                }
                catch
                {
                }
            }

            return true;
        }

        #endregion
    }
}
