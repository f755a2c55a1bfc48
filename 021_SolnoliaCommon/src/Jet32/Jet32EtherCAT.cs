/*
 * Reads and writes EtherCAT PDO and SDO entries over a Jet32 adapter connection by calling native
 * device-manager functions through an unmanaged byte buffer. A read allocates the buffer and lets
 * the native call fill it. It then copies out only the bytes reported as used, reverses scalar
 * bytes on a little-endian host, and decodes them with ConvertToType before Convert.ChangeType
 * casts the result to T. A write runs the other way: ConvertToBytes, reversal of scalar bytes,
 * copy into unmanaged memory, then the native call. The public methods catch every exception, so
 * callers get default(T) for a failed read and false for a failed write, and only
 * non-Jet32Exception failures reach the trace.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;

namespace Solnolia.Common.Jet32
{
    /// <summary>
    /// Immutable value type whose only state is the adapter; as a record struct, two instances are
    /// equal when their adapters compare equal. A default instance holds a null adapter, so each
    /// call on it throws inside the try blocks and ends as default(T) or false.
    /// </summary>
    public readonly record struct Jet32EtherCat : IJet32EtherCat
    {
        /// <summary>
        /// Supplies Context.HInterface, the interface handle passed first to every native call; it
        /// is read again on each call.
        /// </summary>
        private readonly IJet32Adapter _jet32Adapter;

        /// <summary>
        /// Stores the adapter without a null check, so a null adapter only fails when a read or
        /// write first uses it.
        /// </summary>
        public Jet32EtherCat(IJet32Adapter jet32Adapter)
        {
            _jet32Adapter = jet32Adapter;
        }


        /// <summary>
        /// Wraps SendReadPdo so no exception reaches the caller. A Jet32Exception from a failed
        /// native call is dropped silently, and any other exception (overflow, cast, unsupported
        /// type) is traced. Both give default(T), e.g. 0 for int or null for string, so a failed
        /// read looks the same as a read of that value.
        /// </summary>
        public T ReadPdo<T>(RemoteAccess.PDOAccess.IPdoRequestItem pdoRequestItem)
        {
            try
            {
                return SendReadPdo<T>(pdoRequestItem);
            }
            catch (Jet32Exception)
            {
            }
            catch (Exception)
            {
                Trace.WriteLine("Reading sdo failed");
            }

            return default(T);
        }

        /// <summary>
        /// Reads one PDO entry. When DataTypeInfo.ByteLen is 0 a 512-byte buffer is offered,
        /// otherwise exactly ByteLen bytes, and that one length is passed both as the requested
        /// size and as the buffer size.
        /// </summary>
        private T SendReadPdo<T>(RemoteAccess.PDOAccess.IPdoRequestItem pdoRequestItem)
        {
            // PdoRequestItem without information about maximum data length does not work with Jet32Adapter!
            int maxDataLength = (pdoRequestItem.DataTypeInfo.ByteLen != 0 ? pdoRequestItem.DataTypeInfo.ByteLen : 512);

            // Set by the native call to the number of bytes it wrote; only that many are copied
            // out, e.g. 10 bytes of a 512-byte buffer for a short string.
            ushort usedDataLength = 0;
            IntPtr intBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(maxDataLength);

            // Any non-zero return counts as success. The request fields go through Convert, which
            // throws OverflowException for a value out of range, e.g. a SubIndex above 255, and
            // that ends the read as default(T).
            bool success = Solnolia.Jet64DotNet.Jet32.Jet32ReadDeviceManagerPDOVBDotNet(
                _jet32Adapter.Context.HInterface,
                0x84, // Service Index Code
                8, // Protocol
                Convert.ToUInt16(maxDataLength),
                pdoRequestItem.DataTypeInfo.XComDataTypeId, // DataType
                Convert.ToUInt32(pdoRequestItem.DeviceId), // InstancePath
                Convert.ToUInt16(pdoRequestItem.Index), // Index
                Convert.ToByte(pdoRequestItem.SubIndex), // SubIndex
                ref usedDataLength, // Written number of bytes
                intBuffer, // variant as an array of bytes
                maxDataLength // Length of the Variant in bytes
            ) != 0;

            if (!success)
            {
                // The error code is fetched straight after the failed call, the buffer is then
                // released, and the code travels inside the Jet32Exception.
                var lastError = Solnolia.Jet64DotNet.Jet32.Jet32GetLastError();
                System.Runtime.InteropServices.Marshal.FreeHGlobal(intBuffer);
                throw new Jet32Exception("Reading pdo failed", lastError);
            }

            // The managed copy must be made before FreeHGlobal, while the unmanaged buffer is
            // still valid.
            byte[] byteRead = new byte[usedDataLength];
            System.Runtime.InteropServices.Marshal.Copy(intBuffer, byteRead, 0, usedDataLength);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(intBuffer);

            // On a little-endian host, scalar bytes are reversed into host order for BitConverter:
            // a WORD 0x1234 read as {0x12, 0x34} becomes {0x34, 0x12} and decodes to 0x1234. Array
            // and string types keep the order they arrive in.
            if (pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_DINT &&
                pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_INT &&
                pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_SINT &&
                pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_UDINT &&
                pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.VISIBLE_STRING &&
                pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.OCTED_STRING &&
                pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.UNICODE_STRING &&
                BitConverter.IsLittleEndian)

            {
                // on little endian arrays are already correctly order
                Array.Reverse(byteRead);
            }

            // ConvertToType returns a boxed value of the wire type, and ChangeType fits it to T.
            // For example, a UINT read as ushort 500 becomes int 500, and a BOOL byte 1 becomes
            // true. A UDINT of 70000 requested as short throws OverflowException, which ReadPdo
            // turns into default(T).
            return (T) Convert.ChangeType(ConvertToType<T>(pdoRequestItem.DataTypeInfo.DataType, byteRead), typeof(T));
        }

        /// <summary>
        /// Writes one PDO entry and returns true on success. A failed native call, an unsupported
        /// data type or a value that cannot be converted all end as false. ConvertToBytes runs
        /// first, so a bad value fails before any unmanaged memory is allocated.
        /// </summary>
        public bool WritePdo<T>(RemoteAccess.PDOAccess.IPdoRequestItem pdoRequestItem, T value)
        {
            try
            {
                byte[] byteData = ConvertToBytes(pdoRequestItem.DataTypeInfo.DataType, value);

                // Both the buffer size and the length passed to the native call come from the
                // encoded bytes, not from DataTypeInfo.ByteLen; e.g. an UNSIGNED24 value is sent
                // as 4 bytes.
                int varLen = byteData.Length;
                IntPtr intPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(varLen);

                // Mirror of the read path: BitConverter's low-byte-first output is reversed, so
                // ushort 0x1234 goes from {0x34, 0x12} to {0x12, 0x34}. This has to happen before
                // Marshal.Copy, because the native call only sees the unmanaged copy.
                if (pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_DINT &&
                    pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_INT &&
                    pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_SINT &&
                    pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_UDINT &&
                    pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.VISIBLE_STRING &&
                    pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.OCTED_STRING &&
                    pdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.UNICODE_STRING &&
                    BitConverter.IsLittleEndian)
                {
                    // on little endian the data needs to be reversed
                    Array.Reverse(byteData);
                }

                System.Runtime.InteropServices.Marshal.Copy(byteData, 0, intPointer, varLen);

                // The request fields are narrowed with casts here rather than Convert, and 0x85 is
                // passed where the read passes 0x84. A non-zero return means success.
                bool success = Solnolia.Jet64DotNet.Jet32.Jet32WriteDeviceManagerPDOVBDotNet(
                    _jet32Adapter.Context.HInterface,
                    0x85, // Service Index Code
                    8, // Protocol
                    (ushort)varLen, // Length of the Variant in bytes
                    pdoRequestItem.DataTypeInfo.XComDataTypeId, // DataType
                    (uint)pdoRequestItem.DeviceId, // InstancePath
                    (ushort)pdoRequestItem.Index, // Index
                    (byte)pdoRequestItem.SubIndex, // SubIndex
                    intPointer // variant as an array of bytes
                ) != 0;

                if (!success)
                {
                    var lastError = Solnolia.Jet64DotNet.Jet32.Jet32GetLastError();
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(intPointer);
                    throw new Jet32Exception("Writing pdo failed", lastError);
                }

                // On success the buffer is freed only after the native call has returned, since
                // that call reads from it.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(intPointer);

                return true;
            }
            catch (Jet32Exception)
            {
            }
            catch (Exception)
            {
                Trace.WriteLine("Writing pdo failed");
            }

            return false;
        }

        /// <summary>
        /// Same contract as ReadPdo for SDO entries: every exception ends as default(T).
        /// </summary>
        public T ReadSdo<T>(RemoteAccess.SDOAccess.ISdoRequestItem sdoRequestItem)
        {
            try
            {
                return SendReadSdo<T>(sdoRequestItem);
            }
            catch (Jet32Exception)
            {
            }
            catch (Exception)
            {
                Trace.WriteLine("Reading sdo failed");
            }

            return default(T);
        }

        /// <summary>
        /// Reads one SDO entry. Unlike the PDO read, the native call takes no service code or
        /// protocol, while buffer sizing follows the same rule: ByteLen, or 512 bytes when ByteLen
        /// is 0.
        /// </summary>
        private T SendReadSdo<T>(RemoteAccess.SDOAccess.ISdoRequestItem sdoRequestItem)
        {
            // SdoRequestItem without information about data length does not work with Jet32Adapter!
            int maxDataLength = (sdoRequestItem.DataTypeInfo.ByteLen != 0 ? sdoRequestItem.DataTypeInfo.ByteLen : 512);
            
            ushort usedDataLength = 0;
            IntPtr intBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(maxDataLength);

            bool success = Solnolia.Jet64DotNet.Jet32.Jet32ReadDeviceManagerSDOVBDotNet(
                _jet32Adapter.Context.HInterface,
                Convert.ToUInt16(maxDataLength), // Length of the Variant in bytes
                sdoRequestItem.DataTypeInfo.XComDataTypeId, // DataType
                Convert.ToUInt32(sdoRequestItem.DeviceId), // InstancePath
                Convert.ToUInt16(sdoRequestItem.Index), // Index
                Convert.ToByte(sdoRequestItem.SubIndex), // SubIndex
                ref usedDataLength, // Written number of bytes
                intBuffer, // variant as an array of bytes
                maxDataLength // Length of the Variant in bytes
            ) != 0;

            if (!success)
            {
                // Different error code occurs when no MOTN-Slave card is inserted, controller pretends to have an object not the attributes of the object
                var lastError = Solnolia.Jet64DotNet.Jet32.Jet32GetLastError();
                System.Runtime.InteropServices.Marshal.FreeHGlobal(intBuffer);
                // Only error code 0x20001008 is turned into a result; every other code raises a
                // Jet32Exception. The zero result is int 0 passed through ChangeType, so T double
                // gives 0.0, T bool gives false and T string gives "0".
                if (lastError != 0x20001008)
                {
                    throw new Jet32Exception("Reading sdo failed", lastError);
                }

                // For better usability return 0 if no MOTN-Slave card is inserted
                return (T) Convert.ChangeType(0, typeof(T));
            }

            byte[] byteRead = new byte[usedDataLength];
            System.Runtime.InteropServices.Marshal.Copy(intBuffer, byteRead, 0, usedDataLength);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(intBuffer);

            // Same byte-order rule as the PDO read. OCTED_STRING and the array types pass
            // unreversed, but ConvertToType has no case for them, so such reads end as default(T).
            if (sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_DINT &&
                sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_INT &&
                sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_SINT &&
                sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_UDINT &&
                sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.VISIBLE_STRING &&
                sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.OCTED_STRING &&
                sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.UNICODE_STRING &&
                BitConverter.IsLittleEndian)
            {
                // on little endian arrays are already correctly order
                Array.Reverse(byteRead);
            }

            // As in the PDO read, ChangeType fits the decoded wire value to T and throws when it
            // does not fit.
            return (T) Convert.ChangeType(ConvertToType<T>(sdoRequestItem.DataTypeInfo.DataType, byteRead), typeof(T));
        }

        /// <summary>
        /// Writes one SDO entry with the same steps and result rules as WritePdo, but passes no
        /// service code or protocol to the native call.
        /// </summary>
        public bool WriteSdo<T>(RemoteAccess.SDOAccess.ISdoRequestItem sdoRequestItem, T value)
        {
            try
            {
                byte[] byteData = ConvertToBytes(sdoRequestItem.DataTypeInfo.DataType, value);

                int varLen = byteData.Length;
                IntPtr intPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(varLen);

                if (sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_DINT &&
                    sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_INT &&
                    sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_SINT &&
                    sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.ARRAY_OF_UDINT &&
                    sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.VISIBLE_STRING &&
                    sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.OCTED_STRING &&
                    sdoRequestItem.DataTypeInfo.DataType != EtherCatDataType.UNICODE_STRING &&
                    BitConverter.IsLittleEndian)
                {
                    // on little endian the data needs to be reversed
                    Array.Reverse(byteData);
                }

                System.Runtime.InteropServices.Marshal.Copy(byteData, 0, intPointer, varLen);

                bool success = Solnolia.Jet64DotNet.Jet32.Jet32WriteDeviceManagerSDOVBDotNet(
                    _jet32Adapter.Context.HInterface,
                    (ushort)varLen, // Length of the Variant in bytes
                    sdoRequestItem.DataTypeInfo.XComDataTypeId, // DataType
                    (uint)sdoRequestItem.DeviceId, // InstancePath
                    (ushort)sdoRequestItem.Index, // Index
                    (byte)sdoRequestItem.SubIndex, // SubIndex
                    intPointer // variant as an array of bytes
                ) != 0;

                if (!success)
                {
                    var lastError = Solnolia.Jet64DotNet.Jet32.Jet32GetLastError();
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(intPointer);
                    throw new Jet32Exception("Writing sdo failed", lastError);
                }

                System.Runtime.InteropServices.Marshal.FreeHGlobal(intPointer);

                return true;
            }
            catch (Jet32Exception)
            {
            }
            catch (Exception)
            {
                Trace.WriteLine("Writing sdo failed");
            }

            return false;
        }

        /// <summary>
        /// Expects bytes already in host order. Signed 8-bit types are returned as a signed
        /// byte, so a bus value of -1 arrives as -1.
        /// </summary>
        private static object ConvertToType<T>(EtherCatDataType dataType, byte[] bytesDw)
        {
            switch (dataType)
            {
                // All 8-bit unsigned and single-bit types return the first byte unmasked, so any
                // further bytes the device returned are ignored.
                case EtherCatDataType.BOOL:
                case EtherCatDataType.BIT:
                case EtherCatDataType.BYTE:
                case EtherCatDataType.BIT1:
                case EtherCatDataType.BIT2:
                case EtherCatDataType.BIT3:
                case EtherCatDataType.BIT4:
                case EtherCatDataType.BIT5:
                case EtherCatDataType.BIT6:
                case EtherCatDataType.BIT7:
                case EtherCatDataType.BIT8:
                case EtherCatDataType.BITARR8:
                case EtherCatDataType.UNSIGNED8:
                case EtherCatDataType.USINT:
                    return bytesDw[0];

                case EtherCatDataType.INTEGER8:
                case EtherCatDataType.SINT:
                    return unchecked((sbyte)bytesDw[0]);

                // BitConverter needs at least 2, 4 or 8 bytes from index 0; a shorter read, e.g.
                // an empty one for a UINT, throws, and the public method returns default(T).
                case EtherCatDataType.WORD:
                case EtherCatDataType.UNSIGNED16:
                case EtherCatDataType.UINT:
                    return BitConverter.ToUInt16(bytesDw, 0);

                // 24-bit types need 4 bytes and the 40- to 56-bit types need 8, because the next
                // wider reader is used for them.
                case EtherCatDataType.DWORD:
                case EtherCatDataType.UNSIGNED24:
                case EtherCatDataType.UINT24:
                case EtherCatDataType.UNSIGNED32:
                case EtherCatDataType.UDINT:
                    return BitConverter.ToUInt32(bytesDw, 0);

                case EtherCatDataType.UNSIGNED40:
                case EtherCatDataType.UINT40:
                case EtherCatDataType.UNSIGNED48:
                case EtherCatDataType.UINT48:
                case EtherCatDataType.UNSIGNED56:
                case EtherCatDataType.UINT56:
                case EtherCatDataType.UNSIGNED64:
                case EtherCatDataType.ULINT:
                    return BitConverter.ToUInt64(bytesDw, 0);

                // BITARR16 and BITARR32 decode as signed, so a pattern with the top bit set, e.g.
                // 0x8000, comes back as -32768. Asking for an unsigned T then makes ChangeType
                // throw, and the read returns default.
                case EtherCatDataType.BITARR16:
                case EtherCatDataType.INTEGER16:
                case EtherCatDataType.INT:
                    return BitConverter.ToInt16(bytesDw, 0);

                case EtherCatDataType.BITARR32:
                case EtherCatDataType.INT24:
                case EtherCatDataType.INTEGER32:
                case EtherCatDataType.DINT:
                    return BitConverter.ToInt32(bytesDw, 0);

                case EtherCatDataType.INTEGER40:
                case EtherCatDataType.INT40:
                case EtherCatDataType.INTEGER48:
                case EtherCatDataType.INT48:
                case EtherCatDataType.INTEGER56:
                case EtherCatDataType.INT56:
                case EtherCatDataType.INTEGER64:
                case EtherCatDataType.LINT:
                    return BitConverter.ToInt64(bytesDw, 0);

                case EtherCatDataType.REAL32:
                case EtherCatDataType.REAL:
                    return BitConverter.ToSingle(bytesDw, 0);

                case EtherCatDataType.REAL64:
                case EtherCatDataType.LREAL:
                    return BitConverter.ToDouble(bytesDw, 0);

                // A visible string is decoded as ASCII, one byte per character, a Unicode string
                // as UTF-16, two bytes per character, and padding NULs at the end are removed.
                case EtherCatDataType.VISIBLE_STRING:
                case EtherCatDataType.UNICODE_STRING:
                {
                    string stringFromBytes = (dataType == EtherCatDataType.UNICODE_STRING ? System.Text.Encoding.Unicode : System.Text.Encoding.ASCII).GetString(bytesDw);
                    // remove trailing null's
                    return stringFromBytes.TrimEnd('\0');
                }

                // UNKNOWN, every array type, OCTED_STRING and any type not listed above throw
                // ArgumentOutOfRangeException, which the public methods catch.
                case EtherCatDataType.UNKNOWN:
                case EtherCatDataType.ARRAY_OF_UDINT:
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Encodes value in host byte order at the width of the matching BitConverter overload: 2
        /// bytes for WORD, 4 for UNSIGNED24 and INT24, and 8 for every 40- to 64-bit type. The
        /// caller reverses scalars afterwards.
        /// </summary>
        private static byte[] ConvertToBytes(EtherCatDataType dataType, object value)
        {
            switch (dataType)
            {
                case EtherCatDataType.BOOL:
                case EtherCatDataType.BIT:
                case EtherCatDataType.BYTE:
                case EtherCatDataType.BIT1:
                case EtherCatDataType.BIT2:
                case EtherCatDataType.BIT3:
                case EtherCatDataType.BIT4:
                case EtherCatDataType.BIT5:
                case EtherCatDataType.BIT6:
                case EtherCatDataType.BIT7:
                case EtherCatDataType.BIT8:
                case EtherCatDataType.BITARR8:
                case EtherCatDataType.UNSIGNED8:
                case EtherCatDataType.USINT:
                    // Convert.ToByte throws for values outside 0..255, so such a value
                    // fails here and the write returns false.
                    return new[] {Convert.ToByte(value)};

                // Convert.ToSByte checks the range -128..127, then the unchecked cast keeps the
                // bit pattern, so -1 is sent as 0xFF.
                case EtherCatDataType.INTEGER8:
                case EtherCatDataType.SINT:
                    return new[] {unchecked((byte)Convert.ToSByte(value))};

                // Each Convert call throws OverflowException when the value does not fit, e.g.
                // 70000 for a UINT. It throws FormatException or InvalidCastException for input it
                // cannot parse or convert, and all of these make the write return false.
                case EtherCatDataType.WORD:
                case EtherCatDataType.UNSIGNED16:
                case EtherCatDataType.UINT:
                    return BitConverter.GetBytes(Convert.ToUInt16(value));

                case EtherCatDataType.DWORD:
                case EtherCatDataType.UNSIGNED24:
                case EtherCatDataType.UINT24:
                case EtherCatDataType.UNSIGNED32:
                case EtherCatDataType.UDINT:
                    return BitConverter.GetBytes(Convert.ToUInt32(value));

                case EtherCatDataType.UNSIGNED40:
                case EtherCatDataType.UINT40:
                case EtherCatDataType.UNSIGNED48:
                case EtherCatDataType.UINT48:
                case EtherCatDataType.UNSIGNED56:
                case EtherCatDataType.UINT56:
                case EtherCatDataType.UNSIGNED64:
                case EtherCatDataType.ULINT:
                    return BitConverter.GetBytes(Convert.ToUInt64(value));

                // BITARR16 and BITARR32 are encoded as signed, so an unsigned pattern above the
                // signed range, e.g. ushort 0x8000, overflows and the write fails.
                case EtherCatDataType.BITARR16:
                case EtherCatDataType.INTEGER16:
                case EtherCatDataType.INT:
                    return BitConverter.GetBytes(Convert.ToInt16(value));

                case EtherCatDataType.BITARR32:
                case EtherCatDataType.INT24:
                case EtherCatDataType.INTEGER32:
                case EtherCatDataType.DINT:
                    return BitConverter.GetBytes(Convert.ToInt32(value));

                case EtherCatDataType.INTEGER40:
                case EtherCatDataType.INT40:
                case EtherCatDataType.INTEGER48:
                case EtherCatDataType.INT48:
                case EtherCatDataType.INTEGER56:
                case EtherCatDataType.INT56:
                case EtherCatDataType.INTEGER64:
                case EtherCatDataType.LINT:
                    return BitConverter.GetBytes(Convert.ToInt64(value));

                case EtherCatDataType.REAL32:
                case EtherCatDataType.REAL:
                    return BitConverter.GetBytes(Convert.ToSingle(value));

                case EtherCatDataType.REAL64:
                case EtherCatDataType.LREAL:
                    return BitConverter.GetBytes(Convert.ToDouble(value));

                case EtherCatDataType.VISIBLE_STRING:
                case EtherCatDataType.UNICODE_STRING:
                    // Null is written as an empty string, giving zero bytes; a Unicode string is
                    // written as UTF-16, and in a visible string characters outside ASCII become '?'.
                    return (dataType == EtherCatDataType.UNICODE_STRING ? System.Text.Encoding.Unicode : System.Text.Encoding.ASCII).GetBytes(value?.ToString() ?? "");

                // Unsupported types throw before any unmanaged memory is allocated, so the write
                // returns false.
                case EtherCatDataType.UNKNOWN:
                case EtherCatDataType.ARRAY_OF_UDINT:
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
