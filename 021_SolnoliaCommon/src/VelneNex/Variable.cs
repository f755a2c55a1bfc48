/*
 * Models one resolved STX variable or symbol reference and turns it into addresses, readable
 * descriptions and typed values for a connected controller. A Variable holds links into the symbol
 * table (_pParent, _pField, _pType, _pGet, _pSet) together with an access mode and an address.
 * CalcAddr and Dereference move it toward an absolute address by adding context base pointers or
 * by reading pointer contents through the Jet32 interface. Each of those steps rewrites _enAccess,
 * so a resolved step is not applied a second time. The Get...Desc and GetStruct... methods walk
 * symbol linked lists (scopes, field lists, base types) to build prototype strings and completion
 * lists. CreateValue parses user text into a Value for the variable's type.
 */
using Solnolia.Common.Jet32.RemoteAccess;
using Solnolia.Jet64DotNet;
using Newtonsoft.Json.Bson;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// Reads and resolves STX file variables
    /// </summary>
	public class Variable
    {
        /// <summary>
        /// Get bytes-Wert
        /// </summary>
        public Int32 _nByte;
        /// <summary>
        /// Working value slot: Init clears it, the copy constructor gives the copy a fresh empty
        /// Value instead of sharing this one, and DeepEquals compares it with Equals.
        /// </summary>
        public Value _uValue = new Value();

        /// <summary>
        /// Keywords used as labels in the text built by GetAccessInfo, GetGetterDesc, GetSetterDesc
        /// and GetPropertyInfo; changing one changes every description built from it.
        /// </summary>
        public const String szACCESS = "ACCESS";
		public const String szSTRLEN = "STRLEN";
		public const String szINDEX  = "INDEX";
		public const String szTYPE   = "TYPE";
		public const String szADDR   = "ADDR";
		public const String szSIZE   = "SIZE";
		public const String szENUM   = "ENUM";
		public const String szGET    = "GET";
		public const String szSET    = "SET";
		public const String szID     = "ID";

		/// <summary>
		/// Read-only view of _pType; CreateValue reads the variable's own type through it when no
		/// type is forced.
		/// </summary>
		public Type Type
        {
            get
            {
                return _pType;
            }
        }

        /// <summary>
        /// Compared as a plain string in DeepEquals and copied by the copy constructor; Init leaves
        /// it untouched.
        /// </summary>
        public String _textualVarType;
        /// <summary>
        /// Owning collection; this class reaches the symbol table through _pVariables._pSymbols
        /// (register mapping, default strings, symbol formatting, the int32 type) and the raw text
        /// through _strVariable in IsNumericInteger.
        /// </summary>
        public Variables _pVariables;

        /// <summary>
        /// The register, resident, bit, flag, input, output, hardware and reference queries check
        /// this symbol before the access mode, and GetSymbolID falls back to it when _pField is
        /// null.
        /// </summary>
        public Symbol _pParent;     /* parent symbol */
        /// <summary>
        /// Symbol used for function and sub descriptions; the function-description methods fill it
        /// from _pParent when it is null, and GetOverloadedFunctionDesc swaps it temporarily.
        /// </summary>
        public Symbol _pField;
        public Symbol _pGet;        /* the 'Get' method of a property */
        public Symbol _pSet;        /* the 'Set' method of a property */

        /// <summary>
        /// Current type of the resolved value; Dereference replaces it with the pointed-to type or
        /// the int32 type, so it describes the latest resolution step and not the declaration.
        /// </summary>
        public Type _pType;         /* the return type */
        /// <summary>
        /// When set, its name is printed as a "Class." prefix in GetFunctionDesc; DeepEquals and
        /// StructureEquals compare it with Type.DeepEquals.
        /// </summary>
        public Type _pClass;

        /// <summary>
        /// Resolution stage as well as memory area: CalcAddr and Dereference rewrite it to
        /// acABSOLUTE, acVOLATILE or acREGISTER once the address has been made concrete.
        /// </summary>
        public AccessMode _enAccess;
        public SymbolClass _enClass;

        /// <summary>
        /// Printed as INDEX in getter and setter descriptions; Init does not reset it, but the copy
        /// constructor copies it.
        /// </summary>
        public Int32 _nIndex;
        /// <summary>
        /// Offset or absolute address depending on _enAccess; Init sets -1, and CalcAddr also
        /// writes -1 when a needed base pointer is missing.
        /// </summary>
        public Int32 _nAddr;
        

        /// <summary>
        /// Bit number within the addressed unit, or -1 for none; any value of 0 or more adds a
        /// ".bit" suffix to address descriptions.
        /// </summary>
        public Int32 _nBit;

        /// <summary>
        /// Marks a numeric variable whose storage holds a register number; the indirect branch of
        /// Dereference clears it once the number has been read.
        /// </summary>
        public Boolean _bIndirect;
        /// <summary>
        /// Set by Dereference after it follows a pointer; the other flags are compared in
        /// DeepEquals and copied by the copy constructor.
        /// </summary>
        public Boolean _bHasPointerOrProperty = false;
        public Boolean _bIsDereferenced = false;
        public Boolean _bHasProperty = false;
        public Boolean _bHasIndexedProperty = false;
        public Boolean _bHasStructArrayProperty = false;
        /// <summary>
        /// Set by Dereference when a pointer's target type is a struct or an array.
        /// </summary>
        public Boolean _bWasPointerToStructOrArray = false;

        /// <summary>
        /// pointer or property address is Null or invalid
        /// </summary>
        public bool _bHasNullPointer;
        /// <summary>
        /// Property access: the object (this pointer) the property belongs to (0 = the context's),
        /// whether the index of an indexed property is consumed, and the offset of a field in the
        /// property's value.
        /// </summary>
        public Int32 _nThisPtr;
        /// <summary>
        /// These two fields and _nThisPtr are neither copied by the copy constructor nor reset by
        /// Init, and DeepEquals ignores them.
        /// </summary>
        public bool _bPropIndexConsumed;
        public Int32 _nPropOffs;
        /// <summary>
        /// Read back through IsLocalVar.
        /// </summary>
        public Boolean _bHasTaskLocaleVar = false;
        /// <summary>
        /// Read back through IsIndexValid.
        /// </summary>
        public Boolean _bIsIndexValid = false;
        /// <summary>
        /// Set by Dereference when a read fails while the context reports a connection.
        /// </summary>
        public bool _bRequestFailed = false;

        /// <summary>
        /// Reset by Init but not copied by the copy constructor, so a copy starts with false.
        /// </summary>
        public bool _needsEval = false;
        /// <summary>
        /// Bounds printed by GetRangeDescription; the copy constructor resets both to 0 instead of
        /// copying them, while DeepEquals still compares them.
        /// </summary>
        public int _nRangeStart = 0;
        public int _nRangeEnd = 0;

        #region Constructor
        /// <summary>
        /// Default construction goes through Init, which leaves class ocNONE, no type, address -1
        /// and no bit.
        /// </summary>
        public Variable()
        {
            Init();
        }
        /// <summary>
        /// Copies symbol links by reference and copies every flag except _needsEval, _nThisPtr,
        /// _bPropIndexConsumed and _nPropOffs, which keep their defaults; the value slot is fresh
        /// and the range is reset.
        /// </summary>
        public Variable(Variable variable)
        {
            this._textualVarType = variable._textualVarType;
            this._pVariables = variable._pVariables;
            this._pParent = variable._pParent;
            this._pField = variable._pField;
            this._pGet = variable._pGet;
            this._pSet = variable._pSet;
            this._pType = variable._pType;
            this._pClass = variable._pClass;
            this._enAccess = variable._enAccess;
            this._enClass = variable._enClass;
            this._uValue = new Value();
            this._nIndex = variable._nIndex;
            this._nAddr = variable._nAddr;
            this._nByte = variable._nByte;
            this._nBit = variable._nBit;
            this._bIndirect = variable._bIndirect;
            this._bWasPointerToStructOrArray = variable._bWasPointerToStructOrArray;
            this._bHasPointerOrProperty = variable._bHasPointerOrProperty;
            this._bIsDereferenced = variable._bIsDereferenced;
            this._bHasProperty = variable._bHasProperty;
            this._bHasIndexedProperty = variable._bHasIndexedProperty;
            this._bHasStructArrayProperty = variable._bHasStructArrayProperty;
            this._bHasNullPointer = variable._bHasNullPointer;
            this._bHasTaskLocaleVar = variable._bHasTaskLocaleVar;
            this._bIsIndexValid = variable._bIsIndexValid;
            this._bRequestFailed = variable._bRequestFailed;
            this._nRangeStart = 0;
            this._nRangeEnd = 0;
        }
        /// <summary>
        /// Builds a variable with a plain type and an explicit access area, for example an input at
        /// address 12 with bit 3.
        /// </summary>
        public Variable(SymbolType symbolType, AccessMode accessMode, Int32 address, SymbolClass symbolClass = SymbolClass.ocVAR, Int32 bit = -1)
        {
            // Init runs first because it nulls _pType; the type object is created afterwards and
            // its SymbolType is overwritten with the requested one.
            Init();
            _pType = new Type(SymbolType.otVOID, "");
            _pType.SymbolType = symbolType;
            _enAccess = accessMode;
            _enClass = symbolClass;
            _nAddr = address;
            _nBit = bit;
        }

        /// <summary>
        /// Resets the resolution state to a blank variable with the given class, type and address;
        /// the address defaults to -1 (unresolved) and the bit to -1 (none).
        /// </summary>
        public void Init(SymbolClass enClass = SymbolClass.ocNONE,
                         Type pType = null, Int32 nAddr = -1)
        {
            // The existing Value object is cleared in place rather than replaced, so any holder of
            // the same object sees the clear.
            _uValue.Clear();

            _enClass = enClass;
            _pType = pType;
            _nAddr = nAddr;
            _pParent = null;
            _pField = null;
            _pClass = null;
            _enAccess = AccessMode.acNONE;
            _nBit = -1;

            _pGet = null;
            _pSet = null;

            _nByte = 0;
            _bIndirect = false;
            _bHasNullPointer = false;
            _bHasPointerOrProperty = false;
            _bIsDereferenced = false;
            _bHasProperty = false;
            _bHasIndexedProperty = false;
            _bWasPointerToStructOrArray = false;
            _bHasStructArrayProperty = false;
            _bHasTaskLocaleVar = false;
            _bIsIndexValid = false;
            _bRequestFailed = false;
            _needsEval = false;
        }
        #endregion // Constructor



        #region Analyse
        /// <summary>
        /// calculates absolute addresses for all components
        /// </summary>
        /// <param name="pContext">Solnolia context</param>
        public Boolean CalcAddr(Context pContext, ref String strDesc)
        {
            UInt32 nReg;

            // Resolves _nAddr to a concrete address for the current access mode and writes a
            // readable location into strDesc. IO, flag and register areas keep their number and
            // only get a prefix. Memory areas add a base from the context and switch to
            // acABSOLUTE.
            if (pContext != null)
            {
                Boolean isNoError = true;
                // Modes not listed (for example acVOLATILE) change nothing and leave strDesc as
                // the caller passed it.
                switch (_enAccess)
                {
                    case AccessMode.acIN:           /* module input     */
                        // Example: an input at 12 with bit 3 gives "%ix 12", which becomes "%ix
                        // 12.3" after the bit suffix below.
                        strDesc = String.Format("%ix {0}", _nAddr);
                        break;
                    case AccessMode.acOUT:          /* module output    */
                        strDesc = String.Format("%qx {0}", _nAddr);
                        break;
                    case AccessMode.acFLAG:         /* module flag      */
                        strDesc = String.Format("%mx {0}", _nAddr);
                        break;
                    case AccessMode.acREGBIT:       /* processor bit    */
                        strDesc = String.Format("%xl {0}", _nAddr);
                        break;
                    case AccessMode.acREGISTER:     /* processor        */
                        strDesc = String.Format("%vl {0}", _nAddr);
                        break;
                    case AccessMode.acDEFAULT:      /* global variable  */
                        // A zero base means unknown; Refresh is tried once, and a base that is
                        // still 0 afterwards counts as unavailable.
                        if (pContext.GlobalRam == 0) pContext.Refresh();
                        if (pContext.GlobalRam != 0)
                        {
                            // Example: GlobalRam 0x1000 and offset 0x20 give _nAddr 0x1020,
                            // described as "0x00001020".
                            _nAddr += pContext.GlobalRam;
                            strDesc = String.Format("0x{0:x8}", _nAddr);
                            // After this the variable is absolute, so a second CalcAddr takes the
                            // acABSOLUTE branch and only reformats, never adding the base again.
                            _enAccess = AccessMode.acABSOLUTE;
                        }
                        else
                        {
                            // On failure the address becomes -1 and the method returns false,
                            // while strDesc keeps its incoming text.
                            _nAddr = -1;
                            isNoError = false;
                        }
                        break;
                    case AccessMode.acRESIDENT:     /* static variable  */
                        if (pContext.StaticRam == 0) pContext.Refresh();
                        if (pContext.StaticRam != 0)
                        {
                            // The register number is taken from the raw resident offset, so this
                            // call must come before StaticRam is added.
                            nReg = _pVariables._pSymbols.RegisterFromResident((UInt32)_nAddr);
                            strDesc = String.Format("%rl {0}", nReg);
                            _nAddr += pContext.StaticRam;
                            _enAccess = AccessMode.acABSOLUTE;
                        }
                        else
                        {
                            _nAddr = -1;
                            isNoError = false;
                        }
                        break;
                    case AccessMode.acRELATIVE:     /* auto variable    */
                        // Auto variables only exist inside an active frame; a FramePtr of 0 fails
                        // the resolution.
                        if (pContext.FramePtr != 0)
                        {
                            _nAddr += pContext.FramePtr;
                            strDesc = String.Format("0x{0:x8}", _nAddr);
                            _enAccess = AccessMode.acABSOLUTE;
                        }
                        else
                        {
                            _nAddr = -1;
                            isNoError = false;
                        }
                        break;
                    case AccessMode.acREFERENCED:   /* referenced var   */
                        if (pContext.FramePtr != 0)
                        {
                            // _nAddr becomes the address of the reference slot in the frame; the
                            // pointer stored there is read only for the description.
                            _nAddr += pContext.FramePtr;
                            // A 4-byte unmanaged buffer (the size of an Int32) receives the stored
                            // pointer, and it is freed right after formatting.
                            IntPtr phReferencedData = Marshal.AllocHGlobal(Marshal.SizeOf(_nAddr));
                            Jet64DotNet.Jet32.Jet32ReadMemoryEx2(pContext.HInterface,
                                        Jet64DotNet.Jet32.STXCMDOPTDotNet.eSTXtypLONG,
                                        (uint)_nAddr, phReferencedData,
                                        Marshal.SizeOf(_nAddr),
                                        0, 0, 0);
                            // The description shows the referenced target, while _nAddr still
                            // points at the slot, unlike Dereference, which replaces _nAddr with
                            // the read value.
                            strDesc = String.Format("0x{0:x8}", Marshal.ReadInt32(phReferencedData));
                            Marshal.FreeHGlobal(phReferencedData);
                            _enAccess = AccessMode.acABSOLUTE;
                        }
                        else
                        {
                            _nAddr = -1;
                            isNoError = false;
                        }
                        break;
                    case AccessMode.acOBJECTIVE:     /* this pointer   */
                        if (pContext.ThisPtr != 0)
                        {
                            // Object fields are offsets from the current this pointer; a ThisPtr
                            // of 0 fails the resolution.
                            _nAddr += pContext.ThisPtr;
                            strDesc = String.Format("0x{0:x8}", _nAddr);
                            _enAccess = AccessMode.acABSOLUTE;
                        }
                        else
                        {
                            _nAddr = -1;
                            isNoError = false;
                        }
                        break;
                    case AccessMode.acABSOLUTE:     /* absolute address */
                        strDesc = String.Format("0x{0:x8}", _nAddr);
                        break;
                    default:
                        break;
                }

                // The bit suffix is appended for every mode, including failed ones, so a failure
                // with bit 2 still appends ".2" to the caller's text.
                if (_nBit >= 0)
                {
                    strDesc += String.Format(".{0}", _nBit);
                }

                return isNoError;
            }

            // Without a context nothing is changed and the result is false.
            return false;
        }

        /// <summary>
        /// formats the value of a symbol
        /// </summary>
        /// <param name="constSymbol">constant symbol</param>
        /// <returns>formatted constant value</returns>
        private String FormatDefault(Symbol constSymbol)
        {
            // Formats a constant's stored value for display; types not handled below, such as
            // structs, give an empty string.
            StringBuilder strDefault = new StringBuilder();

            switch (constSymbol.Type.SymbolType)
            {
                case SymbolType.otBOOL:
                    // Any non-zero integer reads as True.
                    strDefault.Append(constSymbol.Value.IntValue != 0 ? "True" : "False");
                    break;
                case SymbolType.otBYTE:
                case SymbolType.otWORD:
                case SymbolType.otENUM:
                case SymbolType.otINT8:
                case SymbolType.otINT16:
                case SymbolType.otINT32:
                case SymbolType.otPOINTER:
                    // Signed and enum-like types print IntValue, while DWORD prints UintValue, so
                    // 0xFFFFFFFF shows as 4294967295 and not -1.
                    strDefault.AppendFormat("{0}", constSymbol.Value.IntValue);
                    break;
                case SymbolType.otDWORD:
                    strDefault.AppendFormat("{0}", constSymbol.Value.UintValue);
                    break;
                case SymbolType.otFLOAT:
                case SymbolType.otDOUBLE:
                    strDefault.AppendFormat("{0:g}", constSymbol.Value.DoubleValue);
                    break;
                case SymbolType.otCHAR:
                    // The character code is printed in single quotes, for example 65 gives 'A'.
                    strDefault.AppendFormat("'{0}'", Convert.ToChar(constSymbol.Value.IntValue));
                    break;
                case SymbolType.otSTRING:
                    strDefault.AppendFormat("'{0}'", constSymbol.Value.StringValue);
                    break;
            }

            return strDefault.ToString();
        }
        #endregion // Analyse



        #region Queries
        /// <summary>
        /// Class queries look only at _enClass; IsRef is true for both variable and constant
        /// references.
        /// </summary>
        public Boolean IsVar { get { return _enClass == SymbolClass.ocVAR; } } /* variable */
        public Boolean IsRef { get { return _enClass == SymbolClass.ocVREF || _enClass == SymbolClass.ocCREF; } } /* reference */
        public Boolean IsType { get { return _enClass == SymbolClass.ocTYPE; } } /* type */
        public Boolean IsEnum { get { return _enClass == SymbolClass.ocENUM; } } /* enumeration */
        public Boolean IsConst { get { return _enClass == SymbolClass.ocCONST; } } /* constant */
        public Boolean IsProperty { get { return _enClass == SymbolClass.ocPROPERTY; } } /* property */
        public Boolean IsFunction { get { return _enClass == SymbolClass.ocFUNCTION; } } /* function */
        public Boolean IsParserCall { get { return _enClass == SymbolClass.ocPARSER; } } /* parser function call */
        public Boolean IsSub { get { return _enClass == SymbolClass.ocSUB; } } /* subroutine */
        public Boolean IsTask { get { return _enClass == SymbolClass.ocTASK; } } /* task */
        /* type queries */
        public Boolean IsArray { get { return _pType == null ? false : _pType.IsArray(); } } /* variable components are an array or it is an array itself */
        public Boolean IsObject { get { return _pType == null ? false : _pType.IsObject(); } } /* variable components are an object or it is an object itself  */
        public Boolean IsStruct { get { return _pType == null ? false : _pType.IsStruct(); } } /* variable components are a structure or it is a structure itself  */
        public Boolean IsNumeric { get { return _pType == null ? false : _pType.IsNumeric(); } } /* variable components are an number or it is a number itself */
        public Boolean IsEnumVar { get { return _pType == null ? false : _pType.IsEnum(); } } /* variable components are an enumeration or it is an enumeration itself */
        /// <summary>
        /// Tests whether the raw variable text parses as an Int32, for example "42"; it says
        /// nothing about the variable's type.
        /// </summary>
        public Boolean IsNumericInteger { get { return _pVariables == null? false : Int32.TryParse(_pVariables._strVariable, out _); } } /* variable is an integer */
        public Boolean IsPointer { get { return _pType == null ? false : _pType.IsPointer(); } } /* variable or its components are pointer variables */
        public Boolean IsPointerToArray { get { return _pType == null ? false : _pType.IsPointer() && _pType.BaseType != null && _pType.BaseType.IsArray(); } } /* variable components are a pointer variable to an Array */
        public Boolean IsPointerToStruct { get { return _pType == null ? false : _pType.IsPointer() && _pType.BaseType != null && _pType.BaseType.IsStruct(); } } /* variable components are a pointer variable to a Struct */
        public Boolean IsPointerToObject { get { return _pType == null ? false : _pType.IsPointer() && _pType.BaseType != null && _pType.BaseType.IsObject(); } } /* variable components are a pointer variable to an Object */
        public Boolean IsPointerToInterface { get { return _pType == null ? false : _pType.IsPointer() && _pType.BaseType != null && _pType.BaseType.IsInterface(); } } /* variable components are a pointer variable to an Interface */
        public Boolean IsVolatile { get { return _pType == null ? false : _pType.IsVolatile(); } } /* variable components are volatile or it is volatile itself */
        public Boolean IsInterface { get { return _pType == null ? false : _pType.IsInterface(); } } /* variable components are an interface or it is an interface itself */
        public Boolean IsString { get { return _pType == null ? false : (_pType.IsString() || _pType.IsRegString()); } } /* variable components are a string or it is a string itself */
        /* general access queries */
        public Boolean IsRegister { get { return (_pParent != null && _pParent.IsRegister()) || _enAccess == AccessMode.acREGISTER; } } /* variable is a register */
        public Boolean IsResident { get { return (_pParent != null && _pParent.IsResident()) || _enAccess == AccessMode.acRESIDENT; } } /* variable is resident memory */
        public Boolean IsRegBit { get { return (_pParent != null && _pParent.IsBit()) || _enAccess == AccessMode.acREGBIT; } } /* variable is a register bit */
        public Boolean IsFlag { get { return (_pParent != null && _pParent.IsFlag()) || _enAccess == AccessMode.acFLAG; } } /* variable is a flag */
        public Boolean IsInput { get { return (_pParent != null && _pParent.IsInput()) || _enAccess == AccessMode.acIN; } } /* variable is a input */
        public Boolean IsOutput { get { return (_pParent != null && _pParent.IsOutput()) || _enAccess == AccessMode.acOUT; } } /* variable is a output */
        /// <summary>
        /// Unlike the queries above, this one depends on the parent symbol alone.
        /// </summary>
        public Boolean IsHardware { get { return _pParent != null && _pParent.IsHardware(); } } /* variable is an IO or object field */
        /// <summary>
        /// Alias for _bHasTaskLocaleVar.
        /// </summary>
        public Boolean IsLocalVar { get { return _bHasTaskLocaleVar; } }
        public Boolean IsParentRef { get { return _pParent != null && _pParent.IsReference(); } } /* variable is an IO or object field */
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as (type set and located) or access
        /// in one of the four direct-memory modes.
        /// </summary>
        public Boolean IsDmLocated { get { return _pType != null && _pType.IsLocated() ||
                                                  _enAccess == AccessMode.acDMDP ||
                                                  _enAccess == AccessMode.acDMPTRSP ||
                                                  _enAccess == AccessMode.acDMBIT ||
                                                  _enAccess == AccessMode.acDMPTRSPINDEXED; } } /* variable is DM located (Direct memory access) */
        public Boolean IsLocated { get { return _pType != null && _pType.IsLocated(); } } /* variable is located (at address) */
        public Boolean IsIndirect { get { return _bIndirect; } } /* variable is reference by a pointer */

        /* STRUCTURED queries */
        public Boolean IsVariable { get { return IsVar || IsRef; } }
        /// <summary>
        /// Enumeration members count as constants as well.
        /// </summary>
        public Boolean IsConstant { get { return IsConst || IsEnum; } }
        public Boolean IsNumericConst { get { return IsConst && IsNumeric; } }
        public Boolean IsArrayProperty { get { return IsProperty && IsArray; } } /* field */
        /// <summary>
        /// Returns the stored flag only; no bounds check happens here.
        /// </summary>
        public Boolean IsIndexValid { get { return _bIsIndexValid; } } /* check if index is within array bounds */
        public Boolean IsTimer { get { return _pType == null ? false : _pType.IsTimer(); } } /* variable is a timer */
        /// <summary>
        /// Each comparison with a null _pType is also "not equal", so a variable with no type
        /// counts as primitive.
        /// </summary>
        public Boolean IsPrimitive { get { return _pType?.SymbolType != SymbolType.otSTRING &&
                                                    _pType?.SymbolType != SymbolType.otRSTRING &&
                                                    _pType?.SymbolType != SymbolType.otWSTRING &&
                                                    _pType?.SymbolType != SymbolType.otARRAY &&
                                                    _pType?.SymbolType != SymbolType.otSTRUCT &&
                                                    _pType?.SymbolType != SymbolType.otOBJECT &&
                                                    _pType?.SymbolType != SymbolType.otPOINTER &&
                                                    _pType?.SymbolType != SymbolType.otCONST_POINTER &&
                                                    _pType?.SymbolType != SymbolType.otINTERFACE; } }
        /// <summary>
        /// Enums count as complex here, and pointers count only when their base type is complex; a
        /// null type gives false.
        /// </summary>
        public Boolean IsComplex { get { return _pType?.SymbolType == SymbolType.otARRAY ||
                                    _pType?.SymbolType == SymbolType.otSTRUCT ||
                                    _pType?.SymbolType == SymbolType.otOBJECT ||
                                    _pType?.SymbolType == SymbolType.otINTERFACE ||
                                    _pType?.SymbolType == SymbolType.otENUM ||
                                    (_pType?.SymbolType == SymbolType.otPOINTER && _pType.BaseType.IsComplex()) ||
                                    (_pType?.SymbolType == SymbolType.otCONST_POINTER && _pType.BaseType.IsComplex()); } } /* contains array, struct or object */

        /// <summary>
        /// A located type is measured by its base type, so a located BOOL gives 1; no type, and
        /// types not listed such as strings, give 32.
        /// </summary>
        public Int32 BitWidth { get  { if (_pType == null) return 32;
                                       switch (_pType.SymbolType == SymbolType.otLOCATED ? _pType.BaseType.SymbolType : _pType.SymbolType)
                                       {
                                           case SymbolType.otBIT:
                                           case SymbolType.otBOOL: return 1;
                                           case SymbolType.otCHAR:
                                           case SymbolType.otBYTE:
                                           case SymbolType.otINT8: return 8;
                                           case SymbolType.otWORD:
                                           case SymbolType.otINT16: return 16;
                                           case SymbolType.otENUM:
                                           case SymbolType.otDWORD:
                                           case SymbolType.otINT32:
                                           case SymbolType.otFLOAT:
                                           case SymbolType.otPOINTER: return 32;
                                           case SymbolType.otDOUBLE:
                                           case SymbolType.otQWORD:
                                           case SymbolType.otINT64: return 64;
                                           default: return 32;
                                       }
              } } /* contains number of bits */


        /// <summary>
        /// The field symbol's id wins over the parent's; -1 means neither is set.
        /// </summary>
        public int GetSymbolID()
        {
            if (_pField != null)
            {
                return _pField.SymId;
            }
            else if (_pParent != null)
            {
                return _pParent.SymId;
            }
            return -1;
        }

        /// <summary>
        /// For a pointer to an array the offset comes from the pointed-to array type; anything else
        /// gives 0.
        /// </summary>
        public Int32 GetArrayOffset()
        {
            if (IsArray)
            {
                return _pType.Offset;
            }
            else if (IsPointerToArray)
            {
                return _pType.BaseType.Offset;
            }
            return 0;
        }
        /// <summary>
        /// Length of the array, or of the array a pointer points to; 0 for other types.
        /// </summary>
        public Int32 GetArraySize()
        {
            if (IsArray)
            {
                return _pType.Length;
            }
            else if (IsPointerToArray)
            {
                return _pType.BaseType.Length;
            }
            return 0;
        }

        /// <summary>
        /// Example: start 2 and end 5 give "[2..5]".
        /// </summary>
        public String GetRangeDescription()
        {
            return "[" + _nRangeStart.ToString() + ".." + _nRangeEnd.ToString() + "]";
        }

        /// <summary>
        /// returns variablen parent symbol
        /// </summary>
        /// <returns></returns>
        public Symbol GetParent()
        {
            return this._pParent;
        }
        /// <summary>
        /// Lists the enumerators in parentheses, showing an explicit value only when it breaks the
        /// implicit count from 0. Example: A=0, B=1, C=5, D=6 gives "(A, B, C = 5, D)".
        /// </summary>
        public String GetEnumList()
        {
            StringBuilder strDesc = new StringBuilder();

            if (_pType.IsEnum() && _pType.Fields != null)
            {
                Boolean bTail = false;
                Symbol pEnum = _pType.Fields._pFirst;
                // An enum with an empty field list is instead read from its Link chain, and that
                // walk stops at the first symbol that is not an enumerator.
                if (pEnum.IsTail() && _pType.Link != null)
                {
                    pEnum = _pType.Link;
                    bTail = true;
                }
                Int32 nValue = 0;

                strDesc.Append("(");
                while ((!bTail && !pEnum.IsTail()) ||
                       (bTail && pEnum.IsEnum()))
                {
                    strDesc.Append(pEnum.Name);
                    // nValue tracks the value the next enumerator would get implicitly; a mismatch
                    // prints "= value" and restarts the count from there.
                    if (pEnum.Value.IntValue != nValue)
                    {
                        strDesc.Append(" = " + Convert.ToString(pEnum.Value.IntValue));
                        nValue = (Int32)pEnum.Value.IntValue;
                    }
                    strDesc.Append(", ");

                    pEnum = pEnum.Next;
                    nValue += 1;
                }
                strDesc.Append(")");
                // Drops the separator left behind by the last enumerator.
                strDesc.Replace(", )", ")");
            }
            return strDesc.ToString();
        }
        /// <summary>
        /// Builds the core access line, for example "ACCESS acABSOLUTE, TYPE otINT32, ADDR 4096";
        /// enum values are printed by name.
        /// </summary>
        public String GetAccessInfo()
        {
            StringBuilder strDesc = new StringBuilder();

            /* variable access and execution info */
            strDesc.AppendFormat("{0} {1}", Variable.szACCESS, _enAccess);
            // When no type is set, the zero value of SymbolType is printed.
            strDesc.AppendFormat(", {0} {1}", Variable.szTYPE, _pType != null ? (SymbolType)_pType.SymbolType : 0);
            strDesc.AppendFormat(", {0} {1}", Variable.szADDR, _nAddr);
            // A bit access appends ".bit" to the address and reports _nByte as SIZE, for example
            // "ADDR 12.3, SIZE 1".
            if (_nBit >= 0)
            {
                strDesc.AppendFormat(".{0}", _nBit);
                strDesc.AppendFormat(", {0} {1}", /* the bitsize */ szSIZE, _nByte);
            }
            if (_pType != null && _pType.IsAnyString())
            {
                strDesc.AppendFormat(", {0} {1}", Variable.szSTRLEN, _pType.Length);
            }
            // Bit-field enums get no ENUM list; other enums append GetEnumList's output.
            if (_pType != null && _pType.IsEnum() && !_pType.IsEnumBits())
            {
                strDesc.AppendFormat(", {0} {1}", Variable.szENUM, GetEnumList());
            }
            return strDesc.ToString();
        }
        /// <summary>
        /// Describes the property getter as "\"prototype\", ID n, SIZE m" plus INDEX for indexed
        /// properties; the result is empty without a getter.
        /// </summary>
        public String GetGetterDesc()
        {
            StringBuilder strDesc = new StringBuilder();

            if (_pGet != null)
            {
                int nOffset = 0;
                String strProp = _pGet.GetParamDesc(ref nOffset);
                // The first symbol of the getter's scope supplies the size (GetterType reads its
                // type too), and the symbol after it is the index when it is a parameter.
                Symbol pGetThis = _pGet.Scope._pFirst;
                Symbol pIndex = pGetThis.Next;
                Int32 nType = pGetThis.Type.MemSize;
                Int32 nInvoke = _pGet.Addr;
                // Virtual and abstract getters are identified by their Invoke slot rather than by
                // their address.
                if (_pGet.IsVirtual() || _pGet.IsAbstract())
                {
                    nInvoke = _pGet.Invoke;
                }

                /* property prototype */
                strDesc.AppendFormat("\"{0}\"", strProp);
                strDesc.AppendFormat(", {0} {1}", /* the index for the virtual table function lookup */szID, nInvoke);
                strDesc.AppendFormat(", {0} {1}", /* the typesize */szSIZE, nType);
                // INDEX is added only when the getter takes an index parameter; its value is this
                // variable's _nIndex.
                if (pIndex.IsParam())
                {
                    strDesc.AppendFormat(", {0} {1}", /* index valid only for array variables */Variable.szINDEX, _nIndex);
                }
            }
            return strDesc.ToString();
        }
        /// <summary>
        /// Type of the first symbol in the getter's scope, or otVOID when there is no getter.
        /// </summary>
        public SymbolType GetterType
        {
            get
            {
                if (_pGet != null)
                {
                    return _pGet.Scope._pFirst.Type.SymbolType;
                }
                return SymbolType.otVOID;
            }
        }
        /// <summary>
        /// Setter counterpart of GetGetterDesc; SIZE here is the size of the new-value parameter.
        /// </summary>
        public String GetSetterDesc()
        {
            StringBuilder strDesc = new StringBuilder();

            if (_pSet != null)
            {
                int nOffset = 0;
                String strProp = _pSet.GetParamDesc(ref nOffset);
                Symbol pSetThis  = _pSet.Scope._pFirst;
                Symbol pIndex    = pSetThis.Next;
                // With only one parameter after the first scope symbol, that parameter is the new
                // value; when a further parameter follows, the first is the index and the second
                // is the new value.
                Symbol pNewValue = pSetThis.Next;
                if (pIndex.Next.IsParam())
                {
                    pNewValue = pIndex.Next;
                }
                else
                {
                    pIndex = null;
                }
                // Example: an indexed DINT setter takes SIZE from the symbol after the index; an
                // unindexed one takes it from the symbol right after the first.
                Int32 nType = pNewValue.Type.MemSize;
                Int32 nInvoke = _pSet.Addr;
                if (_pSet.IsVirtual() || _pSet.IsAbstract())
                {
                    nInvoke = _pSet.Invoke;
                }

                /* property prototype */
                strDesc.AppendFormat("\"{0}\"", strProp);
                strDesc.AppendFormat(", {0} {1}", /* the index for the virtual table function lookup */szID, nInvoke);
                strDesc.AppendFormat(", {0} {1}", /* the typesize */szSIZE, nType);
                if (pIndex != null)
                {
                    strDesc.AppendFormat(", {0} {1}", /* index valid only for array variables */Variable.szINDEX, _nIndex);
                }
            }
            return strDesc.ToString();
        }
        /// <summary>
        /// Combines the access line with "GET{...}" and "SET{...}" sections; the doubled braces in
        /// the format produce literal braces around each accessor description.
        /// </summary>
        public String GetPropertyInfo()
        {
            StringBuilder strDesc = new StringBuilder();

            strDesc.Append(GetAccessInfo());
            if (_pGet != null)
            {
                strDesc.AppendFormat(", {0}{{{1}}}", szGET, GetGetterDesc());
            }
            if (_pSet != null)
            {
                strDesc.AppendFormat(", {0}{{{1}}}", szSET, GetSetterDesc());
            }

            return strDesc.ToString();
        }
        public String GetFunctionDesc()
        {
            StringBuilder strDesc = new StringBuilder();

            /* used for function overloading */
            if (_pField == null && _pParent != null && _pParent.IsFunction())
            {
                // Side effect: a function reached only through _pParent is stored in _pField and
                // stays there after the call.
                _pField = _pParent;
            }

            // Subs are described here, whereas the parameter helpers below only accept functions.
            if (_pField != null && (_pField.IsFunction() || _pField.IsSub()))
            {
                // The first scope symbol is the result; parameters follow it until the tail
                // marker, and non-parameter scope symbols such as locals are skipped.
                Symbol pResult = _pField.Scope._pFirst;
                Symbol pParam = pResult.Next;

                if (_pClass != null)
                {
                    strDesc.AppendFormat("{0}.", _pClass.Name);
                }
                strDesc.AppendFormat("{0}(", _pField.Name);
                while (!pParam.IsTail())
                {
                    if (pParam.IsParam())
                    {
                        // Reference parameters get a "const ref " or "ref " prefix, for example
                        // "ref x: INT".
                        if (pParam.IsConstReference())
                        {
                            strDesc.Append("const ref ");
                        }
                        else if (pParam.IsVarReference())
                        {
                            strDesc.Append("ref ");
                        }
                        // A parameter without a type prints its name alone, with no ": type".
                        if (pParam.Type.IsVoid())
                        {
                            strDesc.AppendFormat("{0}", pParam.Name);
                        }
                        else
                        {
                            strDesc.AppendFormat("{0}: {1}", pParam.Name, pParam.Type.Name);
                        }

                        // A typed pointer adds its target, for example "p: POINTER To MyStruct";
                        // pointers to void get no suffix.
                        if (pParam.Type != null && pParam.Type.SymbolType == SymbolType.otPOINTER 
                            && pParam.Type.BaseType != null && !pParam.Type.BaseType.IsVoid())
                        {
                            strDesc.AppendFormat(" To {0}", pParam.Type.BaseType.Name);
                        }

                        if (pParam.IsDefault())
                        {
                            Boolean bFound = false;

                            // A default value that matches one of the symbol table's named default
                            // strings (compared as a number through DefaultString's == operator)
                            // is shown by that name instead of by its number.
                            foreach (DefaultString strDefault in _pVariables._pSymbols.GetDefaultStrings())
                            {
                                double defaultValue;
                                if (pParam.Type.IsFloating())
                                {
                                    // Floating parameters compare their double value and all
                                    // others their integer value, so a matching name needs the
                                    // right representation.
                                    defaultValue = pParam.Value.DoubleValue;
                                }
                                else
                                {
                                    defaultValue = pParam.Value.IntValue;
                                }
                                if (strDefault == defaultValue)
                                {
                                    strDesc.Append(" ");
                                    strDesc.Append(strDefault);
                                    bFound = true;
                                    break;
                                }
                            }
                            if (!bFound)
                            {
                                // Without a named match the raw default is shown, for example "n:
                                // INT := 5".
                                strDesc.AppendFormat(" := {0}", FormatDefault(pParam));
                            }
                        }

                        strDesc.Append(", ");
                    }
                    pParam = pParam.Next;
                }
                // Closes with the result type, giving for example "Obj.Fn(a: INT, b: BOOL): DINT";
                // the Replace removes the trailing separator after the last parameter.
                strDesc.AppendFormat("): {0}", pResult.Type.Name);
                strDesc.Replace(", )", ")");
            }
            return strDesc.ToString();
        }
        /// <summary>
        /// One line per overload, separated by "\n", with this variable's own function first.
        /// </summary>
        public String GetOverloadedFunctionDesc()
        {
            StringBuilder strDesc = new StringBuilder();

            /* variable holds function */
            strDesc.Append(GetFunctionDesc());

            // GetFunctionDesc has already run, so a function taken from _pParent is in _pField
            // before its overload list is read.
            Symbol pThis = _pField;
            foreach (Symbol pOverload in _pField.Overloads)
            {
                if (pOverload != pThis)
                {
                    // GetFunctionDesc always describes _pField, so each overload is swapped in
                    // briefly and the original is restored after the loop.
                    _pField = pOverload;
                    strDesc.Append("\n");
                    strDesc.Append(GetFunctionDesc());
                }
            }
            _pField = pThis;

            return strDesc.ToString();
        }
        /// <summary>
        /// Returns the enumerator list of the enum-typed parameter at position nIndex, with the
        /// enum's name in the out parameter; the result is empty if that position is not an enum
        /// parameter.
        /// </summary>
        public String GetFunctionParameterEnumDescAt(int nIndex, out String strFunctionParameterEnumName)
        {
            strFunctionParameterEnumName = String.Empty;
            StringBuilder strDesc = new StringBuilder();

            /* used for function overloading */
            if (_pField == null && _pParent != null && _pParent.IsFunction())
            {
                _pField = _pParent;
            }

            if (_pField != null && _pField.IsFunction())
            {
                Symbol pResult = _pField.Scope._pFirst;
                Symbol pParam = pResult.Next;
                // The position counts every scope symbol after the result, parameter or not, so
                // index 0 is the first symbol after the result.
                int nParameterIndex = 0;

                while (!pParam.IsTail())
                {
                    if (pParam.IsParam() && pParam.Type != null &&
                        pParam.Type.IsEnum() && nParameterIndex == nIndex)
                    {
                        // The name is reported even when the enum has no field list and the list
                        // itself stays empty.
                        strFunctionParameterEnumName = pParam.Type.Name.GetIdent();
                        if (pParam.Type.Fields == null)
                            break;
                        Symbol pEnum;
                        Int32 nValue;
                        pEnum = pParam.Type.Fields._pFirst;
                        nValue = 0;
                        strDesc.Append("(");
                        // Same implicit-count rule as GetEnumList, but names pass through GetIdent
                        // and no Link chain is followed.
                        while (!pEnum.IsTail())
                        {
                            strDesc.Append(pEnum.Name.GetIdent());
                            if (pEnum.Value.IntValue != nValue)
                            {
                                strDesc.Append(" = " + pEnum.Value.IntValue.ToString());
                                nValue = (Int32)pEnum.Value.IntValue;
                            }
                            strDesc.Append(", ");

                            pEnum = pEnum.Next;
                            nValue += 1;
                        }
                        strDesc.Append(")");
                        strDesc.Replace(", )", ")");
                        break;
                    }
                    pParam = pParam.Next;
                    nParameterIndex += 1;
                }
            }
            return strDesc.ToString();
        }
        /// <summary>
        /// Returns one "name: TypeName" entry per typed parameter, followed by the default when
        /// there is one; for example "n: INT 5" or "n: INT" plus a named default.
        /// </summary>
        public List<string> GetFunctionParameters() 
        {
            List<string> arrParams = new List<string>();

            /* used for function overloading */
            if (_pField == null && _pParent != null && _pParent.IsFunction())
            {
                _pField = _pParent;
            }

            if (_pField != null && _pField.IsFunction())
            {
                Symbol pParam = _pField.Scope._pFirst.Next;

                while (!pParam.IsTail())
                {
                    if (pParam.IsParam() && pParam.Type != null)
                    {
                        StringBuilder strDesc = new StringBuilder();
                        if (pParam.IsDefault())
                        {
                            Boolean bFound = false;

                            foreach (DefaultString strDefault in _pVariables._pSymbols.GetDefaultStrings())
                            {
                                double defaultValue;
                                if (pParam.Type.IsFloating())
                                {
                                    defaultValue = pParam.Value.DoubleValue;
                                }
                                else
                                {
                                    defaultValue = pParam.Value.IntValue;
                                }
                                if (strDefault == defaultValue)
                                {
                                    strDesc.Append(" ");
                                    strDesc.Append(strDefault.GetDefaultString());
                                    bFound = true;
                                    break;
                                }
                            }
                            if (!bFound)
                            {
                                // Unlike GetFunctionDesc, no ":=" is inserted before a raw
                                // default.
                                strDesc.AppendFormat(" {0}", FormatDefault(pParam));
                            }
                        }
                        arrParams.Add(pParam.Name + ": " + pParam.Type.GetName() + strDesc);
                    }
                    pParam = pParam.Next;
                }
            }
            return arrParams;
        }
        /// <summary>
        /// The numeric values are the member positions starting at 0; GetStructMembers hands them
        /// to callers as plain ints, so reordering changes what callers receive.
        /// </summary>
        private enum TINTELLISENSE_KIND 
        {
            intelliNONE = 0,
            intelliAPPLICATION,
            intelliKEYWORD,
            intelliMACRO,
            intelliFUNCTION,
            intelliSUB,
            intelliLABEL,
            intelliENUM,
            intelliCONST,
            intelliTYPE,
            intelliSTRUCT,
            intelliVAR,
            intelliVAR_ARRAY,
            intelliVAR_STRUCT,
            intelliVAR_FIELD,
            intelliKEYWORD_OLD,
            intelliWIZARD,
            intelliSNIPPET,
            intelliPROPERTY_READONLY,
            intelliPROPERTY,
            intelliLAST
        };
        /**
         * Map symbol kind to intellisense
         * 
         * \param[in]   enKind  List of symbol kinds (ST symbols)
         * \return              List of intellisense kinds
         */
        private TINTELLISENSE_KIND TranslateIntellisenseKind(SymbolClass enKind, SymbolType enType) 
        {
            TINTELLISENSE_KIND enIntellisense = TINTELLISENSE_KIND.intelliNONE;

            // Tasks share the function kind, and fields share the variable kind; a struct type is
            // used only when the class matched nothing, otherwise the kind is intelliNONE.
            Boolean bFound = true;
            switch (enKind)
            {
                case SymbolClass.ocCONST:    enIntellisense = TINTELLISENSE_KIND.intelliCONST; break;
                case SymbolClass.ocENUM:     enIntellisense = TINTELLISENSE_KIND.intelliENUM; break;
                case SymbolClass.ocTYPE:     enIntellisense = TINTELLISENSE_KIND.intelliTYPE; break;
                case SymbolClass.ocTASK:
                case SymbolClass.ocFUNCTION: enIntellisense = TINTELLISENSE_KIND.intelliFUNCTION; break;
                case SymbolClass.ocSUB:      enIntellisense = TINTELLISENSE_KIND.intelliSUB; break;
                case SymbolClass.ocVAR:      enIntellisense = TINTELLISENSE_KIND.intelliVAR; break;
                case SymbolClass.ocFIELD:    enIntellisense = TINTELLISENSE_KIND.intelliVAR; break;
                case SymbolClass.ocPROPERTY: enIntellisense = TINTELLISENSE_KIND.intelliPROPERTY; break;
                default:
                    bFound = false;
                    break;
            }
            if (!bFound && enType == SymbolType.otSTRUCT)
            {
                enIntellisense = TINTELLISENSE_KIND.intelliSTRUCT; 
            }
            return enIntellisense;
        }

        /// <summary>
        /// Fills three parallel lists for completion: each member adds a name, a kind and a
        /// formatted description at the same index, so the lists always keep equal length.
        /// </summary>
        public void GetStructMembers(List<string> arrStructMembers,
                                     List<int> arrIntellisenseKind,
                                     List<string> arrDescriptions)
        {
            // Earlier contents are discarded, so the lists hold only this call's result.
            arrStructMembers.Clear();
            arrIntellisenseKind.Clear();
            arrDescriptions.Clear();

            bool bIsEnum = false;
            // Objects, interfaces, structs and enums list members directly; pointers and arrays
            // qualify only when their base type is an object or a struct.
            Boolean bIsStruct = IsObject || IsInterface || IsStruct || _pType.IsEnum();
            // Also include items from base object
            if (!bIsStruct && (IsPointer || _pType.IsArray()))
            {
                // If pointer to stuct or object also list members of base type
                if (_pType.BaseType != null && (_pType.BaseType.IsObject() || _pType.BaseType.IsStruct()))
                {
                    bIsStruct = true;
                }
            }
            if (bIsStruct)
            {
                Type pTheType = _pType;
                // For pointers and arrays the members come from the element or target type, not
                // from the pointer type.
                if (IsPointer || pTheType.IsArray())
                {
                    pTheType = pTheType.BaseType;
                }

                /* thats a structured type */
                if (pTheType != null && pTheType.Fields != null && pTheType.Fields._pFirst != null)
                {
                    Symbol pField = pTheType.Fields._pFirst;
                    bIsEnum = false;
                    // An enum with an empty field list is listed from its Link chain, and then
                    // only enumerator symbols are taken.
                    if (pField.IsTail() && pTheType.IsEnum())
                    {
                        pField = pTheType.Link;
                        bIsEnum = true;
                    }

                    while (pField != null && !pField.IsTail())
                    {
                        /* member is visible */
                        if (pField.IsIntellisense())
                        {
                            /* but not if its an enumeration representation */
                            if (!bIsEnum || pField.IsEnum())
                            {
                                /* whats needed */
                                if ((IsType && pField.IsType())
                                    || (!IsType && !pField.IsType() || pField.IsEnum()))
                                {
                                    // A type variable lists only type members, a value lists only
                                    // non-type members, and enumerators pass in both cases.
                                    StringBuilder strDesc = new StringBuilder();

                                    strDesc.Append(pField.Name.GetIdent());

                                    arrStructMembers.Add(pField.Name.GetIdent());
                                    SymbolClass enClass = pField.Class;
                                    SymbolType enType = pField.Type.SymbolType;
                                    arrIntellisenseKind.Add((int)TranslateIntellisenseKind(enClass, enType));
                                    arrDescriptions.Add(_pVariables._pSymbols.FormatSTXSymbol(pField));

                                    // Every other overload gets its own entry named like "Fn
                                    // (overload 1)", counting from 1 in overload order.
                                    if (pField.IsFunction() && pField.Overloads.Count > 0)
                                    {
                                        int nOverload = 0;
                                        foreach (Symbol pOverload in pField.Overloads)
                                        {
                                            if (pOverload != pField)
                                            {
                                                strDesc.Clear();
                                                strDesc.Append(pOverload.Name.GetIdent());
                                                nOverload++;
                                                strDesc.AppendFormat(" (overload {0})", nOverload);
                                                arrStructMembers.Add(strDesc.ToString());
                                                enClass = pOverload.Class;
                                                enType = pOverload.Type.SymbolType;
                                                arrIntellisenseKind.Add((int)TranslateIntellisenseKind(enClass, enType));
                                                arrDescriptions.Add(_pVariables._pSymbols.FormatSTXSymbol(pOverload));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        pField = pField.Next;
                    }

                    // If variable is object or interface also add member of base type(s)
                    if (pTheType.IsObject() || pTheType.IsInterface())
                    {
                        // Walks up the inheritance chain until a void base; at each level the
                        // direct base and the current type's interfaces are scanned.
                        while (pTheType.BaseType.IsVoid() == false)
                        {
                            List<Type> interfaces = new Types();
                            interfaces.Add(pTheType.BaseType);
                            if (pTheType.Interfaces != null)
                            {
                                interfaces.AddRange(pTheType.Interfaces);
                            }
                            for (int nIf = 0; nIf < interfaces.Count; nIf++)
                            {
                                Type ifType = interfaces[nIf];
                                if (ifType != null && !ifType.IsVoid())
                                {
                                    /* member list */
                                    pField = ifType.Fields._pFirst;
                                    /* symbols are ordered alphabetically */
                                    while (pField != null && !pField.IsTail())
                                    {
                                        /* member is visible */
                                        if (pField.IsIntellisense())
                                        {
                                            Boolean bAdd = true;
                                            // Virtual members already listed under the same name
                                            // (ignoring case) are skipped, so an override shows
                                            // once; non-virtual members are added even if the name
                                            // repeats.
                                            if (pField.IsVirtual())
                                            {
                                                for (int i = 0; i < arrStructMembers.Count; i++)
                                                {
                                                    if (String.Compare(arrStructMembers[i], pField.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
                                                    {
                                                        bAdd = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (bAdd)
                                            {
                                                arrStructMembers.Add(pField.Name.GetIdent());
                                                SymbolClass enClass = pField.Class;
                                                SymbolType enType = pField.Type.SymbolType;
                                                arrIntellisenseKind.Add((int)TranslateIntellisenseKind(enClass, enType));
                                                arrDescriptions.Add(_pVariables._pSymbols.FormatSTXSymbol(pField));
                                            }
                                        }
                                        pField = pField.Next;
                                    }
                                }
                            }
                            // The helper list is rebuilt on every level, so interfaces of lower
                            // levels are not scanned again.
                            interfaces.Clear();
                            pTheType = pTheType.BaseType;
                        }
                    }
                }
            }
            // For a task, the visible symbols of its scope are appended after any struct members.
            if (IsTask && _pParent != null && _pParent.Scope != null)
            {
                Symbol pField = _pParent.Scope._pFirst;
                /* symbols are ordered alphabetically */
                while (pField != null && !pField.IsTail())
                {
                    /* member is visible */
                    if (pField.IsIntellisense())
                    {
                        arrStructMembers.Add(pField.Name.GetIdent());
                        SymbolClass enClass = pField.Class;
                        SymbolType enType = pField.Type.SymbolType;
                        arrIntellisenseKind.Add((int)TranslateIntellisenseKind(enClass, enType));
                        arrDescriptions.Add(_pVariables._pSymbols.FormatSTXSymbol(pField));
                    }
                    pField = pField.Next;
                }
            }
        }

        /// <summary>
        /// Symbol-returning twin of GetStructMembers; it skips names and kinds but uses wider
        /// selection rules.
        /// </summary>
        public void GetStructElements(List<Symbol> arrStructElements)
        {
            arrStructElements.Clear();

            bool bIsEnum = false;
            // Unlike GetStructMembers, pointers and arrays to enums qualify too.
            Boolean bIsStruct = IsObject || IsInterface || IsStruct || _pType.IsEnum();
            // Also include items from base object
            if (!bIsStruct && (IsPointer || _pType.IsArray()))
            {
                // If pointer to stuct or object also list members of base type
                if (_pType.BaseType != null && 
                   (_pType.BaseType.IsObject() || _pType.BaseType.IsStruct() || _pType.BaseType.IsEnum()))
                {
                    bIsStruct = true;
                }
            }
            if (bIsStruct)
            {
                Type pTheType = _pType;
                if (IsPointer || pTheType.IsArray())
                {
                    pTheType = pTheType.BaseType;
                }
                /* thats a structured type */
                if (pTheType != null && pTheType.Fields != null && pTheType.Fields._pFirst != null)
                {
                    Symbol pField = pTheType.Fields._pFirst;
                    bIsEnum = false;
                    if (pField.IsTail() && pTheType.IsEnum())
                    {
                        pField = pTheType.Link;
                        bIsEnum = true;
                    }

                    while (pField != null && !pField.IsTail())
                    {
                        /* member is visible */
                        if (pField.IsIntellisense())
                        {
                            /* but not if its an enumeration representation */
                            if (!bIsEnum || pField.IsEnum())
                            {
                                /* whats needed */
                                if ((IsType && pField.IsType())
                                    || (!IsType && !pField.IsType() || pField.IsEnum())
                                    || (IsObject && (pField.IsMemberFunction() || pField.IsField() || 
                                                     ( pField.IsVar() && pField.IsGlobal() )))
                                    )
                                {
                                    // Besides the rules of GetStructMembers, an object also
                                    // accepts member functions, fields and global variables among
                                    // its members.
                                    StringBuilder strDesc = new StringBuilder();

                                    strDesc.Append(pField.Name.GetIdent());

                                    arrStructElements.Add(pField);

                                    if (pField.IsFunction() && pField.Overloads.Count > 0)
                                    {
                                        int nOverload = 0;
                                        foreach (Symbol pOverload in pField.Overloads)
                                        {
                                            if (pOverload != pField)
                                            {
                                                strDesc.Clear();
                                                strDesc.Append(pOverload.Name.GetIdent());
                                                nOverload++;
                                                strDesc.AppendFormat(" (overload {0})", nOverload);
                                                // Overloads are added as their own symbols; the
                                                // label built in strDesc does not reach the result.
                                                arrStructElements.Add(pOverload);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        pField = pField.Next;
                    }

                    // If variable is object or interface also add member of base type(s)
                    if (pTheType.IsObject() || pTheType.IsInterface())
                    {
                        while (pTheType.BaseType.IsVoid() == false)
                        {
                            List<Type> interfaces = new Types();
                            interfaces.Add(pTheType.BaseType);
                            if (pTheType.Interfaces != null)
                            {
                                interfaces.AddRange(pTheType.Interfaces);
                            }
                            for (int nIf = 0; nIf < interfaces.Count; nIf++)
                            {
                                Type ifType = interfaces[nIf];
                                if (ifType != null && !ifType.IsVoid())
                                {
                                    /* member list */
                                    pField = ifType.Fields._pFirst;
                                    /* symbols are ordered alphabetically */
                                    while (pField != null && !pField.IsTail())
                                    {
                                        /* member is visible */
                                        if (pField.IsIntellisense())
                                        {
                                            Boolean bAdd = true;
                                            // Duplicate detection compares identifiers of symbols
                                            // already collected, ignoring case, and applies only
                                            // to virtual members.
                                            if (pField.IsVirtual())
                                            {
                                                for (int i = 0; i < arrStructElements.Count; i++)
                                                {
                                                    if (String.Compare(arrStructElements[i].Name.GetIdent(), pField.Name.GetIdent(), StringComparison.OrdinalIgnoreCase) == 0)
                                                    {
                                                        bAdd = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (bAdd)
                                            {
                                                arrStructElements.Add(pField);
                                            }
                                        }
                                        pField = pField.Next;
                                    }
                                }
                            }
                            interfaces.Clear();
                            pTheType = pTheType.BaseType;
                        }
                    }
                }
            }
            if (IsTask && _pParent != null && _pParent.Scope != null)
            {
                Symbol pField = _pParent.Scope._pFirst;
                /* symbols are ordered alphabetically */
                while (pField != null && !pField.IsTail())
                {
                    /* member is visible */
                    if (pField.IsIntellisense())
                    {
                        arrStructElements.Add(pField);
                    }
                    pField = pField.Next;
                }
            }
        }

        /// <summary>
        /// dereferences a pointer-, property- or reference variable
        /// </summary>
        /// <param name="context">execution context</param>
        /// <returns>false if not dereferencable</returns>
        public Boolean Dereference(Context pContext = null)
        {
            // Follows one level of indirection for pointers, references, interfaces and indirect
            // numerics, updating address, access and type in place; it returns true whenever the
            // variable is of a dereferencable kind, even if the read failed.
            Value uTmp = new Value();
            String strDesc = String.Empty;

            // With a context, reading is attempted only when the base that the current mode needs
            // (frame or this pointer) is non-zero; with no context at all, reading is always
            // attempted.
            var isPointer = pContext == null ||
                            (_enAccess != AccessMode.acRELATIVE || pContext.FramePtr != 0) &&
                            (_enAccess != AccessMode.acOBJECTIVE || pContext.ThisPtr != 0) &&
                            (_enAccess != AccessMode.acREFERENCED || pContext.FramePtr != 0);

            if (IsPointer)  /* pointer types need */
            {
                // Cleared first so that a failed read leaves it false.
                _bIsDereferenced = false;
                /* the contents of the storage */
                if (isPointer && Jet32Value.ReadValue(this, pContext, ref uTmp, ref strDesc))
                {
                    // IsVolatile still sees the pointer type here, because _pType is replaced only
                    // after the read.
                    _enAccess = IsVolatile ? AccessMode.acVOLATILE : AccessMode.acABSOLUTE;
                    _enClass = SymbolClass.ocVAR;
                    // The pointer value read from storage becomes the new address, for example a
                    // stored 0x2000 yields _nAddr 0x2000.
                    _nAddr = (Int32)uTmp.UintValue;
                    _bIsDereferenced = true;
                    // A zero pointer is still applied, but it is flagged so that callers can avoid
                    // reading through it.
                    if (_nAddr == 0)
                    {
                        _bHasNullPointer = true;
                    }
                }
                else if (pContext != null && pContext.IsConnected())
                {
                    // A failed read is only recorded as a request failure when the context reports
                    // a connection.
                    _bRequestFailed = true;
                }

                // The type moves to the target even when the read failed, so the variable
                // describes the target either way; a pointer to a pointer needs another call.
                _pType = _pType.BaseType;
                _bHasPointerOrProperty = true;

                if (_pType.SymbolType == SymbolType.otSTRUCT ||
                    _pType.SymbolType == SymbolType.otARRAY)
                {
                    _bWasPointerToStructOrArray = true;
                }

                return true;
            }

            // A reference parameter holds the address of its target in the frame slot, so the slot
            // is read and the target address replaces _nAddr.
            if (IsParentRef && _enAccess == AccessMode.acREFERENCED) /* reference needs */
            {
                /* the contents of the storage */
                if (isPointer)
                {
                    if (pContext != null)
                    {
                        _nAddr += pContext.FramePtr;
                        IntPtr phReferencedData = Marshal.AllocHGlobal(Marshal.SizeOf(_nAddr));
                        // Reads 4 bytes (the size of an Int32) as a long from FramePtr plus
                        // offset; a zero return keeps the slot address.
                        if (Jet64DotNet.Jet32.Jet32ReadMemoryEx2(pContext.HInterface,
                                        Jet64DotNet.Jet32.STXCMDOPTDotNet.eSTXtypLONG,
                                        (uint)_nAddr, phReferencedData,
                            Marshal.SizeOf(_nAddr), /* Count as int!!! */
                                        0, 0, 0) != 0)
                        {
                            _nAddr = Marshal.ReadInt32(phReferencedData);
                        }
                        else if (pContext.IsConnected())
                        {
                            _bRequestFailed = true;
                        }
                        Marshal.FreeHGlobal(phReferencedData);
                        // The access becomes absolute even when the read failed; without a context
                        // nothing changes, but the result is still true.
                        _enAccess = AccessMode.acABSOLUTE;
                    }
                }
                else if (pContext != null && pContext.IsConnected())
                {
                    _bRequestFailed = true;
                }
                return true;
            }

            // Interfaces keep their type; only the address becomes the stored object address.
            if (IsInterface) /* interfaces need */
            {
                /* the contents of the storage */
                if (isPointer && 
                    Jet32Value.ReadValue(this, pContext, ref uTmp, ref strDesc))
                {
                    _enAccess = AccessMode.acABSOLUTE;
                    _enClass = SymbolClass.ocVAR;
                    _nAddr = (Int32)uTmp.UintValue;
                    if (_nAddr == 0)
                    {
                        _bHasNullPointer = true;
                    }
                }
                else if (pContext != null && pContext.IsConnected())
                {
                    _bRequestFailed = true;
                }
                return true;
            }

            // An indirect numeric stores a register number; the value read becomes the register
            // address, for example a read of 100 gives register 100, which CalcAddr describes as
            // "%vl 100".
            if (IsNumeric && IsIndirect)
            {
                Symbols pSymbols = _pVariables._pSymbols;
                if (isPointer && Jet32Value.ReadValue(this, pContext, ref uTmp, ref strDesc, true))
                {
                    _enAccess = AccessMode.acREGISTER;
                    _enClass = SymbolClass.ocVAR;
                    _nAddr = (Int32)uTmp.UintValue;
                    _bIndirect = false;
                    if (_nAddr == 0)
                    {
                        _bHasNullPointer = true;
                    }
                }
                else if (pContext != null && pContext.IsConnected())
                {
                    _bRequestFailed = true;
                }
                // The register is treated as a 32-bit integer whatever the declared numeric type
                // was.
                _pType = pSymbols._int32Type;

                return true;
            }

            // Located variables already have their address, so there is nothing to follow.
            if (IsLocated)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Parses text into a Value for the variable's type, or for forcedType. addValue is added
        /// afterwards (or sets or clears a bit when binaryBit is given). Format and overflow errors
        /// are reported through the flags instead of being thrown.
        /// </summary>
        public Value CreateValue(String strValue, 
                                 out Boolean isWrongFormat,
                                 out Boolean isOverflow,
                                 SymbolType forcedType = SymbolType.otVOID,
                                 Int32 addValue = 0, 
                                 Int32 binaryBit = -1)
        {
            Value uValue = new Value();
            int numBase = 10;

            isWrongFormat = false;
            isOverflow = false;

            // String types skip prefix handling, so a text like "0x10" is stored unchanged.
            SymbolType enPrefixType = forcedType != SymbolType.otVOID
                                      ? forcedType
                                      : (this.Type != null ? this.Type.SymbolType : SymbolType.otVOID);
            Boolean isText = enPrefixType == SymbolType.otSTRING || enPrefixType == SymbolType.otRSTRING;

            // Example: "0b101" becomes "101" in base 2, which is 5; Replace removes the marker
            // wherever it appears in the text.
            if(!isText && (strValue.StartsWith("0b") || strValue.StartsWith("0B")))
            {
                strValue = strValue.Replace("0b", "");
                strValue = strValue.Replace("0B", "");
                numBase = 2;
            }

            // Example: "0x1F" for a BYTE becomes "1F" in base 16, which is 31.
            if (!isText && (strValue.StartsWith("0x") || strValue.StartsWith("0X")))
            {
                strValue = strValue.Replace("0x", "");
                strValue = strValue.Replace("0X", "");
                numBase = 16;
            }

            try
            {
                // A variable with no type and no forced type throws here; the catch sets neither
                // flag and an empty Value is returned.
                SymbolType enType = forcedType != SymbolType.otVOID
                                    ? forcedType
                                    : this.Type.SymbolType;
                switch (enType)
                {
                    case SymbolType.otBIT:
                    case SymbolType.otBOOL:
                        // For booleans addValue acts as the truth value (greater than 0 means
                        // true); a caller-supplied non-zero addValue skips parsing the text.
                        if (addValue == 0)
                        {
                            String strBoolFormat = strValue.ToLower();
                            if (strBoolFormat == "true")
                            {
                                addValue = 1;
                            }
                            else if (strBoolFormat == "false")
                            {
                                addValue = -1;
                            }
                            else
                            {
                                // Numeric text counts as well: "0" means false and any other
                                // number means true; text that is neither a number nor true/false
                                // raises a format error.
                                addValue = Convert.ToInt32(strValue, numBase) == 0 ? -1 : 1;
                            }
                        }
                        break;
                    case SymbolType.otCHAR:
                        {
                            // The character is converted from UTF-16 into code page 850 and only
                            // the first byte is kept; an empty string raises an index error that
                            // the catch leaves without a flag.
                            Encoding strASCII = Encoding.GetEncoding(850);
                            Encoding strUTF16 = Encoding.Unicode;
                            Byte[] bytesUTF16 = strUTF16.GetBytes(strValue);
                            Byte[] bytesASCII = Encoding.Convert(strUTF16, strASCII, bytesUTF16);
                            uValue.IntValue = bytesASCII[0];
                        }
                        break;
                    case SymbolType.otBYTE:
                        // Unsigned types fill both the unsigned and the signed field; "300" for a
                        // BYTE raises an overflow and sets isOverflow.
                        uValue.UintValue = Convert.ToByte(strValue, numBase);
                        uValue.IntValue = Convert.ToByte(strValue, numBase);
                        break;
                    case SymbolType.otINT8:
                        uValue.IntValue = Convert.ToSByte(strValue, numBase);
                        break;
                    case SymbolType.otWORD:
                        uValue.UintValue = Convert.ToUInt16(strValue, numBase);
                        uValue.IntValue = Convert.ToUInt16(strValue, numBase);
                        break;
                    case SymbolType.otINT16:
                        uValue.IntValue = Convert.ToInt16(strValue, numBase);
                        break;
                    case SymbolType.otENUM:
                        uValue.IntValue = Convert.ToInt32(strValue, numBase);
                        break;
                    case SymbolType.otINT32:
                        if (strValue.Count(c => c == '.') == 3)
                        {
                            var strValues = strValue.Split('.');
                            uValue.IntValue = Convert.ToInt32(strValues[0]) << 24 |
                                              Convert.ToInt32(strValues[1]) << 16 |
                                              Convert.ToInt32(strValues[2]) << 8 |
                                              Convert.ToInt32(strValues[3]);
                        }
                        else
                        {
                            uValue.IntValue = Convert.ToInt32(strValue, numBase);
                        }
                        break;
                    case SymbolType.otINT64:
                        uValue.Int64Value = Convert.ToInt64(strValue, numBase);
                        break;
                    case SymbolType.otDWORD:
                        if (strValue.Count(c => c == '.') == 3)
                        {
                            var strValues = strValue.Split('.');
                            uValue.IntValue = Convert.ToInt32(strValues[0]) << 24 |
                                              Convert.ToInt32(strValues[1]) << 16 |
                                              Convert.ToInt32(strValues[2]) << 8 |
                                              Convert.ToInt32(strValues[3]);
                            // The same bits are also stored unsigned, so both fields agree.
                            uValue.UintValue = (UInt32)uValue.IntValue;
                        }
                        else
                        {
                            uValue.UintValue = Convert.ToUInt32(strValue, numBase);
                            uValue.IntValue = (Int32)Convert.ToUInt32(strValue, numBase);
                        }
                        break;
                    case SymbolType.otQWORD:
                        // The unsigned 64-bit result is stored in the signed 64-bit field by a
                        // bit-preserving cast.
                        uValue.Int64Value = (Int64)Convert.ToUInt64(strValue, numBase);
                        break;
                    case SymbolType.otPOINTER:
                        uValue.IntValue = Convert.ToInt32(strValue, numBase);
                        break;
                    case SymbolType.otINTERFACE:
                        uValue.IntValue = Convert.ToInt32(strValue, numBase);
                        break;
                    case SymbolType.otFLOAT:
                        // A comma is accepted as decimal separator; "3,75" gives 3.75, and
                        // IntValue receives the truncated 3.
                        uValue.DoubleValue = Convert.ToSingle(strValue.Replace(",", "."), CultureInfo.InvariantCulture);
                        uValue.IntValue = (int)uValue.DoubleValue;
                        break;
                    case SymbolType.otDOUBLE:
                        {
                            int nDot = strValue.Count(c => c == '.');
                            int nColon = strValue.Count(c => c == ':');
                            // Text with exactly two dots or any colon is first tried as a date or
                            // time (culture-dependent parsing) and stored as an OLE Automation
                            // date; "1.5" has one dot and stays numeric.
                            if ((nDot == 2 || nColon > 0) && DateTime.TryParse(strValue, out DateTime dateTime))
                            {
                                uValue.DoubleValue = dateTime.ToOADate();
                            }
                            else
                            {
                                uValue.DoubleValue = Convert.ToDouble(strValue.Replace(",", "."), CultureInfo.InvariantCulture);
                            }
                            uValue.IntValue = (int)uValue.DoubleValue;
                        }
                        break;
                    case SymbolType.otSTRING:
                    case SymbolType.otRSTRING:
                        uValue.StringValue = strValue;
                        break;
                    case SymbolType.otSTRUCT:
                        uValue.IntValue = Convert.ToInt32(strValue, numBase);
                        break;
                }

                // With a bit position, the parsed value has that bit set when addValue is greater
                // than 0 and cleared otherwise, and the bit is recorded in SetBitValue or
                // ClearBitValue for the writer.
                if (binaryBit != -1)
                {
                    /* add 1 or substract 1 at the desired bit */
                    if (addValue > 0)
                    {
                        // Example: value 4 with binaryBit 0 and addValue 1 gives 5 and SetBitValue
                        // 0.
                        uValue.IntValue |= (uint)(1 << binaryBit);
                        uValue.UintValue |= (uint)(1 << binaryBit);
                        uValue.Int64Value |= 1L << binaryBit;
                        uValue.SetBitValue = binaryBit;
                        uValue.ClearBitValue = -1;
                    }
                    else
                    {
                        uValue.IntValue &= ~(1 << binaryBit);
                        uValue.UintValue &= (uint)~(1 << binaryBit);
                        uValue.Int64Value &= ~(1L << binaryBit);
                        uValue.SetBitValue = -1;
                        uValue.ClearBitValue = binaryBit;
                    }
                }
                else if (enType == SymbolType.otBIT || enType == SymbolType.otBOOL)
                {
                    /* assign 1 or 0 (any other integer is just ANDed with 1 to make it 1) */
                    uValue.IntValue = addValue > 0 ? 1 : 0;
                    // Booleans end up as exactly 1 or 0 in every representation.
                    uValue.Int64Value = addValue > 0 ? 1 : 0;
                    uValue.UintValue = (UInt32)(addValue > 0 ? 1 : 0);
                    uValue.DoubleValue = addValue > 0 ? 1 : 0;
                }
                else
                {
                    /* add the int, dint value */
                    uValue.IntValue += addValue;
                    // addValue is added to each representation, for example "10" with addValue 5
                    // gives IntValue 15.
                    uValue.Int64Value += addValue;
                    uValue.UintValue += (UInt32)addValue;
                    uValue.DoubleValue += addValue;
                }
            }
            catch (Exception ex)
            {
                // Only format and overflow errors are reported; any other exception is swallowed,
                // and the partly filled value is returned.
                if (ex is FormatException)
                {
                    isWrongFormat = true;
                }
                else if (ex is OverflowException)
                {
                    isOverflow = true;
                }
            }

            return uValue;
        }
        #endregion // Queries



        /// <summary>
        /// Compare two variables
        /// </summary>
        /// <param name="resolvedVarTmp"></param>
        /// <returns></returns>
        public bool DeepEquals(Variable resolvedVarTmp)
        {
            // Compares resolution state field by field; the symbol links _pVariables, _pParent,
            // _pField, _pGet and _pSet are not compared, and neither are the property access
            // fields.
            if (resolvedVarTmp == null)
                return false;
            // The same instance is trivially equal.
            if (this == resolvedVarTmp) return true;
            if (_textualVarType != resolvedVarTmp._textualVarType) return false;
            if (_enAccess != resolvedVarTmp._enAccess) return false;
            if (_enClass != resolvedVarTmp._enClass) return false;
            if (_nIndex != resolvedVarTmp._nIndex) return false;
            if (_nAddr != resolvedVarTmp._nAddr) return false;
            if (_nByte != resolvedVarTmp._nByte) return false;
            if (_nBit != resolvedVarTmp._nBit) return false;
            if (_bIndirect != resolvedVarTmp._bIndirect) return false;
            if (_bHasPointerOrProperty != resolvedVarTmp._bHasPointerOrProperty) return false;
            if (_bIsDereferenced != resolvedVarTmp._bIsDereferenced) return false;
            if (_bHasProperty != resolvedVarTmp._bHasProperty) return false;
            if (_bHasIndexedProperty != resolvedVarTmp._bHasIndexedProperty) return false;
            if (_bHasStructArrayProperty != resolvedVarTmp._bHasStructArrayProperty) return false;
            if (_bWasPointerToStructOrArray != resolvedVarTmp._bWasPointerToStructOrArray) return false;
            if (_bHasNullPointer != resolvedVarTmp._bHasNullPointer) return false;
            if (_bHasTaskLocaleVar != resolvedVarTmp._bHasTaskLocaleVar) return false;
            if (_bIsIndexValid != resolvedVarTmp._bIsIndexValid) return false;
            if (_bRequestFailed != resolvedVarTmp._bRequestFailed) return false;
            if (_nRangeStart != resolvedVarTmp._nRangeStart) return false;
            if (_nRangeEnd != resolvedVarTmp._nRangeEnd) return false;

            // Two null values count as equal, while one null against one set value does not.
            if (this._uValue == null && resolvedVarTmp._uValue != null) return false;
            if (this._uValue != null && resolvedVarTmp._uValue == null) return false;
            if (this._uValue != null && !this._uValue.Equals(resolvedVarTmp._uValue)) return false;

            if (this._pType == null && resolvedVarTmp._pType != null) return false;
            if (this._pType != null && resolvedVarTmp._pType == null) return false;
            // Types and classes are compared structurally through Type.DeepEquals, not by
            // reference.
            if (this._pType != null && !this._pType.DeepEquals(resolvedVarTmp._pType)) return false;

            if (this._pClass == null && resolvedVarTmp._pClass != null) return false;
            if (this._pClass != null && resolvedVarTmp._pClass == null) return false;
            if (this._pClass != null && !this._pClass.DeepEquals(resolvedVarTmp._pClass)) return false;

            return true;
        }

        /// <summary>
        /// True when both variables have the same type structure (type and class compared as in
        /// DeepEquals); values and addresses are not compared.
        /// </summary>
        public bool StructureEquals(Variable other)
        {
            if (other == null)
                return false;
            // Two missing types match, and a single missing type does not; otherwise
            // Type.DeepEquals decides.
            if (_pType == null || other._pType == null ? _pType != other._pType : !_pType.DeepEquals(other._pType)) return false;
            // The class follows the same null rule as the type; addresses, values and flags are
            // ignored.
            return _pClass == null || other._pClass == null ? _pClass == other._pClass : _pClass.DeepEquals(other._pClass);
        }

        /// <summary>
        /// Names four kinds for input, output, flag and register-bit areas; their numeric values
        /// are 0 to 3 by position.
        /// </summary>
        public enum JetBoolType
        {
            JET32_BT_IN,
            JET32_BT_OUT,
            JET32_BT_FLAG,
            JET32_BT_REGBIT
        };
    }
}
