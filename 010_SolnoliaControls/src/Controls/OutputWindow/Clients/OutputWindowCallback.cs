using System;
using System.Runtime.InteropServices;

using Solnolia.Controls.AvalonEdit.Interfaces;
using Controls.OutputWindow.Interfaces;

namespace Controls.OutputWindow.Clients
{
    /// <summary>
    /// Class for implementing .Net methods that can be called by the
    /// MFC c++ project.
    /// 
    /// This class has one mirror class in in the MFCLib projectcalled
    /// COutputWindowCallback.cpp. This class supports the interface declared in 
    /// JetCppCs.h. Data can be exchanged between both 
    /// COutputWindowCallback-classes.
    /// </summary>
    [Guid("0BB5B12B-9967-4648-B0B2-7E685604789A"), ComSourceInterfaces(typeof(IOutputWindowCallback))]
    [ComVisible(true)]
    public class OutputWindowCallback : IOutputWindowCallback
    {
        // The address (unsigned int) of the mfc callback sink.
        IntPtr _comSinkIUnknownPtr;

        /// <summary>
        /// Data driven mfc interface.
        /// </summary>
        private IOutputWindowCallback _comSink;

        /// <summary>
        /// Used to enable or disable all callbacks. The method
        /// SetCallbacksEnabled disables all callbacks by setting
        /// this value to false.
        /// </summary>
        /// <remarks>
        /// This must be volatile in order to always be global to all threads.
        /// If this were not volatile, some threads would always
        /// think this is oblivious to the fact that this one can change it.
        /// </remarks>
        private volatile bool _bCallbacksEnabled;


        /// <summary>
        /// Sends delegates from the .Net pane window to the c++ mfc aree on this call.
        /// </summary>
        /// <remarks>
        /// Delegates are needed instead of events because
        /// COM callbacks cannot be declared as events.
        /// </remarks>
        /// <param name="unknown"></param>
        public void Connect(IntPtr unknown)
        {            
            _comSinkIUnknownPtr = unknown;
            // Wraps the native sink pointer in a runtime callable wrapper so it can be called
            // through the .NET interface.
            _comSink = (IOutputWindowCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            _bCallbacksEnabled = true;
            // Each call to Connect adds the sink's method to the event again.
            CloseMFCPopupMethod += _comSink.CloseMFCPopupMenu;
        }

        /// <summary>
        /// Close this callback sink.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // FinalReleaseComObject drops every reference the wrapper holds, so the sink
                // cannot be used from .NET afterwards. It throws if Connect never ran and _comSink
                // is null; the catch keeps Dispose from failing then.
                Marshal.FinalReleaseComObject(_comSink);
            }
            catch (Exception)  // could not release the com object, was it previously released??
            {
            }
            _comSink = null;
            _comSinkIUnknownPtr = IntPtr.Zero;
        }

        public void SetCallbacksEnabled(bool bEnable)
        { 
            _bCallbacksEnabled = bEnable; 
        }

        /// <summary>
        /// Close MFC pop-Up menu
        /// </summary>
        public event CloseMFCPopupMenuDelegate CloseMFCPopupMethod;

        public void CloseMFCPopupMenu()
        {
            // While callbacks are disabled, the request is dropped, not queued.
            if (_bCallbacksEnabled)
            {
                // BeginInvoke runs the handler on a thread-pool thread, so the caller does not
                // wait for the native side. Nothing happens when no handler is attached.
                CloseMFCPopupMethod?.BeginInvoke(null, null);
            }
        }
    }
}  // Namespace
