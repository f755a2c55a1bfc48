/*
 * Lets a native host embed the managed output window through COM. ConnectToOutputWindowHostView
 * stores the host's pointer and show flag, builds the hosted view, connects the callback object to
 * that pointer and returns the view's window handle. The host then positions the window through
 * SetSizeAndPos and finishes with CloseWindow or EndOutputWindowHostViewConnection; the latter
 * tears down the callback and the view in a fixed order. Errors while building or sizing are shown
 * in a message box and written to trace rather than passed back to the host.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using Solnolia.Controls.OutputWindow.Views;
using System.Runtime.InteropServices;

namespace Solnolia.Controls.OutputWindow.Clients
{
    [ComVisible(true), Guid("03D8A710-F155-4511-96F4-1F78EAD3B3FC"), ClassInterface(ClassInterfaceType.None)]
    public class OutputWindowClient : global::Controls.OutputWindow.Interfaces.IOutputWindowClient
    {
        //---------------------------------------------------------
        private string                                                       _strAppName = "JetSym";
        private global::Controls.OutputWindow.Clients.OutputWindowCallback   _outputWindowCallback;
        private OutputWindowHostView                                         _outputWindowView;
        private IntPtr                                                       _hWnd;
        private bool                                                         _bShowOnInit;
        private bool                                                         _bDisposed;
        /// <summary>
        /// Host-supplied pointer, kept from ConnectToOutputWindowHostView until RunManagedClient
        /// passes it to the callback's Connect.
        /// </summary>
        private IntPtr                                                       _unknown;

        //---------------------------------------------------------
        public OutputWindowClient()
        {
            _hWnd = IntPtr.Zero;
            _bShowOnInit = false;
            _outputWindowCallback = new global::Controls.OutputWindow.Clients.OutputWindowCallback();
        }

        //---------------------------------------------------------
        private void RunManagedClient()
        {
            try
            {
                // Non-top-level and docked to fill, so the view sits inside the host's window.
                _outputWindowView = new OutputWindowHostView(_outputWindowCallback) {TopLevel = false, Dock = System.Windows.Forms.DockStyle.Fill };
                _hWnd             = _outputWindowView.CreateHwnd(_bShowOnInit);
                _outputWindowCallback.Connect(_unknown);

                if(null != System.Threading.Thread.CurrentThread.CurrentUICulture)
                {
                   var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                   // The UI culture is switched to en-US only when Windows reports German (DEU)
                   // and the resources resolved to the English cancel text, bringing the thread's
                   // culture in line with the English strings in use.
                   var bEnglish = (Solnolia.Controls.Properties.Resources.ButtonCancel == "Cancel");
                   var nContainsGerman = String.Compare(culture.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase);
                   var bContainsGerman = (0==nContainsGerman);

                   if(bContainsGerman && bEnglish)
                   {
                      System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                   }
                }

                // With bShow true the flag goes to CreateHwnd instead; Show is called only when it
                // is false.
                if (!_bShowOnInit)
                {
                    _outputWindowView.Show();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, _strAppName);
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
        }

        //---------------------------------------------------------
        public IntPtr ConnectToOutputWindowHostView(IntPtr unknown, bool bShow)
        {
            _unknown      = unknown;
            _bShowOnInit  = bShow;
            RunManagedClient();
            // The host gets the view's handle, or IntPtr.Zero when a first call failed before
            // CreateHwnd.
            return _hWnd;
        }

        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            try
            {
                // Calls made before the window handle exists are ignored.
                if (_outputWindowView != null && _outputWindowView.IsHandleCreated)
                {
                    _outputWindowView.SetSizeAndPos(nWidth, nHeight, nxPos, nyPos);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, _strAppName);

                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
        }

        //---------------------------------------------------------
        // Clean up resources to prevent memory leaks
        public void Dispose()
        {
            // Repeated calls, including through EndOutputWindowHostViewConnection, return at once;
            // the flag is set before cleanup, so a failed teardown is not retried.
            if (_bDisposed) return;
            _bDisposed = true;

            try
            {
                // FIRST - Disable callback to stop message processing immediately
                _outputWindowCallback?.SetCallbacksEnabled(false);

                // SECOND - Properly dispose the window with correct thread handling
                if (_outputWindowView != null)
                {
                    // Check if we need to invoke on UI thread
                    if (_outputWindowView.InvokeRequired)
                    {
                        // Invoke runs the close on the view's own thread and waits for it before
                        // the reference is dropped.
                        _outputWindowView.Invoke(new Action(() => {
                            // The disposed checks skip a view that has already been closed by
                            // other means.
                            if (!_outputWindowView.IsDisposed && !_outputWindowView.Disposing)
                            {
                                _outputWindowView.Close();
                                _outputWindowView.Dispose();
                            }
                        }));
                    }
                    else
                    {
                        if (!_outputWindowView.IsDisposed && !_outputWindowView.Disposing)
                        {
                            _outputWindowView.Close();
                            _outputWindowView.Dispose();
                        }
                    }
                    _outputWindowView = null;
                }

                // THIRD - Dispose callback last (after window is closed)
                _outputWindowCallback?.Dispose();
                _outputWindowCallback = null;
            }
            catch (Exception ex)
            {
                // Exceptions are traced and not rethrown, so the host's call returns normally.
                System.Diagnostics.Trace.WriteLine($"Error during OutputWindowClient disposal: {ex}");
            }
        }

        //---------------------------------------------------------
        public bool CloseWindow()
        {
            bool result = false;

            // Returns false when no view or handle exists; otherwise returns the view's own
            // result.
            if (_outputWindowView != null && _outputWindowView.IsHandleCreated)
            {
                result = _outputWindowView.CloseWindow();
            }

            return result;
        }

        //---------------------------------------------------------
        public void EndOutputWindowHostViewConnection()
        {
            // Ending the connection is the same as disposing.
            Dispose();
        }
    }
}
