/*
 * Wraps the one native HtmlHelpW call needed for text pop-ups. The caller fills an HH_POPUP with
 * the string ID, position, colours, margins and font, and HtmlHelpDisplayTextPopup sets the size
 * field and passes the struct by reference with the pop-up command.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common
{
    /// <summary>
    /// The HTML help text pop-up (HtmlHelp with HH_DISPLAY_TEXT_POPUP) used for the F1 help of
    /// WinForms controls.
    /// </summary>
    public static class HH1Interop
    {
        private const uint HH_DISPLAY_TEXT_POPUP = 0x000E;

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Sequential layout with CharSet.Unicode marshals the fields in declared order, with
        /// pszText and pszFont as wide-string pointers for the W entry point; reordering the fields
        /// changes the native layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct HH_POPUP
        {
            public int cbStruct;
            public IntPtr hinst;
            public uint idString;
            public string pszText;
            public POINT pt;
            public int clrForeground;
            public int clrBackground;
            public RECT rcMargins;
            public string pszFont;
        }

        [DllImport("hhctrl.ocx", CharSet = CharSet.Unicode, EntryPoint = "HtmlHelpW")]
        private static extern IntPtr HtmlHelp(IntPtr hwndCaller, string pszFile, uint uCommand, ref HH_POPUP data);

        /// <summary>Shows the pop-up text idString of the help file at hh_popup.pt.</summary>
        public static IntPtr HtmlHelpDisplayTextPopup(IntPtr hwndCaller, string helpFile, ref HH_POPUP hh_popup)
        {
            // cbStruct is always overwritten with the unmanaged size, so callers need not set it.
            hh_popup.cbStruct = Marshal.SizeOf(typeof(HH_POPUP));
            return HtmlHelp(hwndCaller, helpFile, HH_DISPLAY_TEXT_POPUP, ref hh_popup);
        }
    }
}
