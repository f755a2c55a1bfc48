using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls.Properties;
using Version = System.Version;

namespace Solnolia.Controls.RenamePreview
{
    #region COM Interface

    /// <summary>
    /// The GUID is the COM class identity seen by native clients; changing it breaks their
    /// registrations.
    /// </summary>
    [Guid("3507C19E-377F-4749-AB6B-F265425EAE21")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRenamePreviewCallback))]
    [ComVisible(true)]
    public class RenamePreviewClient : IRenamePreviewClient

    {
        RenamePreviewDialog _renamePreviewDialog;
        Thread _managedClientThread;
        ThreadStart _clientThreadStart;
        protected System.Drawing.Point StartPosition;
        protected WindowWrapper UnmanagedParentWindow;

        System.Drawing.Point _startPosition;
        WindowWrapper _unmanagedParentWindow;

        IntPtr _comSinkIUnknownPtr;
        IRenamePreviewCallback _comSink;

        public int renameType { get; private set; }

        public RenamePreviewClient()
        {
            _previewFiles = new List<string>();
        }
        #endregion

        public void AddPreviewFile(string strFile)
        {
            _previewFiles.Add(strFile);
        }

        public void ClearPreviewFiles()
        {
            _previewFiles.Clear();
        }

        readonly List<string> _previewFiles;

        public List<string> PreviewFiles { get { return _previewFiles; } }

        public void InitRenamePreview(IntPtr unknownPtr)
        {
            _comSinkIUnknownPtr = unknownPtr;
            // The native sink's events are forwarded to its callbacks. Calling Init twice
            // subscribes them twice.
            _comSink = (IRenamePreviewCallback) Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            this.OnOkEvent += this._comSink.OnOk;
            this.OnCancelEvent += this._comSink.OnCancel;
            this.CloseFeedbackDialogEvent += this._comSink.CloseFeedbackDialog;
        }

        public event OnOkDelegate OnOkEvent;

        public void OnOk()
        {
            // BeginInvoke runs the callback on a thread-pool thread, so the dialog thread does not
            // wait for the native side. Delegate BeginInvoke works only on .NET Framework.
            if (OnOkEvent != null) OnOkEvent.BeginInvoke(null, null);
        }

        public event OnCancelDelegate OnCancelEvent;

        public void OnCancel()
        {
            if (OnCancelEvent != null) OnCancelEvent.BeginInvoke(null, null);
        }

        public event CloseFeedbackDialogDelegate CloseFeedbackDialogEvent;

        public void CloseFeedbackDialog()
        {
            if (CloseFeedbackDialogEvent != null) CloseFeedbackDialogEvent.BeginInvoke(null, null);
        }

        #region Dispose

        public void EndRenamePreview()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (this._comSink != null)
            {
                this.OnOkEvent -= this._comSink.OnOk;
                this.OnCancelEvent -= this._comSink.OnCancel;
                this.CloseFeedbackDialogEvent -= this._comSink.CloseFeedbackDialog;
            }
            try
            {
                // We don't want to use Marshal.ReleaseComObject(RCW),
                // since this decreases the reference count to zero
                // and can lead to "ec0000005 Access Violation" Errors
                // (If the Reference Count gets the following error states:
                // 0: the runtime callable wrapper has already been released
                // 1: the runtime callable wrapper was released by this call
                // > 1: the runtime callable wrapper has not been released.

                // So we only use Runtime.FinalReleaseComObject(RCW). 
                // If this returns 0, it is ensured, that all implied RCW have been (finally) Disposed (even driven by GC)
                // If this returns <> 0, it is ensured, that all implied RCW haven't been Disposed and
                // therfore the references are still kept alive (safety first!)
                // Reason: 
                // 1) Under a normal AddOn, the "TopLevel"-RCW's have been disposed already.
                // Under normal situation in this Method the FinalComRelease command results in 0 anyway.
                // 2) But under a COM test program, that uses the "Root"-COM's reference
                // (and not only the SubData), we would run into the situation, that
                // the RCW are disposed one-by-one each time FinalReleaseComObject() is called, but only 
                // until the Root-Object is not reference anymore.
                // Therefore this method must be called in a loop. :-/
                if (Marshal.FinalReleaseComObject(_comSink) != 0)
                    return;
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }
            // Cleared only when the final release returned 0 or threw; otherwise the sink is kept
            // so that Dispose can be called again.
            _comSink = null;
            _comSinkIUnknownPtr = IntPtr.Zero;
        }

        #endregion

        public void ShowRenamePreviewDialog(IntPtr parentHWND, int xPos, int yPos, int renameType)
        {
            this.renameType = renameType;
            _clientThreadStart = RunManagedClient;
            // WPF needs an STA thread. IsBackground lets the process exit while the dialog is
            // still open.
            _managedClientThread = new Thread(_clientThreadStart) { IsBackground = true, Name = "RenamePreviewClient_MainThread" };
            _managedClientThread.SetApartmentState(ApartmentState.STA);

            if (!parentHWND.Equals(IntPtr.Zero))
                _unmanagedParentWindow =
                    new WindowWrapper(
                        parentHWND);

            // Negative coordinates mean no explicit start position.
            if (xPos > -1 && yPos > -1)
                _startPosition = new System.Drawing.Point(xPos, yPos);
            _managedClientThread.Start();
        }

        #region Managed Client

        void RunManagedClient()
        {
            try
            {
                if (Thread.CurrentThread.CurrentUICulture != null)
                {
                    var ci = Thread.CurrentThread.CurrentUICulture;
                    // Checks whether the loaded resources are the English ones. A German UI
                    // culture is then switched to en-US so the XAML resources match.
                    var bEnglish = (Resources.ButtonCancel == "Cancel");
                    if (String.Compare(ci.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0 && bEnglish)
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    }
                }

                // Runs modally on this thread until the dialog is closed.
                _renamePreviewDialog = new RenamePreviewDialog(this);
                _renamePreviewDialog.ShowDialog(_unmanagedParentWindow, new System.Drawing.Size(800, 500));
            }
            catch (System.Windows.Markup.XamlParseException)
            {
                System.Windows.MessageBox.Show("Rename-Preview: Ressources are not up to date!\nPlease consider using the english Version. (JetSymENU.cmd)");
            }
        }
        #endregion
    }
}
