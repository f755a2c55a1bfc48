/*
 * COM-visible client that shows the dialog for picking the active project configuration on its own
 * STA background thread and reports the choice through a COM callback sink. The caller passes the
 * sink with InitSetActiveConfigurationClient, fills the ActivePrj and ActiveConfig parameters,
 * then calls ShowSetActiveConfigurationDialog. On OK, NewActivePrj and NewActiveConfig are stored
 * in the same parameter dictionary before the OK event is raised, so the caller can read them with
 * GetStringParameter. EndSetActiveConfigurationClient unhooks the sink and releases its COM
 * wrapper.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xaml;
using Solnolia.Common;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.WPF;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses.WPF.SetActiveConfigurationDialog
{
    /// <summary>
    /// ComSourceInterfaces exposes the OnOkEvent and OnCancelEvent events to COM as
    /// connection-point events. ClassInterfaceType.None means COM sees only the implemented
    /// interface.
    /// </summary>
    [ComSourceInterfaces(typeof(ISetActiveConfigurationClientCallback))]
    [Guid("6A651A28-689C-4B07-9A11-FFD8B45B8DB9")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SetActiveConfigurationClient : ISetActiveConfigurationClient
    {
        private SetActiveConfigurationDialog _setActiveConfigurationDialog;
        private SetActiveConfigurationDialogViewModel _setActiveConfigurationDialogViewModel;
        private Thread _managedClientThread;
        private ThreadStart _clientThreadStart;
        private System.Windows.Point _startPosition;
        private readonly Dictionary<string, string> _stringParameters;
        private WindowWrapper _unmanagedParentWindow;
        private IntPtr _comSinkIUnknownPtr;
        private ISetActiveConfigurationClientCallback _comSink;

        public SetActiveConfigurationClient()
        {
            _stringParameters = new Dictionary<string, string>();
        }

        /// <summary>
        /// Wraps the raw IUnknown in a runtime callable wrapper and routes this object's OK and
        /// cancel events to the sink's methods.
        /// </summary>
        public void InitSetActiveConfigurationClient(IntPtr unknown)
        {
            _comSinkIUnknownPtr = unknown;
            _comSink = (ISetActiveConfigurationClientCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            OnOkEvent += _comSink.OnOk;
            OnCancelEvent += _comSink.OnCancel;
        }

        public void EndSetActiveConfigurationClient()
        {
            Dispose();
        }

        /// <summary>
        /// Unhooks the sink before releasing it. The fields are cleared only when the release
        /// returns 0, or when the sink was null or not a COM wrapper.
        /// </summary>
        public void Dispose()
        {
            if (_comSink != null)
            {
                OnOkEvent -= _comSink.OnOk;
                OnCancelEvent -= _comSink.OnCancel;
            }

            try
            {
                if (Marshal.FinalReleaseComObject(_comSink) != 0)
                {
                    return;
                }
            }
            catch (ArgumentNullException)
            {
                // _comSink was null.
            }
            catch (ArgumentException)
            {
                // _comSink was not a wrapper for a RCW.
            }

            _comSink = null;
            _comSinkIUnknownPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Each call creates a new thread in a single-threaded apartment, as WPF windows require.
        /// IsBackground lets the process end without waiting for an open dialog.
        /// </summary>
        public void ShowSetActiveConfigurationDialog(IntPtr parentHWND, int xPos, int yPos)
        {
            _clientThreadStart = RunManagedClient;
            _managedClientThread = new Thread(_clientThreadStart) { IsBackground = true, Name = "SetActiveConfigurationClient_MainThread" };
            _managedClientThread.SetApartmentState(ApartmentState.STA);

            // A zero handle leaves the dialog without an owner window.
            if (!parentHWND.Equals(IntPtr.Zero))
            {
                _unmanagedParentWindow = new WindowWrapper(parentHWND);
            }
            if (xPos > -1 && yPos > -1)
            {
                _startPosition = new System.Windows.Point(xPos, yPos);
            }
            _managedClientThread.Start();
        }

        public void AddStringParameter(string strKey, string strValue)
        {
            // Indexer assignment overwrites an existing key instead of throwing on a duplicate.
            _stringParameters[strKey] = strValue;
        }

        public string GetStringParameter(string strKey)
        {
            // A missing key returns null.
            _stringParameters.TryGetValue(strKey, out var retVal);
            return retVal;
        }

        public void ClearParameters()
        {
            _stringParameters.Clear();
        }

        public event OnOkDelegate OnOkEvent;

        public void OnOk()
        {
            // Entries are built as "project - config" and split at the " - " between the names, so a
            // '-' inside a name stays in it. A name that itself contains " - " gives more parts, and
            // then no new parameters are stored.
            var split = (_setActiveConfigurationDialogViewModel.ActiveConfig ?? string.Empty).Split(new[] { " - " }, StringSplitOptions.None);
            if (split.Length == 2)
            {
                AddStringParameter("NewActivePrj", split[0].Trim(' '));
                AddStringParameter("NewActiveConfig", split[1].Trim(' '));
            }

            // BeginInvoke runs the handlers asynchronously, so the dialog thread does not wait for
            // the COM sink.
            OnOkEvent?.BeginInvoke(null, null);
        }

        public event OnCancelDelegate OnCancelEvent;

        public void OnCancel()
        {
            OnCancelEvent?.BeginInvoke(null, null);
        }

        /// <summary>
        /// Runs on the dialog thread. It adjusts the UI culture, builds the view model from
        /// ActivePrj and ActiveConfig, then shows the dialog modally. The thread stays in that call
        /// until the dialog closes.
        /// </summary>
        private void RunManagedClient()
        {
            try
            {
                // fallback to english resource if culture is german
                if (Thread.CurrentThread.CurrentUICulture != null)
                {
#pragma warning disable CA1304 // Specify CultureInfo
                    // The switch happens only when the UI culture is German and the Delete text is
                    // still English, meaning the loaded resources are not German. The single &
                    // evaluates both sides.
                    if (String.Compare(Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) == 0 &
                        Resources.Delete == "Delete")
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    }
#pragma warning restore CA1304 // Specify CultureInfo
                }


                string strActivePrj = GetStringParameter("ActivePrj");
                string strActiveConfig = GetStringParameter("ActiveConfig");

                _setActiveConfigurationDialogViewModel = new SetActiveConfigurationDialogViewModel(strActivePrj, strActiveConfig);
                _setActiveConfigurationDialog = new SetActiveConfigurationDialog(this) { DataContext = _setActiveConfigurationDialogViewModel };
                _setActiveConfigurationDialog.ShowDialog(_unmanagedParentWindow, new System.Drawing.Size(500, 300));
            }
            catch (XamlParseException)
            {
                // A XAML load failure shows a message and then reports cancel, so the caller still
                // gets an answer.
                MessageBox.Show("SetActiveConfigurationDialog: Ressources are not up to date!\nPlease consider using the english Version. (JetSymENU.cmd)");
                OnCancel();
            }
        }
    }
}
