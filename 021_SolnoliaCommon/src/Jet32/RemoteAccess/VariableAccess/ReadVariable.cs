/*
 * Turns a symbol-table variable into a device read request, and reads single variables or task
 * states at once over the Jet32 connection a Context holds. PrepareReadItem fills a CtrldestDotNet
 * descriptor for a later batched read. It picks memory type, number and indirection through
 * PrepareInt, PrepareDouble, PrepareString, PrepareRegString and PrepareBool. ReadSingleVariable
 * reads one value on the spot, decodes the raw bytes and formats Value.StringValue. Both paths run
 * CalculateAddress, which adds the global or static RAM base for mapped access modes, and both
 * give up when the context is not connected.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Solnolia.Common.Jet32.API;
using Solnolia.Common.Properties;
using Solnolia.Common.VelneNex;
using Solnolia.Jet64DotNet;
using static Solnolia.Jet64DotNet.Jet32;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    using Resources = Solnolia.Common.Properties.Resources;
    using Jet32 = Solnolia.Jet64DotNet.Jet32;

    /// <summary>
    /// Holds no state of its own: every member is static, and all connection data comes in through
    /// the Context argument.
    /// </summary>
    public class ReadVariable
    {
        /// <summary>
        /// Task state values; apart from none, each is a distinct single bit.
        /// </summary>
        private enum TaskStates
        {
            none = 0,
            sleep = 1,
            active = 2,
            stopped = 4,
            startup = 8,
            cancelled = 16
        }

        /// <summary>
        /// Selectors passed as the second argument of Jet32GetBool in ReadSingleVariable, choosing
        /// input, output, flag or register-bit space; only the register-bit selector is paired with
        /// a real bit number as the last argument.
        /// </summary>
        private const byte BoolContextInput = 0;
        private const byte BoolContextOutput = 1;
        private const byte BoolContextFlag = 2;
        private const byte BoolContextRegisterBit = 3;

        /// <summary>
        /// Binding to the C runtime memset, used to zero the unmanaged result buffer before the
        /// multi-index read in CalculateArrayAddressMulti.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr MemSet(IntPtr dest, int c, int count);

        /// <summary>
        /// Builds the read item for one access variable and also writes IsArray, FieldAddress and
        /// Valid back onto accessVariable. It returns null when the variable is missing, the
        /// context is disconnected, the symbol type has no branch here, or a timer address can't be
        /// mapped. When the RAM base is unknown it returns the item before the local descriptor is
        /// stored back. Otherwise the filled descriptor is assigned to readItem.CtrlDest at the
        /// end.
        /// </summary>
        public static IDataReadItem PrepareReadItem(Jet32RemoteAccessVariable accessVariable, IJetUpdateItem updateItem, Context context)
        {
            var readItem = new DataReadItem(accessVariable.Variable, updateItem);
            var ctrlDest = readItem.CtrlDest;

            // Defaults for a one-element read with dwNumber 100, the same value
            // CalculateArrayAddressMulti gives constant indexes; the branches below overwrite
            // them.
            ctrlDest.dwStructSize = (uint) Marshal.SizeOf(ctrlDest);
            ctrlDest.dwNumber = 100;
            ctrlDest.nSize = 1;

            if (accessVariable.Variable == null)
            {
                return null;
            }

            if (!context.IsConnected())
            {
                return null;
            }

            // A negative address on an array symbol means the element address must be computed
            // from the current index values. CalculateArrayAddressMulti returns -1 on failure, and
            // Math.Max turns that into 0: -1 becomes 0, while a computed 48 stays 48.
            var originalAddress = accessVariable.Variable._nAddr;
            if (accessVariable.Variable.IsArray && originalAddress < 0)
            {
                accessVariable.IsArray = true;
                accessVariable.FieldAddress = CalculateArrayAddressMulti(accessVariable.ArrayIndexes, context);
                originalAddress = Math.Max(0, accessVariable.FieldAddress);
            }
            else
            {
                accessVariable.IsArray = false;
            }

            // CalculateAddress works on a copy here, mainly to learn whether the RAM base is
            // known; the descriptor below takes originalAddress or the symbol address, not this
            // shifted copy. For modes it doesn't map (registers, inputs, outputs, flags) it
            // returns false, Valid is left untouched and preparation goes on.
            var address = originalAddress;
            var isMemoryMappingValid = true;
            if (CalculateAddress(ref address, accessVariable.UsedAccess, ref isMemoryMappingValid, context))
            {
                accessVariable.Valid = isMemoryMappingValid;
                if (!isMemoryMappingValid)
                {
                    return readItem;
                }
            }

            // Bit access sets only the bit number here; acDMBIT is not part of the direct-plain
            // branch below, so the symbol-type switch completes its descriptor.
            if (accessVariable.UsedAccess == AccessMode.acDMBIT)
            {
                ctrlDest.nBitNo = accessVariable.Variable._nBit;
            }
            // Located data memory: dwNumber gets the unshifted originalAddress, which is the
            // symbol address or the computed array field address, and the memory type is derived
            // from the used type and the variable's bit width.
            if (accessVariable.UsedAccess == AccessMode.acDMDP ||
                accessVariable.UsedAccess == AccessMode.acDMPTRSPINDEXED)
            {
                // Data Memory direct plain access
                ctrlDest.nSize = 1;
                ctrlDest.dwNumber = (uint)originalAddress;
                ctrlDest.lOffset = readItem.CtrlDest.lOffset;
                switch (accessVariable.UsedAccess)
                {
                    case AccessMode.acDMDP:
                        ctrlDest.stxMemAccess = StxMemAccessDotNet.eSTXMemAccessDMDP;
                        break;
                    // Indexed pointer access also sends the variable's element index in lOffset.
                    case AccessMode.acDMPTRSPINDEXED:
                        ctrlDest.stxMemAccess = StxMemAccessDotNet.eSTXMemAccessDMPTRSPINDEXED;
                        ctrlDest.lOffset = accessVariable.Variable._nIndex;
                        break;
                    default:
                        // in this case default to DMDP access
                        ctrlDest.stxMemAccess = StxMemAccessDotNet.eSTXMemAccessDMDP;
                        break;
                }
                ctrlDest.bIndirect = accessVariable.IsIndirect ? (byte) 1 : (byte) 0;
                ctrlDest.typeMem = Jet32Helper.SymbolType2Jet32CtrlMemType(accessVariable.UsedType, (byte) accessVariable.Variable.BitWidth);
            }
            else
            {
                // Every other access mode chooses the descriptor by the type the item will be read
                // as.
                var symType = accessVariable.UsedType;

                switch (symType)
                {
                    // An untyped symbol is read as an integer register when it is a register, and
                    // as a variant register when it is reached indirectly through a resident slot.
                    // In any other case it is read as an integer at its memory address.
                    case SymbolType.otVOID:
                        if (accessVariable.Variable.IsRegister)
                        {
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32IntReg;
                            ctrlDest.dwNumber = (uint)accessVariable.Variable._nAddr;
                            ctrlDest.bIndirect = accessVariable.IsIndirect ? (byte)1 : (byte)0;
                        }
                        else if (accessVariable.IsIndirect && accessVariable.Variable.IsResident)
                        {
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32VariantReg;
                            ctrlDest.dwNumber = (uint) accessVariable.Variable._nAddr;
                            ctrlDest.bIndirect = accessVariable.IsIndirect ? (byte) 1 : (byte) 0;
                        }
                        else
                        {
                            if (!PrepareInt(accessVariable.Variable._nAddr, accessVariable.UsedType, accessVariable.UsedAccess, accessVariable.IsIndirect, ref ctrlDest, context))
                            {
                                return null;
                            }
                        }
                        break;
                    case SymbolType.otCHAR:
                    case SymbolType.otBYTE:
                    case SymbolType.otWORD:
                    case SymbolType.otENUM:
                    case SymbolType.otDWORD:
                    case SymbolType.otINT8:
                    case SymbolType.otINT16:
                    case SymbolType.otINT32:
                    case SymbolType.otQWORD:
                    case SymbolType.otINT64:
                        if (!PrepareInt(accessVariable.Variable._nAddr, accessVariable.UsedType, accessVariable.UsedAccess, accessVariable.IsIndirect, ref ctrlDest, context))
                        {
                            return null;
                        }
                        break;
                    // Floats and doubles go through PrepareDouble, which has no failure result, so
                    // this branch never returns null.
                    case SymbolType.otFLOAT:
                    case SymbolType.otDOUBLE:
                        PrepareDouble(accessVariable.Variable._nAddr, accessVariable.UsedType, accessVariable.UsedAccess, accessVariable.IsIndirect, ref ctrlDest, context);
                        break;
                    // A string reached through an indirect resident INT32 is switched to register
                    // access at the symbol's own address. CalculateAddress then rejects the mode,
                    // so PrepareString builds a text-variable descriptor with the indirect flag.
                    case SymbolType.otSTRING:
                        var accessMode = accessVariable.UsedAccess;
                        if (accessVariable.IsIndirect && accessVariable.Variable.IsResident && accessVariable.OriginalType == SymbolType.otINT32)
                        {
                            originalAddress = accessVariable.Variable._nAddr;
                            accessMode = AccessMode.acREGISTER;
                        }
                        PrepareString(originalAddress, accessMode, accessVariable.IsIndirect, ref ctrlDest, context);
                        break;
                    // Same redirection as for strings; PrepareRegString uses the register-string
                    // memory type only when the address maps.
                    case SymbolType.otRSTRING:
                        var access = accessVariable.UsedAccess;
                        if (accessVariable.IsIndirect && accessVariable.Variable.IsResident && accessVariable.OriginalType == SymbolType.otINT32)
                        {
                            originalAddress = accessVariable.Variable._nAddr;
                            access = AccessMode.acREGISTER;
                        }
                        PrepareRegString(originalAddress, access, accessVariable.IsIndirect, ref ctrlDest, context);
                        break;
                    // Only timers get a struct descriptor; other structs break out with the
                    // defaults set at the top and still return the item.
                    case SymbolType.otSTRUCT:
                        if (accessVariable.Variable.IsTimer || accessVariable.IsTimer)
                        {
                            isMemoryMappingValid = true;
                            // The base-shifted address goes to a copy, so the stored symbol address
                            // stays as it is when the item is prepared again.
                            var timerAddress = accessVariable.Variable._nAddr;
                            var success = CalculateAddress(ref timerAddress, accessVariable.UsedAccess, ref isMemoryMappingValid, context);
                            // A timer needs a mapped base: an unknown RAM base, or an access mode
                            // CalculateAddress doesn't handle, gives null.
                            if (success && isMemoryMappingValid)
                            {
                                var typeMem = (int) CtrlMemTypeDotNet.eJet32StxMemTimer;
                                ctrlDest.typeMem = (CtrlMemTypeDotNet) typeMem;
                                var type = (CtrlMemTypeDotNet) typeMem;
                                ctrlDest.typeMem = type;
                                ctrlDest.dwNumber = (uint) timerAddress;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        break;
                    // The bit number is set first. PrepareBool may then send a structured bit
                    // through PrepareInt with the byte width, so the containing byte, word or long
                    // is read.
                    case SymbolType.otBIT:
                    case SymbolType.otBOOL:
                        ctrlDest.nBitNo = accessVariable.Variable._nBit;
                        PrepareBool(accessVariable.Variable._nAddr, accessVariable.UsedAccess, accessVariable.IsIndirect, ref ctrlDest, context, accessVariable.Variable._nBit, accessVariable.UsedType, (byte) accessVariable.Variable._nByte);
                        break;
                    // Any other symbol type, pointers and interfaces included, yields no read
                    // item.
                    default:
                        return null;
                }
            }
            readItem.CtrlDest = ctrlDest;
            return readItem;
        }

        /// <summary>
        /// Turns a symbol address into a device address by adding the RAM base for the access mode.
        /// Default and data-memory modes add global RAM, resident data adds static RAM, and
        /// relative and absolute addresses add nothing. Example: address 16 with acRESIDENT and
        /// StaticRam 0x2000 becomes 0x2010. Any other mode returns false and leaves address
        /// unchanged. isMemoryMappingValid turns false when the needed base is 0 or a relative
        /// address is negative. A caller may pass its own IJet32; otherwise a new API.Jet32 is
        /// created.
        /// </summary>
        public static bool CalculateAddress(ref int address, AccessMode access, ref bool isMemoryMappingValid, Context context, IJet32 jet32 = null)
        {
            jet32 = jet32 ?? new API.Jet32();

            var isValid = true;
            isMemoryMappingValid = true;
            var globalRam = 0;
            var staticRam = 0;
            var constRam = 0;
            switch (access)
            {
                case AccessMode.acDEFAULT:
                case AccessMode.acDMDP:
                case AccessMode.acDMBIT:
                case AccessMode.acDMPTRSPINDEXED:
                    // Bases are taken from the context first, and the device is asked only when
                    // the needed one is 0. The fetched values stay in these locals; this method
                    // doesn't write them back to the context.
                    staticRam = context.StaticRam;
                    globalRam = context.GlobalRam;
                    constRam = context.ConstRam;
                    if (context.GlobalRam == 0)
                    {
                        jet32.GetMemoryMapping(context.HInterface, 0, ref staticRam, ref globalRam, ref constRam);
                    }
                    // If the device also reports 0, the address is still shifted by 0, and only
                    // the flag tells callers the result is unusable.
                    isMemoryMappingValid = globalRam != 0;
                    address = address + globalRam;
                    break;
                case AccessMode.acRESIDENT:
                    staticRam = context.StaticRam;
                    globalRam = context.GlobalRam;
                    constRam = context.ConstRam;
                    if (context.StaticRam == 0)
                    {
                        jet32.GetMemoryMapping(context.HInterface, 0, ref staticRam, ref globalRam, ref constRam);
                    }
                    isMemoryMappingValid = staticRam != 0;
                    address = address + staticRam;
                    break;
                case AccessMode.acRELATIVE:
                    // Relative addresses are used as they are; a negative one is flagged as
                    // unmapped, but the method still returns true.
                    if (address < 0)
                    {
                        isMemoryMappingValid = false;
                    }
                    break;
                case AccessMode.acABSOLUTE:
                    break;
                default:
                    isValid = false;
                    break;
            }
            return isValid;
        }

        /// <summary>
        /// Reads the current value of every index variable of a multi-dimensional array access in
        /// one Jet32ReadMultipleRawDataEx2 call and stores each in its ArrayIndex._index.
        /// ArrayIndexes.CalcAddress then turns the indexes into the element offset. Each result
        /// sits in its own 24-byte slot of one unmanaged buffer and is read back as a Variant.
        /// Returns -1 when the read fails, when success is false after the read-back, or when
        /// anything in the try block throws.
        /// </summary>
        private static int CalculateArrayAddressMulti(ArrayIndexes arrIndexes, Context context)
        {
            var success = true;
            var numberOfIndexes = arrIndexes._arrIndexes.Count;
            var ctrlDestArr = new CtrldestDotNet[numberOfIndexes];

            var pArr = Marshal.AllocHGlobal(numberOfIndexes * 24);

            try
            {
                // The buffer is zeroed before the call; slot j starts at pArr + j * 24.
                MemSet(pArr, 0, numberOfIndexes * 24);
                for (var i = 0; i < numberOfIndexes; i++)
                {
                    var index = arrIndexes._arrIndexes[i] as ArrayIndex;
                    var address = index._address;
                    // A non-negative address marks an index held in a variable, which must be
                    // read. A negative one is a constant index: it gets a placeholder one-element
                    // long descriptor, so descriptors and slots stay numbered alike, and its
                    // result is skipped below.
                    if (address >= 0)
                    {
                        PrepareInt(address, index._type, index._access, index._isIndirect, ref ctrlDestArr[i], context);
                    }
                    else
                    {
                        ctrlDestArr[i].dwStructSize = (uint) Marshal.SizeOf(ctrlDestArr[i]);
                        ctrlDestArr[i].typeMem = CtrlMemTypeDotNet.eJet32StxMemLong;
                        ctrlDestArr[i].nSize = 1;
                        ctrlDestArr[i].dwNumber = 100;
                    }
                }

                var readSuccessful = 0;

                // ref ctrlDestArr[0] hands the native call the start of the descriptor array. With
                // zero indexes that element access throws, the catch sets success to false, and
                // the method returns -1.
                success = 1 == Jet32ReadMultipleData.Jet32ReadMultipleRawDataEx2(context.HInterface, numberOfIndexes, ref ctrlDestArr[0], pArr, ref readSuccessful, 1);
                if (success)
                {
                    var baseAddr = pArr.ToInt64();

                    for (var j = 0; j < numberOfIndexes; j++)
                    {
                        var index = arrIndexes._arrIndexes[j] as ArrayIndex;
                        if (index != null && index._address >= 0)
                        {
                            // read back calculated index and put back into the structure index
                            var varReadBack = (Variant)Marshal.PtrToStructure(new IntPtr(baseAddr + j * 24), typeof(Variant));
                            // success is passed by reference into the conversion, and the method
                            // returns -1 if it is false after the loop, even when the read itself
                            // worked.
                            index._index = Convert.ToInt32(Variant.VariantToManagedType(varReadBack, ref success));
                        }
                    }
                }
            }
            catch (Exception)
            {
                success = false;
            }

            // Freed after the try/catch, so the buffer is released whether the read succeeded or
            // threw.
            Marshal.FreeHGlobal(pArr);
            if (success)
            {
                // arrayOffset starts at -1, the same value this method returns on failure.
                var arrayOffset = -1;
                arrIndexes.CalcAddress(ref arrayOffset);
                return arrayOffset;
            }
            return -1;
        }

        /// <summary>
        /// Fills ctrlDest for an integer-like value. When the mode maps to RAM, a direct access
        /// picks the StxMem type for the symbol's width and signedness. An indirect access reads
        /// the pointer stored at the mapped address and targets the integer register it holds. When
        /// CalculateAddress rejects the mode, the raw address is used as an integer register number
        /// and the indirect flag is passed on. byteWidth matters only for otBIT: 1 selects byte, 2
        /// word, anything else long. Returns true on every path.
        /// </summary>
        private static bool PrepareInt(int address, SymbolType type, AccessMode access, bool isIndirect, ref CtrldestDotNet ctrlDest, Context context, byte byteWidth = 0)
        {
            var isMemoryMappingValid = true;
            var success = CalculateAddress(ref address, access, ref isMemoryMappingValid, context);

            ctrlDest.dwStructSize = (uint) Marshal.SizeOf(ctrlDest);
            ctrlDest.nSize = 1;
            ctrlDest.dwNumber = (uint) address;
            if (success)
            {
                // The width of the pointer read follows the symbol type: 8-bit types read a byte,
                // 16-bit types a word, everything else a long.
                if (isIndirect)
                {
                    STXCMDOPTDotNet cmdopt;
                    switch (type)
                    {
                        case SymbolType.otCHAR:
                        case SymbolType.otBYTE:
                        case SymbolType.otINT8:
                            cmdopt = STXCMDOPTDotNet.eSTXtypBYTE;
                            break;
                        case SymbolType.otWORD:
                        case SymbolType.otINT16:
                            cmdopt = STXCMDOPTDotNet.eSTXtypWORD;
                            break;
                        case SymbolType.otINT32:
                        case SymbolType.otPOINTER:
                        case SymbolType.otCONST_POINTER:
                        default:
                            cmdopt = STXCMDOPTDotNet.eSTXtypLONG;
                            break;
                    }

                    uint pointer = 0;
                    var ptrP = Marshal.AllocHGlobal(Marshal.SizeOf(pointer));

                    // If this read fails, pointer stays 0 and the descriptor targets register 0.
                    if (Jet32.Jet32ReadMemoryEx2(context.HInterface, cmdopt, ctrlDest.dwNumber, ptrP, Marshal.SizeOf(pointer), 0, 0, 0) != 0)
                    {
                        // The buffer is four bytes, and they are decoded in host byte order.
                        var bytes = new byte [4];
                        Marshal.Copy(ptrP, bytes, 0, 4);
                        pointer = BitConverter.ToUInt32(bytes, 0);
                    }
                    Marshal.FreeHGlobal(ptrP);
                    ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32IntReg;
                    ctrlDest.dwNumber = pointer;
                }
                else
                {
                    switch (type)
                    {
                        case SymbolType.otBIT:
                            switch (byteWidth)
                            {
                                case 1:
                                    ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemByte;
                                    break;
                                case 2:
                                    ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemWord;
                                    break;
                                default:
                                    ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemLong;
                                    break;
                            }
                            break;
                        case SymbolType.otCHAR:
                        case SymbolType.otBYTE:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemByte;
                            break;
                        case SymbolType.otINT8:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemInt8;
                            break;
                        case SymbolType.otWORD:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemWord;
                            break;
                        case SymbolType.otINT16:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemInt16;
                            break;
                        case SymbolType.otPOINTER:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemLong;
                            break;
                        case SymbolType.otINT64:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemInt64;
                            break;
                        case SymbolType.otQWORD:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemQword;
                            break;
                        default:
                            ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemLong;
                            break;
                    }
                }
            }
            else
            {
                // Register-type access: dwNumber keeps the address that CalculateAddress left
                // unchanged, now used as a register number.
                ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32IntReg;
                ctrlDest.bIndirect = isIndirect ? (byte) 1 : (byte) 0;
            }
            return true;
        }

        /// <summary>
        /// Follows the PrepareInt pattern for floating point. A mapped direct access picks double
        /// or float memory by type, and a mode CalculateAddress rejects gives a float register with
        /// the indirect flag passed on.
        /// </summary>
        private static void PrepareDouble(int address, SymbolType type, AccessMode access, bool isIndirect, ref CtrldestDotNet ctrlDest, Context context)
        {
            var isMemoryMappingValid = true;
            var success = CalculateAddress(ref address, access, ref isMemoryMappingValid, context);

            ctrlDest.dwStructSize = (uint) Marshal.SizeOf(ctrlDest);
            ctrlDest.nSize = 1;
            ctrlDest.dwNumber = (uint) address;
            if (success)
            {
                if (isIndirect)
                {
                    uint pointer = 0;
                    pointer = 0;
                    ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemFloat;
                    ctrlDest.dwNumber = pointer;
                }
                else
                {
                    if (type == SymbolType.otDOUBLE)
                    {
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemDouble;
                    }
                    else
                    {
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemFloat;
                    }
                }
            }
            else
            {
                ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32FloatReg;
                ctrlDest.bIndirect = isIndirect ? (byte) 1 : (byte) 0;
            }
        }

        /// <summary>
        /// A mapped address becomes an StxMem string. Any mode CalculateAddress rejects becomes a
        /// text variable whose number is the raw address, with the indirect flag passed on.
        /// </summary>
        private static void PrepareString(int address, AccessMode access, bool isIndirect, ref CtrldestDotNet ctrlDest, Context context)
        {
            var isMemoryMappingValid = true;
            var success = CalculateAddress(ref address, access, ref isMemoryMappingValid, context);

            ctrlDest.dwStructSize = (uint) Marshal.SizeOf(ctrlDest);
            ctrlDest.nSize = 1;
            ctrlDest.dwNumber = (uint) address;
            if (success)
            {
                ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemString;
            }
            else
            {
                ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32TextVar;
                ctrlDest.bIndirect = isIndirect ? (byte) 1 : (byte) 0;
            }
        }
        /// <summary>
        /// Same as PrepareString, except that a mapped address gives the register-string memory
        /// type.
        /// </summary>
        private static void PrepareRegString(int address, AccessMode access, bool isIndirect, ref CtrldestDotNet ctrlDest, Context context)
        {
            var isMemoryMappingValid = true;
            var success = CalculateAddress(ref address, access, ref isMemoryMappingValid, context);

            ctrlDest.dwStructSize = (uint) Marshal.SizeOf(ctrlDest);
            ctrlDest.nSize = 1;
            ctrlDest.dwNumber = (uint) address;
            if (success)
            {
                ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemRegString;
            }
            else
            {
                ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32TextVar;
                ctrlDest.bIndirect = isIndirect ? (byte)1 : (byte)0;
            }
        }

        /// <summary>
        /// A bool with a bit number (nBit above -1) outside register access is a bit inside a
        /// larger word, so it is prepared as a never-indirect integer read of that word. Otherwise
        /// inputs, outputs and flags get their own memory types, register bits and registers get a
        /// register-bit descriptor, and mapped modes read an StxMem bool. For acIN, acOUT, acFLAG,
        /// acREGBIT and acREGISTER, CalculateAddress leaves the address alone, so dwNumber is the
        /// raw symbol number.
        /// </summary>
        private static void PrepareBool(int address, AccessMode access, bool isIndirect, ref CtrldestDotNet ctrlDest, Context context, int nBit = -1, SymbolType type = SymbolType.otVOID, byte byteWidth = 0)
        {
            if (nBit > -1 && access != AccessMode.acREGBIT && access != AccessMode.acREGISTER)
            {
                // Strukturierter bool
                PrepareInt(address, type, access, false, ref ctrlDest, context, byteWidth);
            }
            else
            {
                bool memoryMappingValid = true;
                CalculateAddress(ref address, access, ref memoryMappingValid, context);

                ctrlDest.dwStructSize = (uint)Marshal.SizeOf(ctrlDest);
                ctrlDest.nSize = 1;
                ctrlDest.dwNumber = (uint)address;

                switch (access)
                {
                    case AccessMode.acIN:
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32Input;
                        ctrlDest.bIndirect = isIndirect ? (byte)1 : (byte)0;
                        break;
                    case AccessMode.acOUT:
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32Output;
                        ctrlDest.bIndirect = isIndirect ? (byte)1 : (byte)0;
                        break;
                    case AccessMode.acFLAG:
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32Flag;
                        ctrlDest.bIndirect = isIndirect ? (byte)1 : (byte)0;
                        break;
                    case AccessMode.acREGBIT:
                    case AccessMode.acREGISTER:
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32RegBit;
                        ctrlDest.bIndirect = isIndirect ? (byte)1 : (byte)0;
                        // nBitNo is overwritten only for acREGBIT; for acREGISTER it keeps
                        // whatever the caller set before.
                        if (access == AccessMode.acREGBIT)
                        {
                            ctrlDest.nBitNo = nBit;
                        }
                        break;
                    default:
                        ctrlDest.typeMem = CtrlMemTypeDotNet.eJet32StxMemBool;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads located I/O data at nAddr into the caller's unmanaged buffer of nBufferLength
        /// bytes and returns the native result. A zero result throws Jet32Exception with the last
        /// error, so callers never receive 0. The protocol output is discarded.
        /// </summary>
        public static int ReadLocatedIo(Context context, uint nAddr, bool isIndirect, ref IntPtr bytes,  int nBufferLength)
        {
            ushort protocol = 0;
            var n = Jet32.Jet32ReadLocatedIOVBDotNet(context.HInterface, isIndirect ? 1 : 0, nAddr, ref protocol, bytes, nBufferLength);
            if (n == 0)
            {
                throw new Jet32Exception("Read located io failed", Jet32.Jet32GetLastError());
            }
            return n;
        }

        /// <summary>
        /// Same as ReadLocatedIo, for one element of an indexed located array chosen by wArrayIdx.
        /// </summary>
        public static int ReadLocatedIoArrayIdx(Context context, uint nAddr, bool isIndirect, ushort  wArrayIdx, ref IntPtr bytes, int nBufferLength)
        {
            ushort protocol = 0;
            var n = Jet32.Jet32ReadLocatedIOArrayIdxVBDotNet(context.HInterface, isIndirect ? 1 : 0, nAddr, wArrayIdx, ref protocol, bytes, nBufferLength);
            if (n == 0)
            {
                throw new Jet32Exception("Read located io array idx failed", Jet32.Jet32GetLastError());
            }
            return n;
        }

        /// <summary>
        /// Queries the status of one task. If the status call fails with the single error code
        /// checked here, it returns true with exists false, which the caller shows as
        /// TaskDoesNotExist. Any other failure returns false. For an existing task, locked gets a
        /// lock count only when the lock query names this task; otherwise it stays 0.
        /// </summary>
        private static bool ReadTaskData(Context context, int nTaskNumber, out bool exists, out STXTASKSTATEDotNet stxTaskState, out ushort flags, out int locked)
        {
            exists = false;
            stxTaskState = new STXTASKSTATEDotNet
            {
                dwStructSize = 24
            };
            flags = 0;
            locked = 0;
            var success = true;
            ushort laststate = 0;
            success = 1 == Jet32.Jet32TaskStatus(context.HInterface, nTaskNumber, ref flags, ref laststate, ref stxTaskState);
            if (success)
            {
                exists = true;
                var currentTaskNumberWithLock = -1;
                var lockedNumber = 0;
                // The lock query reports one task and its lock count, and the count is kept only
                // when that task is nTaskNumber.
                if (1 == Jet32.Jet32GetTaskLockInfo(context.HInterface, -1, ref currentTaskNumberWithLock, ref lockedNumber))
                {
                    if (currentTaskNumberWithLock == nTaskNumber)
                    {
                        locked = lockedNumber;
                    }
                }
            }
            else if (Jet32.Jet32GetLastError() == 0x2000105F)
            {
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Fills value for a task variable and returns 1 or 0, the read result ReadSingleVariable
        /// checks. The task id is the address with bit 24 cleared: 0x01000007 and 0x00000007 both
        /// give 7. A missing task returns 1 with TaskDoesNotExist as text, and a failed query
        /// returns 0, which makes the caller throw.
        /// </summary>
        private static int ReadTaskData(Context context, long address, ref Value value)
        {
            var taskId = (int)(address & 0xFEFFFFFF);
            bool exists;
            STXTASKSTATEDotNet stxTaskState;
            ushort st;
            int nLocked;
            var ok = ReadTaskData(context, taskId, out exists, out stxTaskState, out st, out nLocked);
            if (ok)
            {
                if (!exists)
                {
                    value.StringValue = Resources.TaskDoesNotExist;
                    return 1;
                }

                string status;
                if (DetermineTaskStatus(context, taskId, stxTaskState, st, nLocked, out status))
                {
                    value.TaskValue = new TaskValue
                    {
                        TaskId = taskId,
                        Status = status,
                        Address = stxTaskState.nAddress,
                        Block = stxTaskState.nBlock,
                        FramePointer = stxTaskState.nFramePointer,
                        Module = stxTaskState.nModule,
                        ThisPointer = stxTaskState.nThisPointer
                    };
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Maps status flags to one text, checked in priority order. Bit 0x02 clear gives
        /// TaskBroken; otherwise 0x04 gives DebugBreak, 0x10 gives UnhandledException and 0x01
        /// gives Delay. If none of these applies, the context's task frame decides between Running
        /// and Stopped. Example: flags 0x03 give Delay, since 0x02 is set and 0x04 and 0x10 are
        /// clear. Returns true on every path.
        /// </summary>
        private static bool DetermineTaskStatus(Context context, int taskId, STXTASKSTATEDotNet stxTaskState, ushort flags, int locks, out string status)
        {
            status = string.Empty;
            if ((flags & 0x02) == 0)
            {
                status = Resources.TaskBroken;
            }
            else
            {
                if ((flags & 0x04) > 0)
                {
                    status = Resources.DebugBreak;
                }
                else
                {
                    if ((flags & 0x10) > 0)
                    {
                        status = Resources.UnhandledException;
                    }
                    else
                    {
                        if ((flags & 0x01) > 0)
                        {
                            status = Resources.Delay;
                        }
                        else
                        {
                            var frame = false;
                            context.GetTaskFrame(taskId, ref frame);
                            status = frame ? Resources.Running : Resources.Stopped;
                        }
                    }
                }
            }

            // A lock count of 1 appends Locked alone; a larger count first appends a space and the
            // count, so 2 locks give " 2" followed by Locked.
            if (locks > 0)
            {
                if (locks == 1)
                {
                    status += Resources.Locked;
                }
                else
                {
                    status += $" {locks}" + Resources.Locked;
                }
            }

            return true;
        }


        /// <summary>
        /// Reads one variable at once and fills value and strDesc. Returns false without reading
        /// when the context is disconnected or the RAM base for the address is unknown. When result
        /// is 0 after the reads it throws Jet32Exception, so any return past the reads is true.
        /// forcedType overrides the declared type unless it is otVOID, direct suppresses
        /// indirection, and isTask reads an INT32 as task status.
        /// </summary>
        public static bool ReadSingleVariable(Variable variable, Context context, ref Value value, ref string strDesc, out int result, SymbolType forcedType = SymbolType.otVOID, bool direct = false, bool isTask = false)
        {
            result = 0;
            var dValue = 0.0;
            float fValue = 0;
            var intValue = 0;
            long longValue = 0;
            ushort shortValue = 0;
            byte charValue = 0;
            var bValue = false;

            if (!context.IsConnected())
            {
                return false;
            }

            var nAddr = variable._nAddr;
            var enAccess = variable._enAccess;
            var symbolType = forcedType != SymbolType.otVOID ? forcedType : variable.Type.SymbolType;
            // Timers are read as structs, whatever their declared or forced type.
            if (variable.IsTimer)
            {
                symbolType = SymbolType.otSTRUCT;
            }
            var isIndirect = variable._bIndirect && !direct;
            var directLocatedIO = false;
            // Located variables are read through located I/O with indirection forced on; word data
            // uses direct plain access, while bit access keeps acDMBIT and switches the type to
            // otBIT. A type whose base is located takes its symbol type from one level deeper.
            // Plain acDMBIT symbols are read as bits, not indirectly.
            if (variable.Type.IsLocated())
            {
                symbolType = variable.Type.BaseType.SymbolType;
                if (enAccess != AccessMode.acDMBIT)
                {
                    enAccess = AccessMode.acDMDP;
                }
                else
                {
                    symbolType = SymbolType.otBIT;
                }
                isIndirect = true;
                directLocatedIO = true;
            }
            else if (variable.Type.BaseType != null && variable.Type.BaseType.IsLocated())
            {
                symbolType = variable.Type.BaseType.BaseType.SymbolType;
                enAccess = AccessMode.acDMDP;
                isIndirect = true;
                directLocatedIO = true;
            }
            else if (variable._enAccess == AccessMode.acDMBIT)
            {
                symbolType = SymbolType.otBIT;
                isIndirect = false;
                directLocatedIO = true;
            }

            // For register, I/O and flag modes CalculateAddress returns false but sets the flag
            // true and leaves the address alone, so those reads continue; only an unknown RAM base
            // or a negative relative address stops here.
            var memoryMappingValid = false;
            CalculateAddress(ref nAddr, enAccess, ref memoryMappingValid, context);
            if (!memoryMappingValid)
            {
                return false;
            }

            ushort wProt;
            if (directLocatedIO)
            {
                // Located variables first fetch a 12-byte descriptor into the parent's PDO fields:
                // byte 0 protocol, byte 1 data type, bytes 2-5 device id, bytes 6-7 object index
                // and byte 8 sub-index. The two multi-byte fields are big-endian and reversed on
                // little-endian hosts, so device bytes 00 00 01 02 give 258. For types the switch
                // below doesn't read, such as non-timer structs, this result decides whether the
                // method throws.
                wProt = 0;
                var descriptorBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(charValue) * 12);
                var isInd = isIndirect ? 1 : 0;

                result = Jet32.Jet32ReadLocatedIOAddressVBDotNet(context.HInterface, isInd, (uint) nAddr, ref wProt, descriptorBuffer, 12);
                var bytes = new byte[4];
                Marshal.Copy(descriptorBuffer + 0, bytes, 0, 1);
                variable._pParent.PDOProtocol = bytes[0];
                Marshal.Copy(descriptorBuffer + 1, bytes, 0, 1);
                variable._pParent.PDODataType = bytes[0];
                Marshal.Copy(descriptorBuffer + 2, bytes, 0, 4);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
                variable._pParent.PDODeviceID = BitConverter.ToUInt32(bytes, 0);

                var shortBytes = new byte[2];
                Marshal.Copy(descriptorBuffer + 6, shortBytes, 0, 2);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(shortBytes);
                }
                variable._pParent.PDOObjIdx = BitConverter.ToUInt16(shortBytes, 0);
                Marshal.Copy(descriptorBuffer + 8, bytes, 0, 1);
                variable._pParent.PDOSubIdx = bytes[0];

                Marshal.FreeHGlobal(descriptorBuffer);
            }

            context.SetThisPtr(nAddr);

            IntPtr valueBuffer;
            switch (symbolType)
            {
                // Bits come from a register bit, a located I/O word, or a memory word whose width
                // is _nByte, and are then tested with 1 << _nBit.
                case SymbolType.otBIT:
                    switch (enAccess)
                    {
                        case AccessMode.acREGBIT:
                        case AccessMode.acREGISTER:
                            result = Jet32.Jet32GetBool(context.HInterface, BoolContextRegisterBit, (uint) nAddr, ref intValue, (ushort) variable._nBit);
                            bValue = intValue != 0;
                            break;
                        // Reads 8 bytes but decodes only the first four, big-endian. Example:
                        // bytes 00 00 00 08 with _nBit 3 give 8 & 0x08, so true.
                        case AccessMode.acDMBIT:
                        {
                            valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(charValue) * 8);
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);

                            var bytesConvert = new byte[4];
                            Marshal.Copy(valueBuffer, bytesConvert, 0, 4);
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(bytesConvert);
                            }
                            longValue = BitConverter.ToInt32(bytesConvert, 0);
                            bValue = (longValue & (1 << variable._nBit)) != 0;
                            Marshal.FreeHGlobal(valueBuffer);
                            break;
                        }
                        default:
                        {
                            // _nByte picks the width of the containing word: 1 byte, 2 bytes, else
                            // 4 bytes decoded from an 8-byte buffer. Only acDMDP data is
                            // byte-swapped; memory reads are decoded in host order. Example: a
                            // 2-byte DMDP read of 01 00 with _nBit 8 gives 0x0100, so the bit is
                            // set.
                            var nSize = variable._nByte;
                            switch (nSize)
                            {
                                case 1:
                                {
                                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(charValue));
                                    if (enAccess == AccessMode.acDMDP)
                                    {
                                        result = ReadLocatedIo(context, (uint)nAddr, isIndirect, ref valueBuffer, Marshal.SizeOf(charValue));
                                    }
                                    else
                                    {
                                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypBYTE, (uint) nAddr, valueBuffer, Marshal.SizeOf(charValue), 0, 0, 0);
                                    }

                                    var bytes = new byte[1];
                                    Marshal.Copy(valueBuffer, bytes, 0, 1);
                                    longValue = bytes[0];
                                    Marshal.FreeHGlobal(valueBuffer);
                                    break;
                                }
                                case 2:
                                {
                                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(shortValue));
                                    if (enAccess == AccessMode.acDMDP)
                                    {
                                        result = ReadLocatedIo(context, (uint)nAddr, isIndirect, ref valueBuffer, Marshal.SizeOf(shortValue));
                                    }
                                    else
                                    {
                                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypWORD, (uint) nAddr, valueBuffer, Marshal.SizeOf(shortValue), 0, 0, 0);
                                    }

                                    var bytes = new byte[2];
                                    Marshal.Copy(valueBuffer, bytes, 0, 2);
                                    if (enAccess == AccessMode.acDMDP && BitConverter.IsLittleEndian)
                                    {
                                        Array.Reverse(bytes);
                                    }
                                    longValue = BitConverter.ToInt16(bytes, 0);
                                    Marshal.FreeHGlobal(valueBuffer);
                                    break;
                                }
                                default:
                                {
                                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                                    if (enAccess == AccessMode.acDMDP)
                                    {
                                        result = ReadLocatedIo(context, (uint)nAddr, isIndirect, ref valueBuffer, Marshal.SizeOf(longValue));
                                    }
                                    else
                                    {
                                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypLONG, (uint) nAddr, valueBuffer, Marshal.SizeOf(longValue), 0, 0, 0);
                                    }

                                    var bytes = new byte[4];
                                    Marshal.Copy(valueBuffer, bytes, 0, 4);
                                    if (enAccess == AccessMode.acDMDP && BitConverter.IsLittleEndian)
                                    {
                                        Array.Reverse(bytes);
                                    }
                                    longValue = BitConverter.ToInt32(bytes, 0);
                                    Marshal.FreeHGlobal(valueBuffer);
                                    break;
                                }
                            }
                            if (result != 0)
                            {
                                bValue = (longValue & (1 << variable._nBit)) != 0;
                            }
                            break;
                        }
                    }
                    // The text is "true" or "false", and IntValue is 1 or 0 to match.
                    if (result != 0)
                    {
                        value.StringValue = bValue ? "true" : "false";
                        value.IntValue = Convert.ToInt32(bValue);
                    }
                    break;

                // Inputs, outputs, flags and register bits use Jet32GetBool with the matching
                // BoolContext selector. A register is read whole, and any nonzero value counts as
                // true.
                case SymbolType.otBOOL:
                    switch (enAccess)
                    {
                        case AccessMode.acIN:
                            result = Jet32.Jet32GetBool(context.HInterface, BoolContextInput, (uint) nAddr, ref intValue, 0);
                            bValue = intValue != 0;
                            break;
                        case AccessMode.acOUT:
                            result = Jet32.Jet32GetBool(context.HInterface, BoolContextOutput, (uint) nAddr, ref intValue, 0);
                            bValue = intValue != 0;
                            break;
                        case AccessMode.acFLAG:
                            result = Jet32.Jet32GetBool(context.HInterface, BoolContextFlag, (uint) nAddr, ref intValue, 0);
                            bValue = intValue != 0;
                            break;
                        case AccessMode.acREGBIT:
                            result = Jet32.Jet32GetBool(context.HInterface, BoolContextRegisterBit, (uint) nAddr, ref intValue, (ushort) variable._nBit);
                            bValue = intValue != 0;
                            break;
                        case AccessMode.acREGISTER:
                            result = Jet32.Jet32GetRegister(context.HInterface, (uint) nAddr, ref intValue);
                            bValue = intValue != 0;
                            break;
                        // Located and memory bools read into an 8-byte buffer, and only byte 0
                        // decides, so no byte swap is needed.
                        case AccessMode.acDMDP:
                        {
                            valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                            var bytes = new byte[4];
                            Marshal.Copy(valueBuffer, bytes, 0, 4);
                            bValue = (bytes[0] != 0);
                            Marshal.FreeHGlobal(valueBuffer);
                            break;
                        }
                        default:
                        {
                            valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypBOOL, (uint) nAddr, valueBuffer, Marshal.SizeOf(longValue), 0, 0, 0);
                            var bytes = new byte[4];
                            Marshal.Copy(valueBuffer, bytes, 0, 4);
                            bValue = (bytes[0] != 0);
                            Marshal.FreeHGlobal(valueBuffer);
                            break;
                        }
                    }
                    if (result != 0)
                    {
                        value.IntValue = Convert.ToInt32(bValue);
                        value.StringValue = value.IntValue != 0 ? "true" : "false";
                    }
                    break;

                // Codes from 32 upward are shown as a quoted character and lower codes as a
                // number: 65 gives 'A', 10 gives 10. Located reads fetch 8 bytes, but only the
                // first is used.
                case SymbolType.otCHAR:
                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                    switch (enAccess)
                    {
                        case AccessMode.acDMDP:
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            result = ReadLocatedIoArrayIdx(context, (uint) nAddr, isIndirect, (ushort)variable._nIndex, ref valueBuffer, 8);
                            break;
                        default:
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypBYTE, (uint) nAddr, valueBuffer, Marshal.SizeOf(charValue), 0, 0, 0);
                            break;
                    }
                    var bytesChar = new byte[1];
                    Marshal.Copy(valueBuffer, bytesChar, 0, 1);
                    charValue = bytesChar[0];
                    Marshal.FreeHGlobal(valueBuffer);
                    if (result != 0)
                    {
                        longValue = charValue;
                        value.IntValue = (int) longValue;
                        value.StringValue = longValue >= 32 ? $"'{Convert.ToChar(value.IntValue)}'" : $"{value.IntValue}";
                    }
                    break;

                // Bytes are unsigned, so 0xFE shows as 254.
                case SymbolType.otBYTE:
                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                    switch (enAccess)
                    {
                        case AccessMode.acDMDP:
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            result = ReadLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, ref valueBuffer, 8);
                            break;
                        default:
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypBYTE, (uint) nAddr, valueBuffer, Marshal.SizeOf(charValue), 0, 0, 0);
                            break;
                    }
                    var bytesByte = new byte[1];
                    Marshal.Copy(valueBuffer, bytesByte, 0, 1);
                    charValue = bytesByte[0];

                    Marshal.FreeHGlobal(valueBuffer);
                    if (result != 0)
                    {
                        longValue = charValue;
                        value.IntValue = (int) longValue;
                        value.StringValue = $"{value.IntValue}";
                    }
                    break;

                case SymbolType.otINT8:
                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                    switch (enAccess)
                    {
                        case AccessMode.acDMDP:
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            result = ReadLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, ref valueBuffer, 8);
                            break;
                        default:
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypBYTE, (uint) nAddr, valueBuffer, Marshal.SizeOf(charValue), 0, 0, 0);
                            break;
                    }
                    var bytesInt8 = new byte[1];
                    Marshal.Copy(valueBuffer, bytesInt8, 0, 1);
                    charValue = bytesInt8[0];

                    Marshal.FreeHGlobal(valueBuffer);
                    if (result != 0)
                    {
                        longValue = charValue;
                        // Sign extension by hand: 0xFE has bit 7 set, so longValue becomes
                        // 0xFFFFFFFE and the cast to int gives -2, while 0x7F stays 127.
                        if ((charValue & (1 << 7)) != 0)
                        {
                            longValue |= 0xFFFFFF00;
                        }
                        value.IntValue = (int) longValue;
                        value.StringValue = $"{value.IntValue}";
                    }
                    break;

                // Located data is big-endian and reversed on little-endian hosts, while memory
                // reads already arrive in host order. Example: located bytes 12 34 give 0x1234 =
                // 4660.
                case SymbolType.otWORD:
                case SymbolType.otINT16:
                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                    switch (enAccess)
                    {
                        case AccessMode.acDMDP:
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            result = ReadLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, ref valueBuffer, 8);
                            break;
                        default:
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypWORD, (uint) nAddr, valueBuffer, Marshal.SizeOf(shortValue), 0, 0, 0);
                            break;
                    }
                    // considering byte order here
                    var bytesWord = new byte[2];
                    Marshal.Copy(valueBuffer, bytesWord, 0, 2);
                    if (enAccess == AccessMode.acDMDP || enAccess == AccessMode.acDMPTRSPINDEXED)
                    {
                        if (BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(bytesWord);
                        }
                    }
                    shortValue = BitConverter.ToUInt16(bytesWord, 0);

                    Marshal.FreeHGlobal(valueBuffer);
                    if (result != 0)
                    {
                        longValue = shortValue;
                        // Sign extension applies only when the type read is INT16 (forced, located
                        // or declared), so a WORD keeps 0xFFFE as 65534 while an INT16 shows -2.
                        if (symbolType == SymbolType.otINT16 && (shortValue & (1 << 15)) != 0)
                        {
                            longValue |= 0xFFFF0000;
                        }
                        value.IntValue = (int) longValue;
                        value.StringValue = $"{value.IntValue}";
                    }
                    break;

                case SymbolType.otENUM:
                    // Register enums use Jet32GetRegister; every other mode does a 4-byte memory
                    // read in host order. Bit-set enums show only the number, and others show the
                    // number and its name, as in "2 (Name)".
                    if (enAccess == AccessMode.acREGISTER)
                    {
                        result = Jet32.Jet32GetRegister(context.HInterface, (uint) nAddr, ref intValue);
                        longValue = intValue;
                    }
                    else
                    {
                        valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypLONG, (uint) nAddr, valueBuffer, Marshal.SizeOf(longValue), 0, 0, 0);

                        var bytes = new byte[4];
                        Marshal.Copy(valueBuffer, bytes, 0, 4);
                        longValue = BitConverter.ToInt32(bytes, 0);
                        Marshal.FreeHGlobal(valueBuffer);
                    }
                    if (result != 0)
                    {
                        value.IntValue = (int) longValue;
                        value.StringValue = variable._pType.IsEnumBits() ? $"{value.IntValue}" : $"{value.IntValue} ({variable._pType.GetEnumName((int)value.IntValue)})";
                    }
                    break;

                case SymbolType.otINT32:
                    // With isTask the address holds a task id, and ReadTaskData fills value and
                    // supplies result; IntValue and UintValue are not set then.
                    if (isTask)
                    {
                        result = ReadTaskData(context, nAddr, ref value);
                    }
                    else
                    {
                        if (enAccess == AccessMode.acREGISTER)
                        {
                            result = Jet32.Jet32GetRegister(context.HInterface, (uint) nAddr, ref intValue);
                            longValue = intValue;
                        }
                        else
                        {
                            valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                            switch (enAccess)
                            {
                                case AccessMode.acDMDP:
                                    result = ReadLocatedIo(context, (uint)nAddr, isIndirect, ref valueBuffer, 4);
                                    break;
                                case AccessMode.acDMPTRSPINDEXED:
                                    result = ReadLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, ref valueBuffer, 4);
                                    break;
                                default:
                                    result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypLONG, (uint)nAddr, valueBuffer, Marshal.SizeOf(longValue), 0, 0, 0);
                                    break;
                            }

                            var bytes = new byte[4];
                            Marshal.Copy(valueBuffer, bytes, 0, 4);
                            if (enAccess == AccessMode.acDMDP || enAccess == AccessMode.acDMPTRSPINDEXED)
                            {
                                if (BitConverter.IsLittleEndian)
                                {
                                    Array.Reverse(bytes);
                                }
                            }
                            longValue = BitConverter.ToInt32(bytes, 0);
                            Marshal.FreeHGlobal(valueBuffer);
                        }

                        if (result != 0)
                        {
                            // The 32-bit value is stored both signed and unsigned: 0xFFFFFFFF
                            // gives IntValue -1, UintValue 4294967295 and the text -1.
                            value.IntValue = (int) longValue;
                            value.UintValue = (uint) longValue;
                            value.StringValue = $"{value.IntValue}";
                        }
                    }
                    break;

                case SymbolType.otDWORD:
                    // Same read and byte-order handling as INT32, but shown unsigned with a U
                    // suffix: 0xFFFFFFFF gives "4294967295U".
                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(longValue));
                    switch (enAccess)
                    {
                        case AccessMode.acDMDP:
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                            break;
                        case AccessMode.acDMPTRSPINDEXED:
                            result = ReadLocatedIoArrayIdx(context, (uint)nAddr, isIndirect, (ushort)variable._nIndex, ref valueBuffer, 8);
                            break;
                        default:
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypLONG, (uint) nAddr, valueBuffer, Marshal.SizeOf(longValue), 0, 0, 0);
                            break;
                    }
                    // considering byte order here
                    var conserveBytes = new byte[4];
                    Marshal.Copy(valueBuffer, conserveBytes, 0, 4);
                    if (enAccess == AccessMode.acDMDP || enAccess == AccessMode.acDMPTRSPINDEXED)
                    {
                        if (BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(conserveBytes);
                        }
                    }
                    longValue = BitConverter.ToInt32(conserveBytes, 0);
                    Marshal.FreeHGlobal(valueBuffer);
                    if (result != 0)
                    {
                        value.IntValue = (int) longValue;
                        value.UintValue = (uint) longValue;
                        value.StringValue = $"{value.UintValue}U";
                    }
                    break;

                // Register floats use the float register call, and located floats are big-endian.
                // The text uses the invariant culture plus an F suffix, so 1.5 gives "1.5F"
                // whatever the user's decimal separator.
                case SymbolType.otFLOAT:
                    if (enAccess == AccessMode.acREGISTER)
                    {
                        result = Jet32.Jet32GetFloatRegister(context.HInterface, (uint) nAddr, ref fValue);
                    }
                    else
                    {
                        valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(dValue));
                        if (enAccess == AccessMode.acDMDP)
                        {
                            result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                        }
                        else
                        {
                            result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypFLOAT, (uint) nAddr, valueBuffer, Marshal.SizeOf(fValue), 0, 0, 0);
                        }

                        var bytes = new byte[4];
                        Marshal.Copy(valueBuffer, bytes, 0, 4);
                        if (enAccess == AccessMode.acDMDP && BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(bytes);
                        }
                        fValue = BitConverter.ToSingle(bytes, 0);
                        Marshal.FreeHGlobal(valueBuffer);
                    }
                    if (result != 0)
                    {
                        value.DoubleValue = fValue;
                        value.StringValue = $"{Convert.ToString(value.DoubleValue, CultureInfo.InvariantCulture)}F";
                    }
                    break;

                // Same as float, with 8 bytes and no suffix.
                case SymbolType.otDOUBLE:
                    valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(dValue));
                    if (enAccess == AccessMode.acDMDP)
                    {
                        result = ReadLocatedIo(context, (uint) nAddr, isIndirect, ref valueBuffer, 8);
                    }
                    else
                    {
                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypDOUBLE, (uint) nAddr, valueBuffer, Marshal.SizeOf(dValue), 0, 0, 0);
                    }
                    var bytesDouble = new byte[8];
                    Marshal.Copy(valueBuffer, bytesDouble, 0, 8);
                    if (enAccess == AccessMode.acDMDP && BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(bytesDouble);
                    }
                    dValue = BitConverter.ToDouble(bytesDouble, 0);
                    Marshal.FreeHGlobal(valueBuffer);
                    if (result != 0)
                    {
                        value.DoubleValue = dValue;
                        value.StringValue = Convert.ToString(value.DoubleValue, CultureInfo.InvariantCulture);
                    }
                    break;

                case SymbolType.otSTRING:
                    // Register strings come back as wide text, at most 765 characters in a
                    // 766-capacity builder. The round trip through Encoding.Default replaces any
                    // character that encoding can't represent.
                    if (enAccess == AccessMode.acREGISTER)
                    {
                        var pszWideBuffer = new StringBuilder(766);
                        int nNumberOfChars = 765;

                        result = Jet32.Jet32GetStringEx2W(context.HInterface, (uint) nAddr, 0, 0, 0, pszWideBuffer, ref nNumberOfChars);
                        
                        if (result != 0)
                        {
                            var unicodeBytes = Encoding.Unicode.GetBytes(pszWideBuffer.ToString());
                            var buf = Encoding.Convert(Encoding.Unicode, Encoding.Default, unicodeBytes);
                            var dataString = Encoding.Default.GetString(buf);

                            value.StringValue = $"'{dataString}'";
                        }
                    }
                    else
                    {
                        // Memory strings are a fixed 766-byte read decoded as code page 850 and
                        // cut at the first NUL. Without a NUL, all 766 characters are kept.
                        valueBuffer = Marshal.AllocHGlobal(766);
                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypSTRING, (uint) nAddr, valueBuffer, 766, 0, 0, 0);
                        if (result != 0)
                        {
                            var utf8Bytes = new byte[766];
                            Marshal.Copy(valueBuffer, utf8Bytes, 0, 766);
                            var dataString = Encoding.GetEncoding(850).GetString(utf8Bytes);
                            var nTermZero = dataString.IndexOf('\0');
                            if (nTermZero != -1)
                            {
                                dataString = dataString.Substring(0, nTermZero);
                            }
                            value.StringValue = $"'{dataString}'";
                        }
                        Marshal.FreeHGlobal(valueBuffer);
                    }
                    break;

                case SymbolType.otRSTRING:
                    // Follows the string case; the memory read uses the register-string type.
                    if (enAccess == AccessMode.acREGISTER)
                    {
                        var pszWideBuffer = new StringBuilder(766);
                        int nNumberOfChars = 765;

                        result = Jet32.Jet32GetStringEx2W(context.HInterface, (uint) nAddr, 0, 0, 0, pszWideBuffer, ref nNumberOfChars);

                        if (result != 0)
                        {
                            var unicodeBytes = Encoding.Unicode.GetBytes(pszWideBuffer.ToString());
                            var buf = Encoding.Convert(Encoding.Unicode, Encoding.Default, unicodeBytes);
                            var dataString = Encoding.Default.GetString(buf);

                            value.StringValue = $"'{dataString}'";
                        }
                    }
                    else
                    {
                        valueBuffer = Marshal.AllocHGlobal(766);
                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypREGSTRING, (uint) nAddr, valueBuffer, 766, 0, 0, 0);
                        if (result != 0)
                        {
                            var utf8Bytes = new byte[766];
                            Marshal.Copy(valueBuffer, utf8Bytes, 0, 766);
                            var dataString = Encoding.GetEncoding(850).GetString(utf8Bytes);
                            int nTermZero = dataString.IndexOf('\0');
                            if (nTermZero != -1)
                            {
                                dataString = dataString.Substring(0, nTermZero);
                            }
                            value.StringValue = $"'{dataString}'";
                        }
                        Marshal.FreeHGlobal(valueBuffer);
                    }
                    break;

                // Pointers and interfaces are read as 32-bit values and shown as eight hex digits:
                // 4096 gives 0x00001000.
                case SymbolType.otPOINTER:
                case SymbolType.otINTERFACE:
                case SymbolType.otCONST_POINTER:
                    if (enAccess == AccessMode.acREGISTER)
                    {
                        result = Jet32.Jet32GetRegister(context.HInterface, (uint) nAddr, ref intValue);
                        longValue = intValue;
                    }
                    else
                    {
                        result = Jet32.Jet32ReadMemory(context.HInterface, STXCMDOPTDotNet.eSTXtypLONG, (uint) nAddr, ref intValue, Marshal.SizeOf(intValue), 0, 0);
                        longValue = intValue;
                    }
                    if (result != 0)
                    {
                        value.UintValue = (uint) longValue;
                        value.StringValue = $"0x{value.UintValue:X8}";
                    }
                    break;

                case SymbolType.otSTRUCT:
                {
                    // Only timers are read: 8 bytes decoded as a signed 64-bit value, with
                    // negatives clamped to 0. IntValue keeps the low 32 bits, and the number is
                    // appended to value.StringValue. Other structs read nothing, so result keeps
                    // its earlier value.
                    if (variable._pType.IsTimer())
                    {
                        long compoundPointer = 0;
                        valueBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(compoundPointer));
                        result = Jet32.Jet32ReadMemoryEx2(context.HInterface, STXCMDOPTDotNet.eSTXtypTIMER, (uint) nAddr, valueBuffer, Marshal.SizeOf(compoundPointer), 0, 0, 0);
                        if (result != 0)
                        {
                            var bytes = new byte[Marshal.SizeOf(compoundPointer)];
                            Marshal.Copy(valueBuffer, bytes, 0, Marshal.SizeOf(compoundPointer));
                            compoundPointer = BitConverter.ToInt64(bytes, 0);
                            if (compoundPointer < 0)
                            {
                                compoundPointer = 0;
                            }
                            value.IntValue = (int) compoundPointer;
                            value.StringValue += compoundPointer.ToString();
                        }
                        Marshal.FreeHGlobal(valueBuffer);
                    }
                    break;
                }
            }

            // The access description is appended even when the read failed and the method is about
            // to throw.
            strDesc += $"[{variable.GetAccessInfo()}]";

            // A zero result means the chosen read reported failure or no read ran; the last Jet32
            // error goes into the exception.
            if (result == 0)
            {
                throw new Jet32Exception("Reading variable failed", Jet32.Jet32GetLastError());
            }
            return result != 0;
        }
    }
}
