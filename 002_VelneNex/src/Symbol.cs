/*
 * Defines bit flags for symbol properties and a Symbol record holding a symbol's class, flags,
 * type links, layout offsets and source position. Most members are predicates over either the
 * class value or a flag mask. The rest walk the symbol chain of a function's scope through _pNext,
 * to build decorated names and parameter descriptions or to compare two signatures. Several
 * members dereference _pType, _pParent, _pScope or _pLink without checks, so those links must be
 * set before those members are called. Serialize reads one symbol record in a fixed layout and
 * leaves every link field untouched.
 */
using System.IO;
using System.Text;

namespace VelneNex
{
    public class SymbolFlags
    {
        /// <summary>
        /// Each flag is a single bit within the low 32 positions, OR-able into the 64-bit _dwFlags.
        /// fFIELD equals fNONE, so a field carries no bit of its own and testing _dwFlags &amp;
        /// fFIELD is always zero.
        /// </summary>
        public const long fNONE = 0;

        public const long fFIELD = fNONE;
        public const long fPARAM = 0x00000001;
        public const long fLOCAL = 0x00000002;
        public const long fGLOBAL = 0x00000004;

        public const long fPUBLIC = 0x00000008;
        public const long fPRIVATE = 0x00000010;
        public const long fREADONLY = 0x00000020;
        public const long fVOLATILE = 0x00000040;
        public const long fPROTECTED = 0x00000080;

        public const long fEXPLICITE = 0x00000100;
        public const long fAUTOSTART = 0x00000200;
        public const long fPREDEFINED = 0x00000400;
        public const long fPLATFORMS = 0x00000800;

        public const long fENUMSCOPE = 0x00001000;
        public const long fENUMBITS = 0x00002000;

        public const long fDEFAULT = 0x00004000;
        public const long fLOCATED = 0x00008000;
        public const long fRESIDENT = 0x00010000;
        public const long fABSOLUTE = 0x00020000;
        public const long fINTERN = 0x00040000;
        public const long fEXTERN = 0x00080000;
        public const long fFORWARD = 0x00100000;

        public const long fLIBRARY = 0x00200000;
        public const long fVIRTUAL = 0x00400000;
        public const long fABSTRACT = 0x00800000;
        public const long fIMPLEMENT = 0x01000000;

        public const long fBIT = 0x02000000;
        public const long fFLAG = 0x04000000;
        public const long fINPUT = 0x08000000;
        public const long fOUTPUT = 0x10000000;
        public const long fREGISTER = 0x20000000;

        public const long fEXPORTJDE = 0x40000000;

        /// <summary>
        /// The cast to long keeps this constant positive at 2147483648, like every other flag.
        /// </summary>
        public const long fINTELLISENSE = ((long) 0x80000000);

        /// <summary>
        /// These are composite masks: a test against one is true when any of its bits is set, so
        /// fFRAME matches parameters and locals alike.
        /// </summary>
        public const long fFRAME = (fPARAM | fLOCAL);
        public const long fMEMORY = (fGLOBAL | fLOCATED | fRESIDENT);
        public const long fHARDWARE = (fBIT | fFLAG | fINPUT | fOUTPUT | fREGISTER);
    };

    public class Symbol
    {
        /// <summary>
        /// The class predicates compare against this value, while the flag predicates read
        /// _dwFlags.
        /// </summary>
        public SymbolClass _enClass;
        public long _dwFlags;
        public string _strComment;
        public Type _pType;
        public Type _pParent;
        public Scope _pScope;
        /// <summary>
        /// IsGetter and IsSetter treat this as the property that owns this symbol.
        /// </summary>
        public Symbol _pLink;
        /// <summary>
        /// This is the next symbol in the same scope chain; walks in this class stop at a tail
        /// symbol or at the first non-parameter.
        /// </summary>
        public Symbol _pNext;
        /// <summary>
        /// For a property, these are its accessor symbols, and IsGetter and IsSetter compare object
        /// references against them.
        /// </summary>
        public Symbol _pGet;
        public Symbol _pSet;
        public int _nLevel;
        /// <summary>
        /// Set to -1 by both the constructor and Define.
        /// </summary>
        public int _lAddr;
        public int _nInvoke;
        public int _nMemOffs;
        public int _nMemSize;
        public int _nRegOffs;
        public int _nRegSize;
        public int _nByte;
        public int _nBit;
        public int _nWarnLevel;
        /// <summary>
        /// -1 means unused for IsUsed, and the constructor starts every symbol there.
        /// </summary>
        public int _nSymID;
        public int _nFileDecl;
        public int _nLineDecl;
        public int _nPosDecl;
        public int _nFile;
        public int _nLine;
        public int _nPos;
        public Ident _strName = new Ident();
        /// <summary>
        /// GetLibraryName reads this value's string part, and IsValidBit reads its integer part.
        /// </summary>
        public Value _uValue = new Value();
        /// <summary>
        /// _pLink, _pNext and _pScope are left null, and _strComment stays null until Serialize
        /// reads one.
        /// </summary>
        public Symbol(SymbolClass enClass = SymbolClass.ocNONE, string lpszName = "")
        {
            _strName.SetIdent(lpszName);
            _enClass = enClass;
            _lAddr = -1;
            _pGet = null;
            _pSet = null;
            _pType = null;
            _pParent = null;
            _nSymID = -1;
            _nLevel = 0;
            _nInvoke = 0;
            _nMemSize = 0;
            _nRegSize = 0;
            _nMemOffs = 0;
            _nRegOffs = 0;
            _nByte = 0;
            _nBit = 0;
            _dwFlags = 0;
            _nWarnLevel = 0;
            _nFileDecl = 0;
            _nLineDecl = 0;
            _nPosDecl = 0;
            _nFile = 0;
            _nLine = 0;
            _nPos = 0;
        }

        /// <summary>
        /// References report 'r' before the type is examined, so a reference symbol needs no _pType
        /// here. For the rest, WORD or INT16 gives 'w', and ENUM gives the same 'i' as INT32.
        /// </summary>
        public char GetSignature()
        {
            if (IsReference())
                return 'r';
            switch (_pType._enType)
            {
                case SymbolType.otCHAR:
                    return 'c';
                case SymbolType.otBOOL:
                case SymbolType.otBYTE:
                case SymbolType.otINT8:
                    return 'b';
                case SymbolType.otWORD:
                case SymbolType.otINT16:
                    return 'w';
                case SymbolType.otENUM:
                case SymbolType.otINT32:
                    return 'i';
                case SymbolType.otPOINTER:
                    return 'p';
                case SymbolType.otFLOAT:
                    return 'f';
                case SymbolType.otDOUBLE:
                    return 'd';
                default: // only error will be assigned to any unknown
                    return 'x';
            }
        }

        /// <summary>
        /// The first matching test wins, so the order sets priority. A symbol flagged both extern
        /// and input gets acEXTERN, input plus register gets acIN, and a parameter or local that
        /// also has the global flag gets acRELATIVE.
        /// </summary>
        public AccessMode GetAccessMode()
        {
            if (IsExtern())
                return AccessMode.acEXTERN;
            if (IsLibrary())
                return AccessMode.acLIBRARY;
            if (IsObjective())
                return AccessMode.acOBJECTIVE;
            if (IsReference())
                return AccessMode.acREFERENCED;
            if (IsBit())
                return AccessMode.acREGBIT;
            if (IsFlag())
                return AccessMode.acFLAG;
            if (IsInput())
                return AccessMode.acIN;
            if (IsOutput())
                return AccessMode.acOUT;
            if (IsRegister())
                return AccessMode.acREGISTER;
            if (IsResident())
                return AccessMode.acRESIDENT;
            if (IsFrame())
                return AccessMode.acRELATIVE;
            if (IsGlobal())
                return AccessMode.acDEFAULT;
            return AccessMode.acNONE;
        }

        public string GetLibraryName()
        {
            return _uValue._strValue;
        }

        public string GetName()
        {
            return _strName.GetIdent();
        }

        /// <summary>
        /// Only an object or interface parent adds a prefix, as in "Point.Move", and _pParent must
        /// be set.
        /// </summary>
        public string GetQualifiedName()
        {
            if (_pParent.IsObject() || _pParent.IsInterface())
                return _pParent._strName.GetIdent() + '.' + _strName.GetIdent();
            return GetName();
        }

        /// <summary>
        /// Walks the function's scope: the first symbol is taken as the return value, and
        /// parameters follow until a tail or a non-parameter. Example: function Add returning INT32
        /// with two WORD parameters gives "Add@iww". Non-functions, subs included, return the plain
        /// name.
        /// </summary>
        public string GetDecoratedName()
        {
            if (IsFunction())
            {
                Symbol pSymbol = _pScope._pFirst;
                Symbol pParam = pSymbol._pNext;

                string strDecoratedName = _strName.GetIdent() + '@';

                // get return signature
                strDecoratedName += pSymbol.GetSignature();
                while (!(pParam.IsTail()) && pParam.IsParam())
                {
                    // copy parameter signature
                    strDecoratedName += pParam.GetSignature();
                    pParam = pParam._pNext;
                }

                return strDecoratedName;
            }

            return GetName();
        }

        /// <summary>
        /// Unlike GetQualifiedName, only an object parent adds the prefix, so interface members get
        /// the bare decorated name.
        /// </summary>
        public string GetQualifiedDecoratedName()
        {
            if (_pParent.IsObject())
                return _pParent._strName.GetIdent() + '.' + GetDecoratedName();
            return GetDecoratedName();
        }

        /// <summary>
        /// Looks only at the symbol after the return slot. Parameters are required when that first
        /// parameter has no default, and a chain that goes straight to a non-parameter requires
        /// none.
        /// </summary>
        private bool ParamsRequired()
        {
            if (IsFunction())
            {
                var p = _pScope._pFirst._pNext;
                return (p.IsParam() && !p.IsDefault());
            }

            return false;
        }

        public bool IsNone()
        {
            return (_enClass == SymbolClass.ocNONE);
        }

        public bool IsTail()
        {
            return (_enClass == SymbolClass.ocTAIL);
        }

        /// <summary>
        /// Walks stop at tail symbols, so a tail counts as invalid alongside none.
        /// </summary>
        public bool IsValid()
        {
            return ((_enClass != SymbolClass.ocNONE) && (_enClass != SymbolClass.ocTAIL));
        }

        public bool IsScope()
        {
            return (_enClass == SymbolClass.ocSCOPE);
        }

        public bool IsDecl()
        {
            return (_enClass == SymbolClass.ocDECL);
        }

        public bool IsTask()
        {
            return ((_enClass == SymbolClass.ocTASK) || (_enClass == SymbolClass.ocTCTRL));
        }

        public bool IsLabel()
        {
            return ((_enClass == SymbolClass.ocLABEL) || (_enClass == SymbolClass.ocGOTO));
        }

        public bool IsAddr()
        {
            return (_enClass == SymbolClass.ocADDR);
        }

        public bool IsEnum()
        {
            return (_enClass == SymbolClass.ocENUM);
        }

        public bool IsConst()
        {
            return (_enClass == SymbolClass.ocCONST);
        }

        public bool IsType()
        {
            return (_enClass == SymbolClass.ocTYPE);
        }

        public bool IsVar()
        {
            return (_enClass == SymbolClass.ocVAR);
        }

        public bool IsField()
        {
            return (_enClass == SymbolClass.ocFIELD);
        }

        public bool IsAutoField()
        {
            return IsField() && !IsLocated();
        }

        public bool IsObject()
        {
            return (_enClass == SymbolClass.ocOBJECT);
        }

        public bool IsObjective()
        {
            return (IsObject() || IsField());
        }

        public bool IsProperty()
        {
            return (_enClass == SymbolClass.ocPROPERTY);
        }

        public bool IsArrayProperty()
        {
            return (IsProperty() && _pType.IsArray());
        }

        /// <summary>
        /// Requires _pLink to be set. The result is true only when this exact object is the linked
        /// property's getter, not merely one with the same name.
        /// </summary>
        public bool IsGetter()
        {
            return (_pLink.IsProperty() && (_pLink._pGet == this));
        }

        public bool IsSetter()
        {
            return (_pLink.IsProperty() && (_pLink._pSet == this));
        }

        public bool IsFunction()
        {
            return (_enClass == SymbolClass.ocFUNCTION);
        }

        public bool IsSub()
        {
            return (_enClass == SymbolClass.ocSUB);
        }

        public bool IsCall()
        {
            return (IsFunction() || IsSub());
        }

        public bool IsVirtualCall()
        {
            return IsCall() && IsVirtual();
        }

        public bool IsImplementedCall()
        {
            return IsCall() && IsImplemented();
        }

        /// <summary>
        /// Names are compared through Ident equality, which is case-sensitive, so a call named
        /// "point" under parent "Point" is not a constructor.
        /// </summary>
        public bool IsCtor()
        {
            return IsCall() && (_pParent._strName == _strName);
        }

        public bool IsDefaultCtor()
        {
            return IsCtor() && !ParamsRequired();
        }

        public bool IsBlock()
        {
            return (IsFunction() || IsSub() || IsTask());
        }

        public bool IsReference()
        {
            return ((_enClass == SymbolClass.ocVREF) || (_enClass == SymbolClass.ocCREF));
        }

        public bool IsVarReference()
        {
            return (_enClass == SymbolClass.ocVREF);
        }

        public bool IsConstReference()
        {
            return (_enClass == SymbolClass.ocCREF);
        }

        public bool IsParserCall()
        {
            return (_enClass == SymbolClass.ocPARSER);
        }

        public bool IsMark()
        {
            return (_enClass == SymbolClass.ocMARK);
        }

        public bool IsIntellisense()
        {
            return (0 != (_dwFlags & SymbolFlags.fINTELLISENSE));
        }

        public bool IsPredefined()
        {
            return (0 != (_dwFlags & SymbolFlags.fPREDEFINED));
        }

        public bool IsPlatforms()
        {
            return (0 != (_dwFlags & SymbolFlags.fPLATFORMS));
        }

        public bool IsAbsolute()
        {
            return (0 != (_dwFlags & SymbolFlags.fABSOLUTE));
        }

        /// <summary>
        /// True when any of the bit, flag, input, output or register bits is set.
        /// </summary>
        public bool IsHardware()
        {
            return (0 != (_dwFlags & SymbolFlags.fHARDWARE));
        }

        public bool IsResident()
        {
            return (0 != (_dwFlags & SymbolFlags.fRESIDENT));
        }

        public bool IsLocated()
        {
            return (0 != (_dwFlags & SymbolFlags.fLOCATED));
        }

        public bool IsMemory()
        {
            return (0 != (_dwFlags & SymbolFlags.fMEMORY));
        }

        public bool IsGlobal()
        {
            return (0 != (_dwFlags & SymbolFlags.fGLOBAL));
        }

        public bool IsLocal()
        {
            return (0 != (_dwFlags & SymbolFlags.fLOCAL));
        }

        public bool IsParam()
        {
            return (0 != (_dwFlags & SymbolFlags.fPARAM));
        }

        public bool IsFrame()
        {
            return (0 != (_dwFlags & SymbolFlags.fFRAME));
        }

        public bool IsAutorun()
        {
            return (0 != (_dwFlags & SymbolFlags.fAUTOSTART));
        }

        public bool IsDefault()
        {
            return (0 != (_dwFlags & SymbolFlags.fDEFAULT));
        }

        public bool IsForward()
        {
            return (0 != (_dwFlags & SymbolFlags.fFORWARD));
        }

        public bool IsForward(SymbolClass enClass)
        {
            return (IsForward() && (_enClass == enClass));
        }

        public bool IsImplemented()
        {
            return (0 != (_dwFlags & SymbolFlags.fIMPLEMENT));
        }

        public bool IsReadonly()
        {
            return (0 != (_dwFlags & SymbolFlags.fREADONLY));
        }

        public bool IsAbstract()
        {
            return (0 != (_dwFlags & SymbolFlags.fABSTRACT));
        }

        public bool IsVirtual()
        {
            return (0 != (_dwFlags & SymbolFlags.fVIRTUAL));
        }

        public bool IsExtern()
        {
            return (0 != (_dwFlags & SymbolFlags.fEXTERN));
        }

        public bool IsLibrary()
        {
            return (0 != (_dwFlags & SymbolFlags.fLIBRARY));
        }

        public bool IsPrivate()
        {
            return (0 != (_dwFlags & SymbolFlags.fPRIVATE));
        }

        public bool IsProtected()
        {
            return (0 != (_dwFlags & SymbolFlags.fPROTECTED));
        }

        public bool IsBit()
        {
            return ((_dwFlags & SymbolFlags.fBIT) != 0);
        }

        public bool IsFlag()
        {
            return ((_dwFlags & SymbolFlags.fFLAG) != 0);
        }

        public bool IsInput()
        {
            return ((_dwFlags & SymbolFlags.fINPUT) != 0);
        }

        public bool IsOutput()
        {
            return ((_dwFlags & SymbolFlags.fOUTPUT) != 0);
        }

        public bool IsRegister()
        {
            return ((_dwFlags & SymbolFlags.fREGISTER) != 0);
        }

        public bool IsExportJde()
        {
            return ((_dwFlags & SymbolFlags.fEXPORTJDE) != 0);
        }

        public bool IsInOutBit()
        {
            return (IsInput() || IsOutput() || IsBit());
        }

        /// <summary>
        /// _nSymID stays -1 until an ID is assigned, so any other value marks the symbol as used.
        /// </summary>
        public bool IsUsed()
        {
            return (_nSymID != -1);
        }

        public bool IsMember()
        {
            // Requires _pParent, and membership is decided by the parent type not being void.
            return !_pParent.IsVoid();
        }

        public bool IsConstant()
        {
            return (IsConst() || IsEnum() || IsAddr());
        }

        public bool IsVariable()
        {
            return (IsVar() || IsField() || IsReference());
        }

        public bool IsLocalVariable()
        {
            return (IsVariable() && IsLocal());
        }

        public bool IsCompoundVariable()
        {
            return (IsVariable() && _pType.IsCompound());
        }

        public bool IsAbsoluteVariable()
        {
            return (IsVariable() && IsAbsolute());
        }

        public bool IsExportVariable()
        {
            return (IsVariable() && IsAbsolute() && IsExportJde());
        }

        /// <summary>
        /// Matches a variable with no absolute address, no location flag, no symbol ID and no
        /// parameter flag.
        /// </summary>
        public bool IsDummyVariable()
        {
            return (IsVariable() && !IsAbsolute() && !IsLocated() && !IsUsed() && !IsParam());
        }

        public bool IsObjectVariable()
        {
            return (IsVariable() && _pType.IsObject());
        }

        public bool IsObjectInstance()
        {
            return (IsObjectVariable() && !IsAbsolute());
        }

        public bool IsObjectType()
        {
            return (IsType() && _pType.IsObject());
        }

        public bool IsInterfaceType()
        {
            return (IsType() && _pType.IsInterface());
        }

        public bool IsMemberFunction()
        {
            return (IsFunction() && IsMember());
        }

        /// <summary>
        /// The warning ID's top byte is its level. For 0x03000012 the level is 3, so the check
        /// passes when _nWarnLevel is 3 or more.
        /// </summary>
        public bool IsWarnLevel(int nWarningID)
        {
            return (_nWarnLevel >= (nWarningID >> 24));
        }

        /// <summary>
        /// Accepts 0 through 31 inclusive.
        /// </summary>
        public bool IsValidBit()
        {
            return ((_uValue._lValue >= 0) && (_uValue._lValue <= 31));
        }

        /// <summary>
        /// Starts at the scope's first symbol and continues while symbols carry the parameter flag.
        /// The output is the name and a comma, then for each parameter an optional r (const
        /// reference) or v (var reference) and its type's Format text, with commas only between
        /// parameters: "Foo,rA,B" where A and B are Format results. pSize is handed to each Format
        /// call by reference.
        /// </summary>
        public string GetParamDesc(ref int pSize)
        {
            var pParam = _pScope._pFirst;
            var strDesc = new StringBuilder(_strName.GetIdent() + ',');

            while (!(pParam.IsTail()) && pParam.IsParam())
            {
                if (pParam.IsConstReference())
                    strDesc.Append("r");
                else if (pParam.IsVarReference())
                    strDesc.Append("v");
                strDesc.Append(pParam._pType.Format(ref pSize));

                // Checking the next symbol rather than the current one avoids a trailing comma
                // after the last parameter.
                if (pParam._pNext.IsParam())
                    strDesc.AppendFormat("{0}", ",");

                pParam = pParam._pNext;
            }

            return strDesc.ToString();
        }

        /// <summary>
        /// Walks both scope chains in step from their first symbols, comparing name, class and type
        /// pair by pair.
        /// </summary>
        public bool CompareParams(Symbol pOther)
        {
            var pParam1 = _pScope._pFirst;
            var pParam2 = pOther._pScope._pFirst;

            while ((pParam1._strName == pParam2._strName) &&
                   (pParam1._enClass == pParam2._enClass) &&
                   (pParam1._pType.IsEqual(pParam2._pType)))
            {
                pParam1 = pParam1._pNext;
                pParam2 = pParam2._pNext;

                // Both chains left their parameters at the same point after matching pairs, so the
                // signatures agree.
                if (!pParam1.IsParam() && !pParam2.IsParam())
                    return true;
                if (pParam1.IsTail() || pParam2.IsTail())
                    break;
            }

            // Reached on the first mismatch or when one chain hits a tail. Symbol defines no ==
            // operator, so this is a reference check, true only if both walks landed on the same
            // object.
            return (pParam1 == pParam2);
        }

        /// <summary>
        /// Both properties must have a getter and a setter set, and only their names are compared,
        /// not their types or classes.
        /// </summary>
        public bool CompareProperty(Symbol pOther)
        {
            return ((_pGet._strName == pOther._pGet._strName) &&
                    (_pSet._strName == pOther._pSet._strName));
        }

        /// <summary>
        /// Resets name, class, type, address, sizes, offsets, bit and flags. Links, scope, value,
        /// byte index, symbol ID and source positions keep their old values.
        /// </summary>
        public void Define(SymbolClass enClass, string strName, Type pType)
        {
            _strName.SetIdent(strName);
            _enClass = enClass;
            _pType = pType;
            _lAddr = -1;

            _nMemSize = 0;
            _nRegSize = 0;
            _nMemOffs = 0;
            _nRegOffs = 0;
            _nBit = 0;
            _dwFlags = 0;
        }

        /// <summary>
        /// Field order must match the file layout: class byte, name, comment, then sixteen 32-bit
        /// values and the value record. Flags are read as an unsigned 32-bit value, so fINTELLISENSE
        /// comes in as 0x80000000 and sets no higher bit.
        /// </summary>
        public void Serialize(BinaryReader binReader)
        {
            // One CString is reused for both name and comment; each Serialize overwrites
            // GetString, so the name is copied into _strName before the comment is read.
            var strRef = new CString();

            var cClass = binReader.ReadByte();
            _enClass = (SymbolClass) cClass;

            //reading strIdent
            strRef.Serialize(binReader);
            _strName.SetIdent(strRef.GetString);

            // strComment

            strRef.Serialize(binReader);
            _strComment = strRef.GetString;

            _nMemSize = binReader.ReadInt32();
            _nRegSize = binReader.ReadInt32();
            _nMemOffs = binReader.ReadInt32();
            _nRegOffs = binReader.ReadInt32();
            _dwFlags = binReader.ReadUInt32();
            _lAddr = binReader.ReadInt32();
            _nInvoke = binReader.ReadInt32();
            _nByte = binReader.ReadInt32();
            _nBit = binReader.ReadInt32();
            _nSymID = binReader.ReadInt32();
            _nFileDecl = binReader.ReadInt32();
            _nLineDecl = binReader.ReadInt32();
            _nPosDecl = binReader.ReadInt32();
            _nFile = binReader.ReadInt32();
            _nLine = binReader.ReadInt32();
            _nPos = binReader.ReadInt32();
            // The value record comes last in the layout, so this read must stay after the sixteen
            // integers.
            _uValue.Serialize(binReader);
        }
    }
}
