/*
 * Declares the native entry point Jet32ReadMultipleRawDataEx2 from Jet64Ex2.dll, which takes a
 * 64-bit interface handle, an entry count, a destination record and a value buffer by pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32
{
    public class Jet32ReadMultipleData
    {
        const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "Jet32ReadMultipleRawDataEx2")]
        public static extern int Jet32ReadMultipleRawDataEx2(
            Int64 hInterface,
            int nNumber,
            ref CtrldestDotNet lpCtrlDest,
            IntPtr lpvValues,
            ref int lpbAbortionFlag,
            int bIgnoreProtErrors);
    }
}
