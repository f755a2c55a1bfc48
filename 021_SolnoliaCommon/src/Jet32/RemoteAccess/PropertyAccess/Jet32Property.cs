/*
 * Reads and writes a property of a remote object by calling its getter or setter function through
 * the context's RPCCall. Both directions check the variable's state, pick the object pointer,
 * marshal a byte buffer into unmanaged memory and choose the call address from the function
 * symbol. ReadProperty lays out room for the getter's return value followed by an aligned 32-bit
 * index, then decodes the copied-back bytes into a Value according to the getter's type.
 * WriteProperty serializes the Value behind a zeroed word and an optional index. The four byte
 * helpers split the index into its little-endian bytes.
 */
using System;
using System.Text;
using Solnolia.Common.VelneNex;
using Type = Solnolia.Common.VelneNex.Type;

namespace Solnolia.Common.Jet32.RemoteAccess.PropertyAccess
{
    /// <summary>
    /// Property-Zugriff
    /// </summary>
    class Jet32Property : IJet32Property
    {
        /// <summary>
        /// Jet32 Adapter
        /// </summary>
        private IJet32Adapter _iJet32Adapter;
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="iJet32Adapter">Jet32 Adapter</param>
        public Jet32Property(IJet32Adapter iJet32Adapter)
        {
            // Only the adapter's Context is used from this reference, by the instance
            // ReadProperty.
            _iJet32Adapter = iJet32Adapter;
        }
        /// <inheritdoc />
        public bool ReadProperty(Variable variable, ref Value value, ref string strDesc, out int result)
        {
            // Forwards to the static overload with the adapter's current Context, so callers
            // holding only the interface get the same checks and decoding.
            return ReadProperty(_iJet32Adapter.Context, variable, ref value, ref strDesc, out result);
        }
        /// <summary>
        /// HH
        /// </summary>
        /// <param name="nValue">Value</param>
        /// <returns>HH</returns>
        private static byte HH(int nValue)
        {
            // Highest byte of the int; for 0x12345678 it gives 0x12, while HL, LH and LL give
            // 0x34, 0x56 and 0x78.
            return (byte)(nValue >> 24);
        }
        /// <summary>
        /// HL
        /// </summary>
        /// <param name="nValue">Value</param>
        /// <returns>HL</returns>
        private static byte HL(int nValue)
        {
            return ((byte)(nValue >> 16));
        }
        /// <summary>
        /// LH
        /// </summary>
        /// <param name="nValue">Value</param>
        /// <returns>LH</returns>
        private static byte LH(int nValue)
        {
            return ((byte)(nValue >> 8));
        }
        /// <summary>
        /// LL
        /// </summary>
        /// <param name="nValue">Value</param>
        /// <returns>LL</returns>
        private static byte LL(int nValue)
        {
            return ((byte)nValue);
        }
        /// <summary>
        /// Read get-Property
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="variable">variable</param>
        /// <param name="value">value</param>
        /// <param name="strDesc">Description</param>
        /// <param name="result">result</param>
        /// <returns>true/false</returns>
        public static bool ReadProperty(Context context, Variable variable, ref Value value, ref string strDesc, out int result)
        {
            // Every early return below leaves result at -1; only RPCCall can change it.
            result = -1;

            // The getter is only called when the context is connected, the getter symbol is a
            // function, the owning variables' checksums are not unequal and any indexed property
            // already has its index consumed.
            if (context.IsConnected() == false) return false;
            if (variable._pGet == null || variable._pGet.IsFunction() == false) return false;
            if (variable._pVariables != null && variable._pVariables.GetChecksumsUnequal()) return false;
            if (variable._bHasIndexedProperty && variable._bPropIndexConsumed == false) return false;

            // The variable's own object pointer wins; otherwise the context's current one is used,
            // and 0 or -1 means there is no object to call on.
            int thisPtr = (variable._nThisPtr != 0 ? variable._nThisPtr : context.ThisPtr);
            if (thisPtr == 0 || thisPtr == -1) return false;

            // The chosen pointer is set on the context before the call so that RPCCall runs the
            // getter on that object.
            context.SetThisPtr(thisPtr);
            int nParams = 0;
            string fnName = variable._pGet.GetQualifiedName();
            string paramDesc = variable._pGet.GetParamDesc(ref nParams);
            int addr = variable._pGet.Addr;

            Type t = variable._pGet.Type;
            int size = t.MemSize;
            // The buffer holds the return value in its first size bytes plus up to 8 more for
            // padding and the 32-bit index.
            byte[] memory = new byte[size + 8];
            int i = size;
            // Example: size 6 gives i & 3 == 2, so i becomes 8 and the index fills bytes 8 to 11
            // of the 14-byte buffer; at most 3 padding bytes plus 4 index bytes are added, which
            // always fits in size + 8.
            if ((i & 3) != 0) i += 4 - (i & 3); // round up to long boundary
            // The index is stored least significant byte first.
            memory[i++] = LL(variable._nIndex);
            memory[i++] = LH(variable._nIndex);
            memory[i++] = HL(variable._nIndex);
            memory[i] = HH(variable._nIndex);

            // Virtual or abstract getters are called through their Invoke address instead of Addr.
            if (variable._pGet.IsVirtual() || variable._pGet.IsAbstract()) {
                addr = variable._pGet.Invoke;
            }

            // The unmanaged copy is freed in the finally block, on success, failure and exception
            // alike.
            IntPtr cMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(size + 8);
            try {
                System.Runtime.InteropServices.Marshal.Copy(memory, 0, cMemory, size + 8);

                // The getter writes its return value into the same buffer, so after copying it
                // back all decoding reads from offset 0.
                if (context.RPCCall(addr, paramDesc, cMemory, ref result, 5000)) {
                    System.Runtime.InteropServices.Marshal.Copy(cMemory, memory, 0, size + 8);

                    // Types without a case leave value unchanged, yet the method still returns
                    // true with a description.
                    switch (t.SymbolType) {
                        case SymbolType.otBOOL:
                            // Only the first byte is read, so any nonzero byte gives "true".
                            value.IntValue = memory[0];
                            value.StringValue = (value.IntValue != 0 ? "true" : "false");
                            break;
                        case SymbolType.otCHAR:
                            value.IntValue = memory[0];
                            value.StringValue = string.Format("'{0}'", value.IntValue);
                            break;
                        case SymbolType.otBYTE:
                            value.IntValue = memory[0];
                            value.StringValue = (string.Format("{0}", value.IntValue));
                            break;
                        case SymbolType.otWORD:
                            value.IntValue = BitConverter.ToUInt16(memory, 0);
                            value.StringValue = (string.Format("{0}", value.IntValue));
                            break;
                        case SymbolType.otDWORD:
                            value.UintValue = BitConverter.ToUInt32(memory, 0);
                            value.StringValue = string.Format("{0}U", value.UintValue);
                            break;
                        case SymbolType.otINT8:
                            value.IntValue = (sbyte)memory[0];
                            value.StringValue = (string.Format("{0}", value.IntValue));
                            break;
                        case SymbolType.otINT16:
                            value.IntValue = BitConverter.ToInt16(memory, 0);
                            value.StringValue = string.Format("{0}", value.IntValue);
                            break;
                        case SymbolType.otINT32:
                            value.IntValue = BitConverter.ToInt32(memory, 0);
                            value.StringValue = string.Format("{0}", value.IntValue);
                            break;
                        case SymbolType.otENUM:
                            value.IntValue = BitConverter.ToInt32(memory, 0);
                            value.StringValue = string.Format("{0} ({1})", value.IntValue, variable._pType.GetEnumName(value.IntValue));
                            break;
                        case SymbolType.otFLOAT:
                            value.DoubleValue = BitConverter.ToSingle(memory, 0);
                            value.StringValue = string.Format("{0}F", value.DoubleValue);
                            break;
                        case SymbolType.otDOUBLE:
                            value.DoubleValue = BitConverter.ToDouble(memory, 0);
                            value.StringValue = string.Format("{0}", value.DoubleValue);
                            break;
                        case SymbolType.otARRAY:
                            // Arrays and structs are returned as the raw first size bytes;
                            // interpreting fields is left to the caller.
                            value.ArrValue.SetSize(size);
                            for (i = 0; i < size; i++) {
                                value.ArrValue.GetByteArray[i] = memory[i];
                            }
                            value.StringValue = "Array";
                            break;
                        case SymbolType.otSTRUCT:
                            value.ArrValue.SetSize(size);
                            for (i = 0; i < size; i++) {
                                value.ArrValue.GetByteArray[i] = memory[i];
                            }
                            value.StringValue = "Struct";
                            break;
                        case SymbolType.otSTRING:
                            int j = 0;
                            while (j < size && memory[j] != 0) j++;
                            byte[] utf8bytes = System.Text.Encoding.Convert(System.Text.Encoding.ASCII, System.Text.Encoding.UTF8, memory, 0, j);
                            value.StringValue = System.Text.Encoding.UTF8.GetString(utf8bytes, 0, utf8bytes.Length) ?? "";
                            break;
                        case SymbolType.otPOINTER:
                            value.UintValue = BitConverter.ToUInt32(memory, 0);
                            value.StringValue = string.Format("0x{0:X8}", value.UintValue);
                            // A zero pointer also marks the variable itself as holding a null
                            // pointer, a flag that outlives this call.
                            if (value.UintValue == 0) variable._bHasNullPointer = true;
                            break;
                        case SymbolType.otINTERFACE:
                            value.UintValue = BitConverter.ToUInt32(memory, 0);
                            value.StringValue = string.Format("0x{0:X8}", value.UintValue);
                            if (value.UintValue == 0) variable._bHasNullPointer = true;
                            break;
                    }

                    // The description is only replaced on success and has the form qualified name,
                    // "():", type name, then the property info in brackets.
                    strDesc = fnName + "():" + t.GetName() + " [" + variable.GetPropertyInfo() + "]";

                    return true;
                } else {
                    // On RPC failure the message goes into value.StringValue and the method falls
                    // through to return false.
                    value.StringValue = "RPC call failed.";
                }
            } finally {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(cMemory);
            }
            return false;
        }
        /// <summary>
        /// Write set-Property
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="variable">Variable</param>
        /// <param name="value">Value</param>
        /// <returns>true/false</returns>
        public static bool WriteProperty(Context context, Variable variable, ref Value value)
        {
            // Without a setter function nothing is sent and false is returned.
            if (variable._pSet != null && variable._pSet.IsFunction()) {

                // Same preconditions as the read path, except that the connection state is not
                // checked here.
                if (variable._pVariables != null && variable._pVariables.GetChecksumsUnequal()) return false;
                if (variable._bHasIndexedProperty && variable._bPropIndexConsumed == false) return false;

                // Object pointer is chosen the same way as in ReadProperty, with 0 and -1
                // rejected.
                int thisPtr = (variable._nThisPtr != 0 ? variable._nThisPtr : context.ThisPtr);
                if (thisPtr == 0 || thisPtr == -1) return false;

                context.SetThisPtr(thisPtr);
                int nParams = 0;
                string fnName = variable._pSet.GetQualifiedName();
                string paramDesc = variable._pSet.GetParamDesc(ref nParams);
                int addr = variable._pSet.Addr;

                // Walks the setter's scope: the first symbol is skipped, and if the third symbol
                // is a parameter, the second is treated as the index and the third as the value
                // parameter; otherwise smVariable is cleared and the second symbol is the value
                // parameter.
                Symbol smStruct = variable._pSet.Scope?._pFirst;
                Symbol smVariable = smStruct?.Next;
                Symbol smParam = smStruct?.Next ?? null;
                if (smVariable?.Next != null && smVariable.Next.IsParam()) {
                    smParam = smVariable.Next;
                } else {
                    smVariable = null;
                }
                // The value's size and encoding come from the parameter type, so a setter without
                // one cannot be called.
                if (smParam?.Type == null) {
                    return false;
                }
                Type t = smParam.Type;
                int size = t.MemSize;
                // Layout: 4 zero bytes, then the index only when the setter takes one, then the
                // value at offset 4 or 8; the 12 extra bytes cover the largest offset of 8 plus 4
                // spare.
                byte[] memory = new byte[size + 12];
                int offset = 4;
                memory[0] = 0;
                memory[1] = 0;
                memory[2] = 0;
                memory[3] = 0;
                if (smVariable != null) {
                    memory[4] = LL(variable._nIndex);
                    memory[5] = LH(variable._nIndex);
                    memory[6] = HL(variable._nIndex);
                    memory[7] = HH(variable._nIndex);
                    offset = 8;
                }

                switch (t.SymbolType) {
                    case SymbolType.otBOOL:
                    case SymbolType.otCHAR:
                    case SymbolType.otBYTE:
                        // Only the low byte of the converted value is written, so a value of 300
                        // becomes 44.
                        byte[] byteBytes = System.BitConverter.GetBytes((Int16)((byte)value.IntValue));
                        memory[offset] = byteBytes[0];
                        break;
                    case SymbolType.otWORD:
                        byte[] wordBytes = System.BitConverter.GetBytes((UInt16)value.IntValue);
                        memory[offset] = wordBytes[0];
                        memory[offset + 1] = wordBytes[1];
                        break;
                    case SymbolType.otDWORD:
                        byte[] dwordBytes = System.BitConverter.GetBytes(value.UintValue);
                        memory[offset] = dwordBytes[0];
                        memory[offset + 1] = dwordBytes[1];
                        memory[offset + 2] = dwordBytes[2];
                        memory[offset + 3] = dwordBytes[3];
                        break;
                    case SymbolType.otINT8:
                        byte[] int8Bytes = System.BitConverter.GetBytes((Int16)((byte)value.IntValue));
                        memory[offset] = int8Bytes[0];
                        break;
                    case SymbolType.otINT16:
                        byte[] int16Bytes = System.BitConverter.GetBytes((Int16)value.IntValue);
                        memory[offset] = int16Bytes[0];
                        memory[offset + 1] = int16Bytes[1];
                        break;
                    case SymbolType.otINT32:
                        byte[] int32Bytes = System.BitConverter.GetBytes(value.IntValue);
                        memory[offset] = int32Bytes[0];
                        memory[offset + 1] = int32Bytes[1];
                        memory[offset + 2] = int32Bytes[2];
                        memory[offset + 3] = int32Bytes[3];
                        break;
                    case SymbolType.otENUM:
                        byte[] enumBytes = System.BitConverter.GetBytes(value.IntValue);
                        memory[offset] = enumBytes[0];
                        memory[offset + 1] = enumBytes[1];
                        memory[offset + 2] = enumBytes[2];
                        memory[offset + 3] = enumBytes[3];
                        break;
                    case SymbolType.otFLOAT:
                        byte[] floatBytes = System.BitConverter.GetBytes((float)value.DoubleValue);
                        memory[offset] = floatBytes[0];
                        memory[offset + 1] = floatBytes[1];
                        memory[offset + 2] = floatBytes[2];
                        memory[offset + 3] = floatBytes[3];
                        break;
                    case SymbolType.otDOUBLE:
                        byte[] doubleBytes = System.BitConverter.GetBytes(value.DoubleValue);
                        memory[offset] = doubleBytes[0];
                        memory[offset + 1] = doubleBytes[1];
                        memory[offset + 2] = doubleBytes[2];
                        memory[offset + 3] = doubleBytes[3];
                        memory[offset + 4] = doubleBytes[4];
                        memory[offset + 5] = doubleBytes[5];
                        memory[offset + 6] = doubleBytes[6];
                        memory[offset + 7] = doubleBytes[7];
                        break;
                    case SymbolType.otARRAY:
                        for (int n = 0; n < size; n++) {
                            memory[offset + n] = value.ArrValue.GetByteArray[n];
                        }
                        break;
                    case SymbolType.otSTRUCT:
                        for (int n = 0; n < size; n++) {
                            memory[offset + n] = value.ArrValue.GetByteArray[n];
                        }
                        break;
                    case SymbolType.otSTRING:
                        // The string is converted from UTF-16 to ASCII and cut at size bytes; any
                        // shorter string is followed by bytes that stay zero from allocation.
                        byte[] unicodeBytes = System.Text.Encoding.Unicode.GetBytes(value.StringValue);
                        byte[] asciiBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.ASCII, unicodeBytes);
                        for (int n = 0; n < asciiBytes.Length && n < size; n++) {
                            memory[offset + n] = asciiBytes[n];
                        }
                        break;
                    case SymbolType.otPOINTER:
                    case SymbolType.otINTERFACE:
                        byte[] pointerBytes = System.BitConverter.GetBytes(value.UintValue);
                        memory[offset] = pointerBytes[0];
                        memory[offset + 1] = pointerBytes[1];
                        memory[offset + 2] = pointerBytes[2];
                        memory[offset + 3] = pointerBytes[3];
                        break;
                }

                // As in ReadProperty, virtual or abstract setters go through their Invoke address.
                if (variable._pSet.IsVirtual() || variable._pSet.IsAbstract()) {
                    addr = variable._pSet.Invoke;
                }

                IntPtr cMemory = System.Runtime.InteropServices.Marshal.AllocHGlobal(size + 12);
                System.Runtime.InteropServices.Marshal.Copy(memory, 0, cMemory, size + 12);
                int result = -1;
                // The setter's result code is kept only locally, and the call waits 1000 compared
                // with 5000 for the getter.
                bool res = context.RPCCall(addr, paramDesc, cMemory, ref result, 1000);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(cMemory);
                if (res) {
                    return true;
                } else {
                    // On failure the message replaces the caller's StringValue, since value is
                    // passed by ref.
                    value.StringValue = "RPC call failed.";
                }
            }
            return false;
        }
    }
}
