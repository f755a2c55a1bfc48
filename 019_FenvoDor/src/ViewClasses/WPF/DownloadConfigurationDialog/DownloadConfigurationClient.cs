using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solnolia.Common.LibraryManager;
using Solnolia.Controls;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses.WPF.DownloadConfigurationDialog
{
    /// <summary>
    /// COM-visible entry point the host creates to compare and download the files of a configuration (parameters
    /// ActivePrj and ActiveConfig) in the hardware window's CompareAndDownloadDialog; the dialog's messages go to the
    /// callback sink passed to InitDownloadConfigurationClient.
    /// </summary>
    [Guid("943A8CB9-84A0-497D-BC59-DC576E51F7CC")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DownloadConfigurationClient : IDownloadConfigurationClient
    {
        private CompareAndDownloadDialog _compareAndDownloadDialog;
        private readonly Dictionary<string, string> _stringParameters;
        private WindowWrapper _unmanagedParentWindow;
        private IntPtr _comSinkIUnknownPtr;
        private IDownloadConfigurationClientCallback _comSink;

        public DownloadConfigurationClient()
        {
            _stringParameters = new Dictionary<string, string>();
        }

        public void InitDownloadConfigurationClient(IntPtr unknown)
        {
            _comSinkIUnknownPtr = unknown;
            _comSink = (IDownloadConfigurationClientCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
        }

        public void EndDownloadConfigurationClient()
        {
            Dispose();
        }

        public void Dispose()
        {
            try
            {
                // Releases every reference held by the wrapper; if the count is still above zero
                // the fields are kept as they are.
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
        /// Unlike its siblings' dialogs this one opens modally on the calling (the IDE's) thread, as the hardware
        /// window's compare and download does, because the answer waits for it: true when a download ran without a
        /// failure; otherwise strError tells why and errorCode is 1.
        /// </summary>
        public bool DownloadConfiguration(IntPtr parentHWND, UInt32 Jet32Handle, ref String strError, int xPos, int yPos, out int errorCode)
        {
            if (!parentHWND.Equals(IntPtr.Zero))
            {
                _unmanagedParentWindow = new WindowWrapper(parentHWND);
            }
            bool succeeded = false;
            _comSink.ClearOutput();
            try
            {
                _compareAndDownloadDialog = new CompareAndDownloadDialog();
                // A negative coordinate leaves the start position unset: the dialog opens centred on the parent window.
                if (xPos > -1 && yPos > -1)
                {
                    _compareAndDownloadDialog.StartLocation = new System.Drawing.Point(xPos, yPos);
                }
                _compareAndDownloadDialog.SetJet32Handle((int)Jet32Handle);
                // MessageType Info, Warning and Error go to the output pane as 0, 1 and 2.
                _compareAndDownloadDialog.MessagePublished += message => _comSink.AddOutputMessage(message.Text, (int)message.Type);
                HardwareManagerClient.View.CompareAndDownload(GetStringParameter("ActivePrj"), GetStringParameter("ActiveConfig"), _compareAndDownloadDialog, _unmanagedParentWindow);
                succeeded = _compareAndDownloadDialog.Succeeded;
                if (!succeeded)
                {
                    strError = Resources.MsgNoDownloadPerformed;
                }
            }
            catch (Exception exception)
            {
                strError = exception.Message;
            }

            errorCode = succeeded ? 0 : 1;
            return succeeded;
        }

        public void AddStringParameter(string strKey, string strValue)
        {
            // Setting an existing key overwrites its value.
            _stringParameters[strKey] = strValue;
        }

        public string GetStringParameter(string strKey)
        {
            // Returns null for an unknown key.
            _stringParameters.TryGetValue(strKey, out var retVal);
            return retVal;
        }

        public void ClearParameters()
        {
            _stringParameters.Clear();
        }
    }
}
