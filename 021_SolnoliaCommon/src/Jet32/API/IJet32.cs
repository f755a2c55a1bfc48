/*
 * Wraps memory, bit, register, boolean and string access whose types come from the statically
 * imported Solnolia.Jet64DotNet.Jet32. Each method takes an interface handle first and returns an
 * int. Results come back through ref parameters, as with the three addresses of GetMemoryMapping.
 */
using System;

using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.Jet32.API
{
    public interface IJet32
    {
        int GetMemoryMapping(int hInterface, int nModule, ref int lplStaticMemory, ref int lplGlobalMemory, ref int lplConstantMemory);
        /// <summary>
        /// Boolean inputs and outputs here are ints (lpbStatus, bStatus, bBoolValue, bIndirect),
        /// not bool.
        /// </summary>
        int ReadMemoryBit(int hInterface, uint dwAddress, STXCMDOPTDotNet stxDataType, int nBitNo, ref int lpbStatus);
        int SetBool(int hInterface, int idBoolType, uint dwBoolNumber, int bBoolValue);
        int SetBoolEx2(int hInterface, int idBoolType, uint dwBoolNumber, int bIndirect, int lOffset, int bBoolValue, ushort nRegisterBit);
        int SetFloatRegister(int hInterface, uint dwRegisterNumber, float flRegisterValue);
        int SetRegister(int hInterface, uint dwRegisterNumber, int lRegisterValue);
        int SetStringW(int hInterface, uint dwRegisterNumber, ushort wFlags, string lpszTextVar);
        int WriteMemoryBit(int hInterface, uint dwAddress, STXCMDOPTDotNet stxDataType, int nBitNo, int bStatus);
        /// <summary>
        /// The caller passes the data as an IntPtr with its size in nAnySize; WriteMemoryEx2
        /// differs only by the extra bConvertToOem flag.
        /// </summary>
        int WriteMemoryEx(int hInterface, STXCMDOPTDotNet stxDataType, uint dwAddress, IntPtr lpData, uint dwFlags, int nAnySize);
        int WriteMemoryEx2(int hInterface, STXCMDOPTDotNet stxDataType, uint dwAddress, IntPtr lpData, uint dwFlags, int nAnySize, int bConvertToOem);
    }
}
