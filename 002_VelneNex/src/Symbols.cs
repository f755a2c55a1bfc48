/*
 * Loads a binary symbol-information file into flat lists of symbols, scopes and types, and answers
 * lookups by name, ID or source line over them. The constructor builds a tail sentinel symbol, a
 * root scope and the primitive types, and every symbol, scope and type created later starts with
 * its links aimed at these objects. LoadFromFile reads a text header line and parses a version
 * from it. If both pass, Serialize reads the file table, the root scope and a depth-first stream
 * of nested symbols, scopes and types, then four Restore passes re-link parents, scopes, enums and
 * functions by searching the finished lists. Memory-segment symbols are then cached for
 * RegisterFromResident.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace VelneNex
{
    public class Symbols
    {
        /// <summary>
        /// Compared against the start of the header line; a header shorter than this makes
        /// Substring throw.
        /// </summary>
        const string SYMBOL_HEAD = "STX Symbol Info";
        /// <summary>
        /// Highest accepted version; a file with a higher parsed version is opened but nothing past
        /// the header is read.
        /// </summary>
        const int SYMBOL_VERSION = 18;

        /// <summary>
        /// Assigned in LoadFromFile, read by ReadString, and closed in its finally block.
        /// </summary>
        BinaryReader _binReader;
        /// <summary>
        /// Set only by ReadVersion; it keeps its previous value when the header has no 'V'.
        /// </summary>
        int _nVersion = 0;

        /// <summary>
        /// Every symbol made by AddSymbol, in stream order; the FindSymbol overloads scan it
        /// linearly and return the first match.
        /// </summary>
        readonly List<Symbol> _symbols = new List<Symbol>();
        /// <summary>
        /// Rebuilt at the end of each load from _symbols whose names contain "__memory_segment"
        /// (ordinal, case-sensitive).
        /// </summary>
        List<Symbol> _memorySegments = new List<Symbol>();
        readonly List<Scope> _scopes = new List<Scope>();
        readonly List<Type> _types = new List<Type>();
        readonly CFileList _files = new CFileList();

        /// <summary>
        /// Sentinel: ReadSymbols returns it for an empty chain, the FindSymbol overloads return it
        /// instead of null, and new symbols point their next, link, get and set at it.
        /// </summary>
        public Symbol _guard = new Symbol(SymbolClass.ocNONE, "");
        /// <summary>
        /// Root scope: its parent is itself, new scopes take it as parent, and new types take it as
        /// their field scope.
        /// </summary>
        public Scope _universe = new Scope(SymbolScope.scGLOBAL, "");
        /// <summary>
        /// Each primitive starts as an otVOID placeholder; the constructor's Define calls give it
        /// its real kind, name, base type and size.
        /// </summary>
        public Type _voidType = new Type(SymbolType.otVOID, "");
        public Type _bitType = new Type(SymbolType.otVOID, "");
        public Type _boolType = new Type(SymbolType.otVOID, "");
        public Type _charType = new Type(SymbolType.otVOID, "");
        public Type _wideCharType = new Type(SymbolType.otVOID, "");
        public Type _byteType = new Type(SymbolType.otVOID, "");
        public Type _wordType = new Type(SymbolType.otVOID, "");
        public Type _dwordType = new Type(SymbolType.otVOID, "");
        public Type _int8Type = new Type(SymbolType.otVOID, "");
        public Type _int16Type = new Type(SymbolType.otVOID, "");
        public Type _int32Type = new Type(SymbolType.otVOID, "");
        public Type _int64Type = new Type(SymbolType.otVOID, "");
        public Type _floatType = new Type(SymbolType.otVOID, "");
        public Type _doubleType = new Type(SymbolType.otVOID, "");
        public Type _stringType = new Type(SymbolType.otVOID, "");
        public Type _regStringType = new Type(SymbolType.otVOID, "");
        public Type _wideStringType = new Type(SymbolType.otVOID, "");

        // for symbolID
        int _nTypeIndex = 0;
        int _nSymbolIndex = 0;
        /// <summary>
        /// Post-increment: returns the current value, then advances. Serialize sets the type
        /// counter to (int)otENUM, so IDs issued after that start past the range FindType maps by
        /// switch.
        /// </summary>
        public int GetTypeID() { return _nTypeIndex++; }
        public int GetSymbolID() { return _nSymbolIndex++; }


        public Symbols()
        {
            // define primitive types
            _universe.Define(SymbolScope.scUNIVERSE, string.Empty, _guard);
            // Making the root its own parent gives it a non-null parent.
            _universe._pParent = _universe;
            _guard.Define(SymbolClass.ocTAIL, string.Empty, _voidType);
            _guard._pParent = _voidType;
            _guard._pScope = _universe;
            // Next and link point back at the guard itself, so a _pNext walk that stops on IsTail
            // ends here rather than at null.
            _guard._pNext = _guard;
            _guard._pLink = _guard;
            // Void is its own base type; every other primitive uses it as base, except the three
            // string types.
            _voidType.Define(SymbolType.otVOID, string.Empty, _voidType, 0);
            _bitType.Define(SymbolType.otBIT, "Bit", _voidType, 0);
            _boolType.Define(SymbolType.otBOOL, "Bool", _voidType, 1);
            _charType.Define(SymbolType.otCHAR, "Char", _voidType, 1);
            _wideCharType.Define(SymbolType.otWCHAR, "WChar", _voidType, 2);
            _byteType.Define(SymbolType.otBYTE, "Byte", _voidType, 1);
            _wordType.Define(SymbolType.otWORD, "Word", _voidType, 2);
            _dwordType.Define(SymbolType.otDWORD, "Dword", _voidType, 4);
            _int8Type.Define(SymbolType.otINT8, "Int8", _voidType, 1);
            _int16Type.Define(SymbolType.otINT16, "Int16", _voidType, 2);
            _int32Type.Define(SymbolType.otINT32, "Int", _voidType, 4);
            _int64Type.Define(SymbolType.otINT64, "Int64", _voidType, 8);
            _floatType.Define(SymbolType.otFLOAT, "Float", _voidType, 4);
            _doubleType.Define(SymbolType.otDOUBLE, "Double", _voidType, 8);
            // The three string types have element-type bases (Char, Int, WChar) and size 255.
            _stringType.Define(SymbolType.otSTRING, "String", _charType, 255);
            _regStringType.Define(SymbolType.otRSTRING, "RegString", _int32Type, 255);
            _wideStringType.Define(SymbolType.otWSTRING, "WString", _wideCharType, 255);

            _nSymbolIndex = 0;
            _nTypeIndex = 0;
        }

        public void LoadFromFile(string strSymbolFile, Encoding encoding = null)
        {
            try
            {
                // open symbol file
                FileStream binFile = new FileStream(strSymbolFile, FileMode.Open, FileAccess.Read);
                // Encoding.Unicode is UTF-16 little-endian, so each ReadChar consumes two bytes
                // unless another encoding is passed.
                _binReader = new BinaryReader(binFile, encoding == null ? Encoding.Unicode : encoding);
                // The header line is read with its newline kept; ReadVersion and the prefix test
                // both work on this string.
                string strHeader = ReadString(true);

                // read version
                ReadVersion(strHeader);

                // On a mismatch nothing further is read, yet the segment list below is still
                // rebuilt from whatever _symbols already holds. The lists are not cleared here, so
                // without Empty a second load appends.
                if (strHeader.Substring(0, SYMBOL_HEAD.Length) == SYMBOL_HEAD && _nVersion <= SYMBOL_VERSION)
                {
                    Serialize(_binReader);
                }

                // Only the "__memory_segment" symbols are kept; their values hold the
                // comma-separated entry, length and origin that RegisterFromResident parses.
                _memorySegments = GetSymbols().Where(s => s.GetName().Contains("__memory_segment")).ToList();
            }
            catch (Exception e)
            {
                // The exception is traced and then rethrown, so callers still see every failure,
                // including short or malformed headers.
                System.Diagnostics.Trace.WriteLine(e.Message);
                System.Diagnostics.Trace.WriteLine(e.ToString());
                throw;
            }
            finally
            {
                // The null-conditional covers a FileStream failure before the reader is assigned;
                // closing the reader also closes the file stream.
                _binReader?.Close();
            }
        }

        /// <summary>
        /// Registers a symbol with every link aimed at the void type, root scope or guard;
        /// ReadSymbol then overwrites only the links its class carries.
        /// </summary>
        Symbol AddSymbol(SymbolClass enClass, string lpszName)
        {
            var pSymbol = new Symbol(enClass, lpszName);
            _symbols.Add(pSymbol);
            pSymbol._pParent = _voidType;
            pSymbol._pScope = _universe;
            pSymbol._pType = _voidType;
            pSymbol._pNext = _guard;
            pSymbol._pLink = _guard;
            pSymbol._pGet = _guard;
            pSymbol._pSet = _guard;
            return pSymbol;
        }
        /// <summary>
        /// Registers a scope under the root with an empty member chain (first member is the guard).
        /// </summary>
        Scope AddScope(SymbolScope enScope, string lpszName)
        {
            var pScope = new Scope(enScope, lpszName);
            _scopes.Add(pScope);
            pScope._pParent = _universe;
            pScope._pFirst = _guard;
            return pScope;
        }
        /// <summary>
        /// Registers a type with a void base, the root scope as fields and a guard link until
        /// ReadType fills them.
        /// </summary>
        Type AddType(SymbolType enType, string lpszName)
        {
            var pType = new Type(enType, lpszName);
            _types.Add(pType);
            pType._pBaseType = _voidType;
            pType._pFields = _universe;
            pType._pLink = _guard;
            return pType;
        }

        public Scope FindScope(int nFile, int nLine)
        {
            if (nFile != -1)
            {
                var pScope = _scopes.FirstOrDefault(p => p._nSourceFile == nFile && (p._nFirstLine <= nLine) && (p._nLastLine >= nLine));

                if (pScope != null)
                    return pScope;
            }

            return null;
        }

        public Scope FindScope(string strName)
        {
            // Exact, case-sensitive identifier match; returns null when absent, unlike FindSymbol,
            // which returns the guard.
            return _scopes.FirstOrDefault(scope => scope._strName.GetIdent() == strName);
        }

        public Type FindType(int nTypeID)
        {
            // build-in type
            if (nTypeID < (int)SymbolType.otENUM)
            {
                // IDs below otENUM map to the fixed primitives; unlisted values in that range fall
                // to _voidType.
                switch ((SymbolType)nTypeID)
                {
                    case SymbolType.otBIT: return _bitType;
                    case SymbolType.otBOOL: return _boolType;
                    case SymbolType.otCHAR: return _charType;
                    case SymbolType.otWCHAR: return _wideCharType;
                    case SymbolType.otBYTE: return _byteType;
                    case SymbolType.otWORD: return _wordType;
                    case SymbolType.otDWORD: return _dwordType;
                    case SymbolType.otINT8: return _int8Type;
                    case SymbolType.otINT16: return _int16Type;
                    case SymbolType.otINT32: return _int32Type;
                    case SymbolType.otINT64: return _int64Type;
                    case SymbolType.otFLOAT: return _floatType;
                    case SymbolType.otDOUBLE: return _doubleType;
                    case SymbolType.otSTRING: return _stringType;
                    case SymbolType.otRSTRING: return _regStringType;
                    case SymbolType.otWSTRING: return _wideStringType;
                    default: return _voidType;
                }
            }

            // Other IDs are matched by _nTypeID in read order; a miss also yields _voidType, never
            // null.
            foreach (var pType in _types)
            {
                if (pType._nTypeID == nTypeID)
                {
                    return pType;
                }
            }
            return _voidType;
        }

        public Type FindType(string strName)
        {
            // Returns null when no type has this exact, case-sensitive name.
            return _types.FirstOrDefault(type => type._strName.GetIdent() == strName);
        }

        /// <summary>
        /// Resolves a dotted path such as "a.b". The first part is looked up with FindSymbol, and
        /// each following part is resolved against the current type. A missing first symbol gives
        /// the guard, whose type is _voidType.
        /// </summary>
        public Type ResolveType(string strVar)
        {
            string[] aryName = strVar.Split('.');
            Type pType = null;
            int nLen = aryName.Length;

            if (nLen == 0)
                return null;

            int nIndex = 0;
            string strName = aryName[nIndex];
            var pSymbol = FindSymbol(strName);

            if (pSymbol != null)
                pType = pSymbol._pType;

            while (pSymbol != null && pType != null)
            {
                if (++nIndex >= nLen)
                    break;

                strName = aryName[nIndex];

                // Field names compare case-insensitively. If no field matches, the scan stops at
                // the tail, the type is unchanged and the next segment is tried.
                if (pType.IsObject() || pType.IsStruct())
                {
                    for (pSymbol = pType._pFields._pFirst; !pSymbol.IsTail(); pSymbol = pSymbol._pNext)
                    {
                        if (string.Compare(pSymbol._strName.GetIdent(), strName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            pType = pSymbol._pType;
                            if (pType.IsPointer())
                                nIndex--;
                            break;
                        }
                    }
                }
                else if (pType.IsArray())
                {
                }
                else if (pType.IsPointer())
                {
                    // Dereferencing a pointer consumes no name segment: the decrement makes the
                    // next iteration apply the same segment to the base type.
                    pType = pType._pBaseType;
                    nIndex--;
                }
                else
                {
                    // Any other type ends the walk early, returning the current type even if
                    // segments remain.
                    break;
                }
            }

            return pType;
        }

        public Symbol FindSymbol(string lpszName)
        {
            // The first symbol whose Ident equals the given name wins; otherwise the guard is
            // returned.
            var strName = new Ident(lpszName);
            foreach (var pSymbol in _symbols.Where(pSymbol => pSymbol._strName == strName))
            {
                return pSymbol;
            }
            return _guard;
        }

        public Symbol FindSymbol(int nSymID)
        {
            // An ID of -1 means no reference and goes straight to the guard, as does an unknown
            // ID.
            if (nSymID != -1)
            {

                foreach (var pSymbol in _symbols.Where(pSymbol => pSymbol._nSymID == nSymID))
                {
                    return pSymbol;
                }

            }
            return _guard;
        }

        public string ReadString(bool bStoreNewLine)
        {
            var pBuffer = new StringBuilder(128);

            // Reads at most 128 characters. If no newline appears by then, the line is cut and the
            // rest stays unread.
            for (int i = 0; i < 128; i++)
            {
                char cChar = _binReader.ReadChar();

                if (cChar == (char)0xA || cChar == (char)0xD)
                {
                    // After a CR the next character is consumed as the LF. With CR LF and
                    // bStoreNewLine, the LF is stored, not the CR.
                    if (cChar == (char)0xD)
                        cChar = _binReader.ReadChar();  // read line feed

                    if (bStoreNewLine)
                        pBuffer.Append(cChar);

                    break;
                }
                pBuffer.Append(cChar);
            }
            return pBuffer.ToString();
        }

        public bool ReadVersion(string strHeader)
        {
            // IndexOf gives -1 when there is no 'V', so nPos is 0 and false is returned.
            int nPos = strHeader.IndexOf('V') + 1;

            if (nPos != 0)
            {
                // Takes the digit right after 'V' as tens and the digit two places later as units:
                // "V1.8" gives 1*10 + 8 = 18. A header ending too soon after 'V' throws.
                _nVersion = (strHeader[nPos] - '0') * 10 + (strHeader[nPos + 2] - '0');
                return true;
            }

            return false;
        }

        // io
        public void Serialize(BinaryReader binReader)
        {
            // Starts the type counter past the built-in IDs before any type is read.
            _nTypeIndex = (int)SymbolType.otENUM;

            // serialize
            _files.Serialize(binReader);
            // The root scope's header supplies _nCount, the number of top-level symbols read next.
            // The Restore passes that follow run only after the whole stream is read, because they
            // search the complete lists.
            _universe.Serialize(binReader);
            _universe._pFirst = ReadSymbols(binReader, _universe._nCount);

            // rearrange resolved parent pointers
            RestoreParents();

            // rearrange resolved scope pointers
            RestoreScopes();

            // rearrange resolved enum pointers
            RestoreEnums();

            // rearrange resolved loops
            RestoreFunctions();
        }

        public Symbol ReadSymbols(BinaryReader binReader, int nCount)
        {
            Symbol pHead = _guard;
            // A count of 0 returns the guard. Otherwise symbols are read in order and chained
            // through _pNext. The last one keeps the guard as its next, from AddSymbol, so three
            // symbols give A, B, C, then the guard.
            if (nCount-- != 0)
            {
                Symbol cur = pHead = ReadSymbol(binReader);
                while (nCount-- != 0)
                {
                    cur._pNext = ReadSymbol(binReader);
                    cur = cur._pNext;
                }
            }
            return pHead;
        }

        public Symbol ReadSymbol(BinaryReader binReader)
        {
            Symbol pSymbol = AddSymbol(SymbolClass.ocNONE, string.Empty);
            pSymbol.Serialize(binReader);

            // The class decides which trailing data follows the symbol's own fields. Nested scopes
            // and types are read depth-first, before the next sibling symbol.
            switch (pSymbol._enClass)
            {
                case SymbolClass.ocPROPERTY:
                    pSymbol._pType = ReadType(binReader);
                    // Accessors are stored as IDs and resolved at read time, so an accessor not
                    // yet read, or an ID of -1, becomes the guard.
                    pSymbol._pGet = ReadSymID(binReader);
                    pSymbol._pSet = ReadSymID(binReader);
                    break;
                case SymbolClass.ocFUNCTION:
                    pSymbol._pType = ReadType(binReader);
                    pSymbol._pScope = ReadScope(binReader);
                    break;
                case SymbolClass.ocSUB:
                case SymbolClass.ocTASK:
                    // Subs and tasks carry a scope but no type, so their type stays _voidType from
                    // AddSymbol.
                    pSymbol._pScope = ReadScope(binReader);
                    break;
                default:
                    pSymbol._pType = ReadType(binReader);
                    break;
            }
            return pSymbol;
        }

        public Symbol ReadSymID(BinaryReader binReader)
        {
            int nSymID = binReader.ReadInt32();
            return FindSymbol(nSymID);
        }

        public Scope ReadScope(BinaryReader binReader)
        {
            Scope pScope = AddScope(SymbolScope.scGLOBAL, string.Empty);
            pScope.Serialize(binReader);
            // The scope's member symbols follow its header immediately in the stream, _nCount of
            // them.
            pScope._pFirst = ReadSymbols(binReader, pScope._nCount);
            return pScope;
        }

        public Types ReadTypes(BinaryReader binReader)
        {
            Types pTypes = null;
            int nCount = binReader.ReadInt32();
            int i = 0;

            // A count of zero gives null, not an empty Types.
            if (nCount != 0)
            {
                pTypes = new Types();
                for (; i < nCount; ++i)
                {
                    Type pType = ReadType(binReader);
                    pTypes.AddType(pType);
                }
            }
            return pTypes;
        }

        public Type ReadType(BinaryReader binReader)
        {
            int nType = binReader.ReadInt32();

            // new type
            if (nType == -1)
            {
                Type pType = AddType(SymbolType.otVOID, string.Empty);
                pType.Serialize(binReader);

                switch (pType._enType)
                {
                    case SymbolType.otSTRING:
                    case SymbolType.otARRAY:
                    case SymbolType.otPOINTER:
                        // The base type is itself read by ReadType, either inline or by ID, so
                        // chains like a pointer to an array recurse.
                        pType._pBaseType = ReadType(binReader);
                        break;
                    case SymbolType.otENUM:
                    case SymbolType.otSTRUCT:
                        pType._pFields = ReadScope(binReader);
                        break;
                    case SymbolType.otOBJECT:
                        pType._pBaseType = ReadType(binReader);
                        pType._pInterfaces = ReadTypes(binReader);
                        pType._pFields = ReadScope(binReader);
                        break;
                    case SymbolType.otINTERFACE:
                        pType._pBaseType = ReadType(binReader);
                        pType._pInterfaces = ReadTypes(binReader);
                        pType._pFields = ReadScope(binReader);
                        break;
                    case SymbolType.otRSTRING:
                        break;
                    case SymbolType.otWSTRING:
                        break;
                }
                return pType;
            }
            return FindType(nType);
        }

        public void Empty()
        {
            // Only the four lists are cleared. The primitives, the guard, the root scope, the
            // version, the ID counters and _memorySegments are left as they are.
            _symbols.Clear();
            _scopes.Clear();
            _types.Clear();
            _files.Clear();
        }

        public List<Symbol> GetSymbols()
        {
            return _symbols;
        }

        public uint RegisterFromResident(uint resident)
        {
            uint address = 0;
            foreach (var memory in _memorySegments.ToList())
            {
                // A value with fewer than three comma parts throws. An unparsable part becomes 0,
                // because TryParse sets its out value to 0 on failure.
                var section = memory._uValue._strValue.Split(',');
                long.TryParse(section[0], out var entry);
                long.TryParse(section[1], out var length);
                long.TryParse(section[2], out var origin);

                // The resident value is divided by 4 before the range test, and a later matching
                // segment overrides an earlier one. Example: entry 100, length 300, origin 10 and
                // resident 80 give 20, so 20 - 10 = 10 lies inside [0, 200) and the result is 10 +
                // 100 = 110. If no segment matches, the result is 0.
                if ((resident / 4 - origin >= 0) && (resident / 4 - origin < length - entry))
                {
                    address = (uint)(resident / 4 - origin + entry);
                }
            }

            return address;
        }

        public void RestoreParents()
        {
            foreach (var pSymbol in _symbols)
            {
                // For a call whose scope is named like "Form1.Click", the text before the first
                // dot is looked up as a type and becomes the parent. A name starting with a dot is
                // skipped by the nPos > 0 test.
                if (pSymbol.IsCall())
                {
                    var pScope = pSymbol._pScope;
                    var strName = pScope._strName;
                    int nPos = strName.GetIdent().IndexOf('.');

                    if (nPos > 0)
                    {
                        // build scope name
                        var strTypeName = strName.GetIdent().Substring(0, nPos);
                        var pType = FindType(strTypeName);
                        if (pType != null)
                            pSymbol._pParent = pType;
                    }
                }
                else if (pSymbol.IsProperty())
                {
                    // A property takes its getter's parent. Without a getter the guard stands in,
                    // so the parent becomes the guard's parent, _voidType.
                    var getSymbol = pSymbol._pGet;
                    if (getSymbol != null)
                    {
                        pSymbol._pParent = getSymbol._pParent;
                    }
                }
            }
        }

        public void RestoreScopes()
        {
            foreach (var pScope in _scopes)
            {
                // reset a Class scope parent to parent Class
                Type pType = FindType(pScope._strName.GetIdent());
                // A class scope whose type has an object base is re-parented to the base's field
                // scope, which chains class scopes in inheritance order.
                if (pType != null && pType.IsObject())
                {
                    Type pBaseType = pType._pBaseType;

                    if (pBaseType != null && pBaseType.IsObject())
                    {
                        pScope._pParent = pBaseType._pFields;
                    }
                }
                else
                {
                    // A.B is treated as scopes A, B whose parent is A. Because we keep only local variables, parameters
                    var strName = pScope._strName.GetIdent();
                    // Other dotted scope names, such as "A.B", are re-parented to the scope named
                    // "A" when one exists; otherwise the root stays the parent.
                    int nPos = strName.IndexOf('.');
                    if (nPos > 0)
                    {
                        // build scope name
                        string strContainerName = strName.Substring(0, nPos);
                        var parentScope = FindScope(strContainerName);
                        if (parentScope != null)
                            pScope._pParent = parentScope;
                    }
                }
            }
        }

        public void RestoreEnums()
        {
            foreach (var pType in _types.Where(type => type.IsEnum()))
            {
                // The enum's _nOffset is used here as a symbol ID. The symbol found, or the guard
                // when there is none, becomes the enum's link.
                pType._pLink = FindSymbol(pType._nOffset);
            }
        }

        public void RestoreFunctions()
        {
            foreach (var pSymbol in _symbols)
            {
                if (pSymbol.IsFunction())
                {
                    var pScope = pSymbol._pScope;
                    // The function becomes the link of the first symbol in its scope, which lets
                    // that symbol reach its owning function.
                    pScope._pFirst._pLink = pSymbol;
                }
            }
        }

        public static int StringCount(int nStrLen)
        {
            // Lengths 0 and 1 give 1. Otherwise the result is (n + 1) / 3 + 1 with integer
            // division: 5 gives 6 / 3 + 1 = 3, and 8 gives 9 / 3 + 1 = 4.
            switch (nStrLen)
            {
                case 0:
                case 1:
                    return 1;
                default:
                    return ((nStrLen + 1) / 3 + 1);
            }
        }

        public static int WideStringCount(int nWStrLen)
        {
            // Integer division: 0 gives 1, 5 gives 7 / 2 = 3, and 6 gives 4.
            return ((nWStrLen + 2) / 2);
        }

        /// <summary>
        /// Returns the padding to add after nSize, not the aligned size. A null type uses a 4-byte
        /// slot.
        /// </summary>
        public static int AlignSize(int nSize, Type pType)
        {
            int nAlign = 0;
            int nSlot = 4;

            if (pType != null)
                nSlot = pType.Alignment();

            // A slot of 2 pads to even (size 5 gives 1). Slots 0 and 1 never pad. Any other slot,
            // including 8, pads to a multiple of 4: size 6 gives 6 % 4 = 2, then 4 - 2 = 2.
            switch (nSlot)
            {
                case 2:
                    nAlign = nSize % 2;
                    break;
                case 0:
                case 1:
                    break;
                default:
                    nAlign = nSize % 4;
                    if (nAlign != 0)
                        nAlign = 4 - nAlign;
                    break;
            }
            return nAlign;
        }
    }
}
