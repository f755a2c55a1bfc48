/*
 * Reads and writes object properties on a connected controller by calling the property's getter or
 * setter function remotely. Both paths first resolve the object address with
 * ReadVariable.CalculateAddress and set it as the call's this pointer on the Context. They then
 * pack the arguments into an unmanaged buffer and pass that buffer to Context.RPCCall. The read
 * path decodes the same buffer into a Value according to the getter's return type. The byte
 * helpers split an int so that an array index is stored low byte first, and the instance method
 * only supplies the adapter's Context to the static read.
 */
using Solnolia.Common.VelneNex;
using System;
using System.Runtime.InteropServices;
using System.Text;
using Type = Solnolia.Common.VelneNex.Type;

namespace Solnolia.Common.Jet32.RemoteAccess.PropertyAccess
{
    /// <summary>
    /// Implements IJet32Property over one adapter, and the Context is fetched from that adapter on
    /// each read rather than stored.
    /// </summary>
    class Jet32Property : IJet32Property
    {
        private IJet32Adapter _iJet32Adapter;

        public Jet32Property(IJet32Adapter iJet32Adapter)
        {
            _iJet32Adapter = iJet32Adapter;
        }

        /// <summary>
        /// Passes the static read's outcome straight through; result keeps -1 unless RPCCall writes
        /// to it.
        /// </summary>
        public bool ReadProperty(Variable variable, ref Value value, ref string strDesc, out int result)
        {
            return ReadProperty(_iJet32Adapter.Context, variable, ref value, ref strDesc, out result);
        }

        /// <summary>
        /// HH, HL, LH and LL return bytes 3, 2, 1 and 0 of an int, most significant first: for
        /// 0x12345678 they give 0x12, 0x34, 0x56 and 0x78.
        /// </summary>
        private static byte HH(int nValue) { return (byte)(nValue >> 24); }
        private static byte HL(int nValue) { return (byte)(nValue >> 16); }
        private static byte LH(int nValue) { return (byte)(nValue >> 8); }
        private static byte LL(int nValue) { return (byte)nValue; }

        /// <summary>
        /// Returns true only when the context is connected, the getter is a function, its address
        /// resolves and the RPC call succeeds, and only then are value and strDesc filled. A failed
        /// call sets value's text to an error message, and every earlier exit returns false with
        /// value untouched.
        /// </summary>
        public static bool ReadProperty(Context context, Variable variable, ref Value value, ref string strDesc, out int result)
        {
            // Preset so that callers see -1 whenever the method returns before the RPC call.
            result = -1;
            if (!context.IsConnected())
            {
                return false;
            }

            // Starts from the variable's stored address; CalculateAddress rewrites it according to
            // the getter's access mode and reports through bAddrOk whether it resolved.
            int nAddr = variable._nAddr;
            bool bAddrOk = false;
            // A null getter is rejected before its access mode is read.
            if (variable._pGet == null)
                return false;
            Solnolia.Common.Jet32.RemoteAccess.VariableAccess.ReadVariable.CalculateAddress(ref nAddr, variable._pGet.GetAccessMode(), ref bAddrOk, context, null);
            if (!bAddrOk)
                return false;

            if (variable._pGet != null && variable._pGet.IsFunction())
            {
                // The resolved address becomes the object pointer for the RPC call below, so it
                // has to be set before RPCCall.
                context.SetThisPtr(nAddr);
                int nParamSize = 0;
                string strFunction = variable._pGet.GetQualifiedName();
                string strParameters = variable._pGet.GetParamDesc(ref nParamSize);
                int nAddress = variable._pGet.Addr;
                Type type = variable._pGet.Type;

                // The buffer holds the return value in its first MemSize bytes, followed by the
                // index at the next 4-byte boundary. The extra 8 bytes always fit the index, since
                // padding adds at most 3. For example, MemSize 6 rounds n to 8, and the index
                // fills bytes 8 to 11 of a 14-byte buffer.
                int nByteVectorSize = type.MemSize;
                System.Byte[] rgIn = new System.Byte[nByteVectorSize + 8];
                int n = nByteVectorSize;
                if ((n % 4) != 0)
                    n += (4 - (n % 4));
                // Written byte by byte, the index is low byte first whatever the host byte order.
                rgIn[n++] = LL(variable._nIndex);
                rgIn[n++] = LH(variable._nIndex);
                rgIn[n++] = HL(variable._nIndex);
                rgIn[n++] = HH(variable._nIndex);
                // Virtual and abstract getters are called through their Invoke address instead of
                // Addr.
                if (variable._pGet.IsVirtual() || variable._pGet.IsAbstract())
                {
                    nAddress = variable._pGet.Invoke;
                }

                // The call works on unmanaged memory, so the buffer is copied out and, on success,
                // copied back into rgIn before decoding; the memory is freed on both branches.
                IntPtr ptr = Marshal.AllocHGlobal(nByteVectorSize + 8);
                Marshal.Copy(rgIn, 0, ptr, nByteVectorSize + 8);
                if (true == context.RPCCall(nAddress, strParameters, ptr, ref result, 5000))
                {
                    Marshal.Copy(ptr, rgIn, 0, nByteVectorSize + 8);
                    Marshal.FreeHGlobal(ptr);
                    // Decoding reads from offset 0 with BitConverter, which follows the host byte
                    // order. Types not listed here leave value unchanged but still return true
                    // with a description.
                    switch (type.SymbolType)
                    {
                        case SymbolType.otBOOL:
                            {
                                value.IntValue = rgIn[0];
                                // Any nonzero byte reads as true.
                                value.StringValue = (value.IntValue != 0 ? "true" : "false");
                            }
                            break;
                        case SymbolType.otCHAR:
                            {
                                value.IntValue = rgIn[0];
                                value.StringValue = string.Format("'{0}'", value.IntValue);
                            }
                            break;
                        case SymbolType.otBYTE:
                            {
                                value.IntValue = rgIn[0];
                                value.StringValue = $"{value.IntValue}";
                            }
                            break;
                        case SymbolType.otWORD:
                            {
                                value.IntValue = BitConverter.ToUInt16(rgIn, 0);
                                value.StringValue = $"{value.IntValue}";
                            }
                            break;
                        case SymbolType.otDWORD:
                            {
                                value.UintValue = BitConverter.ToUInt32(rgIn, 0);
                                // DWORD text gets a U suffix, so 42 becomes "42U"; the float case
                                // below appends F in the same way.
                                value.StringValue = $"{value.UintValue}U";
                            }
                            break;
                        case SymbolType.otINT8:
                            {
                                // Casting through sbyte sign-extends, so byte 0xFF reads as -1.
                                value.IntValue = (sbyte)rgIn[0];
                                value.StringValue = $"{value.IntValue}";
                            }
                            break;
                        case SymbolType.otINT16:
                            {
                                value.IntValue = BitConverter.ToInt16(rgIn, 0);
                                value.StringValue = $"{value.IntValue}";
                            }
                            break;
                        case SymbolType.otINT32:
                            {
                                value.IntValue = BitConverter.ToInt32(rgIn, 0);
                                value.StringValue = $"{value.IntValue}";
                            }
                            break;
                        case SymbolType.otENUM:
                            {
                                value.IntValue = BitConverter.ToInt32(rgIn, 0);
                                // The name is looked up on the variable's own _pType, not on the
                                // getter's return type.
                                value.StringValue = $"{value.IntValue} ({variable._pType.GetEnumName(value.IntValue)})";
                            }
                            break;
                        case SymbolType.otFLOAT:
                            {
                                value.DoubleValue = BitConverter.ToSingle(rgIn, 0);
                                value.StringValue = $"{value.DoubleValue}F";
                            }
                            break;
                        case SymbolType.otDOUBLE:
                            {
                                value.DoubleValue = BitConverter.ToDouble(rgIn, 0);
                                value.StringValue = $"{value.DoubleValue}";
                            }
                            break;
                        case SymbolType.otARRAY:
                            {
                                // Arrays and structs are copied raw, exactly MemSize bytes, with
                                // only a fixed label as their text.
                                value.ArrValue.SetSize(nByteVectorSize);
                                for (n = 0; n < nByteVectorSize; n++)
                                {
                                    value.ArrValue.GetByteArray[n] = rgIn[n];
                                }
                                value.StringValue = "Array";
                            }
                            break;
                        case SymbolType.otSTRUCT:
                            {
                                value.ArrValue.SetSize(nByteVectorSize);
                                for (n = 0; n < nByteVectorSize; n++)
                                {
                                    value.ArrValue.GetByteArray[n] = rgIn[n];
                                }
                                value.StringValue = "Struct";
                            }
                            break;
                        case SymbolType.otSTRING:
                            {
                                // Only the string's own bytes are decoded, up to the first null or
                                // the type's memory size.
                                int nLen = Array.IndexOf(rgIn, (byte)0, 0, nByteVectorSize);
                                if (nLen < 0)
                                    nLen = nByteVectorSize;
                                // ASCII decoding turns bytes above 127 into '?' before the text is
                                // re-encoded as UTF-8.
                                System.Byte[] resultConvert = Encoding.Convert(Encoding.ASCII, Encoding.UTF8, rgIn, 0, nLen);
                                value.StringValue = Encoding.UTF8.GetString(resultConvert, 0, resultConvert.Length) ?? "";
                            }
                            break;
                        case SymbolType.otPOINTER:
                            {
                                value.UintValue = BitConverter.ToUInt32(rgIn, 0);
                                value.StringValue = $"0x{value.UintValue:X8}";
                                // A zero pointer marks the variable as holding a null pointer;
                                // this method only ever sets the flag and does not clear it.
                                if (0 == value.UintValue)
                                {
                                    variable._bHasNullPointer = true;
                                }
                            }
                            break;
                        case SymbolType.otINTERFACE:
                            {
                                value.UintValue = BitConverter.ToUInt32(rgIn, 0);
                                value.StringValue = $"0x{value.UintValue:X8}";
                                if (0 == value.UintValue)
                                {
                                    variable._bHasNullPointer = true;
                                }
                            }
                            break;
                    }

                    // Joins the getter name, return type name and property info; for example,
                    // getter A.GetX returning INT gives "A.GetX():INT [info]".
                    strDesc = strFunction + "():" + type.GetName() + " [" + variable.GetPropertyInfo() + "]";
                    return true;
                }
                // On a failed call the buffer is still freed, and value gets the error text while
                // its numeric fields stay as they were.
                Marshal.FreeHGlobal(ptr);
                value.StringValue = "RPC call failed.";
            }
            return false;
        }

        /// <summary>
        /// Calls the setter function remotely, with the value packed after a 4-byte zero word and
        /// an optional index. It returns false without making the call when the setter is not a
        /// function or the address does not resolve. A failed call also sets value's text to an
        /// error message, and nothing is read back from the buffer.
        /// </summary>
        public static bool WriteProperty(Context context, Variable variable, ref Value value)
        {
            if (variable._pSet.IsFunction())
            {
                int nAddr = variable._nAddr;
                bool bAddrOk = false;
                // Resolution uses the setter's own access mode rather than the getter's.
                Solnolia.Common.Jet32.RemoteAccess.VariableAccess.ReadVariable.CalculateAddress(ref nAddr, variable._pSet.GetAccessMode(), ref bAddrOk, context, null);
                if (!bAddrOk)
                    return false;

                context.SetThisPtr(nAddr);
                int nParamSize = 0;
                string strFunction = variable._pSet.GetQualifiedName();
                string strParameters = variable._pSet.GetParamDesc(ref nParamSize);
                int nAddress = variable._pSet.Addr;

                // Walks the setter's scope symbols after the first one. For a one-parameter
                // setter, the second symbol is the value. If the third symbol is also a parameter,
                // the second is the index and the third the value, and pParam1 stays non-null to
                // mark that two-parameter form.
                Symbol pParam0 = variable._pSet.Scope._pFirst;
                Symbol pParam1 = pParam0.Next;
                Symbol pParam = pParam0.Next;

                if (pParam1.Next.IsParam())
                    pParam = pParam1.Next;
                else
                {
                    pParam1 = null;
                }

                // Packing follows the value parameter's type, not the getter's return type.
                Type type = pParam.Type;
                int nByteVectorSize = type.MemSize;
                // Layout: bytes 0 to 3 are zero; with two parameters the index follows, low byte
                // first, in bytes 4 to 7; the value then starts at n, which is 4 or 8. For
                // example, MemSize 4 with an index gives a 16-byte buffer with the value in bytes
                // 8 to 11.
                System.Byte[] rgOut = new System.Byte[nByteVectorSize + 12];
                int n = 4;
                rgOut[0] = 0;
                rgOut[1] = 0;
                rgOut[2] = 0;
                rgOut[3] = 0;

                if (pParam1 != null) // 2 parameter
                {
                    rgOut[4] = LL(variable._nIndex);
                    rgOut[5] = LH(variable._nIndex);
                    rgOut[6] = HL(variable._nIndex);
                    rgOut[7] = HH(variable._nIndex);
                    n = 8;
                }

                switch (type.SymbolType)
                {
                    case Solnolia.Common.VelneNex.SymbolType.otBOOL:
                    case Solnolia.Common.VelneNex.SymbolType.otCHAR:
                    case Solnolia.Common.VelneNex.SymbolType.otBYTE:
                        {
                            // Only byte 0 of the 16-bit conversion is kept, which is the low byte
                            // on a little-endian host.
                            byte[] bytes = BitConverter.GetBytes((short)value.IntValue);
                            rgOut[n + 0] = bytes[0];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otWORD:
                        {
                            byte[] bytes = BitConverter.GetBytes((ushort)value.IntValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otDWORD:
                        {
                            byte[] bytes = BitConverter.GetBytes(value.UintValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            rgOut[n + 2] = bytes[2];
                            rgOut[n + 3] = bytes[3];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otINT8:
                        {
                            byte[] bytes = BitConverter.GetBytes((short)value.IntValue);
                            rgOut[n + 0] = bytes[0];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otINT16:
                        {
                            byte[] bytes = BitConverter.GetBytes((short)value.IntValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otINT32:
                        {
                            byte[] bytes = BitConverter.GetBytes(value.IntValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            rgOut[n + 2] = bytes[2];
                            rgOut[n + 3] = bytes[3];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otENUM:
                        {
                            byte[] bytes = BitConverter.GetBytes(value.IntValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            rgOut[n + 2] = bytes[2];
                            rgOut[n + 3] = bytes[3];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otFLOAT:
                        {
                            // The double is narrowed to float before its four bytes are written.
                            byte[] bytes = BitConverter.GetBytes((float)value.DoubleValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            rgOut[n + 2] = bytes[2];
                            rgOut[n + 3] = bytes[3];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otDOUBLE:
                        {
                            byte[] bytes = BitConverter.GetBytes(value.DoubleValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            rgOut[n + 2] = bytes[2];
                            rgOut[n + 3] = bytes[3];
                            rgOut[n + 4] = bytes[4];
                            rgOut[n + 5] = bytes[5];
                            rgOut[n + 6] = bytes[6];
                            rgOut[n + 7] = bytes[7];
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otARRAY:
                        {
                            // Copies exactly MemSize bytes from the value's byte array, which must
                            // hold at least that many.
                            for (int nSize = 0; nSize < nByteVectorSize; nSize++)
                            {
                                rgOut[n + nSize] = value.ArrValue.GetByteArray[nSize];
                            }
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otSTRUCT:
                        {
                            for (int nSize = 0; nSize < nByteVectorSize; nSize++)
                            {
                                rgOut[n + nSize] = value.ArrValue.GetByteArray[nSize];
                            }
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otSTRING:
                        {
                            // The string is converted to ASCII before packing, so non-ASCII
                            // characters are replaced; it is cut to the type's memory size.
                            System.Byte[] unicode = Encoding.Unicode.GetBytes(value.StringValue);
                            System.Byte[] resultConvert = Encoding.Convert(Encoding.Unicode, Encoding.ASCII, unicode);
                            // Copies at most MemSize bytes and adds no terminator of its own; the
                            // zero-initialised buffer supplies one only when the string is shorter
                            // than MemSize.
                            for (int nSize = 0; nSize < resultConvert.Length && nSize < nByteVectorSize; nSize++)
                            {
                                rgOut[n + nSize] = resultConvert[nSize];
                            }
                            break;
                        }

                    case Solnolia.Common.VelneNex.SymbolType.otPOINTER:
                    case Solnolia.Common.VelneNex.SymbolType.otINTERFACE:
                        {
                            byte[] bytes = BitConverter.GetBytes(value.UintValue);
                            rgOut[n + 0] = bytes[0];
                            rgOut[n + 1] = bytes[1];
                            rgOut[n + 2] = bytes[2];
                            rgOut[n + 3] = bytes[3];
                            break;
                        }
                }
                if (variable._pSet.IsVirtual() || variable._pSet.IsAbstract())
                {
                    nAddress = variable._pSet.Invoke;
                }

                // The buffer is freed straight after the call, whatever its outcome.
                IntPtr ptr = Marshal.AllocHGlobal(nByteVectorSize + 12);
                Marshal.Copy(rgOut, 0, ptr, nByteVectorSize + 12);
                int result = -1;
                bool bSuccess = context.RPCCall(nAddress, strParameters, ptr, ref result, 1000);
                Marshal.FreeHGlobal(ptr);
                if (true == bSuccess)
                {
                    return true;
                }
                value.StringValue = "RPC call failed.";
            }
            return false;
        }
    }
}
