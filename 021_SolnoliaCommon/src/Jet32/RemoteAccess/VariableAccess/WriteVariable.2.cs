/*
 * Writes one controller variable through the Jet32 interface, choosing the transfer call from the
 * variable's symbol type and access mode. WriteSingleVariable first settles an effective type and
 * access mode: timers become structs, and located types resolve to their base type and switch to
 * located-IO access. It then lets ReadVariable.CalculateAddress settle the address before any
 * write. Each type branch turns the Value into bytes in an unmanaged buffer, reversing byte order
 * on little-endian hosts for some located writes, and hands the buffer to a register, bit, memory
 * or located-IO call. The static WriteLocatedIo helpers wrap the located-IO calls and throw
 * Jet32Exception on failure, whereas for the other calls a zero result becomes a false return.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Solnolia.Common.Jet32.API;
using Solnolia.Common.Jet32.RemoteAccess;
using Solnolia.Common.VelneNex;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    /// <summary>
    /// Holder of write routines; every member is static and works only on the arguments it is
    /// given.
    /// </summary>
    public class WriteVariable
    {
        /// <summary>
        /// Returns true when the chosen write call returns nonzero, and false when address
        /// calculation fails or no branch matches the type and access mode. forcedAccess seeds the
        /// effective access mode (acRESIDENT by default). Of the forcedType values, only otRSTRING
        /// changes anything, so the default otINT32 is ignored. Located writes can also throw
        /// Jet32Exception, so callers must handle both outcomes.
        /// </summary>
        public static bool WriteSingleVariable(IJet32 jet32, Context context, Variable variable, Value value,
            AccessMode forcedAccess = AccessMode.acRESIDENT, SymbolType forcedType  = SymbolType.otINT32)
        {
            var strInput = "";

            float fWert;
            // Shared 64-bit holder reused by the dword, qword and timer branches.
            UInt64 ui64Data;
            // Rückgabewert für die Solnolia.JetCommon.Jet32-Befehle
            var returnValue = 0;

            IntPtr pMemText;
            // Starts as the variable's stored address; CalculateAddress receives it by ref and may
            // rewrite it before it is used.
            var nAddr = variable._nAddr;

            // Effective access mode: the caller's forcedAccess, or acDMDP if the variable is
            // located; the bool branch may later replace it with the variable's own access mode.
            var tmpType = forcedAccess;

            // Effective symbol type that selects the switch branch below; the timer, located,
            // flag/IO and forcedType rules can override it, in that order.
            var symbolTypeTmp = variable.Type.SymbolType;
            
            // Timers are routed to the otSTRUCT branch, which writes them as eSTXtypTIMER; a later
            // located or flag rule still overrides this.
            if (variable.IsTimer)
            {
                symbolTypeTmp = SymbolType.otSTRUCT;
            }
            
            // Forwarded to the located-IO calls as 1 or 0; the located branches below force it to
            // true.
            var isIndirect = variable._bIndirect;
            
            // Verweise auf tatsächicher Datentyp ersetzen
            if (variable.Type.IsLocated())
            {
                // A located type takes the symbol type of its base type, e.g. a located type whose
                // base is otINT16 is written as a 2-byte located value.
                symbolTypeTmp = variable.Type.BaseType.SymbolType;
                tmpType = AccessMode.acDMDP;
                isIndirect = true;
            }
            else if (variable.Type.BaseType != null && variable.Type.BaseType.IsLocated())
            {
                // One level deeper: when only the base type is located, that base type's own base
                // supplies the symbol type, with the same acDMDP and indirect settings.
                symbolTypeTmp = variable.Type.BaseType.BaseType.SymbolType;
                tmpType = AccessMode.acDMDP;
                isIndirect = true;
            }

            var success = false;
            // Address calculation uses the variable's own _enAccess, not the effective tmpType; if
            // it reports failure, the method returns false before touching any buffer.
            ReadVariable.CalculateAddress(ref nAddr, variable._enAccess, ref success, context, jet32);
            if (success == false) return false;

            // Flag, input and output access writes a single bool whatever the declared type. Since
            // tmpType here is forcedAccess unless the variable is located, this happens when the
            // caller forces one of these modes.
            if (tmpType == AccessMode.acFLAG || tmpType == AccessMode.acIN || tmpType == AccessMode.acOUT)
            {
                symbolTypeTmp = SymbolType.otBOOL;
            }
            
            // forcedType is consulted only for otRSTRING, which overrides every earlier type
            // choice.
            if (forcedType == SymbolType.otRSTRING)
            {
                symbolTypeTmp = SymbolType.otRSTRING;
            }

            byte[] byteArray;
            switch (symbolTypeTmp)
            {
                // Bit writes depend on the variable's own _enAccess. Access modes other than the
                // four handled leave returnValue at 0, so the method returns false. Any nonzero
                // IntValue becomes 1, e.g. 5 writes 1.
                case SymbolType.otBIT:
                    var intData = (value.IntValue != 0) ? 1 : 0;
                    switch (variable._enAccess)
                    {
                        case AccessMode.acREGBIT:
                        case AccessMode.acMAPBIT:
                            // SetBoolEx2 receives 3 and the bit number from _nBit, the same
                            // arguments used by the other register-bit writes below.
                            returnValue = jet32.SetBoolEx2(
                                context.HInterface,
                                3,
                                (uint)nAddr,
                                0,
                                0,
                                intData,
                                (ushort)variable._nBit);
                            break;

                        case AccessMode.acDMDP:
                        case AccessMode.acDMBIT:
                            // _nByte picks the element type for WriteMemoryBit: 1 uses
                            // eSTXtypBYTE, 2 uses eSTXtypWORD, and anything else, including 0,
                            // uses eSTXtypLONG.
                            switch (variable._nByte)
                            {
                                case 1:
                                    returnValue = jet32.WriteMemoryBit(
                                        context.HInterface,
                                        (uint)nAddr,
                                        STXCMDOPTDotNet.eSTXtypBYTE,
                                        variable._nBit,
                                        intData
                                    );
                                    break;
                                case 2:
                                    returnValue = jet32.WriteMemoryBit(
                                        context.HInterface,
                                        (uint)nAddr,
                                        STXCMDOPTDotNet.eSTXtypWORD,
                                        variable._nBit,
                                        intData
                                    );
                                    break;
                                default:
                                    returnValue = jet32.WriteMemoryBit(
                                        context.HInterface,
                                        (uint)nAddr,
                                        STXCMDOPTDotNet.eSTXtypLONG,
                                        variable._nBit,
                                        intData
                                    );
                                    break;
                            }

                            break;
                    }

                    break;

                case SymbolType.otBOOL:
                    var boolData = (value.IntValue != 0) ? 1 : 0;
                    // Flag, IO and located modes keep the effective mode. Any other effective
                    // mode, such as the default acRESIDENT, is replaced by the variable's own
                    // _enAccess, so acREGBIT and the memory modes are decided by the variable.
                    tmpType = tmpType is AccessMode.acFLAG or AccessMode.acIN or AccessMode.acOUT or AccessMode.acDMDP
                        ? tmpType
                        : variable._enAccess;
                    switch (tmpType)
                    {
                        // SetBool gets a different second argument per mode: 0 for acIN, 1 for
                        // acOUT, 2 for acFLAG.
                        case AccessMode.acIN:
                            returnValue = jet32.SetBool(context.HInterface, 0, (uint)nAddr, boolData);
                            break;

                        case AccessMode.acOUT:
                            returnValue = jet32.SetBool(context.HInterface, 1, (uint)nAddr, boolData);
                            break;

                        case AccessMode.acFLAG:
                            returnValue = jet32.SetBool(context.HInterface, 2, (uint)nAddr, boolData);
                            break;

                        case AccessMode.acREGBIT:
                            returnValue = jet32.SetBoolEx2(
                                context.HInterface,
                                3,
                                (uint)nAddr,
                                0,
                                0,
                                boolData,
                                (ushort)variable._nBit);
                            break;

                        case AccessMode.acDMDP:
                            {
                                // A 4-byte buffer is filled with the int, but WriteLocatedIo is
                                // given length 1; on a little-endian host that first byte holds
                                // the 0 or 1.
                                var pp = Marshal.AllocHGlobal(Marshal.SizeOf(boolData));
                                var t = System.BitConverter.GetBytes(boolData);
                                Marshal.Copy(t, 0, pp, t.Length);
                                returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 1, pp);
                                Marshal.FreeHGlobal(pp);
                                break;
                            }

                        // Every remaining access mode writes the bool as eSTXtypBIT from the same
                        // 4-byte buffer.
                        default:
                            {
                                var pp = Marshal.AllocHGlobal(Marshal.SizeOf(boolData));
                                var t = BitConverter.GetBytes(boolData);
                                Marshal.Copy(t, 0, pp, t.Length);
                                returnValue = jet32.WriteMemoryEx2(context.HInterface,
                                    STXCMDOPTDotNet.eSTXtypBIT,
                                    (uint)nAddr,
                                    pp,
                                    0,
                                    0,
                                    0);
                                Marshal.FreeHGlobal(pp);
                                break;
                            }
                    }

                    break;

                case SymbolType.otCHAR:
                case SymbolType.otBYTE:
                case SymbolType.otINT8:
                    // The value is truncated to its low byte, e.g. IntValue 300 becomes 44 and -1
                    // becomes 255.
                    var chData = (byte)value.IntValue;
                    // The byte is widened into a 2-byte short buffer; on a little-endian host the
                    // first byte is the value and the second is 0, and the located calls are given
                    // length 1.
                    var chPtr = Marshal.AllocHGlobal(sizeof(short));
                    byteArray = System.BitConverter.GetBytes((short)chData);
                    Marshal.Copy(byteArray, 0, chPtr, byteArray.Length);
                    // Unlike the bool branch, these branches switch only on the effective tmpType.
                    // acDMPTRSPINDEXED is reached only when the caller passes it as forcedAccess,
                    // and the default acRESIDENT goes to WriteMemoryEx2.
                    switch (tmpType)
                    {
                        case AccessMode.acDMDP:
                            returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 1, chPtr);
                            break;
                        // Indexed located write: variable._nIndex is cast to ushort and passed as
                        // the array index.
                        case AccessMode.acDMPTRSPINDEXED:
                            returnValue = WriteLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, 1, chPtr);
                            break;
                        default:
                            returnValue = jet32.WriteMemoryEx2(context.HInterface,
                                STXCMDOPTDotNet.eSTXtypBYTE,
                                (uint)nAddr,
                                chPtr,
                                0,
                                0,
                                0);
                            break;
                    }

                    Marshal.FreeHGlobal(chPtr);
                    break;

                case SymbolType.otWORD:
                case SymbolType.otINT16:
                    // Truncated to 16 bits, e.g. IntValue 70000 becomes 4464 and -1 becomes 65535.
                    var uiData = (ushort)value.IntValue;
                    var uiPtr = Marshal.AllocHGlobal(Marshal.SizeOf(uiData));

                    byteArray = System.BitConverter.GetBytes(uiData);
                    // Located writes get big-endian bytes: on a little-endian host, 0x1234 is sent
                    // to WriteLocatedIo as 12 34, while WriteMemoryEx2 gets host order 34 12.
                    if (BitConverter.IsLittleEndian)
                    {
                        if (tmpType == AccessMode.acDMDP || tmpType == AccessMode.acDMPTRSPINDEXED)
                            byteArray = byteArray.Reverse().ToArray();
                    }

                    Marshal.Copy(byteArray, 0, uiPtr, byteArray.Length);
                    switch (tmpType)
                    {
                        case AccessMode.acDMDP:
                            returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 2, uiPtr);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            returnValue = WriteLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, 2, uiPtr);
                            break;
                        default:
                            returnValue = jet32.WriteMemoryEx2(context.HInterface,
                                STXCMDOPTDotNet.eSTXtypWORD,
                                (uint)nAddr,
                                uiPtr,
                                0,
                                0,
                                0);
                            break;
                    }

                    Marshal.FreeHGlobal(uiPtr);
                    break;

                case SymbolType.otENUM:
                case SymbolType.otDWORD:
                case SymbolType.otINT32:
                case SymbolType.otPOINTER:
                case SymbolType.otINTERFACE:
                    // otDWORD takes UintValue, while the signed and other types reinterpret
                    // IntValue as uint, e.g. -1 becomes 0xFFFFFFFF.
                    if (symbolTypeTmp == SymbolType.otDWORD)
                    {
                        ui64Data = value.UintValue;
                    }
                    else
                    {
                        ui64Data = (uint)value.IntValue;
                    }

                    // Register access is tested on the variable's own _enAccess rather than on the
                    // effective tmpType.
                    if (variable._enAccess == AccessMode.acREGISTER)
                    {
                        // A set or clear request (either one not -1) changes one register bit
                        // instead of the whole value. SetBitValue wins when both are given, e.g.
                        // SetBitValue 3 with ClearBitValue 5 sets bit 3.
                        if (value.SetBitValue != -1 || value.ClearBitValue != -1)
                        {
                            switch (variable._enAccess)
                            {
                                case AccessMode.acREGISTER:
                                case AccessMode.acREGBIT:
                                case AccessMode.acMAPBIT:
                                    var bitNumber = value.SetBitValue != -1
                                        ? value.SetBitValue
                                        : value.ClearBitValue;
                                    returnValue = jet32.SetBoolEx2(
                                        context.HInterface,
                                        3,
                                        (uint)nAddr,
                                        0,
                                        0,
                                        value.SetBitValue != -1 ? 1 : 0,
                                        (ushort)bitNumber
                                    );
                                    break;
                            }
                        }
                        else
                        {
                            // Without a bit request the whole 32-bit value is written, cast back
                            // to int, so 0xFFFFFFFF is sent as -1.
                            returnValue = jet32.SetRegister(context.HInterface, (uint)nAddr, (int)ui64Data);
                        }
                    }
                    else
                    {
                        // The buffer holds 8 bytes, but only 4 are written. Only the low 32 bits
                        // are copied into it, so they sit in the first 4 bytes.
                        var dwordPtr = Marshal.AllocHGlobal(Marshal.SizeOf(ui64Data));

                        // For located modes on a little-endian host the 4 bytes are reversed to
                        // big-endian, e.g. 0x01020304 is sent as 01 02 03 04.
                        byteArray = System.BitConverter.GetBytes((uint)ui64Data);
                        if (BitConverter.IsLittleEndian)
                        {
                            if (tmpType == AccessMode.acDMDP ||
                                tmpType == AccessMode.acDMPTRSPINDEXED)
                                byteArray = byteArray.Reverse().ToArray();
                        }

                        Marshal.Copy(byteArray, 0, dwordPtr, byteArray.Length);
                        switch (tmpType)
                        {
                            case AccessMode.acDMDP:
                                returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 4, dwordPtr);
                                break;
                            case AccessMode.acDMPTRSPINDEXED:
                                returnValue = WriteLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, 4, dwordPtr);
                                break;
                            default:
                                returnValue = jet32.WriteMemoryEx2(context.HInterface,
                                    STXCMDOPTDotNet.eSTXtypLONG,
                                    (uint)nAddr,
                                    dwordPtr,
                                    0,
                                    0,
                                    0);
                                break;
                        }
                        Marshal.FreeHGlobal(dwordPtr);
                    }

                    break;

                case SymbolType.otQWORD:
                case SymbolType.otINT64:
                    {
                        // Int64Value is reinterpreted as unsigned, so -1 becomes
                        // 0xFFFFFFFFFFFFFFFF; all 8 bytes are written, reversed for located modes
                        // on little-endian hosts.
                        ui64Data = (ulong)value.Int64Value;
                        var lqPtr = Marshal.AllocHGlobal(Marshal.SizeOf(ui64Data));

                        byteArray = System.BitConverter.GetBytes(ui64Data);
                        if (BitConverter.IsLittleEndian)
                        {
                            if (tmpType == AccessMode.acDMDP || tmpType == AccessMode.acDMPTRSPINDEXED)
                                byteArray = byteArray.Reverse().ToArray();
                        }

                        Marshal.Copy(byteArray, 0, lqPtr, byteArray.Length);
                        switch (tmpType)
                        {
                            case AccessMode.acDMDP:
                                returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 8, lqPtr);
                                break;
                            case AccessMode.acDMPTRSPINDEXED:
                                returnValue = WriteLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, 8, lqPtr);
                                break;
                            default:
                                returnValue = jet32.WriteMemoryEx2(context.HInterface,
                                    STXCMDOPTDotNet.eSTXtypQWORD,
                                    (uint)nAddr,
                                    lqPtr,
                                    0,
                                    0,
                                    0);
                                break;
                        }

                        Marshal.FreeHGlobal(lqPtr);
                        break;
                    }

                case SymbolType.otFLOAT:
                    // Narrowed from double to float, so precision beyond about 7 significant
                    // digits is lost, e.g. 0.1 is stored as the nearest float.
                    fWert = (float)value.DoubleValue;
                    // Register variables take the float directly through SetFloatRegister, without
                    // a byte buffer.
                    if (variable._enAccess == AccessMode.acREGISTER)
                    {
                        returnValue = jet32.SetFloatRegister(context.HInterface, (uint)nAddr, fWert);
                    }
                    else
                    {
                        var lqPtr = Marshal.AllocHGlobal(Marshal.SizeOf(fWert));

                        byteArray = System.BitConverter.GetBytes(fWert);
                        // Only acDMDP is reversed and sent through WriteLocatedIo; any other mode,
                        // including acDMPTRSPINDEXED, goes to WriteMemoryEx2 in host byte order.
                        if (BitConverter.IsLittleEndian && tmpType == AccessMode.acDMDP)
                            byteArray = byteArray.Reverse().ToArray();

                        Marshal.Copy(byteArray, 0, lqPtr, byteArray.Length);

                        if (tmpType == AccessMode.acDMDP)
                        {
                            returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 4, lqPtr);
                        }
                        else
                        {
                            returnValue = jet32.WriteMemoryEx2(context.HInterface,
                                STXCMDOPTDotNet.eSTXtypFLOAT,
                                (uint)nAddr,
                                lqPtr,
                                0,
                                0,
                                0);
                        }
                        Marshal.FreeHGlobal(lqPtr);
                    }

                    break;

                case SymbolType.otDOUBLE:
                    // There is no register branch for doubles, so a variable with register access
                    // is still written through WriteMemoryEx2 as eSTXtypDOUBLE. Only an acDMDP
                    // effective mode gets reversed bytes, sent as 8 located bytes.
                    var dwData = value.DoubleValue;
                    var dqPtr = Marshal.AllocHGlobal(Marshal.SizeOf(dwData));

                    byteArray = System.BitConverter.GetBytes(dwData);
                    if (BitConverter.IsLittleEndian && tmpType == AccessMode.acDMDP)
                        byteArray = byteArray.Reverse().ToArray();

                    Marshal.Copy(byteArray, 0, dqPtr, byteArray.Length);
                    
                    if (tmpType == AccessMode.acDMDP)
                    {
                        returnValue = WriteLocatedIo(context, (uint)nAddr, isIndirect, 8, dqPtr);
                    }
                    else
                    {

                        returnValue = jet32.WriteMemoryEx2(context.HInterface,
                            STXCMDOPTDotNet.eSTXtypDOUBLE,
                            (uint)nAddr,
                            dqPtr,
                            0,
                            0,
                            0);
                    }
                    Marshal.FreeHGlobal(dqPtr);
                    break;

                case SymbolType.otSTRING:
                    // The converted string is cut to variable._pType.Length characters, e.g. 6
                    // characters with a length of 4 keep the first 4.
                    strInput = STXCodePage.STXCodePage.ASCIIString2Unicode(value.StringValue);
                    if (strInput.Length > variable._pType.Length)
                    {
                        strInput = strInput.Substring(0, variable._pType.Length);
                    }

                    if (variable._enAccess == AccessMode.acREGISTER)
                    {
                        // Register strings are passed as a .NET string to SetStringW, skipping the
                        // code-page conversion below.
                        returnValue = jet32.SetStringW(context.HInterface, (uint)nAddr, 0, strInput);
                    }
                    else
                    {
                        // A terminating NUL is appended before conversion, so it is carried into
                        // the code page 850 bytes. For example, "Abc" gives 8 UTF-16 bytes and 4
                        // code-page bytes. Characters that code page 850 lacks are replaced by the
                        // encoding's fallback character.
                        var bytes = Encoding.Unicode.GetBytes(strInput + "\0");
                        Encoding enc = Encoding.GetEncoding(850);
                        var utf8 = Encoding.Convert(Encoding.Unicode, enc, bytes);
                        // The buffer gets one byte more than the converted data, which already
                        // ends in the NUL.
                        pMemText = Marshal.AllocHGlobal(utf8.Length + 1);
                        Marshal.Copy(utf8, 0, pMemText, utf8.Length);
                        returnValue = jet32.WriteMemoryEx2(context.HInterface,
                            STXCMDOPTDotNet.eSTXtypSTRING,
                            (uint)nAddr,
                            pMemText,
                            0,
                            0,
                            0);
                        Marshal.FreeHGlobal(pMemText);
                    }

                    break;

                case SymbolType.otRSTRING:
                    strInput = STXCodePage.STXCodePage.ASCIIString2Unicode(value.StringValue);
                    // RSTRING content is capped at 255 characters, e.g. 300 characters keep the
                    // first 255, and is written as eSTXtypREGSTRING; register access again uses
                    // SetStringW.
                    if (strInput.Length > 255)
                    {
                        strInput = strInput.Substring(0, 255);
                    }

                    if (variable._enAccess == AccessMode.acREGISTER)
                    {
                        returnValue = jet32.SetStringW(context.HInterface, (uint)nAddr, 0, strInput);
                    }
                    else
                    {
                        var bytes = Encoding.Unicode.GetBytes(strInput + "\0");
                        Encoding enc = Encoding.GetEncoding(850);
                        var utf8 = Encoding.Convert(Encoding.Unicode, enc, bytes);
                        // Here the buffer is exactly the converted length, which already includes
                        // the appended NUL.
                        pMemText = Marshal.AllocHGlobal(utf8.Length);
                        Marshal.Copy(utf8, 0, pMemText, utf8.Length);
                        returnValue = jet32.WriteMemoryEx2(context.HInterface,
                            STXCMDOPTDotNet.eSTXtypREGSTRING,
                            (uint)nAddr,
                            pMemText,
                            0,
                            0,
                            0);
                        Marshal.FreeHGlobal(pMemText);
                    }
                    break;

                case SymbolType.otLOCATED:
                    if (variable.Type.BaseType.SymbolType == SymbolType.otBOOL)
                    {
                    }

                    break;

                case SymbolType.otSTRUCT:
                    if (variable.IsTimer)
                    {
                        // Timer values are the low 32 bits of IntValue, widened into an 8-byte
                        // buffer in host byte order without any reversal and sent as eSTXtypTIMER.
                        ui64Data = (uint)value.IntValue;
                        var lqPtr = Marshal.AllocHGlobal(Marshal.SizeOf(ui64Data));
                        byteArray = System.BitConverter.GetBytes(ui64Data);
                        Marshal.Copy(byteArray, 0, lqPtr, byteArray.Length);
                        returnValue = jet32.WriteMemoryEx2(context.HInterface,
                            STXCMDOPTDotNet.eSTXtypTIMER,
                            (uint)nAddr,
                            lqPtr,
                            0,
                            0,
                            0);
                        Marshal.FreeHGlobal(lqPtr);
                    }

                    break;
            }

            // Nonzero from the write call counts as success; any type and access-mode combination
            // without a matching branch leaves returnValue at 0 and yields false.
            return (returnValue != 0);
        }

        /// <summary>
        /// Writes dataLength bytes from byteBuffer to a located address through the static
        /// Jet32WriteLocatedIOVBDotNet rather than an IJet32 instance, passing isIndirect as 1 or
        /// 0. A zero result becomes a Jet32Exception carrying Jet32GetLastError, so any returned
        /// value is nonzero.
        /// </summary>
        public static int WriteLocatedIo(Context context, uint nAddr, bool isIndirect, ushort dataLength, IntPtr byteBuffer)
        {
            int result = Solnolia.Jet64DotNet.Jet32.Jet32WriteLocatedIOVBDotNet(context.HInterface,
                (isIndirect == true ? (byte)1 : (byte)0),
                nAddr,
                dataLength,
                byteBuffer);

            if (result == 0)
            {
                throw new Jet32Exception("Write located io failed", Solnolia.Jet64DotNet.Jet32.Jet32GetLastError());
            }

            return result;
        }
        
        /// <summary>
        /// Same contract as WriteLocatedIo, with an extra array index wArrayIdx: a zero result
        /// throws Jet32Exception with the last error code, and otherwise the nonzero result is
        /// returned.
        /// </summary>
        public static int WriteLocatedIoArrayIdx(Context context, uint nAddr, bool isIndirect, ushort wArrayIdx, ushort dataLength, IntPtr byteBuffer)
        {
            int result = Solnolia.Jet64DotNet.Jet32.Jet32WriteLocatedIOArrayIdxVBDotNet(context.HInterface,
                (isIndirect == true ? (byte)1 : (byte)0),
                nAddr,
                wArrayIdx,
                dataLength,
                byteBuffer);

            if (result == 0)
            {
                throw new Jet32Exception("Write located io array idx failed", Solnolia.Jet64DotNet.Jet32.Jet32GetLastError());
            }

            return result;
        }
    }
}
