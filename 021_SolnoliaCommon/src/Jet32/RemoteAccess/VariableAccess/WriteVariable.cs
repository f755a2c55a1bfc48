/*
 * Writes one value into a controller variable. WriteSingleVariable first chooses the symbol type
 * and two access modes from the variable's declaration: timers, located types, types whose base
 * type is located, DM bit access, forced flag, input or output modes, and a forced raw string. It
 * then resolves the address through ReadVariable.CalculateAddress and switches on the type to copy
 * the value into unmanaged memory and call the matching IJet32 or native located-IO write. On
 * little-endian hosts, 16-, 32- and 64-bit integers sent through the located-IO helpers are
 * byte-reversed; float and double are reversed only for acDMDP. The located-IO helpers throw
 * Jet32Exception when the native call returns zero.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Solnolia.Common.Jet32.API;
using Solnolia.Common.Jet32.RemoteAccess.VariableAccess;
using Solnolia.Common.VelneNex;
using static Solnolia.Jet64DotNet.Jet32;
namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    /// <summary>
    /// Holds only static methods and no fields.
    /// </summary>
    public class WriteVariable
    {
        /// <summary>
        /// Returns true only when the chosen write call reports a nonzero status. It returns false
        /// when the address is invalid, or when no write runs for the final type (for example an
        /// otSTRUCT that is not a timer). It also returns false when a register bit request meets
        /// an unsupported access mode, or when WriteLocatedIoBit returns 0. forcedAccess seeds the
        /// access mode that picks the write path. forcedType matters only when it is otRSTRING.
        /// Jet32Exception from the located-IO helpers is not caught here.
        /// </summary>
        public static bool WriteSingleVariable(IJet32 jet32, Context context, Variable variable, Value value, AccessMode forcedAccess = AccessMode.acRESIDENT, SymbolType forcedType = SymbolType.otINT32)
        {
            // Starts as the variable's stored address; CalculateAddress below may rewrite it
            // before any write uses it.
            int lAddr = variable._nAddr;
            // Two access modes are tracked. enAccessMode picks the write path and starts as
            // forcedAccess. accessMode starts as the variable's own mode and drives address
            // calculation and the register checks in the 32-bit and FLOAT cases.
            AccessMode enAccessMode = forcedAccess;
            SymbolType enaType = variable.Type.SymbolType;
            // Timers are sent to the otSTRUCT case, unless a located or DM bit branch below
            // replaces the type.
            if (variable.IsTimer)
            {
                enaType = SymbolType.otSTRUCT;
            }
            bool bIndirect = variable._bIndirect;
            AccessMode accessMode = variable._enAccess;

            // A located type is written as indirect through the located-IO helpers. With acDMBIT
            // it becomes a single bit; otherwise the base type's symbol type is used with acDMDP,
            // so a located INT16 ends up in the otINT16 case with its two bytes reversed on
            // little-endian hosts.
            if (variable.Type.IsLocated())
            {
                if (variable._enAccess == AccessMode.acDMBIT)
                {
                    enaType = SymbolType.otBIT;
                    enAccessMode = AccessMode.acDMBIT;
                }
                else
                {
                    enaType = variable.Type.BaseType.SymbolType;
                    enAccessMode = AccessMode.acDMDP;
                    accessMode = AccessMode.acDMDP;
                }
                bIndirect = true;
            }
            else if (variable.Type.BaseType != null && variable.Type.BaseType.IsLocated())
            {
                enaType = variable.Type.BaseType.BaseType.SymbolType;
                enAccessMode = AccessMode.acDMDP;
                accessMode = AccessMode.acDMDP;
                bIndirect = true;
            }
            else if (variable._enAccess == AccessMode.acDMBIT)
            {
                enaType = SymbolType.otBIT;
                enAccessMode = AccessMode.acDMBIT;
                bIndirect = false;
            }

            // CalculateAddress may adjust lAddr using accessMode and the context; when it reports
            // the address invalid, the method returns false before any unmanaged memory is
            // allocated.
            bool addressIsValid = false;
            ReadVariable.CalculateAddress(ref lAddr, accessMode, ref addressIsValid, context, jet32);

            if (!addressIsValid)
            {
                return false;
            }

            // Flag, input and output modes force the BOOL path. enAccessMode only holds one of
            // these when the caller forced it and no branch above replaced it, because those
            // branches set acDMBIT or acDMDP.
            if (enAccessMode == AccessMode.acFLAG || enAccessMode == AccessMode.acIN || enAccessMode == AccessMode.acOUT)
            {
                enaType = SymbolType.otBOOL;
            }

            // A forced raw string overrides every choice made above, timer and located types
            // included.
            if (forcedType == SymbolType.otRSTRING)
            {
                enaType = SymbolType.otRSTRING;
            }


            // Keeps the result of whichever write runs; if none runs it stays 0 and the method
            // returns false.
            int readStatus = 0;

            byte[] sByte;
            byte[] sByte2;
            byte[] sByte4;



            switch (enaType)
            {
                // Bit writes turn any nonzero value into 1 and pick the call from the variable's
                // own access mode, not from enAccessMode.
                case SymbolType.otBIT:
                    var v_int = value.IntValue == 0 ? 0 : 1;
                    switch (variable._enAccess)
                    {
                        case AccessMode.acIN:
                        case AccessMode.acOUT:
                            // Input and output bits use the same SetBoolEx2 call as the
                            // register-bit BOOL path, addressed by the variable's bit number.
                            readStatus = jet32.SetBoolEx2(context.HInterface, 3, (uint)lAddr, 0, 0, v_int, (ushort)variable._nBit);
                            break;
                        case AccessMode.acDMBIT:
                            // acDMBIT goes through a read-modify-write of the whole located value,
                            // so the neighbouring bits are kept.
                            readStatus = WriteVariable.WriteLocatedIoBit(context, (uint)lAddr, bIndirect, variable._nBit, v_int != 0);
                            break;
                        case AccessMode.acDMDP:
                            // The 0 or 1 is marshalled as a four-byte int in host byte order,
                            // without the reversal used for wider located values.
                            IntPtr pDataDMDPBit = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_int));
                            byte[] sdata_4DMDPBitInt = BitConverter.GetBytes(v_int);
                            System.Runtime.InteropServices.Marshal.Copy(sdata_4DMDPBitInt, 0, pDataDMDPBit, sdata_4DMDPBitInt.Length);
                            readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, variable._bIndirect, (ushort)variable._nByte, pDataDMDPBit);
                            System.Runtime.InteropServices.Marshal.FreeHGlobal(pDataDMDPBit);
                            break;
                        default:
                            // Other bit variables use WriteMemoryBit with a width taken from
                            // variable._nByte: 1 selects a byte, 2 a word, and any other value, 0
                            // included, a double word.
                            switch (variable._nByte)
                            {
                                case 1:
                                    readStatus = jet32.WriteMemoryBit(context.HInterface, (uint)lAddr, STXCMDOPTDotNet.WRITE_BYTE, variable._nBit, v_int);
                                    break;
                                case 2:
                                    readStatus = jet32.WriteMemoryBit(context.HInterface, (uint)lAddr, STXCMDOPTDotNet.WRITE_WORD, variable._nBit, v_int);
                                    break;
                                default:
                                    readStatus = jet32.WriteMemoryBit(context.HInterface, (uint)lAddr, STXCMDOPTDotNet.WRITE_DWORD, variable._nBit, v_int);
                                    break;
                            }
                            break;
                    }
                    break;
                // Any nonzero value becomes 1. The switch uses enAccessMode when it is flag,
                // input, output or acDMDP, and the variable's own mode otherwise. For example, an
                // acREGBIT variable written with the default forcedAccess of acRESIDENT takes the
                // SetBoolEx2 branch.
                case SymbolType.otBOOL: // Bool variable
                    var v_int2 = value.IntValue == 0 ? 0 : 1;
                    switch (enAccessMode == AccessMode.acFLAG || enAccessMode == AccessMode.acIN || enAccessMode == AccessMode.acOUT || enAccessMode == AccessMode.acDMDP ? enAccessMode : variable._enAccess)
                    {
                        case AccessMode.acIN:
                            readStatus = jet32.SetBool(context.HInterface, 0, (uint)lAddr, v_int2);
                            break;
                        case AccessMode.acOUT:
                            readStatus = jet32.SetBool(context.HInterface, 1, (uint)lAddr, v_int2);
                            break;
                        case AccessMode.acFLAG:
                            readStatus = jet32.SetBool(context.HInterface, 2, (uint)lAddr, v_int2);
                            break;
                        case AccessMode.acREGBIT:
                            readStatus = jet32.SetBoolEx2(context.HInterface, 3, (uint)lAddr, 0, 0, v_int2, (ushort)variable._nBit);
                            break;
                        case AccessMode.acDMDP:
                            // Only one byte of the four-byte int is sent; on a little-endian host
                            // that first byte holds the 0 or 1.
                            IntPtr pDataDMDPBool = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_int2));
                            byte[] sdata_4DMDPBoolInt = BitConverter.GetBytes(v_int2);
                            System.Runtime.InteropServices.Marshal.Copy(sdata_4DMDPBoolInt, 0, pDataDMDPBool, sdata_4DMDPBoolInt.Length);
                            readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, sizeof(byte), pDataDMDPBool);
                            System.Runtime.InteropServices.Marshal.FreeHGlobal(pDataDMDPBool);
                            break;
                        default:
                            // Every other access mode writes the value to memory as a four-byte
                            // int with WRITE_BOOL.
                            IntPtr pData_4BoolInt = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_int2));
                            byte[] sdata_4BoolInt = BitConverter.GetBytes(v_int2);
                            System.Runtime.InteropServices.Marshal.Copy(sdata_4BoolInt, 0, pData_4BoolInt, sdata_4BoolInt.Length);
                            readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_BOOL, (uint)lAddr, pData_4BoolInt, 0, 0, 0);
                            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_4BoolInt);
                            break;
                    }
                    break;
                // 8-bit types keep only the low byte of IntValue, so 300 becomes 44 and -1 becomes
                // 255. The short conversion yields two bytes and only the first is copied, which
                // holds the value on a little-endian host; a single byte needs no byte-order
                // change.
                case SymbolType.otCHAR:
                case SymbolType.otBYTE:
                case SymbolType.otINT8:
                    byte v_byte = (byte)value.IntValue;
                    IntPtr pData_1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_byte));
                    sByte = BitConverter.GetBytes((short)v_byte);
                    System.Runtime.InteropServices.Marshal.Copy(sByte, 0, pData_1, sizeof(byte));
                    switch (enAccessMode)
                    {
                        case AccessMode.acDMDP:
                            readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, sizeof(byte), pData_1);
                            break;
                        // The indexed mode passes variable._nIndex, cut to 16 bits, to the native
                        // call as the array index.
                        case AccessMode.acDMPTRSPINDEXED:
                            readStatus = WriteVariable.WriteLocatedIoArrayIdx(context, (uint)lAddr, bIndirect, (ushort)variable._nIndex, sizeof(byte), pData_1);
                            break;
                        default:
                            readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_BYTE, (uint)lAddr, pData_1, 0, 0, 0);
                            break;
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_1);
                    break;
                // 16-bit types keep the low 16 bits of IntValue. For acDMDP and acDMPTRSPINDEXED
                // on a little-endian host the bytes are reversed, so 0x1234 is sent as 12 34
                // instead of 34 12; ordinary memory writes keep host order.
                case SymbolType.otWORD:
                case SymbolType.otINT16:
                    ushort v_ushort = (ushort)value.IntValue;
                    IntPtr pData_2 = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_ushort));
                    sByte2 = BitConverter.GetBytes(v_ushort);
                    if (BitConverter.IsLittleEndian)
                    {
                        if (enAccessMode == AccessMode.acDMDP || enAccessMode == AccessMode.acDMPTRSPINDEXED)
                        {
                            Array.Reverse(sByte2);
                        }
                    }
                    System.Runtime.InteropServices.Marshal.Copy(sByte2, 0, pData_2, sByte2.Length);
                    switch (enAccessMode)
                    {
                        case AccessMode.acDMDP:
                            readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, sizeof(ushort), pData_2);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            readStatus = WriteVariable.WriteLocatedIoArrayIdx(context, (uint)lAddr, bIndirect, (ushort)variable._nIndex, sizeof(ushort), pData_2);
                            break;
                        default:
                            readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_WORD, (uint)lAddr, pData_2, 0, 0, 0);
                            break;
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_2);
                    break;
                // These 32-bit types share one path. DWORD takes UintValue; the others reinterpret
                // IntValue, so -1 becomes 0xFFFFFFFF.
                case SymbolType.otENUM:
                case SymbolType.otDWORD:
                case SymbolType.otINT32:
                case SymbolType.otPOINTER:
                case SymbolType.otINTERFACE:
                    uint uintValue;
                    if (enaType == SymbolType.otDWORD)
                    {
                        uintValue = value.UintValue;
                    }
                    else
                    {
                        uintValue = (uint)value.IntValue;
                    }
                    // accessMode, not enAccessMode, picks the register path, so a located variable
                    // that was set to acDMDP above never reaches it.
                    if (accessMode == AccessMode.acREGISTER)
                    {
                        // A value of -1 in SetBitValue or ClearBitValue means no bit request. When
                        // both are set, the set request wins. SetBitValue 3 writes 1 to bit 3,
                        // while SetBitValue -1 with ClearBitValue 5 writes 0 to bit 5.
                        if (value.SetBitValue != -1 || value.ClearBitValue != -1)
                        {
                            // A bit request is only acted on for register, input or output
                            // variables. For any other access mode nothing is written and the
                            // method returns false.
                            switch (variable._enAccess)
                            {
                                case AccessMode.acREGISTER:
                                case AccessMode.acIN:
                                case AccessMode.acOUT:
                                    int iBitNo = value.SetBitValue != -1 ? value.SetBitValue : value.ClearBitValue;
                                    readStatus = jet32.SetBoolEx2(context.HInterface, 3, (uint)lAddr, 0, 0, (value.SetBitValue != -1 ? 1 : 0), (ushort)iBitNo);
                                    break;
                            }
                        }
                        else
                        {
                            // Without a bit request the whole register is set; the uint is
                            // reinterpreted as int, so 0xFFFFFFFF is passed as -1.
                            readStatus = jet32.SetRegister(context.HInterface, (uint)lAddr, (int)uintValue);
                        }
                    }
                    else
                    {
                        // Outside registers the four bytes go to memory or to located IO. For
                        // located and indexed writes on a little-endian host, 0x01020304 is sent
                        // as 01 02 03 04.
                        IntPtr pData_4Signed = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(uintValue));
                        sByte4 = BitConverter.GetBytes((uint)uintValue);
                        if (BitConverter.IsLittleEndian)
                        {
                            if (enAccessMode == AccessMode.acDMDP || enAccessMode == AccessMode.acDMPTRSPINDEXED)
                            {
                                Array.Reverse(sByte4);
                            }
                        }
                        System.Runtime.InteropServices.Marshal.Copy(sByte4, 0, pData_4Signed, sByte4.Length);
                        switch (enAccessMode)
                        {
                            case AccessMode.acDMDP:
                                readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, sizeof(uint), pData_4Signed);
                                break;
                            case AccessMode.acDMPTRSPINDEXED:
                                readStatus = WriteVariable.WriteLocatedIoArrayIdx(context, (uint)lAddr, bIndirect, (ushort)variable._nIndex, sizeof(uint), pData_4Signed);
                                break;
                            default:
                                readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_DWORD, (uint)lAddr, pData_4Signed, 0, 0, 0);
                                break;
                        }
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_4Signed);
                    }
                    break;
                // 64-bit types reinterpret Int64Value as unsigned and follow the same reversal
                // rule as the 16- and 32-bit cases, over eight bytes.
                case SymbolType.otQWORD:
                case SymbolType.otINT64:
                    ulong longValue64 = (ulong)value.Int64Value;
                    IntPtr pData_8 = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(longValue64));
                    byte[] sByte8 = BitConverter.GetBytes(longValue64);
                    if (BitConverter.IsLittleEndian)
                    {
                        if (enAccessMode == AccessMode.acDMDP || enAccessMode == AccessMode.acDMPTRSPINDEXED)
                        {
                            Array.Reverse(sByte8);
                        }
                    }
                    System.Runtime.InteropServices.Marshal.Copy(sByte8, 0, pData_8, sByte8.Length);
                    switch (enAccessMode)
                    {
                        case AccessMode.acDMDP:
                            readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, sizeof(ulong), pData_8);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            readStatus = WriteVariable.WriteLocatedIoArrayIdx(context, (uint)lAddr, bIndirect, (ushort)variable._nIndex, sizeof(ulong), pData_8);
                            break;
                        default:
                            readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_QWORD, (uint)lAddr, pData_8, 0, 0, 0);
                            break;
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_8);
                    break;
                // The double value is narrowed to float. Register variables use SetFloatRegister.
                // Otherwise the four bytes are reversed only for acDMDP, and every other mode,
                // acDMPTRSPINDEXED included, writes WRITE_SINGLE to memory.
                case SymbolType.otFLOAT:
                    var v_float = (float)value.DoubleValue;
                    if (accessMode == AccessMode.acREGISTER)
                    {
                        readStatus = jet32.SetFloatRegister(context.HInterface, (uint)lAddr, v_float);
                    }
                    else // variable is not a register
                    {
                        IntPtr pData_4Double = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_float));
                        byte[] sdata_4Double = BitConverter.GetBytes(v_float);
                        if (BitConverter.IsLittleEndian)
                        {
                            if (enAccessMode == AccessMode.acDMDP)
                            {
                                Array.Reverse(sdata_4Double);
                            }
                        }
                        System.Runtime.InteropServices.Marshal.Copy(sdata_4Double, 0, pData_4Double, sdata_4Double.Length);
                        if (enAccessMode == AccessMode.acDMDP)
                        {
                            // sizeof(int) is 4, the same size as the float buffer.
                            readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, sizeof(int), pData_4Double);
                        }
                        else
                        {
                            readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_SINGLE, (uint)lAddr, pData_4Double, 0, 0, 0);
                        }
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_4Double);
                    }
                    break;
                // Doubles have no register branch: the eight bytes are reversed for acDMDP on
                // little-endian hosts, and any other mode writes them with WRITE_DOUBLE.
                case SymbolType.otDOUBLE:
                    var v_double = value.DoubleValue;
                    IntPtr pData_8Double = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(v_double));
                    byte[] sdata_8Double = BitConverter.GetBytes(v_double);
                    if (BitConverter.IsLittleEndian)
                    {
                        if (enAccessMode == AccessMode.acDMDP)
                        {
                            Array.Reverse(sdata_8Double);
                        }
                    }
                    System.Runtime.InteropServices.Marshal.Copy(sdata_8Double, 0, pData_8Double, sdata_8Double.Length);
                    if (enAccessMode == AccessMode.acDMDP)
                    {
                        readStatus = WriteVariable.WriteLocatedIo(context, (uint)lAddr, bIndirect, 8, pData_8Double);
                    }
                    else
                    {
                        readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_DOUBLE, (uint)lAddr, pData_8Double, 0, 0, 0);
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_8Double);
                    break;
                // The string is converted with ASCIIString2Unicode and cut to the length given by
                // variable._pType, counted in characters. Register variables receive it as a wide
                // string through SetStringW and skip the encoding below.
                case SymbolType.otSTRING:
                    string stringValue = STXCodePage.STXCodePage.ASCIIString2Unicode(value.StringValue);
                    if (stringValue.Length > variable._pType.Length)
                    {
                        stringValue = stringValue.Substring(0, variable._pType.Length);
                    }
                    if (variable._enAccess == AccessMode.acREGISTER)
                    {
                        readStatus = jet32.SetStringW(context.HInterface, (uint)lAddr, 0, stringValue);
                        break;
                    }
                    // A NUL is appended before encoding. The UTF-16 bytes are then converted to
                    // code page 850 at one byte per character, so "AB" becomes three bytes ending
                    // in 0. Characters the code page lacks are replaced by the encoding's
                    // fallback.
                    byte[] unicodeBytes = Encoding.Unicode.GetBytes(stringValue + "\0");
                    Encoding iso = Encoding.GetEncoding(850);
                    // convert to string using appropriate codepage
                    byte[] NewBytes = Encoding.Convert(Encoding.Unicode, iso, unicodeBytes);
                    IntPtr pData_Str = System.Runtime.InteropServices.Marshal.AllocHGlobal(NewBytes.Length + 1);
                    System.Runtime.InteropServices.Marshal.Copy(NewBytes, 0, pData_Str, NewBytes.Length);
                    readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_STRING_ASCII, (uint)lAddr, pData_Str, 0, 0, 0);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_Str);
                    break;
                // Raw strings follow the string path, but with a fixed cap of 255 characters
                // instead of the type length. They are written with WRITE_RAWSTRING from a buffer
                // exactly as long as the converted bytes, terminator included.
                case SymbolType.otRSTRING:
                    string strVal = STXCodePage.STXCodePage.ASCIIString2Unicode(value.StringValue);
                    if (strVal.Length > 255)
                    {
                        strVal = strVal.Substring(0, 255);
                    }
                    if (variable._enAccess == AccessMode.acREGISTER)
                    {
                        readStatus = jet32.SetStringW(context.HInterface, (uint)lAddr, 0, strVal);
                        break;
                    }
                    byte[] unicodeBytes_RowSTR = Encoding.Unicode.GetBytes(strVal + "\0");
                    Encoding iso2 = Encoding.GetEncoding(850);
                    // convert to string using appropriate codepage
                    byte[] NewBytes_RowStr = Encoding.Convert(Encoding.Unicode, iso2, unicodeBytes_RowSTR);
                    IntPtr pData_RStr = System.Runtime.InteropServices.Marshal.AllocHGlobal(NewBytes_RowStr.Length);
                    System.Runtime.InteropServices.Marshal.Copy(NewBytes_RowStr, 0, pData_RStr, NewBytes_RowStr.Length);
                    readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_RAWSTRING, (uint)lAddr, pData_RStr, 0, 0, 0);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_RStr);
                    break;
                // Only timers are written here; any other structure writes nothing and the method
                // returns false.
                case SymbolType.otSTRUCT:
                    if (variable.IsTimer)
                    {
                        // IntValue is cast to uint before widening, so -1 becomes
                        // 0x00000000FFFFFFFF and is sent as eight bytes in host order with
                        // WRITE_TIMER.
                        ulong timerLong = (uint)value.IntValue;
                        IntPtr pData_TIMER = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(timerLong));
                        byte[] sdataTIMER = BitConverter.GetBytes(timerLong);
                        System.Runtime.InteropServices.Marshal.Copy(sdataTIMER, 0, pData_TIMER, sdataTIMER.Length);
                        readStatus = jet32.WriteMemoryEx2(context.HInterface, STXCMDOPTDotNet.WRITE_TIMER, (uint)lAddr, pData_TIMER, 0, 0, 0);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(pData_TIMER);
                    }
                    break;
            }

            // Any nonzero status counts as success.
            return readStatus != 0 ? true : false;
        }

        /// <summary>
        /// Passes the indirect flag to the native call as 1 or 0 and sends dataLength bytes from
        /// byteBuffer. A zero result throws Jet32Exception carrying the library's last error, so a
        /// value returned from here is always nonzero.
        /// </summary>
        public static int WriteLocatedIo(Context context, uint nAddr, bool isIndirect, ushort dataLength, IntPtr byteBuffer)
        {
            int lRes = Solnolia.Jet64DotNet.Jet32.Jet32WriteLocatedIOVBDotNet(context.HInterface, isIndirect ? 1 : 0, nAddr, dataLength, byteBuffer);
            if (lRes == 0)
            {
                throw new Jet32Exception("Write located io failed", Solnolia.Jet64DotNet.Jet32.Jet32GetLastError());
            }
            return lRes;
        }

        /// <summary>
        /// Sets or clears one bit in a located value by reading the value, changing the bit and
        /// writing the whole value back. It returns 0 without writing when the read reports more
        /// than 8 bytes or LocatedBitByteIndex gives a negative index. Otherwise it returns
        /// WriteLocatedIo's result.
        /// </summary>
        public static int WriteLocatedIoBit(Context context, uint nAddr, bool isIndirect, int bitNo, bool bitValue)
        {
            // Eight bytes is the largest value this method handles, which matches the length check
            // after the read.
            IntPtr byteBuffer = Marshal.AllocHGlobal(8);
            try
            {
                ushort dataLen;
                // byteBuffer is passed by reference, so the finally block frees whatever pointer
                // it holds after the read.
                ReadVariable.ReadLocatedIo(context, nAddr, isIndirect, ref byteBuffer, 8, out dataLen);
                int bitByteIndex = dataLen <= 8 ? ReadVariable.LocatedBitByteIndex(dataLen, bitNo) : -1;

                if (bitByteIndex < 0)
                {
                    return 0;
                }

                byte[] data = new byte[dataLen];
                Marshal.Copy(byteBuffer, data, 0, dataLen);

                // The mask uses only bitNo modulo 8, while LocatedBitByteIndex picks the byte;
                // bitNo 10 gives mask 0x04.
                byte mask = (byte)(1 << (bitNo % 8));
                if (bitValue)
                {
                    data[bitByteIndex] |= mask;
                }
                else
                {
                    data[bitByteIndex] &= (byte)~mask;
                }

                // The edited bytes are copied back over the buffer, so the write sends the full
                // value with only that one bit changed.
                Marshal.Copy(data, 0, byteBuffer, dataLen);

                return WriteVariable.WriteLocatedIo(context, nAddr, isIndirect, dataLen, byteBuffer);
            }
            finally
            {
                // Runs on every exit, including the early return and any exception from the read
                // or the write.
                Marshal.FreeHGlobal(byteBuffer);
            }
        }

        /// <summary>
        /// Works like WriteLocatedIo, but also passes wArrayIdx to select an array element; a zero
        /// result throws Jet32Exception.
        /// </summary>
        public static int WriteLocatedIoArrayIdx(Context context, uint nAddr, bool isIndirect, ushort wArrayIdx, ushort dataLength, IntPtr byteBuffer)
        {
            int lRes = Solnolia.Jet64DotNet.Jet32.Jet32WriteLocatedIOArrayIdxVBDotNet(context.HInterface, isIndirect ? 1 : 0, nAddr, wArrayIdx, dataLength, byteBuffer);
            if (lRes == 0)
            {
                throw new Jet32Exception("Write located io array idx failed", Solnolia.Jet64DotNet.Jet32.Jet32GetLastError());
            }
            return lRes;
        }
    }
}; // namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
