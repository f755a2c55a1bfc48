/*
 * Gives read and write access to one CANopen object entry (device, object index, subindex) on a
 * device reached over the controller's RPC channel, through a DeviceManager created for each
 * instance. The stored CANopen data type picks which native type is exchanged with the device.
 * ReadValue and WriteValue convert between that type and the caller's T with Convert.ChangeType.
 * Device errors are traced when motion setup developer mode is on and are then rethrown unchanged.
 */
using System;
using System.Diagnostics;

namespace Solnolia.Common.Jet32
{
    using Solnolia.Common.DataTypes;
    using Solnolia.Common.Jet32.Rpc;

    public class Jet32RemoteAccessRpcCANopen : IJet32RemoteAccess
    {
        private const int READ_ACCESS = 1;
        private const int WRITE_ACCESS = 1;

        private readonly DeviceManager _dm;

        private readonly int _deviceId;
        private readonly int _objIdx;
        private readonly int _subIdx;
        private readonly CANopenDataType _dataType;

        public Jet32RemoteAccessRpcCANopen(IJet32Connection jet32, int deviceID, int objIdx, int subIdx, int dataType, bool isDefault)
        {
            _dm = new DeviceManager(jet32.RPC);

            _deviceId = deviceID;
            _objIdx = objIdx;
            _subIdx = subIdx;
            // The raw int must match a CANopenDataType value; any other number reaches the default
            // branches, where reads yield default(T) and writes do nothing.
            _dataType = (CANopenDataType)dataType;
            IsDefault = isDefault;

            DisplayName = string.Empty;
            ClipboardText = string.Empty;

            // Outside developer mode the display name stays empty, and the clipboard text is empty
            // in every case. With device 3, object 0x6041 and subindex 0, the name reads
            // "ObjIdx=0x6041, SubIdx=0x00".
            if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
            {
                DisplayName = $"CANopen-RPC: DeviceID={deviceID}, ObjIdx=0x{objIdx:X4}, SubIdx=0x{subIdx:X2}, DataType={dataType:X2}";
            }
        }

        public bool IsDefault { get; }

        public string DisplayName { get; private set; }

        public string ClipboardText { get; private set; }

        
        /// <summary>
        /// On failure this logs the device and indices in developer mode and rethrows the original
        /// exception with its stack trace, as the two value helpers below also do.
        /// </summary>
        private String ReadString()
        {
            try
            {
                return _dm.CANopenReadString(_deviceId, _objIdx, _subIdx, _dataType);
            }
            catch (Exception)
            {
                string msg = $"Reading string failed. Device={_deviceId}, ObjIdx={_objIdx}, SubIdx={_subIdx}";
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                throw;
            }
        }

        private T ReadValueX<T>()
            where T : struct
        {
            try
            {
                return _dm.CANopenReadValue<T>(_deviceId, _objIdx, _subIdx, _dataType);
            }
            catch (Exception)
            {
                string msg = $"Reading value failed. Device={_deviceId}, ObjIdx=0x{_objIdx:X4}, SubIdx=0x{_subIdx:X2}";
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                throw;
            }
        }

        private void WriteValueX<T>(T value)
            where T : struct
        {
            try
            {
                _dm.CANopenWriteValue(_deviceId, _objIdx, _subIdx, _dataType, value);
            }
            catch (Exception)
            {
                string msg = $"Writing value failed. Device={_deviceId}, ObjIdx=0x{_objIdx:X4}, SubIdx=0x{_subIdx:X2} # Value={value}";
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                throw;
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Reads in the entry's own type first, then converts to T. A result that does not fit T,
        /// such as 300 from an Unsigned16 read into a byte, throws OverflowException.
        /// </summary>
        public T ReadValue<T>()
        {
            UInt32 ui32;
            switch (_dataType)
            {
            case CANopenDataType.Integer8:
                return (T)Convert.ChangeType(ReadValueX<SByte>(), typeof(T));
            case CANopenDataType.Integer16:
                return (T)Convert.ChangeType(ReadValueX<Int16>(), typeof(T));
            case CANopenDataType.Integer32:
                return (T)Convert.ChangeType(ReadValueX<Int32>(), typeof(T));
            case CANopenDataType.Unsigned8:
                return (T)Convert.ChangeType(ReadValueX<byte>(), typeof(T));
            case CANopenDataType.Unsigned16:
                return (T)Convert.ChangeType(ReadValueX<UInt16>(), typeof(T));
            case CANopenDataType.Unsigned32:
                ui32 = ReadValueX<UInt32>();
                try
                {
                    return (T)Convert.ChangeType(ui32, typeof(T));
                }
                catch (OverflowException)
                {
                    Int32 signedValue = BitConverter.ToInt32(BitConverter.GetBytes(ui32), 0);
                    return (T)Convert.ChangeType(signedValue, typeof(T));
                }
            case CANopenDataType.Real32:
                return (T)Convert.ChangeType(ReadValueX<float>(), typeof(T));
            case CANopenDataType.Real64:
                return (T)Convert.ChangeType(ReadValueX<double>(), typeof(T));
            case CANopenDataType.VisibleString:
                return (T)Convert.ChangeType(ReadString(), typeof(T));
            case CANopenDataType.OctetString:
                // Octet strings have no read path and fail at once.
                throw new NotSupportedException();
            default:
                // Unknown types read nothing from the device and yield default(T).
                return default(T);
            }
        }

        public void WriteValue<T>(T value)
        {
            // Only numeric types are written; VisibleString, OctetString and unknown types fall
            // through the switch without writing or throwing.
            switch (_dataType)
            {
                case CANopenDataType.Integer8:
                    WriteValueX<SByte>((SByte)Convert.ChangeType(value, typeof(SByte)));
                    break;
                case CANopenDataType.Integer16:
                    WriteValueX<Int16>((Int16)Convert.ChangeType(value, typeof(Int16)));
                    break;
                case CANopenDataType.Integer32:
                    WriteValueX<Int32>((Int32)Convert.ChangeType(value, typeof(Int32)));
                    break;
                case CANopenDataType.Unsigned8:
                    WriteValueX<byte>((byte)Convert.ChangeType(value, typeof(byte)));
                    break;
                case CANopenDataType.Unsigned16:
                    WriteValueX<UInt16>((UInt16)Convert.ChangeType(value, typeof(UInt16)));
                    break;
                case CANopenDataType.Unsigned32:
                    UInt32 u32;
                    try
                    {
                        // Negative values overflow the unsigned conversion, so the catch takes
                        // them as Int32 and keeps their bits: -1 is written as 0xFFFFFFFF. A value
                        // outside the Int32 range still throws from this fallback.
                        u32 = (UInt32)Convert.ChangeType(value, typeof(UInt32));
                    }
                    catch (OverflowException)
                    {
                        Int32 signedValue = (Int32)Convert.ChangeType(value, typeof(Int32));
                        u32 = BitConverter.ToUInt32(BitConverter.GetBytes(signedValue), 0);
                    }
                    WriteValueX<UInt32>(u32);
                    break;
                case CANopenDataType.Real32:
                    // Converting to float narrows a double to single precision before the write.
                    WriteValueX<float>((float)Convert.ChangeType(value, typeof(float)));
                    break;
                case CANopenDataType.Real64:
                    WriteValueX<double>((double)Convert.ChangeType(value, typeof(double)));
                    break;
            }
        }
    }
}
