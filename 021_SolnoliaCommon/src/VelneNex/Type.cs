/*
 * Describes one type: a kind tag (SymbolType), a Flags bit set, byte and slot sizes, an optional
 * base type, a list of interfaces, a field scope and a chain of enum constants. Types are filled
 * in by the constructor plus Define, Inherit, Implement and InheritInterface, or read field by
 * field through Serialize. Predicates classify the kind, compare two types through their base
 * chains, and check a type, and recursively its array element or struct fields, against a set of
 * location flags. Format builds a compact layout string with padding markers, which FormatDesc,
 * FormatToVL and FormatRLToVL rewrite. ToJson and DeepEquals dump and compare types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// Instances form graphs: BaseType, Interfaces and field types point to other Type objects. The
    /// walks below follow those references and stop on a self-linked base or, in DeepEquals, on an
    /// already visited pair.
    /// </summary>
    public class Type
    {
        public VMTable VmTable { get; private set; }
        /// <summary>
        /// Starts at -1; GetMethodID places it in the upper 16 bits of a method id.
        /// </summary>
        public int InterfaceId { get; private set; }
        /// <summary>
        /// File, FirstLine and LastLine start at -1 and are filled only by Serialize.
        /// </summary>
        public int File { get; private set; }
        public int FirstLine { get; private set; }
        public int LastLine { get; private set; }
        public SymbolType SymbolType { get; set; }
        /// <summary>
        /// Bit set read by the predicates: 64 IsVolatile, 256 IsNamed, 1024 IsPredefined, 4096
        /// IsEnumScope, 8192 IsEnumBits, 4194304 IsVirtual. Serialize reads it as 64 bits from
        /// version 20 on and as an unsigned 32-bit value before that.
        /// </summary>
        public long Flags { get; set; }
        public Ident Name { get; set; } = new Ident();
        /// <summary>
        /// Element type for arrays and strings, pointee for pointers, and base for objects and
        /// interfaces. Many members read it without a null check.
        /// </summary>
        public Type BaseType { get; set; }
        /// <summary>
        /// Stays null until InheritInterface or Implement creates the list, so HasInterfaces is a
        /// null test.
        /// </summary>
        public Types Interfaces { get; set; }
        /// <summary>
        /// Walked from _pFirst. Some loops stop at IsTail(); Format and Alignment stop at the first
        /// symbol whose Next is itself.
        /// </summary>
        public Scope Fields { get; set; }
        /// <summary>
        /// First symbol of the enum constant chain that GetEnumName walks for Length steps.
        /// </summary>
        public Symbol Link { get; set; }
        /// <summary>
        /// Means different counts per kind: characters for strings (Define), elements for arrays
        /// (Format, IsOpenArray, where 0 means open), and the number of enum constants that
        /// GetEnumName walks.
        /// </summary>
        public int Length { get; set; }
        public int Offset { get; set; }
        /// <summary>
        /// Size in bytes. Format adds it to the running offset for every kind except struct and
        /// object, which sum their fields instead.
        /// </summary>
        public int MemSize { get; set; }
        /// <summary>
        /// Slot count. Define sets an otRSTRING's MemSize to RegSize * 4, and any other nonzero
        /// size gets one slot.
        /// </summary>
        public int RegSize { get; set; }
        /// <summary>
        /// Set to -1 here, to the numeric kind by Define, and to the stored value by Serialize.
        /// IsStored only tests it against 0.
        /// </summary>
        public int TypeId { get; set; }
        public int Line { get; set; }
        public int Pos { get; set; }

        #region Constructor

        /// <summary>
        /// Fills every scalar with an explicit default and leaves BaseType null. A type must get a
        /// base through Define or Inherit before IsDerived, FindAnyField or Alignment on strings
        /// and arrays can run.
        /// </summary>
        public Type(SymbolType enType = SymbolType.otVOID, string lpszName = "")
        {
            SymbolType = enType;
            Name.SetIdent(lpszName);
            Interfaces = null;
            VmTable = null;
            Link = null;
            Fields = null;
            TypeId = -1;
            InterfaceId = -1;
            Flags = 0;
            Length = 0;
            Offset = 0;
            MemSize = 0;
            RegSize = 0;
            FirstLine = -1;
            LastLine = -1;
            File = -1;
        }

        #endregion

        #region Public Methods

        public bool IsVoid()
        {
            return SymbolType == SymbolType.otVOID;
        }

        public bool IsBit()
        {
            return SymbolType == SymbolType.otBIT;
        }

        public bool IsBool()
        {
            return SymbolType == SymbolType.otBOOL;
        }

        public bool IsByte()
        {
            return SymbolType == SymbolType.otBYTE;
        }

        public bool IsInt8()
        {
            return SymbolType == SymbolType.otINT8;
        }

        public bool IsInt16()
        {
            return SymbolType == SymbolType.otINT16;
        }

        public bool IsInt32()
        {
            return SymbolType == SymbolType.otINT32;
        }

        public bool IsWord()
        {
            return SymbolType == SymbolType.otWORD;
        }

        public bool IsChar()
        {
            return SymbolType == SymbolType.otCHAR;
        }

        public bool IsWideChar()
        {
            return SymbolType == SymbolType.otWCHAR;
        }

        public bool IsEnum()
        {
            return SymbolType == SymbolType.otENUM;
        }

        public bool IsDword()
        {
            return SymbolType == SymbolType.otDWORD;
        }

        public bool IsQword()
        {
            return SymbolType == SymbolType.otQWORD;
        }

        public bool IsInt64()
        {
            return SymbolType == SymbolType.otINT64;
        }

        public bool IsPointer()
        {
            // Const pointers count as pointers here, but IsKindOf still tells the two apart
            // because it compares the exact kind.
            return SymbolType == SymbolType.otPOINTER || SymbolType == SymbolType.otCONST_POINTER;
        }

        public bool IsLocated()
        {
            return SymbolType == SymbolType.otLOCATED;
        }

        public bool IsInteger()
        {
            // Covers only the 8, 16 and 32-bit kinds. Char, enum and the 64-bit kinds are left
            // out, and Is64BitInteger tests those.
            return SymbolType == SymbolType.otBYTE || SymbolType == SymbolType.otWORD || SymbolType == SymbolType.otDWORD ||
                   SymbolType == SymbolType.otINT8 || SymbolType == SymbolType.otINT16 || SymbolType == SymbolType.otINT32;
        }

        public bool Is64BitInteger()
        {
            return IsInt64() || IsQword();
        }

        public bool IsNumeric()
        {
            // Treats char, enum, pointer and interface values as numbers alongside the
            // 32-bit-or-smaller integers. 64-bit and floating kinds are not included.
            return IsChar() || IsEnum() || IsInteger() || IsPointer() || IsInterface();
        }

        public bool IsBoolean()
        {
            return IsBool() || IsBit();
        }

        public bool IsFloat()
        {
            return SymbolType == SymbolType.otFLOAT;
        }

        public bool IsDouble()
        {
            return SymbolType == SymbolType.otDOUBLE;
        }

        public bool IsFloating()
        {
            return IsFloat() || IsDouble();
        }

        public bool IsString()
        {
            return SymbolType == SymbolType.otSTRING;
        }

        public bool IsRegString()
        {
            return SymbolType == SymbolType.otRSTRING;
        }

        public bool IsAnsiString()
        {
            return SymbolType == SymbolType.otRSTRING || SymbolType == SymbolType.otSTRING;
        }

        public bool IsWideString()
        {
            return SymbolType == SymbolType.otWSTRING;
        }

        public bool IsAnyString()
        {
            return SymbolType == SymbolType.otWSTRING || SymbolType == SymbolType.otRSTRING || SymbolType == SymbolType.otSTRING;
        }

        public bool IsArray()
        {
            return SymbolType == SymbolType.otARRAY;
        }

        public bool IsOpenArray()
        {
            // A zero Length marks an array without a fixed element count.
            return IsArray() && Length == 0;
        }

        public bool IsStruct()
        {
            return SymbolType == SymbolType.otSTRUCT;
        }

        public bool IsUnnamedStruct()
        {
            return IsStruct() && !IsNamed();
        }

        public bool IsObject()
        {
            return SymbolType == SymbolType.otOBJECT;
        }

        public bool IsInterface()
        {
            return SymbolType == SymbolType.otINTERFACE;
        }

        public bool IsComplex()
        {
            // Enum counts as complex here, though Format writes it as a plain "i".
            return SymbolType == SymbolType.otARRAY || SymbolType == SymbolType.otSTRUCT ||
                   SymbolType == SymbolType.otOBJECT || SymbolType == SymbolType.otINTERFACE || SymbolType == SymbolType.otENUM;
        }

        public bool IsRegister()
        {
            // Lists the kinds that fit register storage. Of the integers only otINT32 qualifies,
            // and of the strings only otSTRING.
            return SymbolType == SymbolType.otINT32 || SymbolType == SymbolType.otFLOAT ||
                   SymbolType == SymbolType.otARRAY || SymbolType == SymbolType.otSTRING || SymbolType == SymbolType.otSTRUCT;
        }

        public bool IsNamed()
        {
            return (Flags & 256L) != 0;
        }

        public bool IsPredefined()
        {
            return (Flags & 1024L) != 0;
        }
        public bool IsVolatile()
        {
            return (Flags & 64L) != 0;
        }
        public bool IsStored()
        {
            // Any TypeId other than 0 counts, including the -1 set by the constructor.
            return TypeId != 0;
        }

        public bool IsDerived()
        {
            // A void base means no base. BaseType itself must be non-null.
            return !BaseType.IsVoid();
        }

        public bool IsVirtual()
        {
            return (Flags & 4194304L) != 0;
        }
        public bool IsEnumBits()
        {
            return (Flags & 8192L) != 0;
        }

        public bool IsEnumScope()
        {
            return (Flags & 4096L) != 0;
        }

        public bool HasCtor()
        {
            // A type has a constructor when its field scope holds a member named exactly like the
            // type.
            return FindField(Name.GetIdent()) != null;
        }

        public bool HasVMTable()
        {
            return VmTable != null;
        }

        public bool HasInterfaces()
        {
            return Interfaces != null;
        }

        public bool IsTimer()
        {
            if (!IsStruct())
                return false;
            // Only structs qualify, and the name is compared after lowering its case, so "Timer"
            // and "TIMER" both match.
            return Name.GetIdent().ToLower() == "timer";
        }


        public bool IsEqual(Type pType)
        {
            // Equality is the same relation as IsPointerOf: identity, or a matching pointer, array
            // or object relation.
            return IsPointerOf(pType);
        }

        public bool IsSizeOf(Type pType)
        {
            return MemSize == pType.MemSize;
        }

        public bool IsKindOf(Type pType)
        {
            return SymbolType == pType.SymbolType;
        }

        public bool IsEnumOf(Type pType)
        {
            // Reference identity: two enum types with the same constants are still different.
            return this == pType;
        }

        public bool IsArrayOf(Type pType)
        {
            // The element types are compared by reference, so two arrays of the same element type
            // match whatever their lengths.
            return IsArray() && IsKindOf(pType) && BaseType == pType.BaseType;
        }

        public bool IsStringOf(Type pType)
        {
            // otSTRING and otRSTRING match each other, and lengths are never compared.
            if (IsAnsiString() && pType.IsAnsiString())
                return true;
            if (IsWideString() && pType.IsWideString())
                return true;
            return false;
        }

        public bool IsObjectOf(Type pType)
        {
            if (this == pType)
                return true;
            if (IsObject() && IsKindOf(pType))
            {
                // Climbs the base chain until a type whose BaseType is itself. The start is the
                // base, not this type, which the identity check above already covered.
                for (Type pObject = BaseType; pObject != pObject.BaseType; pObject = pObject.BaseType)
                {
                    if (pObject == pType)
                        return true;
                }
            }
            return false;
        }

        public bool IsPointerOf(Type pType)
        {
            if (this == pType)
                return true;
            // A type and its counterpart must agree on bit 64. Exactly one of the two having it
            // set rules out every match below.
            if (IsVolatile() ^ pType.IsVolatile())
                return false;

            if (IsPointer() && IsKindOf(pType))
            {
                // Pointers of the same kind match when their pointees match under the same rules,
                // so pointer-to-pointer chains recurse one level per call.
                return BaseType.IsPointerOf(pType.BaseType);
            }
            return IsArrayOf(pType) || IsObjectOf(pType);
        }

        public bool IsInterfaceOf(Type pType)
        {
            if (this == pType)
                return true;
            if (IsObject())
            {
                if (HasInterfaces())
                {
                    int i = 0;
                    while (i < Interfaces.Count)
                    {
                        // Each listed interface is tried together with its own base chain, so an
                        // object implementing a derived interface also matches that interface's
                        // bases.
                        for (Type pInterface = Interfaces[i++]; pInterface != pInterface.BaseType; pInterface = pInterface.BaseType)
                            if (pInterface == pType)
                                return true;
                    }
                }
                // Interfaces reached through the base object are searched last, recursively up the
                // inheritance chain.
                if (IsDerived())
                    return BaseType.IsInterfaceOf(pType);
            }
            else if (IsInterface())
            {
                // An interface type matches only its own ancestors; it has no interface list of
                // its own to search.
                for (Type pInterface = BaseType; pInterface != pInterface.BaseType; pInterface = pInterface.BaseType)
                    if (pInterface == pType)
                        return true;
            }
            return false;
        }

        public bool IsWrongLocation(long dwFlags)
        {
            switch (SymbolType)
            {
                case SymbolType.otBOOL:
                    // Bools are rejected by bit 33554432 and ansi strings by bit 536870912. Arrays
                    // defer to their element type, and structs reject when any field does.
                    if ((dwFlags & 33554432L) != 0)
                        return true;
                    break;

                case SymbolType.otSTRING:
                    if ((dwFlags & 536870912L) != 0)
                        return true;
                    break;

                case SymbolType.otARRAY:
                    return BaseType.IsWrongLocation(dwFlags);

                case SymbolType.otSTRUCT:
                    // Checks every field up to the tail, auto fields or not, unlike
                    // IsValidLocation, which looks only at auto fields.
                    for (Symbol pField = Fields._pFirst; !pField.IsTail(); pField = pField.Next)
                        if (pField.Type.IsWrongLocation(dwFlags))
                            return true;
                    break;
            }
            return false;
        }

        public bool IsValidLocation(long dwFlags)
        {
            switch (SymbolType)
            {
                case SymbolType.otBIT:
                    // Bits fail only when all four of these bits are set together; any subset
                    // passes.
                    if ((dwFlags & 67108864L) != 0 &&
                            (dwFlags & 134217728L) != 0 &&
                            (dwFlags & 268435456L) != 0 &&
                            (dwFlags & 536870912L) != 0)
                        return false;
                    break;

                case SymbolType.otBOOL:
                    if ((dwFlags & 536870912L) != 0)
                        return false;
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
                    // 1040187392 is the sum of the five single bits 33554432 through 536870912
                    // tested in the other cases, so any one of them rejects these kinds.
                    if ((dwFlags & 1040187392L) != 0)
                        return false;
                    break;

                case SymbolType.otENUM:
                case SymbolType.otINT32:
                case SymbolType.otFLOAT:
                case SymbolType.otSTRING:
                case SymbolType.otRSTRING:
                    // Fails only when all four of bits 33554432 through 268435456 are set at once.
                    if ((dwFlags & 33554432L) != 0 &&
                            (dwFlags & 67108864L) != 0 &&
                            (dwFlags & 134217728L) != 0 &&
                            (dwFlags & 268435456L) != 0)
                        return false;
                    break;

                case SymbolType.otARRAY:
                    return BaseType.IsValidLocation(dwFlags);

                case SymbolType.otSTRUCT:
                    // Only auto fields decide a struct's result; other symbols in the scope are
                    // skipped.
                    for (Symbol pField = Fields._pFirst; !pField.IsTail(); pField = pField.Next)
                        if (pField.IsAutoField())
                            if (!pField.Type.IsValidLocation(dwFlags))
                                return false;
                    break;

                case SymbolType.otOBJECT:
                    if ((dwFlags & 1040187392L) != 0)
                        return false;
                    // Objects fail on any of the five location bits. With bit 65536 set they also
                    // fail when they have a method table.
                    if ((dwFlags & 65536L) != 0 && HasVMTable())
                        return false;
                    break;

                case SymbolType.otPOINTER:
                    if ((dwFlags & 33554432L) != 0 &&
                            (dwFlags & 67108864L) != 0 &&
                            (dwFlags & 134217728L) != 0 &&
                            (dwFlags & 268435456L) != 0)
                        return false;
                    break;
            }
            return true;
        }

        public bool IsValidStringSize(long dwFlags)
        {
            switch (SymbolType)
            {
                case SymbolType.otSTRING:
                    // Define always sets bit 1024, so an otSTRING built through Define fails here,
                    // while one whose Flags lack that bit passes.
                    return !IsPredefined();

                case SymbolType.otARRAY:
                    return BaseType.IsValidStringSize(dwFlags);

                case SymbolType.otSTRUCT:
                    for (Symbol pField = Fields._pFirst; !pField.IsTail(); pField = pField.Next)
                        if (!pField.Type.IsValidStringSize(dwFlags))
                            return false;
                    break;
            }
            return true;
        }

        public bool IsValidRLtoVLExport()
        {
            switch (SymbolType)
            {
                // Only these four kinds, plus arrays and structs made solely of them, pass. Every
                // other kind falls through to false.
                case SymbolType.otENUM:
                case SymbolType.otINT32:
                case SymbolType.otFLOAT:
                case SymbolType.otRSTRING:
                    return true;

                case SymbolType.otARRAY:
                    return BaseType.IsValidRLtoVLExport();

                case SymbolType.otSTRUCT:
                    // A struct with no auto fields passes.
                    for (Symbol pField = Fields._pFirst; !pField.IsTail(); pField = pField.Next)
                        if (pField.IsAutoField())
                            if (!pField.Type.IsValidRLtoVLExport())
                                return false;
                    return true;
            }
            return false;
        }

        public string GetName()
        {
            return Name.GetIdent();
        }

        /// <summary>The name the source editor (010) shows for the type (its name).</summary>
        public string GetDisplayName() => GetName();

        /// <summary>
        /// Compares up to Length constants from Link by integer value and returns the first match.
        /// On no match, or with no Link, notContained is set and the Unknown resource text is
        /// returned.
        /// </summary>
        public string GetEnumName(long nEnum, out bool notContained)
        {
            notContained = false;
            if (Link != null)
            {
                Symbol pName = Link;
                for (int i = 0; i < Length; i++)
                {
                    if (pName.Value.IntValue == nEnum)
                        return pName.GetName();
                    pName = pName.Next;
                }
            }
            notContained = true;
            return Properties.Resources.Unknown;
        }
        public string GetEnumName(long nEnum)
        {
            return GetEnumName(nEnum, out bool ignore);
        }

        public string Format(ref int pSize)
        {
            StringBuilder strResult = new StringBuilder();
            Symbol pField;
            int nAlign;
            int nSize = 0;

            // Padding goes before the element only when the running offset is nonzero, so the
            // first element of a layout never gets a leading "+n".
            if (pSize != 0)
            {
                nAlign = Symbols.AlignSize(pSize, this);
                if (nAlign != 0)
                {
                    strResult.Append(string.Format("+{0}", nAlign));
                    pSize += nAlign;
                }
            }
            switch (SymbolType)
            {
                case SymbolType.otBOOL:
                case SymbolType.otBYTE:
                    strResult.Append("b");
                    break;

                case SymbolType.otCHAR:
                    strResult.Append("c");
                    break;

                case SymbolType.otWCHAR:
                case SymbolType.otWORD:
                    strResult.Append("w");
                    break;

                case SymbolType.otDWORD:
                    strResult.Append("u");
                    break;

                case SymbolType.otQWORD:
                    strResult.Append("q");
                    break;

                case SymbolType.otINT8:
                    strResult.Append("n");
                    break;

                case SymbolType.otINT16:
                    strResult.Append("h");
                    break;

                case SymbolType.otENUM:
                case SymbolType.otINT32:
                    strResult.Append("i");
                    break;

                case SymbolType.otINT64:
                    strResult.Append("l");
                    break;

                case SymbolType.otFLOAT:
                    strResult.Append("f");
                    break;

                case SymbolType.otDOUBLE:
                    strResult.Append("d");
                    break;

                case SymbolType.otSTRING:
                    // Strings carry their character count, so a 10-character otSTRING is written
                    // "s10".
                    strResult.Append($"s{Length}");
                    break;

                case SymbolType.otRSTRING:
                    strResult.Append($"r{Length}");
                    break;

                case SymbolType.otWSTRING:
                    strResult.Append($"t{Length}");
                    break;


                case SymbolType.otARRAY:
                    // The element is formatted with its own counter starting at 0, so padding
                    // inside the brackets is relative to one element. Three int32 elements give
                    // "a3[i]", and the array's MemSize is added to pSize at the bottom.
                    strResult.Append($"a{Length}[{BaseType.Format(ref nSize)}]");
                    break;


                case SymbolType.otOBJECT:
                    // A derived object writes its base layout first, in the same running offset. A
                    // virtual root object instead writes "+4" for a 4-byte slot and moves pSize
                    // past it.
                    if (IsDerived())
                        strResult.Append(BaseType.Format(ref pSize));
                    else
                        if (IsVirtual())
                        {
                            strResult.Append("+4");
                            pSize += 4;
                        }
                    // Auto fields are written in scope order and each advances pSize itself, so
                    // the string reads as the object's field layout.
                    pField = Fields._pFirst;
                    for (; pField != pField.Next; pField = pField.Next)
                        if (pField.IsAutoField())
                            strResult.Append(pField.Type.Format(ref pSize));
                    // Trailing padding rounds the object's end the way AlignSize decides for this
                    // type.
                    nAlign = Symbols.AlignSize(pSize, this);
                    if (nAlign != 0)
                    {
                        strResult.Append($"+{nAlign}");
                        pSize += nAlign;
                    }
                    // Returns before the MemSize addition at the bottom, because the base, the
                    // slot and the fields have already moved pSize.
                    return strResult.ToString();

                case SymbolType.otSTRUCT:
                    pField = Fields._pFirst;
                    for (; pField != pField.Next; pField = pField.Next)
                        if (pField.IsAutoField())
                            strResult.Append(pField.Type.Format(ref pSize));
                    nAlign = Symbols.AlignSize(pSize, this);
                    if (nAlign != 0)
                    {
                        strResult.Append($"+{nAlign}");
                        pSize += nAlign;
                    }
                    // Same early return as objects: the fields already account for the struct's
                    // size.
                    return strResult.ToString();

                case SymbolType.otPOINTER:
                case SymbolType.otINTERFACE:
                    strResult.Append("p");
                    break;
            }
            // Scalars, strings, arrays, pointers and interfaces advance the offset by their byte
            // size after the letter is written.
            pSize += MemSize;
            return strResult.ToString();
        }

        public string FormatToVL(string strFormat)
        {
            StringBuilder strTemp = new StringBuilder();
            int nLength = strFormat.Length;
            for (int i = 0; i < nLength; i++)
            {
                char ch = strFormat[i];
                // Only the register string letter changes, so "r10" becomes "s10". All other
                // characters, digits included, are copied unchanged.
                if (ch == 'r')
                    strTemp.Append('s');
                else
                    strTemp.Append(ch);
            }
            return strTemp.ToString();
        }

        /// <summary>
        /// Rewrites a layout string into 4-byte slots, counting bytes in nAlign. Small items emit
        /// one "i" each time the count reaches a multiple of 4, so "bbbb" and "hw" both become "i".
        /// </summary>
        public string FormatRLToVL(string strFormat)
        {
            StringBuilder strTemp = new StringBuilder();
            int nLength = strFormat.Length;
            int nAlign = 0;
            for (int i = 0; i < nLength; i++)
            {
                char ch = strFormat[i];
                switch (ch)
                {
                    // These letters produce no output and do not advance nAlign.
                    case 'e':
                    case 'g':
                    case 'j':
                    case 'k':
                    case 'm':
                    case 'o':
                    case 'q':
                    case 'v':
                        break;

                    case 'b':
                    case 'c':
                    case 'n':
                        // One byte each; a lone "b" emits nothing until three more bytes or
                        // padding fill its slot.
                        nAlign++;
                        if (nAlign % 4 == 0)
                            strTemp.Append("i");
                        break;

                    case 'h':
                    case 'w':
                        nAlign += 2;
                        if (nAlign % 4 == 0)
                            strTemp.Append("i");
                        break;

                    case 'i':
                    case 'p':
                    case 'u':
                        nAlign += 4;
                        // 4-byte items fill one slot, whatever the alignment count so far.
                        strTemp.Append("i");
                        break;

                    case 'l':
                        nAlign += 8;
                        // 8-byte items become two slots: "l" as "ii" and "d" as "ff".
                        strTemp.Append("ii");
                        break;

                    case 'f':
                        nAlign += 4;
                        strTemp.Append("f");
                        break;
                    case 'd':
                        nAlign += 8;
                        strTemp.Append("ff");
                        break;

                    // Reads the decimal length after the letter. A "+digit" right after it
                    // replaces the default rounding of 3, and i is stepped back one so the loop's
                    // i++ lands on the next item.
                    case 's':
                        int nLen = 0;
                        i++;
                        for (; i < nLength && char.IsDigit(strFormat[i]); i++)
                            nLen = nLen * 10 + strFormat[i] - '0';
                        int nStringAlign = 3;
                        if (i < nLength && strFormat[i] == '+')
                        {
                            nStringAlign = (strFormat[i + 1] - '0');
                            i++;
                        }
                        i--;
                        // Counts the length, a terminator byte and the rounding in whole slots,
                        // e.g. "s10" gives (10 + 1 + 3) / 4 = 3 and so "a3[i]".
                        int nSize = (nLen + 1 + nStringAlign) / 4;
                        strTemp.Append($"a{nSize}[i]");
                        nAlign += nSize * 4;
                        break;

                    case 't':
                        nLen = 0;
                        i++;
                        for (; i < nLength && char.IsDigit(strFormat[i]); i++)
                            nLen = nLen * 10 + strFormat[i] - '0';
                        int nBaseStringAlign = 2;
                        if (i < nLength && strFormat[i] == '+')
                        {
                            nBaseStringAlign = (strFormat[i + 1] - '0');
                            i++;
                        }
                        i--;
                        // Two bytes per character plus a 2-byte terminator, e.g. "t5" gives (10 +
                        // 2 + 2) / 4 = 3 and so "a3[i]".
                        nSize = (nLen * 2 + 2 + nBaseStringAlign) / 4;
                        strTemp.Append($"a{nSize}[i]");
                        nAlign += nSize * 4;
                        break;

                    case 'r':
                        nLen = 0;
                        i++;
                        for (; i < nLength && char.IsDigit(strFormat[i]); i++)
                            nLen = nLen * 10 + strFormat[i] - '0';
                        i--;
                        // A register string uses the same slot count that Define gives RegSize,
                        // which is StringCount of the length.
                        nSize = Symbols.StringCount(nLen);
                        strTemp.Append($"a{nSize}[i]");
                        nAlign += nSize * 4;
                        break;

                    case 'a':
                        // Copies the header up to and including "[", then finds the matching "]"
                        // by counting nesting depth. With no "[" the letter is skipped.
                        int nStart = strFormat.IndexOf("[", i, StringComparison.Ordinal) + 1;
                        if (nStart == 0)
                            break;
                        strTemp.Append(strFormat.Substring(i, nStart - i));
                        int nLevel = 1;
                        i = nStart;
                        for (; i < nLength; i++)
                        {
                            if (strFormat[i] == '[')
                                nLevel++;
                            if (strFormat[i] == ']')
                                nLevel--;
                            if (nLevel == 0)
                                break;
                        }
                        if (i < nLength)
                        {
                            string strSub = strFormat.Substring(nStart, i - nStart);
                            // The bracket contents are converted by a recursive call with its own
                            // byte count, so "a3[bbbb]" becomes "a3[i]". The array itself adds
                            // nothing to nAlign.
                            strTemp.Append(FormatRLToVL(strSub));
                        }
                        strTemp.Append("]");
                        break;

                    case '+':
                        // Only one digit after "+" is read. For example "b+3" reaches 4 bytes and
                        // emits "i".
                        i++;
                        if (i < nLength && char.IsDigit(strFormat[i]))
                        {
                            nAlign += (strFormat[i] - '0');
                            if (nAlign % 4 == 0)
                                strTemp.Append("i");
                        }
                        break;
                }
            }
            return strTemp.ToString();
        }

        public string FormatDesc()
        {
            int nSize = 0;
            string strFormat = Format(ref nSize);
            StringBuilder strResult = new StringBuilder(strFormat.Length);
            int j;
            for (j = 0; j < strFormat.Length; j++)
            {
                char ch = strFormat[j];
                // Merges two adjacent single-digit pads such as "+1+2" into "+3" when the sum
                // stays below 10. Otherwise the "+" and what follows are copied unchanged.
                if (ch == '+' && j + 3 < strFormat.Length && strFormat[j + 2] == '+')
                {
                    int n1 = strFormat[j + 1] - '0';
                    int n2 = strFormat[j + 3] - '0';
                    strResult.Append(ch);
                    if (n1 + n2 < 10)
                    {
                        char ch1 = (char)(n1 + n2 + '0');
                        strResult.Append(ch1);
                        j += 3;
                    }
                }
                else
                    strResult.Append(ch);
            }
            strFormat = strResult.ToString();
            return strFormat;
        }

        public string FormatInterfaceList()
        {
            StringBuilder strResult = new StringBuilder();
            if (HasInterfaces())
            {
                // Names are joined with commas and no spaces, e.g. "IA,IB". A type without
                // interfaces gives an empty string.
                int nCount = Interfaces.Count;
                int i = 0;
                while (i < nCount)
                {
                    Type pType = Interfaces[i++];
                    strResult.Append(pType.GetName());
                    if (i < nCount)
                        strResult.Append(',');
                }
            }
            return strResult.ToString();
        }

        public Symbol FindField(string strName)
        {
            if (Fields != null)
            {
                Symbol pField = Fields._pFirst;
                // Each field's Name is compared with this Ident through Ident's == operator. The
                // result is null when there is no scope or no match.
                Ident StrHandle = new Ident(strName);
                for (; !pField.IsTail(); pField = pField.Next)
                    if (pField.Name == StrHandle)
                        return pField;
            }
            return null;
        }

        public Symbol FindAnyField(string strName)
        {
            Symbol pSymbol = FindField(strName);
            // Climbs through base types until a match or a void base, so a field declared in a
            // base object is found from a derived one.
            if (pSymbol == null && !BaseType.IsVoid())
                pSymbol = BaseType.FindAnyField(strName);
            return pSymbol;
        }

        public int GetMethodID(int nMethod)
        {
            // The interface id goes in the upper 16 bits and the method number in the lower.
            // InterfaceId 2 with method 5 gives 0x20005, and a method number above 0xFFFF would
            // overlap the id bits.
            return (InterfaceId << 16) | nMethod;
        }

        public int Alignment()
        {
            // Strings and arrays align like their element. Objects and structs use the largest
            // alignment of their base and fields, and scalars use their byte size.
            int nMax = 0;
            switch (SymbolType)
            {
                case SymbolType.otSTRING:
                case SymbolType.otRSTRING:
                case SymbolType.otWSTRING:
                case SymbolType.otARRAY:
                    nMax = BaseType.Alignment();
                    break;

                case SymbolType.otOBJECT:
                    if (IsDerived())
                        nMax = BaseType.Alignment();
                    else
                        if (IsVirtual())
                        nMax = 4;
                    Symbol pField = Fields._pFirst;
                    for (; pField != pField.Next; pField = pField.Next)
                    {
                        // Every field counts here, not only auto fields as in Format. A struct
                        // whose fields align to 1 and 4 gets 4.
                        if (pField.IsField())
                        {
                            int nSize = pField.Type.Alignment();
                            if (nSize > nMax)
                                nMax = nSize;
                        }
                    }
                    break;

                case SymbolType.otSTRUCT:
                    pField = Fields._pFirst;
                    for (; pField != pField.Next; pField = pField.Next)
                    {
                        if (pField.IsField())
                        {
                            int nSize = pField.Type.Alignment();
                            if (nSize > nMax)
                                nMax = nSize;
                        }
                    }
                    break;

                default:
                    nMax = MemSize;
                    break;
            }
            return nMax;
        }

        public void Clear(long dwFlags)
        {
            // Removes the given bits from every field up to the tail. Fields must be non-null.
            Symbol pField = Fields._pFirst;
            for (; !pField.IsTail(); pField = pField.Next)
                pField.Flags &= ~dwFlags;
        }
        #endregion

        #region Link

        public void Inherit(Type pObject)
        {
            // The object starts with its base's sizes, so fields added later are laid out after
            // the inherited ones.
            BaseType = pObject;
            MemSize = pObject.MemSize;
            RegSize = pObject.RegSize;
            // 12582912 is bits 4194304 and 8388608; of the base flags only these two are carried
            // over, the first being the one IsVirtual tests.
            Flags |= pObject.Flags & 12582912L;
            if (pObject.HasVMTable())
            {
                // The method table is a new table owned by this type and filled from the base's,
                // so entries added here do not go through the base's table.
                VmTable = new VMTable(this);
                VmTable.Copy(pObject.VmTable);
            }
        }

        public void InheritInterface(Type pInterface)
        {
            // The list is created on first use, which turns HasInterfaces true.
            if (Interfaces == null)
                Interfaces = new Types();
            Interfaces.AddType(pInterface);
        }

        public bool Implement(Type pInterface)
        {
            // Sets both bits that Inherit copies, so objects derived from an implementer also
            // report IsVirtual.
            Flags |= 12582912L;
            if (MemSize == 0)
            {
                // An object with no size yet receives one 4-byte, one-slot area.
                MemSize = 4;
                RegSize = 1;
            }
            if (VmTable == null)
                VmTable = new VMTable(this);
            if (Interfaces == null)
                Interfaces = new Types();
            // Clears bit 16777216 on each of the interface's fields, so the interface must have a
            // field scope.
            pInterface.Clear(16777216L);

            // True when AddType returns a non-negative result.
            return Interfaces.AddType(pInterface) >= 0;
        }

        #endregion

        #region Serialization

        public void Define(SymbolType enType, string strName, Type pBaseType, int nSize)
        {
            SymbolType = enType;
            // The type id is the numeric kind. By default the size sets MemSize and Length alike,
            // with one slot when nonzero.
            TypeId = (int)enType;
            Name.SetIdent(strName);
            BaseType = pBaseType;
            MemSize = nSize;
            RegSize = nSize != 0 ? 1 : 0;
            Length = nSize;
            // Replaces all earlier flags with bit 1024 alone, so IsPredefined turns true and every
            // other bit is lost.
            Flags = 1024L;

            switch (enType)
            {
                case SymbolType.otSTRING:
                    // A 10-character otSTRING gets MemSize 11 for the terminator. Its slot count
                    // comes from StringCount, as does that of otRSTRING, whose byte size is four
                    // bytes per slot.
                    RegSize = Symbols.StringCount(Length);
                    MemSize = Length + 1;
                    break;

                case SymbolType.otRSTRING:
                    RegSize = Symbols.StringCount(Length);
                    MemSize = RegSize * 4;
                    break;

                case SymbolType.otWSTRING:
                    RegSize = Symbols.WideStringCount(Length);
                    // Two bytes per character plus a terminator: Length 10 gives MemSize 22.
                    MemSize = (Length + 1) * 2;
                    break;
            }
        }
        public void Serialize(BinaryReader binReader, int nVersion)
        {
            // Lese Symboltype
            byte sType = binReader.ReadByte();
            // Fields are read in a fixed order and width that must match the writer: kind byte,
            // name, four Int32 sizes, flags, then four Int32 ids and lines.
            SymbolType = (SymbolType)sType;

            CString strName = new CString();
            strName.Serialize(binReader);
            Name.SetIdent(strName.GetString);
            MemSize = binReader.ReadInt32();
            RegSize = binReader.ReadInt32();
            Length = binReader.ReadInt32();
            Offset = binReader.ReadInt32();
            if (nVersion >= 20)
                Flags = binReader.ReadInt64();
            else
                Flags = binReader.ReadUInt32();
            TypeId = binReader.ReadInt32();
            FirstLine = binReader.ReadInt32();
            LastLine = binReader.ReadInt32();
            // Base type, interfaces, fields, enum link and method table are not read here.
            File = binReader.ReadInt32();

        }

        public string ToJson()
        {
            // Build a list of the JSON entries for each property.
            var entries = new List<string>
                {
                    // The "ot" name: the enum also holds other names for the same values (LiveView, 011)
                    $"\"SymbolType\": \"{Array.Find(Enum.GetNames(typeof(SymbolType)), n => n.StartsWith("ot") && Enum.Parse(typeof(SymbolType), n).Equals(SymbolType)) ?? SymbolType.ToString()}\"",
                    $"\"Flags\": {Flags}",
                    $"\"Name\": \"{Name}\"",
                    $"\"Length\": {Length}",
                    $"\"Offset\": {Offset}",
                    $"\"MemSize\": {MemSize}",
                    $"\"RegSize\": {RegSize}",
                    $"\"InterfaceId\": {InterfaceId}",
                    $"\"TypeId\": {TypeId}",
                    $"\"BaseTypeId\": {BaseType?.TypeId}",
                    $"\"BaseTypeName\": \"{BaseType?.Name}\"",
                    $"\"File\": {File}",
                    $"\"Line\": {Line}",
                    $"\"FirstLine\": {FirstLine}",
                    $"\"LastLine\": {LastLine}",
                    $"\"Pos\": {Pos}"
                };

            // Entries are joined with ", " inside braces, and string values are placed between
            // quotes as they are.
            return "{" + string.Join(", ", entries) + "}";
        }

        #endregion


        public bool DeepEquals(Type otherType)
        {
              // Starts a new set of visited pairs, so every comparison handles cycles on its own.
              return DeepEquals(otherType, new HashSet<(Type, Type)>());
        }

        internal bool DeepEquals(Type otherType, HashSet<(Type, Type)> visited)
        {
            if (otherType == null)
                return false;

            var pair = (this, otherType);
            // A pair already being compared counts as equal. Cycles such as a field whose type
            // refers back to its container then end instead of recursing forever.
            if (!visited.Add(pair))
                return true;

            // Scalars are compared first, so a difference there ends the call before any
            // recursion.
            if (SymbolType != otherType.SymbolType)
                return false;
            if (Flags != otherType.Flags)
                return false;
            if (Name == null && otherType.Name != null)
                return false;
            if (Name != null && !Name.Equals(otherType.Name))
                return false;
            if (Length != otherType.Length)
                return false;
            if (Offset != otherType.Offset)
                return false;
            if (MemSize != otherType.MemSize)
                return false;
            if (RegSize != otherType.RegSize)
                return false;
            if (InterfaceId != otherType.InterfaceId)
                return false;
            if (TypeId != otherType.TypeId)
                return false;
            if (File != otherType.File)
                return false;
            if (Line != otherType.Line)
                return false;
            if (FirstLine != otherType.FirstLine)
                return false;
            if (LastLine != otherType.LastLine)
                return false;
            if (Pos != otherType.Pos)
                return false;

            if (BaseType == null && otherType.BaseType != null)
                return false;
            if (BaseType != null && otherType.BaseType == null)
                return false;
            // A base on one side only makes the types unequal, and so does a void base on one
            // side only. Two null bases are equal.
            if (BaseType != null && BaseType.SymbolType != SymbolType.otVOID)
            {
                if (!BaseType.DeepEquals(otherType.BaseType, visited))
                    return false;
            }
            else if (BaseType != null && otherType.BaseType.SymbolType != SymbolType.otVOID)
                return false;


            // Interfaces must match count and order; the same set in another order is unequal.
            if (Interfaces == null && otherType.Interfaces != null)
                return false;
            if (Interfaces != null)
            {
                if (otherType.Interfaces == null || Interfaces.Count != otherType.Interfaces.Count)
                    return false;
                for (int i = 0; i < Interfaces.Count; i++)
                {
                    if (!Interfaces[i].DeepEquals(otherType.Interfaces[i], visited))
                        return false;
                }
            }

            // Fields are compared only for structs and objects; other kinds ignore their scopes.
            if (SymbolType == SymbolType.otSTRUCT || SymbolType == SymbolType.otOBJECT)
            {
                if (Fields == null && otherType.Fields != null)
                    return false;
                if (Fields != null)
                {
                    if (otherType.Fields == null)
                        return false;
                    Symbol fieldA = Fields._pFirst;
                    Symbol fieldB = otherType.Fields._pFirst;
                    // Walks both field chains in step, comparing names and types, and stops at a
                    // null or a tail symbol.
                    while (fieldA != null && fieldA.Class != SymbolClass.ocTAIL)
                    {
                        if (fieldB == null || fieldB.Class == SymbolClass.ocTAIL)
                            return false;
                        if (!fieldA.Name.Equals(fieldB.Name))
                            return false;
                        if (!fieldA.Type.DeepEquals(fieldB.Type, visited))
                            return false;
                        fieldA = fieldA.Next;
                        fieldB = fieldB.Next;
                    }
                    // Extra fields left on the other side make the types unequal.
                    if (fieldB != null && fieldB.Class != SymbolClass.ocTAIL)
                        return false;
                }
            }

            return true;
        }
    }
}
