/*
 * Exposes one property variable as a displayable value: ReadValue calls the connection's property
 * reader and turns the returned Value into a boxed .NET value chosen by the getter's symbol type.
 * If the connection's context does not enable properties, or the read fails, a message string is
 * returned in place of a value. For array and struct results, a single field is cut out of the raw
 * bytes at the variable's property offset, and the variable's own type decides how those bytes are
 * read.
 */
using System;
using Solnolia.Common.Jet32.ErrorHandling;
using Solnolia.Common.Jet32.RemoteAccess.PropertyAccess;
using Solnolia.Common.Properties;
using Solnolia.Common.VelneNex;
using Type = Solnolia.Common.VelneNex.Type;

namespace Solnolia.Common.Jet32.RemoteAccess.PropertyAccess
{
    using Resources = Solnolia.Common.Properties.Resources;
    /// <summary>
    /// Remote-Zugriff
    /// </summary>
    public class Jet32RemoteAccessProperty : IJet32RemoteAccess
    {
        /// <summary>
        /// Jet32
        /// </summary>
        private readonly IJet32Connection _jet32;
        /// <summary>
        /// Variablenzugriff
        /// </summary>
        private Variable _variable;

        /// <inheritdoc />
        public bool Valid { get; set; }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="jet32">Jet32</param>
        /// <param name="variable">Variablenzugriff</param>
        public Jet32RemoteAccessProperty(IJet32Connection jet32, Variable variable)
        {
            // Both references are kept for the object's lifetime; ReadValue uses the connection's
            // Context and Property and reads type, bit and offset details from the variable.
            _jet32 = jet32;
            _variable = variable;
        }
        /// <inheritdoc />
        public bool IsDefault => false;

        /// <inheritdoc />
        public string DisplayName => "Global Access";

        /// <inheritdoc />
        public string ClipboardText { get; private set; }

        /// <inheritdoc />
        public T ReadValue<T>()
        {
            return (T)new object();
        }

        /// <inheritdoc />
        public object ReadValue()
        {
            // The message is returned as the value itself, so callers get a string without any
            // property read being attempted.
            if (!_jet32.Context.EnableProperties) return "OS does not support displaying object properties";
            Value value = new Value();
            // The getter description is passed in first, and ReadProperty replaces it only when
            // the call succeeds.
            string gFuncInfo = _variable.GetGetterDesc();
            int errorResult;
            if (_jet32.Property.ReadProperty(_variable, ref value, ref gFuncInfo, out errorResult))
            {
                // The switch is on the variable's GetterType, not on the Value's contents, so each
                // case picks which Value field to read.
                switch (_variable.GetterType)
                {
                    case SymbolType.otBIT:
                        return (value.IntValue == 0) ? "false" : "true";
                    case SymbolType.otBOOL:
                        return (value.IntValue == 0) ? "false" : "true";
                    case SymbolType.otCHAR:
                        return ((char)value.IntValue);
                    case SymbolType.otWCHAR:
                        return ((ushort)value.IntValue);
                    case SymbolType.otBYTE:
                        return ((byte)value.IntValue);
                    case SymbolType.otWORD:
                        return ((ushort)value.IntValue);
                    case SymbolType.otENUM:
                        // With a bit number set, the enum is treated as a flag set; for _nBit 3
                        // and IntValue 0x0A, 0x0A & 0x08 is nonzero, which gives "true".
                        if (_variable._nBit != -1) {
                            return ((value.IntValue & (1 << _variable._nBit)) == 0) ? "false" : "true";
                        }
                        return (int)value.IntValue;
                    case SymbolType.otDWORD:
                        return (value.UintValue);
                    case SymbolType.otINT8:
                        return ((char)value.IntValue);
                    case SymbolType.otINT16:
                        return ((short)value.IntValue);
                    case SymbolType.otINT32:
                        return ((int)value.IntValue);
                    case SymbolType.otINT64:
                        return (value.Int64Value);
                    case SymbolType.otFLOAT:
                        return ((float)value.DoubleValue);
                    case SymbolType.otDOUBLE:
                        return (value.DoubleValue);
                    case SymbolType.otSTRING:
                        return (value.StringValue);
                    case SymbolType.otRSTRING:
                        return (value.StringValue);
                    case SymbolType.otPOINTER:
                    case SymbolType.otLOCATED:
                        return (value.UintValue);
                    case SymbolType.otQWORD:
                        return ((ulong)value.Int64Value);
                    case SymbolType.otARRAY:
                    case SymbolType.otSTRUCT:
                        // The raw getter bytes hold a whole array or struct, while _variable.Type
                        // and _nPropOffs describe the single element being shown.
                        Type t = _variable.Type;
                        byte[] data = value.ArrValue.GetByteArray;
                        int offs = _variable._nPropOffs;
                        // An offset outside the byte array gives the "cannot be displayed"
                        // resource text instead of a value.
                        if (data == null || offs < 0 || offs >= data.Length)
                        {
                            return Resources.Jet32ValueCannotBeDisplayed;
                        }
                        // The checks run in order and the first match wins; composite element
                        // types also give the "cannot be displayed" text.
                        if (t.IsDouble())
                        {
                            return BitConverter.ToDouble(data, offs);
                        }
                        else if (t.IsFloat())
                        {
                            return BitConverter.ToSingle(data, offs);
                        }
                        else if (t.IsAnyString())
                        {
                            // Decodes up to the first zero byte, or to the end of the data if
                            // there is none.
                            int end = Array.IndexOf(data, (byte)0, offs);
                            return new System.Text.ASCIIEncoding().GetString(data, offs, (end < 0 ? data.Length : end) - offs).TrimEnd('\0');
                        }
                        else if (t.IsByte())
                        {
                            return data[offs];
                        }
                        else if (t.IsInt8())
                        {
                            return unchecked((sbyte)data[offs]);
                        }
                        else if (t.IsBool())
                        {
                            return BitConverter.ToBoolean(data, offs);
                        }
                        else if (t.IsChar())
                        {
                            return (char)data[offs];
                        }
                        else if (t.IsWord())
                        {
                            return BitConverter.ToUInt16(data, offs);
                        }
                        else if (t.IsInt16())
                        {
                            return BitConverter.ToInt16(data, offs);
                        }
                        else if (t.IsDword())
                        {
                            return BitConverter.ToUInt32(data, offs);
                        }
                        else if (t.IsQword())
                        {
                            return BitConverter.ToUInt64(data, offs);
                        }
                        else if (t.IsStruct() || t.IsObject() || t.IsArray())
                        {
                            return Resources.Jet32ValueCannotBeDisplayed;
                        }
                        // Any element type not matched above is read as a signed 32-bit int at the
                        // offset.
                        return BitConverter.ToInt32(data, offs);
                    default:
                        // Getter types without a case return the Value's IntValue.
                        return value.IntValue;
                }
            }
            // Reached only when ReadProperty fails; the last error code is turned into a readable
            // string.
            return Errors.GetLastErrorString(Jet64DotNet.Jet32.Jet32GetLastError(), string.Empty);
        }

        /// <inheritdoc />
        public void WriteValue<T>(T value)
        {

        }
    }
}
