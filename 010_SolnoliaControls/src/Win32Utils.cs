using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Solnolia.Controls
{
    /// <summary>Tells whether a setup view can be seen, so hidden views can stop their cyclic updates.</summary>
    public static class Win32Utils
    {
        /// <summary>True when the control or one of its parents is not shown, or its form is minimized.</summary>
        public static bool IsHidden(Control control)
        {
            if (control == null || !control.IsHandleCreated)
                return true;
            for (var c = control; c != null; c = c.Parent)
            {
                if (!c.Visible)
                    return true;
            }
            var form = control.FindForm();
            return form != null && form.WindowState == FormWindowState.Minimized;
        }

        /// <summary>True when the window of a WPF view is not visible or is minimized.</summary>
        public static bool IsHiddenWPF(IntPtr hwnd)
        {
            return hwnd == IntPtr.Zero || !IsWindowVisible(hwnd) || IsIconic(hwnd);
        }

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
    }
}
