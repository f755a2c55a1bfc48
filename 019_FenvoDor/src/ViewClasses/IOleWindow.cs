/*
 * Imports the OLE IOleWindow COM interface by its interface ID, so managed code can call it on any
 * COM object that implements it.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenvoDor.ViewClasses
{
    /// <exclude/>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("00000114-0000-0000-C000-000000000046")]
    public interface IOleWindow
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT as the int return instead of raising an exception, and the
        /// window handle comes back through phwnd.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int GetWindow([In, Out] ref IntPtr phwnd);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        int ContextSensitiveHelp([In, MarshalAs(UnmanagedType.Bool)] bool fEnterMode);
    }
}
