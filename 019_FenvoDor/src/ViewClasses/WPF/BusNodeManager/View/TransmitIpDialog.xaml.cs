/*
 * Runs the node setup sequence chosen by the dialog's checkboxes on a BackgroundWorker: gather
 * node info by scanning, transmit IP addresses, download configuration files, then rescan. Each
 * step is logged into a text block. OnOkClicked locks the options and starts the worker. OnDoWork
 * calls the view model step by step and posts header lines, per-node messages and exceptions
 * through ReportProgress. OnProgressChanged moves the progress bar and renders each report through
 * WriteMessage, and OnRunWorkerCompleted detaches the handlers and enables Close. The adapter
 * shown and used is the view model's selected local IP address.
 */
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls;
using Solnolia.Controls.WPF;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TextBox = System.Windows.Controls.TextBox;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.View
{
    public partial class TransmitIpDialog : WpfUserControl
    {
        private readonly BusNodeManagerViewModel _viewModel;
        /// <summary>
        /// Error icon converted once from the system icon and reused for every error line in the
        /// log.
        /// </summary>
        private readonly BitmapSource bmpSrcError;
        public TransmitIpDialog(BusNodeManagerViewModel viewModel)
        {
            _viewModel = viewModel;
            Icon bmpError = SystemIcons.Error;
            System.Windows.Int32Rect int32Rect = System.Windows.Int32Rect.Empty;
            BitmapSizeOptions bitmapSizeOptions = BitmapSizeOptions.FromEmptyOptions();
            bmpSrcError = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(bmpError.Handle, int32Rect, bitmapSizeOptions);

            InitializeComponent();
            LocalIpAddressInfo info = _viewModel.SelectedLocalIpAddress;
            // Shows "---" when no local adapter is selected; the same selection, possibly null, is
            // passed to the worker on OK.
            lblAdapterInfo.Content = info == null ? "---" : info.IpAddress.ToString();


            Resizeable = true;
        }

        protected override string WindowTitle => Properties.Resources.GNNConfiguration;

        private void OnOkClicked(object sender, RoutedEventArgs e)
        {
            // The dialog switches into run mode here: OK and Cancel disappear, and a centered
            // Close button stays disabled until the worker completes.
            cbHwConfig.IsEnabled = false;
            cbRescan.IsEnabled = false;
            btnCancel.Visibility = Visibility.Collapsed;
            btnOK.Visibility = Visibility.Collapsed;
            buttonBar.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            btnClose.Visibility = Visibility.Visible;
            btnClose.IsEnabled = false;
            // Checkbox values are copied here on the UI thread, so OnDoWork does not read WPF
            // controls from the worker thread; cbHwConfig feeds the DownloadConfigFiles step.
            var args = new BackgroundWorkerParams
            (
                cbGatherInfo.IsChecked.GetValueOrDefault(),
                cbTransmitIp.IsChecked.GetValueOrDefault(),
                cbHwConfig.IsChecked.GetValueOrDefault(),
                cbRescan.IsChecked.GetValueOrDefault(),
                _viewModel.SelectedLocalIpAddress
            );

            // Handlers are attached before RunWorkerAsync, so no early progress report is missed.
            var worker = new BackgroundWorker {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            worker.ProgressChanged += OnProgressChanged;
            worker.RunWorkerCompleted += OnRunWorkerCompleted;
            worker.DoWork += OnDoWork;
            worker.RunWorkerAsync(args);
        }




        private void OnRunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            // Unsubscribing drops the worker's references to this dialog; the bar is reset to 0
            // after both success and failure.
            var worker = (BackgroundWorker)sender;
            worker.ProgressChanged -= OnProgressChanged;
            worker.RunWorkerCompleted -= OnRunWorkerCompleted;
            worker.DoWork -= OnDoWork;
            progressBar.Value = 0;
            btnClose.IsEnabled = true;
        }




        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // Each step reports a fixed percentage (20, 40, 60, 80, 100), so unchecked steps make
            // the bar jump; with only transmit checked it goes to 40 and then 100.
            BackgroundWorkerParams arg = e.Argument as BackgroundWorkerParams;
            var worker = (BackgroundWorker)sender;

            // A failed scan, or any exception escaping a step, skips the remaining steps and lands
            // in the outer catch.
            try
            {
                if (arg!.GatherNodeInfo)
                {
                    worker.ReportProgress(20, new HeaderMessage(Properties.Resources.MsgTransmitIp_GatherNodeInfo));
                    bool result = _viewModel.DoScan(arg.IpAddressInfo);
                    // Gathering requires a successful scan; a false result becomes an IOException,
                    // which stops the sequence before transmitting.
                    if (!result)
                    {
                        throw new IOException(Properties.Resources.NoBusNodesFound);
                    }
                }

                if (arg.TransmitIP)
                {
                    worker.ReportProgress(40, new HeaderMessage(Properties.Resources.MsgTransmitIp_TransmitIp));
                    // Errors while transmitting are only logged at 40; unlike failures in the
                    // other steps, they do not stop the configuration download or the rescan.
                    try
                    {
                        _viewModel.TransmitIpAddresses(message => { worker.ReportProgress(40, message); });
                    }
                    catch (System.Exception ex)
                    {
                        worker.ReportProgress(40, ex);
                    }
                }

                if (arg.DownloadConfigFiles)
                {
                    worker.ReportProgress(60, new HeaderMessage(Properties.Resources.MsgTransmitIp_DownloadConfigFiles));
                    // Only the message text of each callback is reported; the bus node argument is
                    // not used.
                    _viewModel.DownloadConfigFiles((busNode, message) => { worker.ReportProgress(60, message); });
                }

                if (arg.PerformRescan)
                {
                    worker.ReportProgress(80, new HeaderMessage(Properties.Resources.MsgTransmitIp_Rescan));
                    _viewModel.DoScan(arg.IpAddressInfo);
                }

                worker.ReportProgress(100, new HeaderMessage(Properties.Resources.MsgTransmitIp_Done));
            }
            catch (System.Exception ex)
            {
                // Reporting the exception at 100 puts it in the log as an error line and fills the
                // bar before completion resets it.
                e.Cancel = true;
                e.Result = ex;
                worker.ReportProgress(100, ex);
            }
        }




        private void OnProgressChanged(object? sender, ProgressChangedEventArgs args)
        {
            // Reports carry either a Message (including HeaderMessage) or an Exception; an
            // exception is turned into an error Message holding its text.
            progressBar.Value = args.ProgressPercentage;
            Exception? ex = args.UserState as Exception;
            Message? msg = args.UserState as Message;
            if (ex != null)
            {
                msg = new Message(MessageType.Error, ex.Message);
            }

            Action action = () => WriteMessage(msg);
            // BackgroundWorker raises this event through the synchronization context captured when
            // it started, here the UI thread; if the handler runs on another thread, the write is
            // marshalled with Dispatcher.Invoke.
            if (Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                Dispatcher.Invoke(action);
            }
        }

        private void OnCloseClicked(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }

        private void WriteMessage(Message message)
        {
            try
            {
                // Message is null when UserState is neither a Message nor an Exception, and
                // nothing is written.
                if (message == null) return;
                // Each entry becomes one line. Header messages are bold blue, and error messages
                // are red with the 16 by 16 error icon before them. A line break ends the entry.
                var run1 = new Run(message.Text);
                run1.BaselineAlignment = BaselineAlignment.Center;
                if (message is HeaderMessage)
                {
                    run1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 85, 142));
                    run1.FontWeight = FontWeights.Bold;
                }

                if (message.Type == MessageType.Error)
                {
                    System.Windows.Controls.Image image2 = new System.Windows.Controls.Image();
                    image2.Source = bmpSrcError;
                    image2.Width = 16;
                    image2.Height = 16;
                    tbMessages.Inlines.Add(new InlineUIContainer(image2));
                    run1.Foreground = System.Windows.Media.Brushes.Red;
                }

                tbMessages.Inlines.Add(run1);
                tbMessages.Inlines.Add(new LineBreak());
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Marks step titles for bold blue rendering; its type is always Info.
        /// </summary>
        class HeaderMessage : Message
        {
            public HeaderMessage(string text) : base(MessageType.Info, text)
            {
            }
        }

        /// <summary>
        /// Snapshot of the chosen options, passed to the worker as its argument; the values are set
        /// only in the constructor.
        /// </summary>
        class BackgroundWorkerParams
        {
            public BackgroundWorkerParams(bool gatherNodeInfo, bool transmitIP, bool downloadConfigFiles,
                bool performRescan,
                LocalIpAddressInfo ipAddressInfo)
            {
                GatherNodeInfo = gatherNodeInfo;
                TransmitIP = transmitIP;
                DownloadConfigFiles = downloadConfigFiles;
                PerformRescan = performRescan;
                IpAddressInfo = ipAddressInfo;
            }

            public bool GatherNodeInfo { get; private set; }
            public bool TransmitIP { get; private set; }
            public bool DownloadConfigFiles { get; private set; }
            public bool PerformRescan { get; private set; }
            public LocalIpAddressInfo IpAddressInfo { get; private set; }
        }
    }
}
