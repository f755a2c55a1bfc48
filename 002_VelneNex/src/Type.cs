/*
 * Models one type of the compiled language: its kind, name, flag bits, base type, fields,
 * interfaces, virtual method table and its byte and register sizes. The Is* predicates classify
 * the kind or test single flag bits. The *Of methods decide compatibility by walking base-type
 * chains, which end at a type whose _pBaseType points to itself. Define and Serialize fill a type,
 * and Inherit and Implement link it to a base object or an interface. Format builds a compact
 * layout string of letters, lengths and '+n' padding, which FormatDesc merges and which FormatToVL
 * and FormatRLToVL rewrite for another layout.
 */
using System.IO;

namespace VelneNex
{
    public class Type
    {
        public SymbolType _enType = SymbolType.otVOID;

        public Ident _strName = new Ident();

        /// <summary>
        /// Bit set read by the flag predicates below. Define resets it to just 0x400, the bit
        /// IsPredefined tests. Inherit and Implement add bits 0xC00000, which include the 0x400000
        /// bit that IsVirtual tests.
        /// </summary>
        public long _dwFlags = 0;

        /// <summary>
        /// Pointed-to type for pointers, element type for arrays, the type Alignment consults for
        /// strings, and parent for objects and interfaces. Chain walks stop at a type whose base is
        /// itself, and IsDerived dereferences this field, so it must be set before either runs.
        /// </summary>
        public Type _pBaseType = null;

        public Types _pInterfaces = null;

        /// <summary>
        /// Linked list of member symbols; loops start at _pFirst and stop either at IsTail or at
        /// the symbol whose _pNext is itself.
        /// </summary>
        public Scope _pFields = null;

        public Symbol _pLink = null;

        public VMTable _pVMTable = null;

        /// <summary>
        /// Element count for arrays, where 0 makes IsOpenArray true, and character count for
        /// strings, which Format writes after the kind letter.
        /// </summary>
        public int _nLength = 0;

        public int _nOffset = 0;


        /// <summary>
        /// Size in bytes that Format adds to its running offset; _nRegSize below counts register
        /// slots, e.g. Define sets a register string's to Symbols.StringCount of its length.
        /// </summary>
        public int _nMemSize = 0;

        public int _nRegSize = 0;

        /// <summary>
        /// Fills the upper 16 bits of the IDs built by GetMethodID.
        /// </summary>
        public int _nInterfaceID = -1;

        /// <summary>
        /// Starts at -1; Define sets it to the numeric kind, and IsStored treats every value except
        /// 0 as stored, -1 included.
        /// </summary>
        public int _nTypeID = -1;

        public int _nFile = -1;

        public int _nLine = 0;

        public int _nFirstLine = -1;

        public int _nLastLine = -1;

        public int _nPos = 0;


        public bool IsVoid()
        {
            return (_enType == SymbolType.otVOID);
        }

        public bool IsBit()
        {
            return (_enType == SymbolType.otBIT);
        }

        public bool IsBool()
        {
            return (_enType == SymbolType.otBOOL);
        }

        public bool IsChar()
        {
            return (_enType == SymbolType.otCHAR);
        }

        public bool IsWideChar()
        {
            return (_enType == SymbolType.otWCHAR);
        }

        public bool IsEnum()
        {
            return (_enType == SymbolType.otENUM);
        }

        public bool IsDword()
        {
            return (_enType == SymbolType.otDWORD);
        }

        public bool IsPointer()
        {
            return (_enType == SymbolType.otPOINTER);
        }

        /// <summary>
        /// Only these six fixed-width kinds count; otINT64, otCHAR and otENUM give false here,
        /// though IsNumeric adds chars and enums.
        /// </summary>
        public bool IsInteger()
        {
            return (_enType == SymbolType.otBYTE || _enType == SymbolType.otWORD || _enType == SymbolType.otDWORD ||
                    _enType == SymbolType.otINT8 || _enType == SymbolType.otINT16 || _enType == SymbolType.otINT32);
        }

        /// <summary>
        /// Pointers and interfaces also count as numeric.
        /// </summary>
        public bool IsNumeric()
        {
            return (IsChar() || IsEnum() || IsInteger() || IsPointer() || IsInterface());
        }

        public bool IsBoolean()
        {
            return (IsBool() || IsBit());
        }

        public bool IsFloat()
        {
            return (_enType == SymbolType.otFLOAT);
        }

        public bool IsDouble()
        {
            return (_enType == SymbolType.otDOUBLE);
        }

        public bool IsFloating()
        {
            return (IsFloat() || IsDouble());
        }

        public bool IsString()
        {
            return (_enType == SymbolType.otSTRING);
        }

        public bool IsRegString()
        {
            return (_enType == SymbolType.otRSTRING);
        }

        /// <summary>
        /// Plain and register strings are both treated as ANSI, so IsStringOf accepts a mix of the
        /// two.
        /// </summary>
        public bool IsAnsiString()
        {
            return (_enType == SymbolType.otRSTRING || _enType == SymbolType.otSTRING);
        }

        public bool IsWideString()
        {
            return (_enType == SymbolType.otWSTRING);
        }

        public bool IsAnyString()
        {
            return (_enType == SymbolType.otWSTRING || _enType == SymbolType.otRSTRING || _enType == SymbolType.otSTRING);
        }

        public bool IsArray()
        {
            return (_enType == SymbolType.otARRAY);
        }

        public bool IsOpenArray()
        {
            return (IsArray() && _nLength == 0);
        }

        public bool IsStruct()
        {
            return (_enType == SymbolType.otSTRUCT);
        }

        public bool IsUnnamedStruct()
        {
            return (IsStruct() && !IsNamed());
        }

        public bool IsObject()
        {
            return (_enType == SymbolType.otOBJECT);
        }

        public bool IsInterface()
        {
            return (_enType == SymbolType.otINTERFACE);
        }

        public bool IsCompound()
        {
            return (_enType == SymbolType.otWSTRING || _enType == SymbolType.otRSTRING || _enType == SymbolType.otSTRING

                      || _enType == SymbolType.otOBJECT || _enType == SymbolType.otSTRUCT || _enType == SymbolType.otARRAY);
        }

        /// <summary>
        /// True for exactly five kinds; every other kind, otRSTRING and otENUM included, gives
        /// false.
        /// </summary>
        public bool IsRegister()
        {
            return (_enType == SymbolType.otINT32 || _enType == SymbolType.otFLOAT || _enType == SymbolType.otARRAY
                || _enType == SymbolType.otSTRING || _enType == SymbolType.otSTRUCT);

        }

        public bool IsNamed()
        {
            return ((_dwFlags & 0x100) != 0);
        }

        public bool IsPredefined()
        {
            return ((_dwFlags & 0x400) != 0);
        }

        public bool IsVolatile()
        {
            return ((_dwFlags & 0x40) != 0);
        }


        public bool IsStored()
        {
            return (_nTypeID != 0);
        }

        /// <summary>
        /// A type whose base is void counts as not derived; _pBaseType must not be null.
        /// </summary>
        public bool IsDerived()
        {
            return (!_pBaseType.IsVoid());
        }

        public bool IsVirtual()
        {
            return ((_dwFlags & 0x400000) != 0);
        }

        public bool IsEnumBits()
        {
            return ((_dwFlags & 0x2000) != 0);
        }

        public bool IsEnumScope()
        {
            return ((_dwFlags & 0x1000) != 0);
        }

        /// <summary>
        /// A constructor is found as a field in this type's own scope whose name equals the type's
        /// name; base types are not searched.
        /// </summary>
        public bool HasCtor()
        {
            return (FindField(_strName.GetIdent()) != null);
        }

        public bool HasVMTable()
        {
            return (_pVMTable != null);
        }

        public bool HasInterfaces()
        {
            return (_pInterfaces != null);
        }

        /// <summary>
        /// Equality is the one-way IsPointerOf test, so for a derived object D and its base B,
        /// D.IsEqual(B) is true while B.IsEqual(D) is false.
        /// </summary>
        public bool IsEqual(Type pType)
        {
            return (IsPointerOf(pType));
        }

        public bool IsSizeOf(Type pType)
        {
            return (_nMemSize == pType._nMemSize);
        }

        public bool IsKindOf(Type pType)
        {
            return (_enType == pType._enType);
        }

        public bool IsEnumOf(Type pType)
        {
            return (this == pType);
        }

        /// <summary>
        /// Element types are compared by reference and _nLength is ignored, so arrays of one
        /// element type but different lengths match.
        /// </summary>
        public bool IsArrayOf(Type pType)
        {
            return (IsArray() && IsKindOf(pType) && _pBaseType == pType._pBaseType);
        }

        /// <summary>
        /// Lengths are ignored: any ANSI string matches any ANSI string and any wide string matches
        /// any wide string, while ANSI and wide never match each other.
        /// </summary>
        public bool IsStringOf(Type pType)
        {
            if (IsAnsiString() && pType.IsAnsiString())
            {
                return (true);
            }

            if (IsWideString() && pType.IsWideString())
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Accepts the type itself or, for objects of the same kind, any ancestor of this type. For
        /// D derived from B, D.IsObjectOf(B) is true but B.IsObjectOf(D) is false. The walk starts
        /// at the base and stops before the self-linked terminal type, which is matched only by
        /// identity.
        /// </summary>
        public bool IsObjectOf(Type pType)
        {
            if (this == pType)
            {
                return (true);
            }

            if (IsObject() && IsKindOf(pType))
            {
                for (Type pBase = _pBaseType; pBase != pBase._pBaseType; pBase = pBase._pBaseType)
                {
                    if (pBase == pType)
                    {
                        return (true);
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Identity wins first. Otherwise both sides must agree on bit 0x40, pointers recurse into
        /// their pointed-to types, and anything else falls back to array or object compatibility.
        /// Example: a pointer to D against a pointer to B recurses to D.IsPointerOf(B), which
        /// succeeds through IsObjectOf.
        /// </summary>
        public bool IsPointerOf(Type pType)
        {
            if (this == pType)
            {
                return (true);
            }

            if (IsVolatile() ^ pType.IsVolatile())
            {
                return (false);
            }

            if (IsPointer() && IsKindOf(pType))
            {
                return (_pBaseType.IsPointerOf(pType._pBaseType));
            }

            return (IsArrayOf(pType) || IsObjectOf(pType));
        }

        /// <summary>
        /// For an object, each listed interface and its base chain are checked before the search
        /// moves to the object's own base, so interfaces implemented by an ancestor also count. For
        /// an interface, only its base chain is walked; other kinds give false.
        /// </summary>
        public bool IsInterfaceOf(Type pType)
        {
            if (this == pType)
            {
                return (true);
            }

            if (IsObject())
            {
                if (HasInterfaces())
                {
                    for (int i = 0; i < _pInterfaces.Count;)
                    {
                        for (Type pInterface = _pInterfaces[i++]; pInterface != pInterface._pBaseType; pInterface = pInterface._pBaseType)
                        {
                            if (pInterface == pType)
                            {
                                return (true);
                            }
                        }
                    }
                }

                if (IsDerived())
                {
                    return (_pBaseType.IsInterfaceOf(pType));
                }
            }
            else if (IsInterface())
            {
                for (Type pBase = _pBaseType; pBase != pBase._pBaseType; pBase = pBase._pBaseType)
                {
                    if (pBase == pType)
                    {
                        return (true);
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Flags bool under bit 0x2000000 and plain string under bit 0x20000000. Arrays defer to
        /// their element type, and structs report true if any field, auto or not, is wrong. Every
        /// other kind returns false.
        /// </summary>
        public bool IsWrongLocation(long dwFlags)
        {
            switch (_enType)
            {
                case SymbolType.otBOOL:

                    if ((dwFlags & 0x2000000) != 0)
                    {
                        return (true);
                    }
                    break;

                case SymbolType.otSTRING:

                    if ((dwFlags & 0x20000000) != 0)
                    {
                        return (true);
                    }
                    break;

                case SymbolType.otARRAY:

                    return (_pBaseType.IsWrongLocation(dwFlags));

                case SymbolType.otSTRUCT:

                    for (Symbol pField = _pFields._pFirst; !pField.IsTail(); pField = pField._pNext)
                    {
                        if (pField._pType.IsWrongLocation(dwFlags))
                        {
                            return (true);
                        }
                    }

                    break;
            }

            return (false);
        }

        /// <summary>
        /// Returns false when a kind sits under location bits it cannot use, and true for every
        /// kind not listed, such as otWCHAR or otINT64. The bit, enum/int32/float/string and
        /// pointer cases reject only when all four tested bits are set at once.
        /// </summary>
        public bool IsValidLocation(long dwFlags)
        {
            switch (_enType)
            {
                case SymbolType.otBIT:

                    if ((dwFlags & 0x4000000) != 0 && (dwFlags & 0x8000000) != 0 && (dwFlags & 0x10000000) != 0
                    && (dwFlags & 0x20000000) != 0)
                    {
                        return (false);
                    }
                    break;

                case SymbolType.otBOOL:

                    if ((dwFlags & 0x20000000) != 0)
                    {
                        return (false);
                    }
                    break;

                case SymbolType.otCHAR:
                case SymbolType.otBYTE:
                case SymbolType.otWORD:
                case SymbolType.otDWORD:
                case SymbolType.otINT8:
                case SymbolType.otINT16:
                case SymbolType.otDOUBLE:
                case SymbolType.otWSTRING:
                case SymbolType.otINTERFACE:

                    // 0x3E000000 is the union of the five bits 0x2000000 through 0x20000000, so
                    // any one of them rejects these kinds.
                    if ((dwFlags & 0x3E000000) != 0)
                    {
                        return (false);
                    }
                    break;

                case SymbolType.otENUM:
                case SymbolType.otINT32:

                case SymbolType.otFLOAT:
                case SymbolType.otSTRING:
                case SymbolType.otRSTRING:

                    if ((dwFlags & 0x2000000) != 0 && (dwFlags & 0x4000000) != 0 && (dwFlags & 0x8000000) != 0
                    && (dwFlags & 0x10000000) != 0)
                    {
                        return (false);
                    }
                    break;

                case SymbolType.otARRAY:

                    return (_pBaseType.IsValidLocation(dwFlags));

                case SymbolType.otSTRUCT:

                    for (Symbol pField = _pFields._pFirst; !pField.IsTail(); pField = pField._pNext)
                    {
                        // Only auto fields are checked here, unlike IsWrongLocation, which walks
                        // every field.
                        if (pField.IsAutoField())
                        {
                            if (!pField._pType.IsValidLocation(dwFlags))
                            {
                                return (false);
                            }
                        }
                    }

                    break;

                case SymbolType.otOBJECT:

                    if ((dwFlags & 0x3E000000) != 0)
                    {
                        return (false);
                    }
                    // Objects are also rejected under bit 0x10000 once they have a VM table, which
                    // Inherit and Implement can create.
                    if ((dwFlags & 0x10000) != 0 && HasVMTable())
                    {
                        return (false);
                    }
                    break;

                case SymbolType.otPOINTER:

                    if ((dwFlags & 0x2000000) != 0 && (dwFlags & 0x4000000) != 0 && (dwFlags & 0x8000000) != 0
                     && (dwFlags & 0x10000000) != 0)
                    {
                        return (false);
                    }
                    break;
            }

            return (true);
        }

        /// <summary>
        /// dwFlags is only passed down. The result is false only when a plain string, found
        /// directly or inside arrays and struct fields, carries the predefined bit that Define
        /// sets.
        /// </summary>
        public bool IsValidStringSize(long dwFlags)
        {
            switch (_enType)
            {
                case SymbolType.otSTRING:

                    return (!IsPredefined());

                case SymbolType.otARRAY:

                    return (_pBaseType.IsValidStringSize(dwFlags));

                case SymbolType.otSTRUCT:

                    for (Symbol pField = _pFields._pFirst; !pField.IsTail(); pField = pField._pNext)
                    {
                        if (!pField._pType.IsValidStringSize(dwFlags))
                        {
                            return (false);
                        }
                    }

                    break;
            }

            return (true);
        }

        /// <summary>
        /// Accepts enum, int32, float and register string, arrays of those, and structs whose auto
        /// fields all qualify. A struct with no auto fields passes, and every other kind returns
        /// false.
        /// </summary>
        public bool IsValidRLtoVLExport()
        {
            switch (_enType)
            {
                case SymbolType.otENUM:
                case SymbolType.otINT32:

                case SymbolType.otFLOAT:

                case SymbolType.otRSTRING:

                    return (true);

                case SymbolType.otARRAY:

                    return (_pBaseType.IsValidRLtoVLExport());

                case SymbolType.otSTRUCT:

                    for (Symbol pField = _pFields._pFirst; !pField.IsTail(); pField = pField._pNext)
                    {
                        if (pField.IsAutoField())
                        {
                            if (!pField._pType.IsValidRLtoVLExport())
                            {
                                return (false);
                            }
                        }
                    }

                    return (true);

                default:

                    return (false);

            }
        }

        public string GetName()
        {
            return (_strName.GetIdent());
        }

        /// <summary>
        /// pSize is the running byte offset, read and advanced in place; when it is nonzero,
        /// Symbols.AlignSize gives padding emitted as '+n' before this type's code. Scalars append
        /// one letter and strings a letter plus _nLength, then _nMemSize is added. Example: a plain
        /// string of length 10 with _nMemSize 11 at offset 0 gives 's10' and leaves pSize at 11.
        /// </summary>
        public string Format(ref int pSize)
        {
            string strFormat = "";

            int nAlignment = 0;
            int nBaseSize = 0;

            if (pSize != 0)
            {
                if ((nAlignment = Symbols.AlignSize(pSize, this)) != 0)
                {
                    strFormat += string.Format("+{0}", nAlignment);
                    pSize += nAlignment;
                }
            }

            switch (_enType)
            {
                case SymbolType.otBOOL:
                case SymbolType.otBYTE:

                    strFormat += "b";
                    break;

                case SymbolType.otCHAR:

                    strFormat += "c";
                    break;

                case SymbolType.otWCHAR:
                case SymbolType.otWORD:

                    strFormat += "w";
                    break;

                case SymbolType.otDWORD:

                    strFormat += "u";
                    break;

                case SymbolType.otINT8:

                    strFormat += "n";
                    break;

                case SymbolType.otINT16:

                    strFormat += "h";
                    break;

                case SymbolType.otENUM:
                case SymbolType.otINT32:

                    strFormat += "i";
                    break;

                case SymbolType.otINT64:

                    strFormat += "l";
                    break;

                case SymbolType.otFLOAT:

                    strFormat += "f";
                    break;

                case SymbolType.otDOUBLE:

                    strFormat += "d";
                    break;

                case SymbolType.otSTRING:

                    strFormat += string.Format("s{0}", _nLength);
                    break;

                case SymbolType.otRSTRING:

                    strFormat += string.Format("r{0}", _nLength);
                    break;

                case SymbolType.otWSTRING:

                    strFormat += string.Format("t{0}", _nLength);
                    break;

                case SymbolType.otARRAY:

                    // The element type is formatted from a fresh offset of 0, so its padding is
                    // relative to the element start; the array's own size comes from _nMemSize
                    // after the switch.
                    strFormat += string.Format("a{0}[{1}]", _nLength, _pBaseType.Format(ref nBaseSize));
                    break;

                // Objects lay out the base type first on the same offset, or reserve 4 bytes as
                // '+4' when virtual with no base, then the auto fields, then trailing padding.
                // They return directly because the fields already advanced pSize, so _nMemSize is
                // not added again.
                case SymbolType.otOBJECT:

                    if (IsDerived())
                    {
                        strFormat += _pBaseType.Format(ref pSize);
                    }
                    else if (IsVirtual())
                    {
                        strFormat += "+4";
                        pSize += 4;
                    }

                    for (Symbol pField = _pFields._pFirst; pField != pField._pNext; pField = pField._pNext)
                    {
                        if (pField.IsAutoField())
                        {
                            strFormat += pField._pType.Format(ref pSize);
                        }
                    }

                    if ((nAlignment = Symbols.AlignSize(pSize, this)) != 0)
                    {
                        strFormat += string.Format("+{0}", nAlignment);
                        pSize += nAlignment;
                    }

                    return (strFormat);

                // Same as objects without the base or '+4' step.
                case SymbolType.otSTRUCT:

                    for (Symbol pField = _pFields._pFirst; pField != pField._pNext; pField = pField._pNext)
                    {
                        if (pField.IsAutoField())
                        {
                            strFormat += pField._pType.Format(ref pSize);
                        }
                    }

                    if ((nAlignment = Symbols.AlignSize(pSize, this)) != 0)
                    {
                        strFormat += string.Format("+{0}", nAlignment);
                        pSize += nAlignment;
                    }

                    return (strFormat);

                case SymbolType.otPOINTER:
                case SymbolType.otINTERFACE:

                    strFormat += "p";
                    break;

                // Unlisted kinds emit no letter but still add _nMemSize to the offset.
                default:

                    break;
            }

            pSize += _nMemSize;

            return (strFormat);
        }

        /// <summary>
        /// Copies the format character by character and turns each 'r' into 's', so register
        /// strings read as plain strings; e.g. 'r8i' becomes 's8i'.
        /// </summary>
        public string FormatToVL(string strFormat)
        {
            string strVLFormat = "";

            for (int i = 0, nLength = strFormat.Length; i < nLength; ++i)
            {
                char nChar = strFormat[i];

                switch (nChar)
                {
                    case 'r': // rstring

                        strVLFormat += "s";
                        break;

                    default:

                        strVLFormat += nChar.ToString();
                        break;
                }
            }

            return (strVLFormat);
        }

        /// <summary>
        /// Re-expresses a Format string as 32-bit slots: 'i' per dword of integer data, 'f' for
        /// floats, two letters for 8-byte values and 'a{n}[i]' for strings. nOffset counts bytes so
        /// that 1- and 2-byte items emit one 'i' only when the total reaches a multiple of 4, and a
        /// run that never fills a dword emits nothing. Characters with no case, such as digits or
        /// ']', are skipped.
        /// </summary>
        public string FormatRLToVL(string strFormat)
        {
            string strVLFormat = "";

            int nLength = strFormat.Length;
            int nOffset = 0;

            for (int i = 0; i < nLength; ++i)
            {
                char nChar = strFormat[i];
                switch (nChar)
                {

                    case 'e':
                    case 'g':
                    case 'j':
                    case 'k':
                    case 'm':
                    case 'o':
                    case 'q':
                    case 'v':

                            // Ignore those
                            break;

                    case 'b': // bool
                    case 'n': // 'n' int8
                    case 'c': // 'c' char

                        // Example: 'cccc' adds 1 four times and emits one 'i' on the fourth; 'cc'
                        // alone emits nothing.
                        if (++nOffset % 4 == 0)
                        {
                            // Ok now a dword has been used
                            strVLFormat += "i";
                        }
                        break;

                    case 'h': // 'h' int16
                    case 'w': // 'w' wide char

                        nOffset += 2;

                        if (nOffset % 4 == 0)
                        {
                            // Ok now a dword has been used
                            strVLFormat += "i";
                        }
                        break;

                    case 'i': // int32
                    case 'p': // pointer
                    case 'u': // dword

                        nOffset += 4;

                        strVLFormat += "i";
                        break;

                    case 'l': // int64

                        nOffset += 8;

                        strVLFormat += "ii";
                        break;

                    case 'f': // float

                        nOffset += 4;

                        strVLFormat += "f";
                        break;

                    case 'd': // double

                        nOffset += 8;

                        strVLFormat += "ff";
                        break;

                    case 's': // 's' string

                        // Get the string size
                        i++;
                        int nStringSize = 0;
                        while (i < nLength && char.IsDigit(strFormat[i]))
                        {
                            nStringSize *= 10;
                            nStringSize += strFormat[i] - '0';
                            i++;
                        }

                        int nAlignment = 3; // amount to padding.
                        // After the size, we may have a '+X', which gives the padding
						if (i < nLength && strFormat[i] == '+')
                        {
                            // Only the single digit after '+' is read. i is left on the '+' after
                            // the i-- below, so the loop resumes on the digit, which has no case
                            // and is skipped. Example: 's10+1' gives (10+1+1)/4 = 3 dwords, and
                            // plain 's10' also gives (10+1+3)/4 = 3.
                            nAlignment = strFormat[i+1] - '0';
                            i++;
                        }

                        i--; // This in preparation for the next increment on i when the loop continues

						// Calculate how many dwords it consumes
						int nNbDword = (nStringSize + 1 + nAlignment) / 4;

						// Ok now a string has been used
						strVLFormat += string.Format("a{0}[i]", nNbDword);
                        nOffset += nNbDword * 4;

                        break;

                    case 't': // 't' wide string

                        // Get the string size
                        i++;
                        nStringSize = 0;
                        while (i < nLength && char.IsDigit(strFormat[i]))
                        {
                            nStringSize *= 10;
                            nStringSize += strFormat[i] - '0';
                            i++;
                        }

                        nAlignment = 2; // amount to padding.
                        // After the size, we may have a '+X', which gives the padding
                        if (i < nLength && strFormat[i] == '+')
                        {
                            // Example: 't5' gives (5*2+2+2)/4 = 3 dwords, emitted as 'a3[i]'.
                            nAlignment = strFormat[i + 1] - '0';
                            i++;
                        }

                        i--; // This in preparation for the next increment on i when the loop continues

                        // Calculate how many dwords it consumes
                        nNbDword = (nStringSize * 2 + 2 + nAlignment) / 4;

                        // Ok now a string has been used
                        strVLFormat += string.Format("a{0}[i]", nNbDword);
                        nOffset += nNbDword * 4;

                        break;

                    case 'r': // 'r' rstring
                        // Get the string size
                        i++;
                        nStringSize = 0;
                        while (i < nLength && char.IsDigit(strFormat[i]))
                        {
                            nStringSize *= 10;
                            nStringSize += strFormat[i] - '0';
                            i++;
                        }

                        i--; // This in preparation for the next increment on i when the loop continues

                        // The size here comes from the same StringCount call that Define uses for
                        // a register string's register size. The count already includes the terminator.
                        int nNumStrings = Symbols.StringCount(nStringSize);

                        // Ok now a string has been used
                        strVLFormat += string.Format("a{0}[i]", nNumStrings);
                        nOffset += nNumStrings * 4;

                        break;

                    case 'a': // array
                        // Copies 'a{n}[' verbatim, finds the matching ']' by bracket depth,
                        // converts the inner text recursively with a fresh byte count and closes
                        // with ']'. nOffset is not advanced here. Example: 'a2[cccc]' becomes
                        // 'a2[i]'. Without a '[', only the 'a' is skipped.
                        int nEndIndex = strFormat.IndexOf("[", i, System.StringComparison.Ordinal) + 1;
                        if (nEndIndex == 0)
                        {
                            continue;
                        }

                        // First, parse the array size
                        strVLFormat += strFormat.Substring(i, nEndIndex - i);

                        // Now parse the parameters in the array
                        int nLevel = 1;
                        i = nEndIndex;
                        for (; i < nLength; ++i)
                        {
                            if (strFormat[i] == '[')
                            {
                                ++nLevel;
                            }

                            if (strFormat[i] == ']')
                            {
                                --nLevel;
                            }

                            if (nLevel == 0)
                            {
                                break;
                            }
                        }

                        if (i < nLength)
                        {
                            string strParam = strFormat.Substring(nEndIndex, i - nEndIndex);
                            strVLFormat += FormatRLToVL(strParam);
                        }

                        // Finish the array
                        strVLFormat += "]";
                        break;


                    // A '+n' not consumed by a string case adds n bytes and can complete a dword;
                    // e.g. 'c+3' emits one 'i'.
                    case '+': // Original STX format has some explicit padding value

                        // Ok now parse it
						++i;

						// Was there a number?
						if (i < nLength && char.IsDigit(strFormat[i]))
						{
							nOffset += (strFormat[i] - '0');
							if (nOffset % 4 == 0)
							{
								// Ok now a dword has been used
								strVLFormat += "i";
							}
						}

                        break;

                }
            }

            return (strVLFormat);
        }

        /// <summary>
        /// Formats from offset 0, then merges each '+x+y' pair of single digits into one '+(x+y)'
        /// when the sum stays below 10, e.g. '+1+2i' becomes '+3i'. Each merge consumes both pads,
        /// so '+1+2+3' becomes '+3+3', not '+6'.
        /// </summary>
        public string FormatDesc()
        {
            int nSize = 0;
            string strFormat = Format(ref nSize);

            // Simplify the string merging '+x+y' patterns
            int i;
            System.Text.StringBuilder strCopy = new System.Text.StringBuilder(strFormat.Length);

            for (i = 0; i < strFormat.Length; ++i)
            {
                char c = strFormat[i];

                if (c == '+' && (i + 3 < strFormat.Length))
                {
                    char cn = strFormat[i + 2];

                    if (cn == '+')
                    {
                        int n1 = strFormat[i + 1] - '0';
                        int n2 = strFormat[i + 3] - '0';

                        if ((n1 + n2) < 10)
                        {
                            strCopy.Append(c);
                            char cs = (char)(n1 + n2 + '0');
                            strCopy.Append(cs);
                            i += 3;
                            continue;
                        }
                    }
                }

                strCopy.Append(c);
            }

            strFormat = strCopy.ToString();

            return (strFormat);
        }

        /// <summary>
        /// Joins interface names in list order with ',' and no trailing comma, e.g. 'IA,IB'; the
        /// result is empty when no list is set.
        /// </summary>
        public string FormatInterfaceList()
        {
            System.Text.StringBuilder strInterfaces = new System.Text.StringBuilder();

            if (HasInterfaces())
            {
                int nCount = _pInterfaces.Count;
                int i = 0;

                while (i < nCount)
                {
                    Type pInterface = _pInterfaces[i++];

                    strInterfaces.Append(pInterface.GetName());

                    if (i < nCount)
                    {
                        strInterfaces.Append(',');
                    }
                }
            }

            return strInterfaces.ToString();
        }

        /// <summary>
        /// Linear scan of this type's own fields up to the tail. It returns the first symbol whose
        /// name compares equal under Ident's == operator, or null when there is no field scope or
        /// no match.
        /// </summary>
        public Symbol FindField(string strName)
        {
            if (_pFields != null)
            {
                for (Symbol pScan = _pFields._pFirst; !pScan.IsTail(); pScan = pScan._pNext)
                {
                    if (pScan._strName == new Ident(strName))
                    {
                        return (pScan);
                    }
                }
            }
            return (null);
        }

        /// <summary>
        /// Falls back one base per recursive call until a void base, so the nearest declaration
        /// wins and a derived type's field hides a base field of the same name.
        /// </summary>
        public Symbol FindAnyField(string strName)
        {
            Symbol pField = FindField(strName);

            if (pField == null && !_pBaseType.IsVoid())
            {
                pField = _pBaseType.FindAnyField(strName);
            }

            return (pField);
        }

        /// <summary>
        /// Packs the interface ID into the upper 16 bits and the method number into the lower ones;
        /// interface 2, method 5 gives 0x20005 (131077). A method number of 65536 or more would
        /// spill into the interface bits.
        /// </summary>
        public int GetMethodID(int nMethod)
        {
            return (_nInterfaceID << 16 | nMethod);
        }

        /// <summary>
        /// Strings and arrays take their base type's alignment. Objects and structs take the
        /// largest alignment of their IsField members, and objects also count their base, or 4 when
        /// virtual without a base. Other kinds align to their byte size, and a struct with no
        /// fields yields 0.
        /// </summary>
        public int Alignment()
        {
            int nAlignment = 0;

            switch (_enType)
            {
                case SymbolType.otSTRING:
                case SymbolType.otRSTRING:
                case SymbolType.otWSTRING:
                case SymbolType.otARRAY:

                    nAlignment = _pBaseType.Alignment();
                    break;

                case SymbolType.otOBJECT:

                    if (IsDerived())
                    {
                        nAlignment = _pBaseType.Alignment();
                    }
                    else if (IsVirtual())
                    {
                        nAlignment = 4;
                    }

                    for (Symbol pField = _pFields._pFirst; pField != pField._pNext; pField = pField._pNext)
                    {
                        if (pField.IsField())
                        {
                            int nAlign = pField._pType.Alignment();
                            if (nAlign > nAlignment)
                            {
                                nAlignment = nAlign;
                            }
                        }
                    }
                    break;

                case SymbolType.otSTRUCT:

                    for (Symbol pField = _pFields._pFirst; pField != pField._pNext; pField = pField._pNext)
                    {
                        if (pField.IsField())
                        {
                            int nAlign = pField._pType.Alignment();
                            if (nAlign > nAlignment)
                            {
                                nAlignment = nAlign;
                            }
                        }
                    }
                    break;

                default:

                    nAlignment = _nMemSize;
                    break;
            }

            return (nAlignment);
        }

        public void Clear(long dwFlags)
        {
            // Removes the given bits from every field's flags; _pFields must be set.
            for (Symbol pField = _pFields._pFirst; !pField.IsTail(); pField = pField._pNext)
            {
                pField._dwFlags &= ~dwFlags;
            }
        }

        /// <summary>
        /// Starts the sizes at the base's so new fields are laid out after it, and copies only flag
        /// bits 0xC00000. A base with a VM table gives this type its own table whose blocks are
        /// copied from the base's, so adding blocks to one table leaves the other unchanged.
        /// </summary>
        public void Inherit(Type pObject)
        {
            _pBaseType = pObject;
            _nMemSize = pObject._nMemSize;
            _nRegSize = pObject._nRegSize;

            _dwFlags |= (pObject._dwFlags & 0xC00000);

            if (pObject.HasVMTable())
            {
                _pVMTable = new VMTable(this);
                _pVMTable.Copy(pObject._pVMTable);
            }
        }

        /// <summary>
        /// Sets bits 0xC00000, so IsVirtual becomes true, and gives a type with no size yet 4 bytes
        /// and 1 register slot, matching the '+4' that Format reserves for a virtual type without a
        /// base. It creates the table and list on first use and clears bit 0x1000000 on the
        /// interface's fields. It returns false when AddType refuses the interface because it, or a
        /// type derived from it, is already listed; the earlier changes stay.
        /// </summary>
        public bool Implement(Type pInterface)
        {
            _dwFlags |= 0xC00000;

            if (_nMemSize == 0)
            {
                _nMemSize = 4;
                _nRegSize = 1;
            }

            if (_pVMTable == null)
            {
                _pVMTable = new VMTable(this);
            }

            if (_pInterfaces == null)
            {
                _pInterfaces = new Types();
            }

            pInterface.Clear(0x1000000);

            return (_pInterfaces.AddType(pInterface) >= 0);
        }

        /// <summary>
        /// Resets every field explicitly; _pBaseType stays null, so a type made here needs a base
        /// before IsDerived or any chain walk runs.
        /// </summary>
        public Type(SymbolType enType = SymbolType.otVOID, string lpszName = "")
        {
            _enType = enType;
            _strName.SetIdent(lpszName);

            _pInterfaces = null;
            _pVMTable = null;
            _pLink = null;
            _pFields = null;
			_nTypeID = -1;
            _nInterfaceID = -1;

            _dwFlags = 0;
            _nLength = 0;
            _nOffset = 0;
            _nMemSize = 0;
            _nRegSize = 0;

            _nFirstLine = -1;
            _nLastLine = -1;
            _nFile = -1;
        }

        /// <summary>
        /// Builds a predefined type whose flags are exactly 0x400 and whose type ID is the numeric
        /// kind. By default memory size and length are nSize, and the register size is 1, or 0 when
        /// nSize is 0. Strings treat nSize as a character count: a plain string takes nSize+1
        /// bytes, a register string Symbols.StringCount(nSize) slots of 4 bytes, and a wide string
        /// (nSize+1)*2 bytes, e.g. 22 for nSize 10.
        /// </summary>
        public void Define(SymbolType enType, string strName, Type pBaseType, int nSize)
        {
            _enType = enType;
            _nTypeID = (int)enType;

            _strName.SetIdent(strName);
            _pBaseType = pBaseType;
            _nMemSize = nSize;
            _nRegSize = (nSize == 0) ? 0 : 1;
            _nLength = nSize;

            _dwFlags = 0x400;

            switch (enType)
            {
                case SymbolType.otSTRING:

                    _nRegSize = Symbols.StringCount(_nLength);
                    _nMemSize = _nLength + 1;
                    break;

                case SymbolType.otRSTRING:

                    _nRegSize = Symbols.StringCount(_nLength);
                    _nMemSize = _nRegSize * 4;
                    break;

                case SymbolType.otWSTRING:

                    _nRegSize = Symbols.WideStringCount(_nLength);
                    _nMemSize = (_nLength + 1) * 2;
                    break;
            }
        }

        /// <summary>
        /// Reads in fixed order: one byte kind, the name as a CString, Int32 memory size, register
        /// size, length and offset, UInt32 flags, then Int32 type ID, first line, last line and
        /// file. Base type, fields, interfaces and VM table are not read and keep their current
        /// values.
        /// </summary>
        public void Serialize(BinaryReader binReader)
        {
            byte enType = binReader.ReadByte();
            _enType = (SymbolType)enType;

            CString strName = new CString();
            strName.Serialize(binReader);
            _strName.SetIdent(strName.GetString);

            _nMemSize = binReader.ReadInt32();
            _nRegSize = binReader.ReadInt32();
            _nLength = binReader.ReadInt32();
            _nOffset = binReader.ReadInt32();

            _dwFlags = binReader.ReadUInt32();
            _nTypeID = binReader.ReadInt32();

            _nFirstLine = binReader.ReadInt32();
            _nLastLine = binReader.ReadInt32();

            _nFile = binReader.ReadInt32();

        }


    }
}
