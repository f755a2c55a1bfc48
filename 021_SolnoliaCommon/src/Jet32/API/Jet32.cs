/*
 * Implements IJet32 as a thin layer over the native controller library. Most methods pass their
 * arguments unchanged to the static functions of Solnolia.Jet64DotNet.Jet32, while the program
 * header check and task restart, break and continue call exports of Jet64Ex2.dll directly through
 * P/Invoke. The class holds no state: every call takes the interface handle hInterface from the
 * caller and returns the native int result unchanged, so callers must interpret it.
 */
using System;
using System.Runtime.InteropServices;
using Solnolia.Common.Jet32.ErrorHandling;

using Solnolia.Jet64DotNet;

#pragma warning disable 618

namespace Solnolia.Common.Jet32.API
{
    public class Jet32 : IJet32
    {
        // Private definitions
        private const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";

        /// <summary>
        /// DllImport loads Jet64Ex2.dll on first use; if the library cannot be found the call
        /// throws DllNotFoundException, and a missing export throws EntryPointNotFoundException.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "Jet32CheckProgramHeader")]
        internal static extern int Jet32CheckProgramHeader(int hInterface, int lModule, int lBlock, ref STXPRGHEADERDATADotNet lpProgHeaderData);

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "Jet32TaskRestart")]
        internal static extern int Jet32TaskRestart(int hInterface, int nTask);

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "Jet32TaskBreak")]
        internal static extern int Jet32TaskBreak(int hInterface, int nTask);

        [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "Jet32TaskContinue")]
        internal static extern int Jet32TaskContinue(int hInterface, int nTask, uint flags);

        #region IJet32 Members

        /// <summary>
        /// C# structs marshal with sequential layout by default, so the field order and types here
        /// must match the native structure.
        /// </summary>
        public struct STXPRGHEADERDATADotNet
        {
            public uint dwStructSize;	// IN        length of this structure; must be set before using this structure
            public uint dwFlags;		// OUT       Status flags
            public int lPriority;		// OUT       priority
            public int lStackSize;		// OUT       stack reservation
            public int lCycleTime;		// OUT       cycle time
        }

        /// <summary>
        /// The ref arguments let the callee write the static, global and constant memory values
        /// back into the caller's variables.
        /// </summary>
        public int GetMemoryMapping(int hInterface, int nModule, ref int lplStaticMemory, ref int lplGlobalMemory, ref int lplConstantMemory)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32GetMemoryMapping(hInterface, nModule, ref lplStaticMemory, ref lplGlobalMemory, ref lplConstantMemory);
        }

        /// <summary>
        /// The bit's state comes back through lpbStatus rather than through the return value.
        /// </summary>
        public int ReadMemoryBit(int hInterface, uint dwAddress, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet stxDataType, int nBitNo, ref int lpbStatus)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32ReadMemoryBit(hInterface,
                      dwAddress,
                      stxDataType,
                      nBitNo,
                      ref lpbStatus);
        }

        public int SetBool(int hInterface, int idBoolType, uint dwBoolNumber, int bBoolValue)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32SetBool(hInterface,
                                          idBoolType,
                                          dwBoolNumber,
                                          bBoolValue);
        }

        /// <summary>
        /// Passes the extra indirect, offset and register-bit arguments through unchanged.
        /// </summary>
        public int SetBoolEx2(int hInterface, int idBoolType, uint dwBoolNumber, int bIndirect, int lOffset, int bBoolValue, ushort nRegisterBit)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32SetBoolEx2(hInterface,
                                          idBoolType,
                                          dwBoolNumber,
                                          bIndirect,
                                          lOffset,
                                          bBoolValue,
                                          nRegisterBit);
        }

        public int SetFloatRegister(int hInterface, uint dwRegisterNumber, float flRegisterValue)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32SetFloatRegister(hInterface, dwRegisterNumber, flRegisterValue);
        }

        public int SetRegister(int hInterface, uint dwRegisterNumber, int lRegisterValue)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32SetRegister(hInterface, dwRegisterNumber, lRegisterValue);
        }

        public int SetStringW(int hInterface, uint dwRegisterNumber, ushort wFlags, string lpszTextVar)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32SetStringW(hInterface, dwRegisterNumber, wFlags, lpszTextVar);
        }

        public int WriteMemoryBit(int hInterface, uint dwAddress, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet stxDataType, int nBitNo, int bStatus)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32WriteMemoryBit(hInterface,
                      dwAddress,
                      stxDataType,
                      nBitNo,
                      bStatus);
        }

        /// <summary>
        /// lpData is forwarded as a raw pointer; this wrapper neither allocates nor frees it, so
        /// the caller must keep the memory valid for the duration of the call.
        /// </summary>
        public int WriteMemoryEx(int hInterface, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet stxDataType, uint dwAddress,
          IntPtr lpData, uint dwFlags, int nAnySize)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32WriteMemoryEx(hInterface, stxDataType, dwAddress,
                      lpData, dwFlags, nAnySize);
        }

        /// <summary>
        /// Same as WriteMemoryEx with one more flag, bConvertToOem, passed as an int.
        /// </summary>
        public int WriteMemoryEx2(int hInterface, Solnolia.Jet64DotNet.Jet32.STXCMDOPTDotNet stxDataType, uint dwAddress,
          IntPtr lpData, uint dwFlags, int nAnySize, int bConvertToOem)
        {
            return Solnolia.Jet64DotNet.Jet32.Jet32WriteMemoryEx2(hInterface, stxDataType, dwAddress,
                      lpData, dwFlags, nAnySize, bConvertToOem);
        }

        /// <summary>
        /// The struct is passed by ref, so the native side fills its OUT fields in the caller's
        /// copy.
        /// </summary>
        public int CheckProgramHeader(int hInterface, int lModule, int lBlock, ref STXPRGHEADERDATADotNet lpProgHeaderData)
        {
            return Jet32CheckProgramHeader(hInterface, lModule, lBlock, ref lpProgHeaderData);
        }

        /// <summary>
        /// This method and the next two call the DllImport declarations above, not the Jet64DotNet
        /// wrapper.
        /// </summary>
        public int TaskRestart(int hInterface, int nTask)
        {
            return Jet32TaskRestart(hInterface, nTask);
        }

        public int TaskBreak(int hInterface, int nTask)
        {
            return Jet32TaskBreak(hInterface, nTask);
        }

        public int TaskContinue(int hInterface, int nTask, uint flags)
        {
            return Jet32TaskContinue(hInterface, nTask, flags);
        }

        #endregion
    }
}
