/*
 * Collects a text report of product parameters, OS, runtime, processor count, free space on fixed
 * drives, available memory and processor names, and shows it in a text box with a progress bar.
 * When the control has loaded, a BackgroundWorker gathers the data off the UI thread and reports
 * progress in steps of 20, which are mapped onto a 0..5 bar. It hands the finished text back as
 * its result, and the completion handler fills the text box and enables the controls.
 * GetSystemInformation builds the same report but posts each UI update through the Dispatcher
 * instead. The copy button copies the selection or all text, and the close button raises a close
 * event that hosts subscribe to through AddCloseWindowEvent.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Management;

namespace FenvoDor.ViewClasses.WPF
{
    /// <summary>
    /// Interaction logic for FeedbackControl.xaml
    /// </summary>
    public partial class FeedbackControl : UserControl
    {
        /// <summary>
        /// There is one thing to be considered when using the BackgroundWorker class to start work in a background thread: touching WPF components may only occur in the UI thread.
        /// True: background worker will be used to read the system informations.
        /// </summary>
        private const bool USE_BACKGROUNDWORKER = true;

        /// <summary>
        /// A delegate type for hooking up close notifications.
        /// </summary>
        public delegate void CloseWindowDelegate();

        /// <summary>
        /// Occurs when the window should be closed.
        /// </summary>
        private event CloseWindowDelegate CloseWindowEvent;

        #region non-Public members

        /// <summary>
        /// Retrieving information thread if USE_BACKGROUNDWORKER is false
        /// </summary>
        private Thread m_thread;

        /// <summary>
        /// Feedback client with all parameters
        /// </summary>
        private readonly FeedbackClient m_feedbackClient;

        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="FeedbackControl"/> class.
        /// </summary>
        /// <param name="fbClient">FeedbclackClient to open</param>
        public FeedbackControl(FeedbackClient fbClient)
        {
            // InitializeComponent must run first so that the named controls from the XAML exist
            // before handlers are attached and their state is set below.
            InitializeComponent();
            m_feedbackClient = fbClient;

            buttonCopy.Click += new RoutedEventHandler(ButtonCopyClick);
            buttonClose.Click += new RoutedEventHandler(ButtonCloseClick);

            // The text box and both buttons stay disabled until the report is in place;
            // EnableControls turns them back on from the worker's completion handler or at the end
            // of GetSystemInformation.
            textBoxInformation.IsEnabled = false;
            buttonCopy.IsEnabled = false;
            buttonClose.IsEnabled = false;

            // Gathering starts from Loaded rather than here in the constructor; Loaded is raised
            // on the UI thread once the control has been loaded into the element tree.
            Loaded += new RoutedEventHandler(FeedbackControlLoaded);
        }

        /// <summary>
        /// Raised when the control is completely loaded.
        /// </summary>
        /// <param name="sender">Callback source object.</param>
        /// <param name="e">EventArguments.</param>
        private void FeedbackControlLoaded(object sender, RoutedEventArgs e)
        {
            // The range 0..5 matches the six progress points: worker percentages 0, 20, ..., 100
            // divided by 20 in OnProgressChanged, and the values 0 to 5 set directly by
            // GetSystemInformation. Changing the number of steps means changing both this Maximum
            // and that divisor.
            progressBarRetrievingInformation.Minimum = 0;
            progressBarRetrievingInformation.Maximum = 5;

            #region retrieve info

            if (USE_BACKGROUNDWORKER)
            {
                // RunWorkerAsync is called here on the UI thread, so the worker raises
                // ProgressChanged and RunWorkerCompleted back on that thread. That is why those
                // handlers may touch controls directly while OnDoWork does not.
                BackgroundWorker backgroundWorker= new BackgroundWorker();
                backgroundWorker.WorkerReportsProgress = true;
                // No cancel path exists; once started, the work runs until OnDoWork returns.
                backgroundWorker.WorkerSupportsCancellation = false;
                backgroundWorker.DoWork += new DoWorkEventHandler(OnDoWork);
                backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
                backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnRunWorkerCompleted);
                backgroundWorker.RunWorkerAsync();
            }

            #endregion
        }

        /// <summary>
        /// Builds the same report as OnDoWork, synchronously on the calling thread. Every control
        /// update is queued with Dispatcher.BeginInvoke at Normal priority, so the updates run on
        /// the UI thread in the order they were posted.
        /// </summary>
        private void GetSystemInformation()
        {
            // BeginInvoke returns at once; the status text and progress value are applied later,
            // when the UI thread processes its queue.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetRetrievingTextBlock(Properties.Resources.SIRetrievingSystemInformation);
                }));
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetProgressValue(0);
                }));
            // .NET Version and OS
            System.OperatingSystem os = System.Environment.OSVersion;
            Version framework = Environment.Version;
            int processorCount = Environment.ProcessorCount;

            // Retrieve product informations:
            var productVersion = m_feedbackClient.GetParameter("ProductVersion");
            // Each value is passed as argument {0} of its resource format string below, so
            // whatever GetParameter returns is formatted by String.Format.
            var productType = m_feedbackClient.GetParameter("ProjectType");
            var stxType = m_feedbackClient.GetParameter("Controller");
            var jet32Version = m_feedbackClient.GetParameter("Jet32Version");
            var ctlListVersion = m_feedbackClient.GetParameter("CtrlListVersion");

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetProgressValue(1);
                }));

            // Lines are appended in a fixed order: product block, blank line, library and
            // controller list versions, blank line, then OS, runtime and processor count. After
            // those come one line per ready fixed drive, the memory line and one line per
            // processor object.
            StringBuilder sb;
            sb = new StringBuilder();
            sb.AppendLine(String.Format(Properties.Resources.SIProductVersion, productVersion));
            sb.AppendLine(String.Format(Properties.Resources.SIProjectType, productType));
            sb.AppendLine(String.Format(Properties.Resources.SIController, stxType));
            sb.AppendLine();
            sb.AppendLine(String.Format(Properties.Resources.SIProductVersionCommunicationLibraries , jet32Version));
            sb.AppendLine(String.Format(Properties.Resources.SIVersionControllerList, ctlListVersion));
            sb.AppendLine();
            sb.AppendLine(String.Format(Properties.Resources.SIOSVersion, os));
            sb.AppendLine(String.Format(Properties.Resources.SIDotNetVersion, framework));
            sb.AppendLine(String.Format(Properties.Resources.SIProcessorCount, processorCount));

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetProgressValue(2);
                }));

            // HD & free space:
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            double dirSizeMB;
            string sDirSizeMB;
            foreach (System.IO.DriveInfo drive in drives)
            {
                // Drives that are not ready or not of type Fixed, such as network, optical or
                // removable drives, are skipped. IsReady is tested first because reading free
                // space from a drive that is not ready throws.
                if ((drive.IsReady == true) && (drive.DriveType == DriveType.Fixed))
                {
                    // Bytes are divided by 1024 twice in float arithmetic to get MiB. For example,
                    // 5,368,709,120 free bytes give 5,242,880 and then 5120, which "{0:f2}" prints
                    // as 5120.00 with the current culture's decimal separator.
                    dirSizeMB = (drive.AvailableFreeSpace / 1024f) / 1024f;
                    sDirSizeMB = String.Format("{0:f2}", dirSizeMB);
                    sb.AppendLine(String.Format(Properties.Resources.SIAvailableDiskSpace, drive.Name, sDirSizeMB));
                }
            }

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetProgressValue(3);
                }));

            // Memory & Processor:
            try
            {
                // The counter reads the "Available Bytes" value of the "Memory" category in
                // read-only mode. Any failure here is caught and replaced by a fixed message, so
                // the rest of the report is still produced.
                PerformanceCounter cpuCounter = new PerformanceCounter("Memory", "Available Bytes", true);
                long cBytes = Convert.ToInt64(cpuCounter.NextValue());
                dirSizeMB = (cBytes / 1024f) / 1024f;
                sDirSizeMB = String.Format("{0:f2}", dirSizeMB);
                sb.AppendLine(String.Format(Properties.Resources.SIAvailableMemory, sDirSizeMB));
                
            }
            catch (Exception)
            {
                sb.AppendLine(Properties.Resources.SICouldNotDtermineAvailableMemory);
            }

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetProgressValue(4);
                }));

            // get CPU names:
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            // The WMI query returns Win32_Processor objects, and the Name of each one is appended
            // on its own line.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                sb.AppendLine(queryObj["Name"].ToString());
            }

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetProgressValue(5);
                }));

            // The delegate reads sb when it runs on the UI thread; sb is not changed after this
            // point, so it yields the complete report.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetTextBoxInformation(sb.ToString());
                }));

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                delegate()
                {
                    SetRetrievingTextBlock(Properties.Resources.SISystemInformationRead);
                }));

            // EnableControls is posted last, so the controls are enabled only after the text and
            // status queued before it have been applied.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(EnableControls));
        }

        #region private methods
        /// <summary>
        /// These setters touch controls and must run on the UI thread. They are called directly
        /// from the worker's ProgressChanged and completion handlers, and through the Dispatcher
        /// from GetSystemInformation.
        /// </summary>
        private void SetProgressValue(int nValue)
        {
            progressBarRetrievingInformation.Value = nValue;
        }

        private void SetTextBoxInformation(String strText)
        {
            textBoxInformation.Text = strText;
        }

        private void SetRetrievingTextBlock(String strText)
        {
            textBlockRetrieving.Text = strText;
        }

        private void EnableControls()
        {
            textBoxInformation.IsEnabled = true;
            buttonCopy.IsEnabled = true;
            buttonClose.IsEnabled = true;
        }
        #endregion

        #region event handlers
        
        /// <summary>
        ///The BackgroundWorker object raises the DoWork event when the RunWorkerAsync method is called.
        /// </summary>
        /// <remarks>
        /// The handler for the DoWork event should contain the code for your potentially lengthy operation.
        /// To start the operation, call the RunWorkerAsync method.
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // The handler needs the sender as a BackgroundWorker in order to report progress.
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            if (backgroundWorker == null)
            {
                return;
            }

            // The report is built inside the outer try, so an exception from a parameter lookup,
            // drive enumeration or the WMI query becomes an error text result instead of failing
            // the worker.
            StringBuilder sb = new StringBuilder();

            try
            {
                // Progress 0 carries the retrieving status text as UserState; the intermediate
                // reports pass null so that the status line stays unchanged.
                backgroundWorker.ReportProgress(0, Properties.Resources.SIRetrievingSystemInformation);
                // .NET Version and OS
                System.OperatingSystem os = System.Environment.OSVersion;
                Version framework = Environment.Version;
                int processorCount = Environment.ProcessorCount;

                // Retrieve product informations:
                var productVersion = m_feedbackClient.GetParameter("ProductVersion");
                var productType = m_feedbackClient.GetParameter("ProjectType");
                var stxType = m_feedbackClient.GetParameter("Controller");
                var jet32Version = m_feedbackClient.GetParameter("Jet32Version");
                var ctlListVersion = m_feedbackClient.GetParameter("CtrlListVersion");
            
                backgroundWorker.ReportProgress(20, null);
            
                sb.AppendLine(String.Format(Properties.Resources.SIProductVersion, productVersion));
                sb.AppendLine(String.Format(Properties.Resources.SIProjectType, productType));
                sb.AppendLine(String.Format(Properties.Resources.SIController, stxType));
                sb.AppendLine();
                sb.AppendLine(String.Format(Properties.Resources.SIProductVersionCommunicationLibraries, jet32Version));
                sb.AppendLine(String.Format(Properties.Resources.SIVersionControllerList, ctlListVersion));
                sb.AppendLine();
                sb.AppendLine(String.Format(Properties.Resources.SIOSVersion, os));
                sb.AppendLine(String.Format(Properties.Resources.SIDotNetVersion, framework));
                sb.AppendLine(String.Format(Properties.Resources.SIProcessorCount, processorCount));

                backgroundWorker.ReportProgress(40, null);

                // HD & free space:
                System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
                double dirSizeMB;
                string sDirSizeMB;
                foreach (System.IO.DriveInfo drive in drives)
                {
                    if ((drive.IsReady == true) && (drive.DriveType == DriveType.Fixed))
                    {
                        dirSizeMB = (drive.AvailableFreeSpace / 1024f) / 1024f;
                        sDirSizeMB = String.Format("{0:f2}", dirSizeMB);
                        sb.AppendLine(String.Format(Properties.Resources.SIAvailableDiskSpace, drive.Name, sDirSizeMB));
                    }
                }

                backgroundWorker.ReportProgress(60, null);

                // Memory & Processor:
                try
                {
                    // This takes the same memory reading as GetSystemInformation. NextValue
                    // returns a float that Convert.ToInt64 rounds to a whole byte count before the
                    // MiB conversion, e.g. 2,147,483,648 bytes shows as 2048.00.
                    PerformanceCounter cpuCounter = new PerformanceCounter("Memory", "Available Bytes", true);
                    long cBytes = Convert.ToInt64(cpuCounter.NextValue());
                    dirSizeMB = (cBytes / 1024f) / 1024f;
                    sDirSizeMB = String.Format("{0:f2}", dirSizeMB);
                    sb.AppendLine(String.Format(Properties.Resources.SIAvailableMemory, sDirSizeMB));

                }
                catch (Exception)
                {
                    sb.AppendLine(Properties.Resources.SICouldNotDtermineAvailableMemory);               
                }

                backgroundWorker.ReportProgress(80, null);

                // get CPU names:
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    sb.AppendLine(queryObj["Name"].ToString());
                }

                // On success the result is the full report text; the catch below puts error text
                // in its place, so both paths set a string result for OnRunWorkerCompleted.
                e.Result = sb.ToString();
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
                e.Result = "*** ERROR: getting system information failed.\n" + exception.ToString();
            }
            // Progress 100 is reported after the try/catch, so the status switches to the
            // "information read" text and the bar reaches 5 even when gathering failed.
            backgroundWorker.ReportProgress(100, Properties.Resources.SISystemInformationRead);
        }
        
        /// <summary>
        /// Consider unregistering the event handler in a dispose method. 
        /// The class instances could linger in memory if the event handling method wasn't called, 
        /// event though there are no other live references to a given class instance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This runs on the UI thread; a null UserState leaves the status text as it is.
            if (e.UserState != null)
            {
                SetRetrievingTextBlock(e.UserState as string);
            }
            // Integer division maps percentages 0, 20, 40, 60, 80 and 100 onto bar values 0..5; a
            // percentage such as 50 would round down to 2.
            SetProgressValue(e.ProgressPercentage / 20);
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shows the report or error text set in OnDoWork, then enables the text box and
            // buttons.
            SetTextBoxInformation(e.Result.ToString());
            EnableControls();
        }
        
        /// <summary>
        /// Raise the CloseWindow event.
        /// </summary>
        /// <param name="sender">Callback source object.</param>
        /// <param name="e">EventArguments.</param>
        private void ButtonCloseClick(object sender, RoutedEventArgs e)
        {
            // The event is private and is filled only through AddCloseWindowEvent; with no
            // subscriber, a click does nothing.
            if (CloseWindowEvent != null)
            {
                CloseWindowEvent();
            }
        }

        /// <summary>
        /// Copy text from text box.
        /// </summary>
        /// <param name="sender">Callback source object.</param>
        /// <param name="e">EventArguments.</param>
        private void ButtonCopyClick(object sender, RoutedEventArgs e)
        {
            // The current selection is saved so that it can be restored after copying.
            int iOldCaretPosition = textBoxInformation.SelectionStart;
            int iSelectionLength = textBoxInformation.SelectionLength;
            // With no selection, the whole report is selected so that Copy puts all of it on the
            // clipboard.
            if (iSelectionLength == 0)
            {
                textBoxInformation.SelectAll();
            }
            textBoxInformation.Copy();
            textBoxInformation.Focus();
            // Keyboard focus has just been moved to the text box, and this restores the saved
            // selection. With a saved length of 0, it clears the select-all and puts the caret
            // back at its old position.
            textBoxInformation.Select(iOldCaretPosition, iSelectionLength);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds closewindowevent
        /// </summary>
        /// <param name="clWindowDel">delegate method that raises the closewindow event</param>
        public void AddCloseWindowEvent(CloseWindowDelegate clWindowDel)
        {
            // Handlers accumulate: adding the same delegate twice makes it run twice per close
            // click.
            CloseWindowEvent += clWindowDel;
        }
        #endregion
    }
}
