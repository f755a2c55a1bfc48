/*
 * Gives read and write access to one property of a device-manager entity over the controller's RPC
 * channel, addressed by device, entity, property group, an optional index and a property ID. A
 * data type name chosen at construction decides the native type exchanged, and ReadValue and
 * WriteValue convert between it and the caller's T. A negative property group or property ID marks
 * the item as unsupported: reads give default values, writes are skipped, and in developer mode
 * the display name says so. Failures are traced in developer mode and rethrown.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace Solnolia.Common.Jet32
{
    using Solnolia.Common.Jet32.Rpc;

    public class Jet32RemoteAccessRpcJM1xxx : IJet32RemoteAccess
    {
        private readonly DeviceManager _dm;
        private readonly int _deviceId;
        private readonly int _entity;
        private readonly int _propertyGroup;
        private readonly int _index;
        private readonly int _propertyId;
        private readonly string _dataType;
        /// <summary>
        /// Supplies the item ID for the display name and for trace messages.
        /// </summary>
        private readonly IParameterInfo _paramInfo;

        public Jet32RemoteAccessRpcJM1xxx(IJet32Connection jet32, int deviceId, int entity, int propertyGroup, int index, int propertyId, string dataType,
            IParameterInfo paramInfo, bool isDefault)
        {
            _paramInfo = paramInfo;
            _dm = new DeviceManager(jet32.RPC);
            _deviceId = deviceId;
            _entity = entity;
            _propertyGroup = propertyGroup;
            _index = index;
            _propertyId = propertyId;
            _dataType = dataType;
            IsDefault = isDefault;

            DisplayName = string.Empty;
            ClipboardText = string.Empty;

            var sb = new StringBuilder();
            if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
            {
                // A negative index means the property has no index, so it is left out of the name
                // here and out of the device call in the read and write helpers.
                if (index < 0)
                {
                    sb.Append($"DevMgr-RPC (Item ID: {_paramInfo.ID}): DeviceID={deviceId}, Entity={entity}, PropertyGroup={propertyGroup}, Property={propertyId}");
                }
                else
                {
                    sb.Append($"DevMgr-RPC (Item ID: {_paramInfo.ID}): DeviceID={deviceId}, Entity={entity}, PropertyGroup={propertyGroup}, Index={index}, Property={propertyId}");
                }
                // In developer mode paramInfo is dereferenced without a check, so it must be
                // non-null there.
                if (paramInfo.IsBitInfo)
                {
                    sb.Append($" Bit: {paramInfo.BitNo}");
                }
                else if (paramInfo.IsStatusInfo)
                {
                    sb.Append(" = " + paramInfo.StatusValue.ToString());
                }
                if (paramInfo.IsReadOnly)
                {
                    sb.Append(" (read-only)");
                }
                DisplayName = sb.ToString();

                // The not-supported text replaces the name built above, using the same negative
                // test as the read and write helpers.
                if (_propertyGroup < 0 || _propertyId < 0)
                {
                    DisplayName = $"DevMgr-RPC (Item ID: {paramInfo.ID}): --- not supported ---";
                }
            }
        }

        public bool IsDefault { get; }

        /// <summary>
        /// Empty outside developer mode; ClipboardText is always empty.
        /// </summary>
        public string DisplayName { get; }

        public string ClipboardText { get; }

        private T ReadValueX<T>()
            where T : struct
        {
            T val;
            try
            {
                // An unsupported item reads as zero of the native type without touching the
                // device, and that zero is then converted to T.
                if (_propertyGroup < 0 || _propertyId < 0)
                {
                    val = default(T);
                }
                else
                {
                    // For example, index -1 reads through the four-part address, while index 2 is
                    // passed as the third argument.
                    val = _index < 0 ? _dm.ReadValue<T>(_deviceId, _entity, _propertyGroup, _propertyId) : _dm.ReadValue<T>(_deviceId, _entity, _index, _propertyGroup, _propertyId);
                }
            }
            catch (Jet32Exception exj)
            {
                string msg = "Reading value failed. " + $"ItemID={_paramInfo.ID}. " + exj.MessageAndErrorCode;
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                throw;
            }
            catch (Exception ex)
            {
                var paramInfoId = _paramInfo == null ? "<null>" : _paramInfo.ID.ToString();
                string msg = "Reading value failed. " + $"ItemID={paramInfoId}. " + ex.Message;
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, ex.ToString());
                throw;
            }
            return val;
        }

        private void WriteValueX<T>(T value)
            where T : struct
        {
            try
            {
                // Writes to an unsupported item return quietly without reaching the device.
                if (_propertyGroup < 0 || _propertyId < 0)
                {
                    return;
                }
                if (_index < 0)
                {
                    _dm.WriteValue(_deviceId, _entity, _propertyGroup, _propertyId, value);
                }
                else
                {
                    _dm.WriteValue(_deviceId, _entity, _index, _propertyGroup, _propertyId, value);
                }
            }
            catch (Exception ex)
            {
                var paramInfoId = _paramInfo == null ? "<null>" : _paramInfo.ID.ToString();
                string msg = "Writing value failed. " + $"ItemID={paramInfoId}";
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
                Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, ex.ToString());
                throw;
            }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public T ReadValue<T>()
        {
            // Several names alias one type, such as "int" and "int32", or "float" and "float32";
            // names outside this list fall to the default branch.
            switch (_dataType)
            {
            case "int8":
                return (T)Convert.ChangeType(ReadValueX<sbyte>(), typeof(T));

            case "int16":
                return (T)Convert.ChangeType(ReadValueX<Int16>(), typeof(T));

            case "int32":
            case "int":
                return (T)Convert.ChangeType(ReadValueX<Int32>(), typeof(T));

            case "int64":
                return (T)Convert.ChangeType(ReadValueX<Int64>(), typeof(T));

            case "uint8":
                return (T)Convert.ChangeType(ReadValueX<byte>(), typeof(T));

            case "uint16":
                return (T)Convert.ChangeType(ReadValueX<UInt16>(), typeof(T));

            case "uint":
            case "uint32":
                // For an Int32 caller the unsigned value is reinterpreted bit for bit, so
                // 4294967295 reads as -1. Other callers get a normal conversion, which can still
                // overflow for a narrower T.
                UInt32 unsignedValue = ReadValueX<UInt32>();
                if (typeof(T) == typeof(Int32))
                {
                    Int32 signedValue = BitConverter.ToInt32(BitConverter.GetBytes(unsignedValue), 0);
                    return (T)Convert.ChangeType(signedValue, typeof(T));
                }
                else
                {
                    return (T)Convert.ChangeType(ReadValueX<UInt32>(), typeof(T));
                }

            case "float":
            case "float32":
                return (T)Convert.ChangeType(ReadValueX<float>(), typeof(T));
            case "double":
            case "float64":
                return (T)Convert.ChangeType(ReadValueX<double>(), typeof(T));

            default:
                // Without a known data type name, only a DiagnosticsErrorEntry request on the
                // DeviceManager or BusSystems entity returns data, fetching the entry at _index.
                // Anything else yields default(T) with no device access.
                if ((typeof(T) == typeof(DeviceManager.DiagnosticsErrorEntry)) && ((_entity == (int)DeviceManager.Entity.DeviceManager) || (_entity == (int)DeviceManager.Entity.BusSystems)))
                {
                    if (_entity == (int)DeviceManager.Entity.DeviceManager)
                    {
                        return (T)Convert.ChangeType(_dm.GetDeviceManagerDiagnosticsErrorEntry(_index), typeof(T));
                    }
                    else
                    {
                        return (T)Convert.ChangeType(_dm.GetBusSystemsDiagnosticsErrorEntry(_index), typeof(T));
                    }
                }
                return default(T);
            }
        }

        public void WriteValue<T>(T value)
        {
            // Unknown types have no case here, so such writes do nothing and throw
            // nothing.
            switch (_dataType)
            {
            case "int8":
                // Each case converts first, so a value outside the target range throws
                // OverflowException before any device access.
                WriteValueX<sbyte>((sbyte)Convert.ChangeType(value, typeof(sbyte)));
                break;

            case "int16":
                WriteValueX<Int16>((Int16)Convert.ChangeType(value, typeof(Int16)));
                break;

            case "int32":
            case "int":
                WriteValueX<Int32>((Int32)Convert.ChangeType(value, typeof(Int32)));
                break;

            case "int64":
                WriteValueX<Int64>((Int64)Convert.ChangeType(value, typeof(Int64)));
                break;

            case "uint8":
                WriteValueX<byte>((byte)Convert.ChangeType(value, typeof(byte)));
                break;

            case "uint16":
                WriteValueX<UInt16>((UInt16)Convert.ChangeType(value, typeof(UInt16)));
                break;

            case "uint":
            case "uint32":
                UInt32 u32;
                try
                {
                    // Negative inputs overflow the unsigned conversion and are stored with their
                    // Int32 bits, so -2 becomes 0xFFFFFFFE.
                    u32 = (UInt32)Convert.ChangeType(value, typeof(UInt32));
                }
                catch (OverflowException)
                {
                    Int32 signedValue = (Int32)Convert.ChangeType(value, typeof(Int32));
                    u32 = BitConverter.ToUInt32(BitConverter.GetBytes(signedValue), 0);
                }
                WriteValueX<UInt32>(u32);
                break;

            case "float":
            case "float32":
                WriteValueX<float>((float)Convert.ChangeType(value, typeof(float)));
                break;
            case "double":
            case "float64":
                WriteValueX<double>((double)Convert.ChangeType(value, typeof(double)));
                break;
            }
        }
    }
}
