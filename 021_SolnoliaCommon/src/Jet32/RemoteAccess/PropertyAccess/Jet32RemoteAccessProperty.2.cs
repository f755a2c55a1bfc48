/*
 * Presents one object property as a remote-access entry whose value is read by calling its getter
 * through the connection's Property service. ReadValue first checks that the connection's context
 * allows properties. It then converts the decoded Value into a .NET value chosen by the variable's
 * getter type, and on a failed read it returns the last error text instead. The returned object
 * can therefore be a message string, "true" or "false" for boolean-like types, a char, or a
 * number.
 */
using System;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Jet32.ErrorHandling;


namespace Solnolia.Common.Jet32.RemoteAccess.PropertyAccess
{
    public class Jet32RemoteAccessProperty : IJet32RemoteAccess
    {
        public bool Valid { get; set; }
        public bool IsDefault => false;

        public string DisplayName => "Global Access";

        public string ClipboardText { get; private set; }

        private readonly IJet32Connection _jet32;
        private Variable _variable;

        public Jet32RemoteAccessProperty(IJet32Connection jet32, Variable variable)
        {
            _jet32 = jet32;
            _variable = variable;
        }

        public T ReadValue<T>()
        {
            return (T)new Object();
        }

        /// <summary>
        /// Bit and bool getters come back as the strings "true" or "false", not as bool values.
        /// </summary>
        public object ReadValue()
        {
            if (!_jet32.Context.EnableProperties)
            {
                return "OS does not support displaying object properties";
            }
            Value value = new Value();
            // strDesc is seeded with the getter description; ReadProperty overwrites it on
            // success, and the result is not used further here.
            string strDesc = _variable.GetGetterDesc();
            if (_jet32.Property.ReadProperty(_variable, ref value, ref strDesc, out var _))
            {
                // Chooses the returned type by the variable's GetterType, reading whichever Value
                // field (IntValue, UintValue, DoubleValue or StringValue) ReadProperty filled for
                // the getter's Type.
                switch (_variable.GetterType)
                {
                    case SymbolType.otBIT:
                        {
                            if (value.IntValue == 0)
                            {
                                return "false";
                            }
                            else
                            {
                                return "true";
                            }
                        }

                    case SymbolType.otBOOL:
                        {
                            if (value.IntValue == 0)
                            {
                                return "false";
                            }
                            else
                            {
                                return "true";
                            }
                        }

                    case SymbolType.otCHAR:
                        {
                            return (char)value.IntValue;
                        }

                    case SymbolType.otWCHAR:
                        {
                            return (ushort)value.IntValue;
                        }

                    case SymbolType.otBYTE:
                        {
                            return (byte)value.IntValue;
                        }

                    case SymbolType.otWORD:
                        {
                            return (ushort)value.IntValue;
                        }

                    case SymbolType.otENUM:
                        {
                            // With a bit number set, the enum is treated as a flag: _nBit 3 with
                            // value 8 (binary 1000) gives "true", while value 7 gives "false".
                            if (_variable._nBit != -1)
                            {
                                if ((value.IntValue & (1 << _variable._nBit)) == 0)
                                {
                                    return "false";
                                }
                                else
                                {
                                    return "true";
                                }
                            }
                            else
                            {
                                return (int)value.IntValue;
                            }
                        }

                    case SymbolType.otDWORD:
                        {
                            return (uint)value.UintValue;
                        }

                    case SymbolType.otINT8:
                        {
                            return (char)value.IntValue;
                        }

                    case SymbolType.otINT16:
                        {
                            return (short)value.IntValue;
                        }

                    case SymbolType.otINT32:
                        {
                            return (int)value.IntValue;
                        }

                    case SymbolType.otFLOAT:
                        {
                            return (float)value.DoubleValue;
                        }

                    case SymbolType.otDOUBLE:
                        {
                            return (double)value.DoubleValue;
                        }

                    case SymbolType.otSTRING:
                        {
                            return value.StringValue;
                        }

                    case SymbolType.otRSTRING:
                        {
                            return value.StringValue;
                        }

                    case SymbolType.otPOINTER:
                    case SymbolType.otLOCATED:
                        {
                            return (uint)value.UintValue;
                        }

                    // Any other getter type returns the raw IntValue.
                    default:
                        {
                            return value.IntValue;
                        }
                }
            }

            // A failed read reports the library's last error as text instead of throwing.
            return Errors.GetLastErrorString(Solnolia.Jet64DotNet.Jet32.Jet32GetLastError(), string.Empty);
        }

        public void WriteValue<T>(T value)
        {
        }
    }
}
