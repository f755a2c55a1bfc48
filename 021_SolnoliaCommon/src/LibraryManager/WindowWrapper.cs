/*
 * Adapts a raw window handle to IWin32Window, so a WinForms dialog can be shown with an unmanaged
 * window as its owner. A zero handle is ignored. The handle can be set only while it is still
 * zero, and Dispose just resets it to zero without touching the window.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common.LibraryManager
{
    /// <summary>
    /// WindowWrapper
    /// </summary>
    [ComVisible(false)]
    public class WindowWrapper : System.Windows.Forms.IWin32Window, IDisposable
    {
        #region Private Memebers

        private IntPtr _hwnd = IntPtr.Zero;
        private Boolean _disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor: param: IntPtr windows handle
        /// </summary>
        public WindowWrapper(IntPtr handle)
        {
            if (!handle.Equals(IntPtr.Zero))
            {
                _hwnd = handle;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Window handle - Get Window windows handle
        /// </summary>
        public IntPtr Handle
        {
            get { return _hwnd;}
            set 
            {
                // Assigning a second handle has no effect, and neither does assigning zero; only a
                // first non-zero handle is stored.
                if (_hwnd.Equals(IntPtr.Zero) && !value.Equals(IntPtr.Zero))
                {
                    _hwnd = value;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Dispose window handle
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _hwnd = IntPtr.Zero;
            }
        }

        #endregion
    }
}
