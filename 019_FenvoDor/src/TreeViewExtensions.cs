/*
 * Hides one tree node's checkbox by sending the native tree-view set-item message, which clears
 * that node's state image. The message carries a hand-marshaled copy of the Win32 TVITEM
 * structure.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoDor
{
    public static class TreeViewExtensions
    {
        /// <summary>
        /// These mirror Win32 values: the state flag marks the state fields as valid, the mask
        /// selects the state-image bits, and 0x1100 + 63 is 0x113F.
        /// </summary>
        public const int TvifState = 0x8;
        public const int TvisStateimagemask = 0xF000;
        public const int TvFirst = 0x1100;
        public const int TvmSetitem = TvFirst + 63;

        /// <summary>
        /// Field order and types must match native TVITEM because a pointer to it is passed; the
        /// trailing fields are unused but keep the size right.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct Tvitem
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "Reviewed. Required by external user32.dll")]
            string lpszText;
            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "Reviewed. Required by external user32.dll")]
            int cchTextMax;
            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "Reviewed. Required by external user32.dll")]
            int iImage;
            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "Reviewed. Required by external user32.dll")]
            int iSelectedImage;
            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "Reviewed. Required by external user32.dll")]
            int cChildren;
            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "Reviewed. Required by external user32.dll")]
            IntPtr lParam;
        }

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Setting state 0 under the state-image mask clears the node's state image index, which
        /// removes its checkbox; other nodes keep theirs.
        /// </summary>
        public static void HideCheckBox(this TreeView treeView, TreeNode node)
        {
            Tvitem tvi = new Tvitem();
            tvi.hItem = node.Handle;
            tvi.mask = TvifState;
            tvi.stateMask = TvisStateimagemask;
            tvi.state = 0;

            // The struct is copied into unmanaged memory because SendMessage takes a raw pointer,
            // and the memory is freed in finally even if the send throws.
            IntPtr lparam = Marshal.AllocHGlobal(Marshal.SizeOf(tvi));
            try
            {
                Marshal.StructureToPtr(tvi, lparam, false);

                SendMessage(treeView.Handle, TvmSetitem, IntPtr.Zero, lparam);
            }
            finally
            {
                Marshal.FreeHGlobal(lparam);
            }
        }
    }
}
