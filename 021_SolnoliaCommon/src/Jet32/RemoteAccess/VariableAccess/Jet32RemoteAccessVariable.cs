/*
 * Wraps one controller variable for remote reading. The constructor fixes the read type and access
 * mode from the forced arguments and the variable's own flags. ReadValue calls DoReadValue, which
 * resolves pointer or property variables by name, reads through the connection's Variable service
 * and turns the raw Value into a typed object or a text. For indirect variables, ReadValue then
 * treats that first result as an address and reads a second time there. Failures come back as
 * strings rather than exceptions, and ReadValue checks for a string before dereferencing.
 * SPDOAddress builds a process-data address from the variable's parent.
 */
using System;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Jet32.RemoteAccess.VariableAccess
{
    /// <summary>
    ///     RemoteAccess Variable
    /// </summary>
    public class Jet32RemoteAccessVariable : IJet32RemoteAccess
    {
        private readonly IJet32Connection _jet32;

        /// <summary>
        /// Name used to resolve the variable again in DoReadValue while it still holds an
        /// unresolved pointer or property.
        /// </summary>
        private string _varName;

        private Variables _variables;

        /// <summary>
        /// DoReadValue replaces this with the resolved variable, so later reads and the Variable
        /// property see the resolved one.
        /// </summary>
        private Variable _variable;
        public Variable Variable => _variable;

        public SymbolType UsedType { get; }
        public SymbolType OriginalType { get; }
        public AccessMode UsedAccess { get; }

        public bool IsArray { get; set; }
        public bool IsIndirect { get; set; }
        public bool IsTimer { get; set; }
        public bool IsTask { get; set; }

        public bool IsAddressDynamic { get; private set; }

        public int FieldAddress { get; set; }

        public ArrayIndexes ArrayIndexes { get; set; }
        public bool Valid { get; set; }

        /// <summary>
        /// True only when a variable is held, it is not a string, the read type is not otRSTRING,
        /// and it is neither a task nor a timer. The timer test uses the variable's own flag, not
        /// the IsTimer property.
        /// </summary>
        public bool MultipleReady => _variable != null && !_variable.IsString &&
                                     UsedType != SymbolType.otRSTRING && !IsTask && !_variable.IsTimer;

        public Jet32RemoteAccessVariable(IJet32Connection jet32, Variable variable, string varName,
            Variables variables,
            SymbolType forcedType, bool isIndirect, bool isTimer, AccessMode forcedAccess = AccessMode.acRESIDENT,
            bool forcedTask = false)
        {
            _jet32 = jet32;
            _variable = variable;
            _varName = varName;

            _variables = variables;

            IsIndirect = isIndirect;
            IsTimer = isTimer;

            // acFLAG always reads as otBOOL, whatever forcedType says. acIN and acOUT keep
            // forcedType with that access. Any other value, including the acRESIDENT default,
            // keeps forcedType but takes the access mode stored on the variable.
            if (forcedAccess == AccessMode.acFLAG)
            {
                UsedType = SymbolType.otBOOL;
                UsedAccess = AccessMode.acFLAG;
            }
            else if (forcedAccess == AccessMode.acIN)
            {
                UsedType = forcedType;
                UsedAccess = AccessMode.acIN;
            }
            else if (forcedAccess == AccessMode.acOUT)
            {
                UsedType = forcedType;
                UsedAccess = AccessMode.acOUT;
            }
            else
            {
                UsedType = forcedType;
                UsedAccess = variable._enAccess;
            }

            // A task flag on either the variable or the caller makes this a task read, which
            // DoReadValue uses for INT32 and enum values.
            IsTask = _variable.IsTask | forcedTask;
            // A variable without a type reports otVOID.
            OriginalType = variable._pType == null ? SymbolType.otVOID : variable._pType.SymbolType;

            IsAddressDynamic = _variable.IsDmLocated;
            
            // LOCATED
            if(variable.IsLocated)
            {
                // A located variable overrides the type and access chosen above. It is read as the
                // base type of its own type, in acDMBIT mode and as indirect, so ReadValue reads
                // it again at the address found first.
                UsedType = variable._pType.BaseType.SymbolType;
                UsedAccess = UsedAccess == AccessMode.acDEFAULT ? AccessMode.acDMBIT : AccessMode.acDMBIT;
                IsIndirect = true;
            }
        }


        public SPDOAddress SPDOAddress
        {
            get
            {
                // A new address is built on each get. The sub-index is the parent's PDO sub-index
                // plus this variable's index, cut to a byte, so 250 plus 10 gives 4.
                return new SPDOAddress(
                   _variable._pParent.PDOProtocol,
                   _variable._pParent.PDODataType,
                   _variable._pParent.PDODeviceID,
                   _variable._pParent.PDOObjIdx,
                   (byte)(_variable._pParent.PDOSubIdx + _variable._nIndex),
                   _variable._pParent.PDODataLen,
                   _variable._pParent.PDOBusID,
                   0,
                   _variable._pParent.PDOBitLen
                );
            }

        }

        public bool IsDefault
        {
            get { return false; }
        }

        public string DisplayName
        {
            get { return "Global Access"; }
        }

        public string ClipboardText { get; private set; }

        public T ReadValue<T>()
        {
            return (T)new object();
        }

        /// <summary>
        ///     Reads the current value of this variable.
        ///     Dereferences the structure for each variable.
        /// </summary>
        /// <returns>The value of the variable</returns>
        public object ReadValue()
        {
            // Workaround for "Indirect" Flag.
            dynamic t = DoReadValue();
            // The first read is taken as an address only if it is a number other than zero.
            // DoReadValue returns strings for every failure or marker, so strings and a zero
            // address fall through to the fixed message, as does a failed second read.
            if (IsIndirect)
            {
                if (!(t is string) && t != 0)
                {
                    // Reads a 32-bit value at address t in register access. The result comes back
                    // as int for otINT32, as float for otFLOAT and as the raw IntValue for other
                    // types.
                    var variable = new Variable(SymbolType.otINT32, AccessMode.acREGISTER, t);
                    var value = new Value();
                    var info = string.Empty;
                    if (_jet32.Variable.ReadSingleVariable(variable, ref value, ref info, out _, UsedType, IsTask))
                    {
                        switch (UsedType)
                        {
                            case SymbolType.otINT32:
                                return (int)value.IntValue;
                            case SymbolType.otFLOAT:
                                return (float)value.DoubleValue;
                            default:
                                return value.IntValue;
                        }
                    }
                }

                return "INDIRECT NOT POSSIBLE";
            }
        
            return t;      
        }

        private object DoReadValue()
        {
            var value = new Value();
            var info = string.Empty;
            Variable tmpVariable;
            int result;
            // Resolves by name only when the variable has a pointer or property and is not yet
            // dereferenced. The resolved variable is kept for later reads.
            if (!_variable._bIsDereferenced && _variable._bHasPointerOrProperty)
            {
                var tmpVar = new Variable();
                _variables.Resolve(ref tmpVar, _varName);
                _variable = tmpVar;
            }

            tmpVariable = _variable;
            // Properties of struct, object or array type are not read at all; a fixed resource
            // text is returned instead.
            if (tmpVariable.IsProperty && (tmpVariable.IsStruct || tmpVariable.IsObject || tmpVariable.IsArray))
                return Common.Properties.Resources.Jet32ValueCannotBeDisplayed;

            if (_jet32.Variable.ReadSingleVariable(tmpVariable, ref value, ref info, out result, UsedType, IsTask))
            {
                // The timer check comes before the result check, so an expired timer (value zero
                // or below) reports TIMER-END even when result is zero.
                if ((tmpVariable.IsTimer || IsTimer) && value.IntValue <= 0)
                    return "TIMER-END";

                if (result == 0)
                    return Common.Properties.Resources.Jet32RequestFailed;

                // Picks the type used for conversion. Any acDMBIT access gives otBIT, a located
                // type with other access gives its base type, and everything else keeps UsedType.
                var symbolType = UsedType;
                if (tmpVariable.Type.IsLocated())
                {
                    if(tmpVariable._enAccess == AccessMode.acDMBIT)
                    {
                        symbolType = SymbolType.otBIT; 
                    }
                    else
                    {
                        symbolType = tmpVariable.Type.BaseType.SymbolType;
                    }                    
                }
                else
                {
                    if (tmpVariable._enAccess == AccessMode.acDMBIT)
                    {
                        symbolType = SymbolType.otBIT;
                    }
                }
                // proceed as usual
                switch (symbolType)
                {
                    case SymbolType.otFLOAT:
                        return (float)value.DoubleValue;
                    case SymbolType.otDOUBLE:
                        return value.DoubleValue;
                    // Bool and bit values come back as the strings false and true, not as bool.
                    case SymbolType.otBOOL:
                        return value.IntValue == 0 ? "false" : "true";
                    case SymbolType.otBIT:
                        return value.IntValue == 0 ? "false" : "true";
                    case SymbolType.otCHAR:
                        return (char)value.IntValue;
                    // INT8 is returned as a char, the same as otCHAR.
                    case SymbolType.otINT8:
                        return (char)value.IntValue;
                    case SymbolType.otBYTE:
                        return (byte)value.IntValue;
                    case SymbolType.otINT16:
                        return (short)value.IntValue;
                    case SymbolType.otWORD:
                        return (ushort)value.IntValue;
                    case SymbolType.otENUM:
                    case SymbolType.otINT32:
                        return IsTask ? (object)value.TaskValue : value.IntValue;
                    case SymbolType.otDWORD:
                        return value.UintValue;
                    case SymbolType.otSTRING: 
                        // Both string types are converted from the controller's ASCII text to a
                        // Unicode string.
                        return STXCodePage.STXCodePage.ASCIIString2Unicode(value.StringValue);
                    case SymbolType.otRSTRING:
                        return STXCodePage.STXCodePage.ASCIIString2Unicode(value.StringValue);
                    default:
                        return value.IntValue;
                }
            }
            else
            {
                // A failed read returns the text for the driver's last error rather than throwing.
                return ErrorHandling.Errors.GetLastErrorString(Solnolia.Jet64DotNet.Jet32.Jet32GetLastError(), string.Empty);
            }
        }


        public void WriteValue<T>(T value)
        {
        }

        /// <summary>
        /// This function dereferences the variable, if a pointer points to an address. It is required for instance variables.
        /// </summary>
        /// <param name="variable">The variable to dereference</param>
        /// <returns>A boolean, if dereferencing could be done successfully.</returns>
        public bool DereferenceVariable(Variable variable)
        {
            // Without a connection or its context, nothing is dereferenced and false is returned.
            if(_jet32 == null || _jet32.Context == null)
            {
                return false;
            }
            return variable.Dereference(_jet32.Context);
        }

        internal IJet32Connection Jet32Connection => _jet32;
    }
}
