using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Controls
{
    /// <summary>
    /// The compare-and-download dialog ("download all" of the hardware window): lists the files the
    /// file provider hands in, grouped by bus node and group (TreeListView); Compare compares each file
    /// with the controller's copy, Download backs up the controller's copies of the selected files and
    /// downloads them, bus node by bus node in the background. Shows each file's compare result, copy
    /// state and message, the providers' messages and the status line. Also holds the resource-URI
    /// helper of the converters and the virtual-setup check (TreeListViewItem).
    /// </summary>
    public partial class CompareAndDownloadDialog : WpfUserControl
    {
        /// <summary>FTP flags of the transfers over the IDE's connection: no lowercase, all file names, no default extension.</summary>
        private const uint TransferFlags = 4 | 256 | 2048;

        /// <summary>FTP flag of the uploads over the IDE's connection: a file the controller does not hold is skipped.</summary>
        private const uint SkipNonexistingFile = 1024;

        private readonly ObservableCollection<Message> _messages = new ObservableCollection<Message>();
        private int _jet32Handle;
        private bool _running;
        private bool _cancel;
        private bool _issues;

        public CompareAndDownloadDialog()
        {
            InitializeComponent();
            Resizeable = true;
            messageList.ItemsSource = _messages;
        }

        /// <summary>Caption of the dialog.</summary>
        public string Title { get; set; }

        /// <summary>The project and configuration whose files are compared and downloaded; the controller's copies are backed up in its backup directory.</summary>
        public IProjectContext ProjectContext { get; set; }

        /// <summary>Read after ShowDialog: true when a download ran, no file failed, it was not cancelled and no error was reported while it ran
        /// (the providers' messages from listing the files, e.g. the hardware check's, are shown and handed on, but do not count).</summary>
        public bool Succeeded { get; private set; }

        /// <summary>Each message the dialog shows: the providers' messages, each file's result, the final status.</summary>
        public event MessageEventHandler MessagePublished;

        protected override string WindowTitle => Title ?? Properties.Resources.DownloadAll_WindowTitle;

        /// <summary>The dialog stays open while a compare or download runs; Close cancels it.</summary>
        public override bool CanCloseForm => !_running;

        /// <summary>The IDE's open connection to the main controller; compare and download reach the main controller through it.</summary>
        public void SetJet32Handle(int jet32Handle)
        {
            _jet32Handle = jet32Handle;
        }

        /// <summary>The files to compare and download; the tree shows them at once.</summary>
        public void SetFileProvider(IDownloadFileProvider fileProvider)
        {
            // Hooked before the files are asked for: the providers report the hardware check's issues while they list them.
            fileProvider.MessagePublished += OnProviderMessagePublished;
            fileProvider.ProgressChanged += (sender, e) => tree.Status = e.UserState as string;
            tree.SetData(fileProvider.GetConfigFileInfos());
        }

        /// <summary>Pack URI of a resource of this assembly, e.g. "Resources/Success.png".</summary>
        internal static Uri GetResourceUri(string relativePath)
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            return new Uri(@"pack://application:,,,/" + assemblyName + ";component/" + relativePath, UriKind.Absolute);
        }

        /// <summary>
        /// A node reached over the virtual (simulated) interface is ignored by compare and download.
        /// </summary>
        internal static bool IgnoreBecauseOfVirtualSetup(IBusNode busNode)
        {
            return busNode?.ConnectionParam?.SelectedInterface == InterfaceFlagType.Virtual;
        }

        private void OnProviderMessagePublished(Message message)
        {
            Publish(message);
        }

        private void OnCompareClicked(object sender, RoutedEventArgs e)
        {
            tree.Status = Properties.Resources.StatusMsg_PreparingFileComparison;
            var files = tree.GetAllLeafs().ToList();
            foreach (var file in files)
            {
                file.Refresh();
                file.FileCompareResult = FileCompareResult.Unknown;
            }

            var busNodes = GroupByBusNode(files);
            Run(() => CompareFiles(busNodes));
        }

        private void OnDownloadClicked(object sender, RoutedEventArgs e)
        {
            tree.Status = Properties.Resources.StatusMsg_PreparingFileDownload;
            Succeeded = false;
            var files = tree.GetSelectedLeafs().ToList();
            if (files.Count == 0)
            {
                Finish(MessageType.Info, Properties.Resources.StatusMsg_NoDownloadPerformed);
                return;
            }

            foreach (var file in files)
            {
                file.Refresh();
                file.CopyState = CopyState.Unknown;
            }

            var busNodes = GroupByBusNode(files);
            var backupDir = ProjectContext?.ProjectConfigBackupDir;
            Run(() => DownloadFiles(busNodes, backupDir));
        }

        private void OnCloseClicked(object sender, RoutedEventArgs e)
        {
            // While a compare or download runs, Close cancels it after the current file.
            if (_running)
            {
                _cancel = true;
            }
            else
            {
                CloseForm();
            }
        }

        /// <summary>The files by their bus node item, in the order of the bus node IDs.</summary>
        private List<(TreeListViewItem BusNode, List<TreeListViewItem> Files)> GroupByBusNode(List<TreeListViewItem> files)
        {
            return tree.GetBusNodeItems()
                .Select(busNode => (busNode, files.Where(f => f.GetBusNodeAncestor() == busNode).ToList()))
                .Where(n => n.Item2.Count > 0)
                .ToList();
        }

        /// <summary>Runs the work in the background; the buttons are enabled again when it ends.</summary>
        private void Run(Action work)
        {
            _running = true;
            _cancel = false;
            _issues = false;
            btnCompare.IsEnabled = btnDownload.IsEnabled = false;

            var worker = new BackgroundWorker();
            worker.DoWork += (sender, e) => work();
            worker.RunWorkerCompleted += (sender, e) =>
            {
                _running = false;
                btnCompare.IsEnabled = btnDownload.IsEnabled = true;
                if (e.Error != null)
                {
                    Finish(MessageType.Error, e.Error.Message);
                }
            };
            worker.RunWorkerAsync();
        }

        /// <summary>Background: reads each file's copy from the controller and compares it with the local file by the file's comparer.</summary>
        private void CompareFiles(List<(TreeListViewItem BusNode, List<TreeListViewItem> Files)> busNodes)
        {
            ShowStatus(Properties.Resources.StatusMsg_ComparingFiles);
            ForEachFile(busNodes, false, (jet32, file) =>
            {
                // A file the controller does not hold leaves no copy: the comparer gives RemoteMissing.
                var remoteCopy = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
                try
                {
                    Upload(jet32, file.Info.RemotePath, remoteCopy);
                    var result = file.Info.FileComparer.Compare(file.Info.LocalFile, remoteCopy);
                    OnUi(() => file.FileCompareResult = result);
                }
                finally
                {
                    remoteCopy.Delete();
                }
            });

            Finish(Properties.Resources.StatusMsg_CompareStateUpdated);
        }

        /// <summary>
        /// Background: backs up the controller's copy of each file in the backup directory
        /// (&lt;backup directory&gt;\&lt;bus node ID&gt;\&lt;remote path&gt;), downloads the file, then names the bus
        /// nodes that a downloaded file with the reboot constraint asks to restart.
        /// </summary>
        private void DownloadFiles(List<(TreeListViewItem BusNode, List<TreeListViewItem> Files)> busNodes, DirectoryInfo backupDir)
        {
            var downloaded = new List<TreeListViewItem>();
            var uploaded = 0;
            ForEachFile(busNodes, true, (jet32, file) =>
            {
                var remotePath = file.Info.RemotePath;
                if (!file.IsLocalFileAvailable)
                {
                    throw new FileNotFoundException(Properties.Resources.CompareState_LocalFileMissing);
                }

                if (backupDir != null)
                {
                    var backup = new FileInfo(Path.Combine(backupDir.FullName, file.Info.Target.BusNodeID.ToString(), remotePath.TrimStart('/', '\\')));
                    ShowStatus(string.Format(Properties.Resources.StatusMsg_UploadFile, remotePath));
                    try
                    {
                        backup.Directory.Create();
                        backup.Delete();
                        Upload(jet32, remotePath, backup);
                        backup.Refresh();
                        if (backup.Exists)
                        {
                            uploaded++;
                            OnUi(() => Publish(new Message(MessageType.Info, remotePath + ": " + Properties.Resources.UploadState_Success)));
                        }
                    }
                    catch (Exception ex)
                    {
                        OnUi(() => Publish(new Message(MessageType.Error, remotePath + ": " + Properties.Resources.UploadState_Failure + ": " + ex.Message)));
                    }
                }

                ShowStatus(string.Format(Properties.Resources.StatusMsg_DownloadFile, remotePath));
                Download(jet32, file.Info);
                downloaded.Add(file);
                ShowResult(file, new Message(MessageType.Info, Properties.Resources.DownloadState_Success), CopyState.Success);
            });

            OnUi(() => Publish(uploaded > 0
                ? new Message(MessageType.Info, string.Format(Properties.Resources.DownloadAll_BackupDirectory, backupDir.FullName))
                : new Message(MessageType.Info, Properties.Resources.StatusMsg_NoUploadPerformed)));

            ShowStatus(Properties.Resources.StatusMsg_CheckingRebootRequired);
            foreach (var (busNode, files) in busNodes)
            {
                if (files.Any(f => downloaded.Contains(f) && f.Constraint == DownloadConstraint.Reboot))
                {
                    OnUi(() => Publish(new Message(MessageType.Warning, busNode.DisplayName + ": " + Properties.Resources.Constraint_RestartRequired)));
                }
            }

            Succeeded = downloaded.Count > 0 && !_cancel && !_issues;
            Finish(downloaded.Count > 0 ? Properties.Resources.DownloadState_Success : Properties.Resources.StatusMsg_NoDownloadPerformed);
        }

        /// <summary>
        /// Background: runs the step for each file, bus node by bus node, over the node's connection. The
        /// files of a node of the virtual setup are skipped; a failed connection or step is the file's
        /// error. Stops at the next file when cancelled.
        /// </summary>
        private void ForEachFile(List<(TreeListViewItem BusNode, List<TreeListViewItem> Files)> busNodes, bool download, Action<IJet32Adapter, TreeListViewItem> step)
        {
            foreach (var (busNode, files) in busNodes)
            {
                if (_cancel)
                {
                    return;
                }

                if (busNode.IsBusNodeSimulated)
                {
                    var skipped = new Message(MessageType.Warning, Properties.Resources.StatusMsg_SkippedBecauseOfVirtualSetup);
                    files.ForEach(file => ShowResult(file, skipped, download ? CopyState.Skipped : (CopyState?)null));
                    continue;
                }

                IJet32Adapter jet32 = null;
                try
                {
                    ShowStatus(string.Format(Properties.Resources.StatusMsg_ConnectingTo, busNode.DisplayName));
                    jet32 = Connect(busNode.BusNode);
                    ShowStatus(string.Format(Properties.Resources.StatusMsg_ConnectedTo, busNode.DisplayName));
                    foreach (var file in files)
                    {
                        if (_cancel)
                        {
                            return;
                        }

                        try
                        {
                            step(jet32, file);
                        }
                        catch (Exception ex)
                        {
                            ShowFailure(file, ex, download);
                        }
                    }
                }
                catch (Exception ex)
                {
                    files.ForEach(file => ShowFailure(file, ex, download));
                }
                finally
                {
                    jet32?.Disconnect();
                }
            }
        }

        /// <summary>
        /// The bus node's connection. The main controller (bus node 0) is reached through the IDE's open
        /// connection when one was handed in (SetJet32Handle): then there is no adapter and the transfers
        /// use the handle. Any other node is reached through the project's adapter for its connection.
        /// </summary>
        private IJet32Adapter Connect(IBusNode busNode)
        {
            if (_jet32Handle != 0 && busNode.BusNodeID == 0)
            {
                return null;
            }

            var jet32 = Jet32Adapter.Get(busNode);
            jet32.Connect();
            if (jet32.ConnectionState != JetConnectionState.Open)
            {
                jet32.Disconnect();
                throw new IOException(Properties.Resources.ErrorMsg_ConnectionFailure);
            }

            return jet32;
        }

        /// <summary>Reads the controller's file into the local file; a file the controller does not hold writes none.</summary>
        private void Upload(IJet32Adapter jet32, string remoteFile, FileInfo localFile)
        {
            if (jet32 == null)
            {
                if (Jet32UploadFTPFileW(_jet32Handle, localFile.FullName, remoteFile, 0, TransferFlags | SkipNonexistingFile, null, IntPtr.Zero) == 0)
                {
                    throw new Jet32Exception(remoteFile, Jet32GetLastError());
                }

                return;
            }

            try
            {
                jet32.FileSystem.Upload(remoteFile, localFile);
            }
            catch (FileNotFoundException)
            {
            }
        }

        /// <summary>Sends the file to its bus node (BusNodeCommand.Download connects to it), or over the IDE's connection.</summary>
        private void Download(IJet32Adapter jet32, DownloadFileInfo fileInfo)
        {
            if (jet32 != null)
            {
                BusNodeCommand.Download(fileInfo);
            }
            else if (Jet32DownloadFTPFileW(_jet32Handle, fileInfo.LocalFile.FullName, fileInfo.RemotePath, 0, TransferFlags, null, IntPtr.Zero) == 0)
            {
                throw new Jet32Exception(fileInfo.RemotePath, Jet32GetLastError());
            }
        }

        private void ShowFailure(TreeListViewItem file, Exception ex, bool download)
        {
            if (download)
            {
                ShowResult(file, new Message(MessageType.Error, Properties.Resources.DownloadState_Failure + ": " + ex.Message), CopyState.Failure);
            }
            else
            {
                ShowResult(file, new Message(MessageType.Error, ex.Message), null);
            }
        }

        /// <summary>Shows a file's result in its row and hands it on with the file's name.</summary>
        private void ShowResult(TreeListViewItem file, Message message, CopyState? copyState)
        {
            OnUi(() =>
            {
                if (copyState.HasValue)
                {
                    file.CopyState = copyState.Value;
                }

                file.Message = message;
                Publish(new Message(message.Type, file.DisplayName + ": " + message.Text));
            });
        }

        /// <summary>The operation's final status: cancelled, issues reported, or the given text.</summary>
        private void Finish(string doneText)
        {
            if (_cancel)
            {
                Finish(MessageType.Warning, Properties.Resources.StatusMsg_OperationCancelled);
            }
            else if (_issues)
            {
                Finish(MessageType.Warning, Properties.Resources.StatusMsg_OperationReportedIssues);
            }
            else
            {
                Finish(MessageType.Info, doneText);
            }
        }

        private void Finish(MessageType type, string status)
        {
            OnUi(() =>
            {
                tree.Status = status;
                Publish(new Message(type, status));
            });
        }

        private void ShowStatus(string status)
        {
            OnUi(() => tree.Status = status);
        }

        /// <summary>Adds the message to the message list and hands it on (MessagePublished).</summary>
        private void Publish(Message message)
        {
            _issues |= message.Type == MessageType.Error;
            _messages.Add(message);
            MessagePublished?.Invoke(message);
        }

        private void OnUi(Action action)
        {
            Dispatcher.Invoke(action);
        }
    }
}
