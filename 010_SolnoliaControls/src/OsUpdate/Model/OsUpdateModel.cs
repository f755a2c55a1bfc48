/*
 * Drives an operating-system update of hardware modules. The user picks an OS file, and the
 * compatible modules are listed with their online OS versions. The chosen modules are flashed one
 * after another behind a progress dialog, and the bus nodes can then be rebooted behind a second
 * dialog. GetCompatibleModules feeds DetermineOses, which fills CurrentOs on the same OsInfo
 * objects from parallel threads. The batch PerformUpdate stores the run's total, message and
 * notification in fields that CallbackOsUpdate reads on each transfer report, so those fields must
 * be set before the single-module PerformUpdate is called with that callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Controls.ProgressBar;
using Solnolia.Common.Hardware;
using static Solnolia.Jet64DotNet.Jet32;
using Solnolia.Common.OS;

namespace Solnolia.Controls.OsUpdate.Model
{
    /// <summary>
    /// One compatible module as shown to the user; DetermineOses overwrites CurrentOs in place, so
    /// a list handed to it comes back updated.
    /// </summary>
    public class OsInfo
    {
        public string ModuleDescription { get; set; }
        public string CurrentOs { get; set; }
        public int Uid { get; set; }
    }

    public class OsUpdateModel
    {
        //---------------------------------------------------------
        private class ThreadCount
        {
            /// <summary>
            /// Held in a class rather than a local so that every worker thread and the waiting
            /// caller share one counter object, which also serves as the lock.
            /// </summary>
            public int Threads { get; set; }
        }

        //---------------------------------------------------------
        private enum OsDownloadStatus
        {
            /// <summary>
            /// Status codes arriving as nStatus in CallbackOsUpdate; only the system and RAM-flash
            /// codes change the message or the byte count, and the loader code keeps the base
            /// message and raw bytes.
            /// </summary>
            progressLoader = 152,
            progressSystem = 155,
            progressRamFlash = 156,
        }

        //---------------------------------------------------------
        [StructLayout(LayoutKind.Sequential)]
        private struct CallbackData
        {
            /// <summary>
            /// Laid out sequentially so Marshal.PtrToStructure can read the single int at the start
            /// of the callback's lpData block.
            /// </summary>
            public readonly int Bytes;

            //---------------------------------------------------------
            public CallbackData(int bytes)
            {
                Bytes = bytes;
            }
        }

        //---------------------------------------------------------
        private readonly Solnolia.Common.OS.OsUpdate     _osUpdate;
        private readonly IHardwareConfiguration        _hardwareConfig;


        /// <summary>
        /// Scaled total for the whole batch, set per run in PerformUpdate and used as the
        /// denominator of every progress percentage.
        /// </summary>
        private long                                   _totalBytesToTransfer;
        /// <summary>
        /// Base "module k of n" text, replaced before each module so callback messages append to
        /// the current module's line.
        /// </summary>
        private string                                 _currentMessage;
        private BackgroundWorkerNotification           _backgroundWorkerNotification;

        /// <summary>
        /// Static, so the guard spans all instances: a second batch PerformUpdate returns at once
        /// while one is running.
        /// </summary>
        private static bool                            reentrant = false;
        //---------------------------------------------------------
        public OsUpdateModel(
            Solnolia.Common.OS.OsUpdate osUpdate,
            IHardwareConfiguration    hardwareConfiguration)
        
        {
            _osUpdate              = osUpdate;
            _hardwareConfig        = hardwareConfiguration;
        }

        //---------------------------------------------------------
        public string SelectOs()
        {
            // Starts the dialog in the folder stored by the last confirmed selection.
            var strDirectory = RegistryHelper.GetTypedValue("General", "LastOSDirectory", "");

            var openFileDialog = new OpenFileDialog
                                  {
                                      Title            = Solnolia.Controls.Properties.Resources.SelectOsFile,
                                      Filter           = Solnolia.Controls.Properties.Resources.OsFileFilters,
                                      InitialDirectory = strDirectory,
                                  };

            // Only a confirmed choice updates the stored folder; cancelling returns String.Empty,
            // which OnSelectOs treats as no selection.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                RegistryHelper.SetValue("General", "LastOSDirectory", Path.GetDirectoryName(openFileDialog.FileName));
                return openFileDialog.FileName;
            }

            return String.Empty;
        }

        //---------------------------------------------------------
        public List<OsInfo> GetCompatibleModules(string osFile)
        {
            var compatibleModules = new List<OsInfo>();

            // Discovery runs against the hardware configuration on every call; nothing is cached,
            // so GetOsInfo repeats it.
            var foundModules = Solnolia.Common.OS.OsUpdate.FindCompatibleModules(_hardwareConfig, osFile);

            // Bus nodes are labelled by station address, other modules by user name.
            Func<IModuleEx, string> userNameOrStationAddress = module =>
                                                                {
                                                                    if (module.IsBusNode)
                                                                        return module.StationAddress.ToString();
                                                                    return module.UserName;
                                                                };



			// The label is appended in parentheses only when non-empty, e.g. a bus node at station
			// 3 gives "<ProductName> (3)"; CurrentOs starts with the version reported by
			// discovery.
			compatibleModules.AddRange(foundModules.Select(cm => new OsInfo()
			{
                ModuleDescription = cm.ProductName + (String.IsNullOrEmpty(userNameOrStationAddress(cm)) ? "" : " (" + userNameOrStationAddress(cm) + ")"), 
                CurrentOs         = cm.OsVersion,
                Uid               = cm.Uid,
			}));

			return compatibleModules;
		}

        //------------------------------------------------------------------
        public OsInfo GetOsInfo(string osFile, int uid)
        {
            // Returns null when no compatible module has that Uid, e.g. when the hardware has
            // changed since the list was built.
            return GetCompatibleModules(osFile).FirstOrDefault( (i => i.Uid == uid));
        }

        //------------------------------------------------------------------
        public void Reboot(Action<int> setProgressPercent, Abort abort)
        {
            var syncProgress = new object();
            // Two progress steps per bus node; with 3 nodes totalSteps is 6, so successive
            // callbacks report 16, 33, 50, 66, 83 and 100 percent.
            var totalSteps   = 2*_hardwareConfig.BusNodes.Count();

            int step = 1;

            Action<IBusNode, string, Exception> doneAction = (busNodeItem, msg, ex) =>
            {
                // The lock keeps the read, report and increment of step together if completions
                // arrive concurrently.
                lock(syncProgress)
                {
                    // Math.Min caps the value at 100 should more callbacks arrive than totalSteps.
                    int percent = Math.Min(100, 100*step/totalSteps);

                    setProgressPercent(percent);

                    step++;
                }
            };

            // Reboot all bus nodes
            Solnolia.Common.Hardware.Reboot.RebootAll(_hardwareConfig.BusNodes.ToList(), doneAction, abort);
        }

        //---------------------------------------------------------
        public void PerformUpdate(string osFile, int uid, Jet32TransferCallbackProc callbackProc = null)
        {
            // Passing a callback routes transfer progress to it; the batch overload passes
            // CallbackOsUpdate.
            _osUpdate.UpdateOs(osFile, uid, false, callbackProc);
        }

        //---------------------------------------------------------
        private struct DetermineOsThreadData
        {
            /// <summary>
            /// Boxed into the thread argument; the copy still points at the caller's OsInfo and the
            /// shared counter, so writes reach both.
            /// </summary>
            public OsInfo         osInfo;
            public ThreadCount    threadCount;
        }

        //------------------------------------------------------------------
        private void ProcDetermineOs(object td)
        {
            var threadData = (DetermineOsThreadData)td;

			// The flag depends on the description text built in GetCompatibleModules and is
			// forwarded unchanged to the online query.
			var is200 = threadData.osInfo.ModuleDescription.Contains("JM-200-ETH") || threadData.osInfo.ModuleDescription.Contains("OEM");
            threadData.osInfo.CurrentOs = _osUpdate.DetermineOsVersionOnline(threadData.osInfo.Uid, is200);

            // DetermineOses waits for this counter to reach zero.
            lock (threadData.threadCount)
            {
                threadData.threadCount.Threads--;
            }
        }

        //------------------------------------------------------------------
        public void DetermineOses(List<OsInfo> osInfos)
        {
            var threadCount = new ThreadCount
                              {
                                  Threads = 0,
                              };

            // The wait cursor covers the whole blocking wait and is restored afterwards.
            var backupCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            foreach (var osInfo in osInfos)
            {
                var determineOsThread = new Thread(ProcDetermineOs);

                var tData = new DetermineOsThreadData
                            {
                                osInfo      = osInfo,
                                threadCount = threadCount,
                            };

                // Counting up before Start keeps the counter from reaching zero while later
                // threads are still being launched.
                lock (threadCount)
                {
                    threadCount.Threads++;
                }

                determineOsThread.Start(tData);
            }

            // Spins on the calling thread until every worker has finished, so on return each
            // OsInfo holds its online version; an empty list returns at once.
            do {} while (threadCount.Threads > 0);

            Cursor.Current = backupCursor;
        }

        //---------------------------------------------------------
        int CallbackOsUpdate(int hInterface, int nStatus, IntPtr lpData, IntPtr lpParam)
        {
            // Reads the int count from the native data block; the status decides how it is
            // interpreted.
            var callbackData = (CallbackData)Marshal.PtrToStructure(lpData, typeof(CallbackData));
            var osDownloadState = (OsDownloadStatus)nStatus;
            long bytes = callbackData.Bytes;
            var message = _currentMessage;

            switch (osDownloadState)
            {
                case OsDownloadStatus.progressSystem: message += "\n" + Solnolia.Controls.Properties.Resources.OsTransferingSystem; break;
                case OsDownloadStatus.progressRamFlash:
                    message += "\n" + Solnolia.Controls.Properties.Resources.OsFlashingToRam;

                    // Adjust progress if we are not using bytes as source on Jet64.
                    if (bytes != int.MaxValue)
                    {
                       // Here bytes is treated as a percentage of the total: with
                       // _totalBytesToTransfer 2000, a report of 50 gives 50 * (2000/100) = 1000,
                       // which shows as 50 %.
                       bytes *= _totalBytesToTransfer/100;
                    }
                    else
                    {
                        // int.MaxValue is mapped to the whole total, which shows as 100 %.
                        bytes = _totalBytesToTransfer;
                    }
                    break;
            }

            if (_backgroundWorkerNotification != null)
            {
                if (_backgroundWorkerNotification?.SetProgressDelegate != null)
                {
                    // The percentage is clamped to 0..100, so counts above the total or below zero
                    // cannot push the bar out of range.
                    _backgroundWorkerNotification.SetProgressDelegate((int)Math.Max(0, Math.Min(100, bytes*100/_totalBytesToTransfer)), message, false);
                }
            }

            return 1;   // 1 - continue, 0 - abort
        }

        //---------------------------------------------------------
        public void PerformUpdate(string osFile, List<int> selectedModules)
        {
            if (reentrant)
            { 
               return; 
            }

            reentrant = true;

            // An empty selection only warns and clears the guard; no dialog is opened.
            if (!selectedModules.Any())
            {
                MessageBox.Show(
                   GlobalAccess.GetMainWindow(),
                   Solnolia.Controls.Properties.Resources.NoModulesSelected,
                   GlobalAccess.AppName,
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);

                reentrant = false;
                return;
            }

            // Captured by bwAction; stays true only if no module raised an IOException and the run
            // was not cancelled.
            bool success = true;

            Action<object, BackgroundWorkerNotification> bwAction = (obj,  notification) =>
                {
                    // Stored for CallbackOsUpdate, which reports through it during each transfer.
                    _backgroundWorkerNotification = notification;
                    int updateCount               = 1;
                    string failedModules          = "";
                    long osFileLength             = (new System.IO.FileInfo(osFile)).Length;
                    // Example: a 1024-byte file for 2 modules gives 1024*2*1000/1024 = 2000.
                    _totalBytesToTransfer         = osFileLength*selectedModules.Count*1000/1024;  // <-- 1000 vs 1024, yield the same progress bar

                    foreach (int uid in selectedModules)
                    {
                        // Set before each transfer so callback messages show which module is in
                        // progress, e.g. module 2 of 3.
                        _currentMessage = string.Format(Solnolia.Controls.Properties.Resources.ProgressModuleFormatIsBeingUpdated, updateCount, selectedModules.Count);
                        try
                        {
                            PerformUpdate(osFile, uid, CallbackOsUpdate);
                        }
                        catch (IOException e)
                        {
                            // Only IOException is handled here; the loop goes on with the next
                            // module, and the failure is listed afterwards.
                            success = false;
                            var osInfo = GetOsInfo(osFile, uid);

                            // A failed module that no longer shows up in discovery sets success to
                            // false but is not named in the list.
                            if (osInfo != null)
                            {
                                failedModules += osInfo.ModuleDescription + String.Format(Solnolia.Controls.Properties.Resources.CouldNotBeUpdatedFormatNewLine + "\n", e.Message);
                            }
                        }

                        // Cancel is checked only between modules, so the current transfer finishes
                        // first.
                        if (notification.Canceled)
                        {
                            success = false;
                            break;
                        }

                        updateCount++;
                    }

                    // Assure that the progress bar is closed.
                    if (notification.SetProgressDelegate != null)
                    {
                        notification.SetProgressDelegate(100, "", true);
                    }

                    // Failures are reported after the progress bar has been closed.
                    if (!String.IsNullOrEmpty(failedModules))
                    {
                        MessageBox.Show(GlobalAccess.GetMainWindow(), failedModules, Solnolia.Controls.Properties.Resources.OperationSystemUpdate);
                    }
                };

            // this loop waits until the dialog will be closed
            var backgroundWorkerNotification = new BackgroundWorkerNotification();
            var dialog                       = new ProgressBarDialog(bwAction, backgroundWorkerNotification)
                                               {
                                                   Text          = Solnolia.Controls.Properties.Resources.OsIsBeingUpdated, 
                                                   StartPosition = FormStartPosition.CenterParent
                                               };

            // Blocks until the progress dialog closes, so success is final when read below.
            dialog.ShowDialog();

            if (success)
            {
                // Change the button label text
                MessageBoxManager.OK     = Solnolia.Controls.Properties.Resources.RestartNow;
                MessageBoxManager.Cancel = Solnolia.Controls.Properties.Resources.RestartLater;
                MessageBoxManager.ButtonWidth = 120;
                // Registration brackets this one message box, with Unregister called right after
                // it returns.
                MessageBoxManager.Register();

                var result = MessageBox.Show(GlobalAccess.GetMainWindow(), Solnolia.Controls.Properties.Resources.OsUpdatedSuccessfully, Solnolia.Controls.Properties.Resources.Restart, MessageBoxButtons.OKCancel);
                MessageBoxManager.Unregister();

                // OK means restart now and runs the reboot behind its own progress dialog; Cancel
                // skips it.
                if (DialogResult.OK == result)
                {
                    var rebootBackgroudWorkerNotification = new BackgroundWorkerNotification();
                    var rebootDialog = new ProgressBarDialog((obj, notification) =>
                        {
                            var abort = new Abort();

                            // This action will be called every time one module is rebooted
                            Action<int> setProgressPercent = percent =>
                            {
                                if (notification.SetProgressDelegate != null)
                                {
                                    // Passing percent >= 100 as the third argument closes the bar
                                    // at the last step, as the update dialog does with true.
                                    notification.SetProgressDelegate(percent, Solnolia.Controls.Properties.Resources.OsRestartingInProgress, percent >= 100);

                                    //Jet client thread polls this variable to abort its transfer job; only needed for flasher reboot
                                    abort.Aborted = notification.Canceled;
                                }
                            };

                            Reboot(setProgressPercent, abort);
                        }, rebootBackgroudWorkerNotification)
                        {
                            Text = Solnolia.Controls.Properties.Resources.RestartingControllerAndBusNodes,
                            StartPosition = FormStartPosition.CenterParent
                        };
                    
                    // this loop waits until the dialog will be closed
                    rebootDialog.ShowDialog();
                }
            }

            // Cleared only after the reboot dialog, so the guard also blocks a new update during
            // the restart.
            reentrant = false;
        }
    }
}
