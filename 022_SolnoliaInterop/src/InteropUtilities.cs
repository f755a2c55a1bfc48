/*
 * Turns raw COM pointers and window handles from the native host into managed objects. The
 * hardware-manager lookups unwrap an IUnknown pointer with Marshal.GetObjectForIUnknown. They use
 * the result only when it is a HardwareManagerClient and return null otherwise. ShowDialog hosts a
 * form on its own STA thread, with an optional owner window built from a native HWND;
 * WindowWrapper is the small IWin32Window that carries such handles.
 */
using FenvoDor;
using Solnolia.Common.Hardware;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Solnolia.Interop
{
    internal class InteropUtilities
    {
        internal static IWin32Window GetWin32Window(IntPtr hwmClient)
        {
            var hWnd = IntPtr.Zero;
            var hardwareManagerClient = Marshal.GetObjectForIUnknown(hwmClient);
            if (hardwareManagerClient != null)
            {
                if (hardwareManagerClient is HardwareManagerClient)
                {
                    var hwmClientInst = (HardwareManagerClient)hardwareManagerClient;
                    hWnd = hwmClientInst.GetHwnd();
                }
            }
            // A zero handle yields null, so WinForms callers treat it as having no owner. The
            // handle is zero when the pointer is not a HardwareManagerClient or when GetHwnd
            // itself returns zero.
            return (!hWnd.Equals(IntPtr.Zero)) ? new WindowWrapper(hWnd) : null;
        }

        internal static HardwareManagerClient GetHardwareManagerClient(IntPtr hwmClient)
        {
            var hardwareManagerClient = Marshal.GetObjectForIUnknown(hwmClient);
            return hardwareManagerClient as HardwareManagerClient;

        }

        internal static IHardwareConfiguration GetHardwareConfiguration(IntPtr hwmClient, string projectName, string projectPath,string configName)
        {
            IHardwareConfiguration hardwareConfiguration = null;
            var hardwareManagerClient = GetHardwareManagerClient(hwmClient);
            if (hardwareManagerClient != null)
            {
                // Projects already present in MapHardwareTree are fetched from memory; only an
                // unknown project name causes the configuration to be loaded from projectPath. If
                // the pointer does not unwrap to a HardwareManagerClient, the method returns null.
                if (hardwareManagerClient.MapHardwareTree.ContainsKey(projectName))
                {
                    hardwareConfiguration = hardwareManagerClient.GetHardwareConfiguration(projectName,configName);
                }
                else
                {
                    hardwareConfiguration = hardwareManagerClient.LoadHardwareConfiguration(projectName,projectPath,configName);
                }
            }
            return hardwareConfiguration;
        }

        internal static void ShowDialog(Form form, IntPtr parentHWND)
        {
            IWin32Window owner = parentHWND.Equals(IntPtr.Zero) ? null : new WindowWrapper(parentHWND);
            var wrapper = new FormWrapper(form, owner);
            // The form runs on a new thread, so this call returns at once without waiting for the
            // dialog to close. The thread must be STA because Windows Forms dialogs need a
            // single-threaded apartment. It is marked as a background thread so an open dialog
            // does not keep the process alive at exit.
            var thread = new Thread(wrapper.ShowDialog);
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        #region FormExtensions in einer extra Thread starten
        /// <summary>
        /// Class to wrapp show dialog method of Windows Forms in
        /// an extra thread.
        /// </summary>
        private class FormWrapper
        {
            private readonly Form _winForm;
            private readonly IWin32Window _owner;
            /// <summary>
            /// Written by ShowDialog on the dialog thread once the form closes. Until then, Result
            /// holds the default DialogResult value.
            /// </summary>
            private DialogResult _result;
            public FormWrapper(Form winForm, IWin32Window owner)
            {
                _winForm = winForm;
                _owner = owner;
            }

            public DialogResult Result
            {
                get { return _result; }
            }

            public void ShowDialog()
            {
                _result = _winForm.ShowDialog(_owner);
            }
        }
        #endregion
    }

    /// <summary>
    /// Wrapper class for a windows handle (HWND).
    /// </summary>
    [ComVisible(false)]
    class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;
        private bool _disposed;
        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="handle"></param>
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
            _disposed = false;
        }
        #region IWin32Window Members
        /// <summary>
        /// Property implementation of IWin32Window. Returns the IntPtr value of the HWND.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }
        /// <summary>
        /// Releases the HWND.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                // Only clears the stored handle and sets a flag, so repeated calls do nothing. It
                // does not close or destroy the native window.
                _hwnd = IntPtr.Zero;
            }
        }
        #endregion

    }
}
