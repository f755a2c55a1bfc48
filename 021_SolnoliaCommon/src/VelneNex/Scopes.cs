/*
 * Keeps a stack of scopes on top of the inherited symbol store and resolves names through it. The
 * constructor starts with the universe scope on top, so every predefined type, constant and
 * built-in call it declares lands there. NewScope pushes a scope whose parent is the current top,
 * and CloseScope and CloseScopes pop along parent links. NewSymbol and the Def methods insert into
 * the top scope. Most Find methods report a miss by returning the chain's tail symbol, which
 * callers test with IsTail.
 */
namespace Solnolia.Common.VelneNex
{
    using System;

    public class Scopes : Symbols
    {
        /// <summary>
        /// The current innermost scope; its _pParent chain is the stack that CloseScope unwinds.
        /// </summary>
        private Scope _topScope;

        public Scopes()
            : base(false)
        {
            // This must be set before the DefSymbol and DefCall calls below, because NewSymbol
            // inserts into _topScope.
            _topScope = _universe;

            const long flags1 = SymbolFlags.fPREDEFINED;
            DefSymbol(SymbolClass.ocTYPE, "Bit", _bitType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Bool", _boolType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Char", _charType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "WChar", _wideCharType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Byte", _byteType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Word", _wordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Dword", _dwordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Qword", _qwordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Int8", _int8Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Int16", _int16Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Int32", _int32Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Int64", _int64Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Float", _floatType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Double", _doubleType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "String", _stringType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "WString", _wideStringType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "RegString", _regStringType, flags1, 0);
            // Aliases reuse the same Type objects. For example, Small and Int8 both resolve to
            // _int8Type, and Long resolves to _int32Type.
            DefSymbol(SymbolClass.ocTYPE, "Small", _int8Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Short", _int16Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Int", _int32Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Long", _int32Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Ulong", _dwordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Single", _floatType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Usint", _wordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Sint", _int16Type, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Uint", _dwordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Uint64", _qwordType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Real", _floatType, flags1, 0);
            DefSymbol(SymbolClass.ocTYPE, "Lreal", _doubleType, flags1, 0);
            // Constants keep their value in Value.IntValue: Null and False hold 0, and True holds
            // 1.
            DefSymbol(SymbolClass.ocCONST, "Null", _int32Type, flags1, 0);
            DefSymbol(SymbolClass.ocCONST, "False", _boolType, flags1, 0);
            DefSymbol(SymbolClass.ocCONST, "True", _boolType, flags1, 1);

            const long flags2 = SymbolFlags.fPREDEFINED | SymbolFlags.fINTELLISENSE;
            // Each built-in call is a parser symbol whose Value.IntValue is its Call ordinal, e.g.
            // StrFormat stores 3 and Id stores 20. These symbols also carry fINTELLISENSE.
            DefCall("Default_Diagnostic_Task", _voidType, flags2, Call.pfSETDIAGNOSTICTASK);
            DefCall("Begin_Diagnostic_Trace", _voidType, flags2, Call.pfBEGINDIAGNOSTIC);
            DefCall("End_Diagnostic_Trace", _voidType, flags2, Call.pfENDDIAGNOSTIC);
            DefCall("StrFormat", _stringType, flags2, Call.pfSTRFORMAT);
            DefCall("RegSizeOf", _int32Type, flags2, Call.pfREGSIZEOF);
            DefCall("FuncDesc", _stringType, flags2, Call.pfFUNCDESC);
            DefCall("TypeDesc", _stringType, flags2, Call.pfTYPEDESC);
            DefCall("OffsetOf", _int32Type, flags2, Call.pfOFFSETOF);
            DefCall("Defined", _boolType, flags2, Call.pfDEFINED);
            DefCall("SizeOf", _int32Type, flags2, Call.pfSIZEOF);
            DefCall("TypeOf", _boolType, flags2, Call.pfTYPEOF);
            DefCall("FlagNum", _int32Type, flags2, Call.pfFLAGNUM);
            DefCall("RegNum", _int32Type, flags2, Call.pfREGNUM);
            DefCall("BitNum", _int32Type, flags2, Call.pfBITNUM);
            DefCall("OutNum", _int32Type, flags2, Call.pfOUTNUM);
            DefCall("InNum", _int32Type, flags2, Call.pfINNUM);
            DefCall("Addr", _int32Type, flags2, Call.pfADDR);
            DefCall("Delay", _voidType, flags2, Call.pfDELAY);
            DefCall("Inc", _voidType, flags2, Call.pfINC);
            DefCall("Dec", _voidType, flags2, Call.pfDEC);
            DefCall("Id", _int32Type, flags2, Call.pfID);
        }

        /// <summary>
        /// A blank name gets a default by kind, with "__type" for kinds not listed; DefSymbolID
        /// later recognises the "Struct" default.
        /// </summary>
        public Type NewType(SymbolType enType, string lpszName = "")
        {
            if (string.IsNullOrEmpty(lpszName))
            {
                switch (enType)
                {
                    case SymbolType.otENUM: lpszName = "Enum"; break;
                    case SymbolType.otARRAY: lpszName = "Array"; break;
                    case SymbolType.otSTRUCT: lpszName = "Struct"; break;
                    case SymbolType.otOBJECT: lpszName = "Object"; break;
                    case SymbolType.otSTRING: lpszName = "String"; break;
                    case SymbolType.otWSTRING: lpszName = "WString"; break;
                    case SymbolType.otRSTRING: lpszName = "RegString"; break;
                    case SymbolType.otPOINTER: lpszName = "Pointer"; break;
                    case SymbolType.otINTERFACE: lpszName = "Interface"; break;
                    default: lpszName = "__type"; break;
                }
            }
            return AddType(enType, lpszName);
        }

        /// <summary>
        /// Builds an unnamed string type of the given kind. nLength is first clamped to nMaxLength,
        /// and the clamped value is stored as Length.
        /// </summary>
        public Type NewStringType(SymbolType enType, int nLength = 255, int nMaxLength = 255)
        {
            Type type = NewType(enType, "");
            if (nLength > nMaxLength)
            {
                nLength = nMaxLength;
            }
            switch (enType)
            {
                case SymbolType.otRSTRING:
                    // Register strings take four bytes per register: MemSize is RegSize times 4,
                    // and the elements are Int32.
                    type.RegSize = RegStringCount(nLength);
                    type.MemSize = type.RegSize * 4;
                    type.BaseType = _int32Type;
                    break;
                case SymbolType.otWSTRING:
                    type.RegSize = WideStringCount(nLength);
                    // Wide strings hold nLength characters plus a terminator at two bytes each, so
                    // 255 gives 512 bytes.
                    type.MemSize = (nLength + 1) * 2;
                    type.BaseType = _wideCharType;
                    break;
                default:
                    type.RegSize = RegStringCount(nLength);
                    // Other kinds use one byte per character plus a terminator, so 255 gives 256
                    // bytes; RegSize comes from the same RegStringCount as for register strings.
                    type.MemSize = nLength + 1;
                    type.BaseType = _charType;
                    break;
            }
            type.Length = nLength;
            type.Offset = 0;
            return type;
        }

        /// <summary>
        /// Pushes a new scope: it is linked to the current top as its parent and then becomes the
        /// top itself.
        /// </summary>
        public Scope NewScope(SymbolScope enScope, string lpszName = "")
        {
            Scope scope = AddScope(enScope, lpszName);
            scope._pParent = _topScope;
            return _topScope = scope;
        }

        public Scope GetScope() { return _topScope; }

        /// <summary>
        /// Makes an existing scope the top without changing its parent link. A later CloseScope
        /// therefore returns to that scope's parent, not to the previous top.
        /// </summary>
        public Scope OpenScope(Scope scope) { return _topScope = scope; }

        public Scope CloseScope()
        {
            Scope scope = _topScope;
            _topScope = scope._pParent;
            return scope;
        }

        /// <summary>
        /// Pops the top scope, then keeps popping while the new top is a local or type scope, so it
        /// stops at the first global or universe scope. Example: a stack of universe, global, local
        /// and type leaves global on top and returns the type scope.
        /// </summary>
        public Scope CloseScopes()
        {
            Scope scope = CloseScope();
            while (_topScope.IsLocal())
            {
                CloseScope();
            }
            return scope;
        }
        /// <summary>
        /// Opens the given scope as top only when one is passed; with null the current top stays.
        /// </summary>
        public void EnterScope(Scope scope = null, int nFirstLine = -1)
        {
            if (scope != null)
            {
                OpenScope(scope);
            }
        }

        public void ExitScope()
        {
        }

        /// <summary>
        /// Returns the symbol of that name in the top scope, or in the universe for ocTCTRL, and
        /// creates it at the chain's end when none exists.
        /// </summary>
        public Symbol NewSymbol(SymbolClass enClass, string lpszName)
        {
            Scope scope = _topScope;
            if (enClass == SymbolClass.ocTCTRL)
            {
                scope = _universe;
            }
            // The first group of classes requires a symbol of the same class. The second group
            // leaves symClass at ocNONE, and the search below ignores class only when symClass
            // equals 0.
            SymbolClass symClass = SymbolClass.ocNONE;
            switch (enClass)
            {
            case SymbolClass.ocSCOPE:
            case SymbolClass.ocTYPE:
            case SymbolClass.ocVAR:
            case SymbolClass.ocCONST:
            case SymbolClass.ocLABEL:
            case SymbolClass.ocTASK:
            case SymbolClass.ocSTRING:
            case SymbolClass.ocSUB:
            case SymbolClass.ocFUNCTION:
            case SymbolClass.ocMETHOD:
            case SymbolClass.ocMACRO:
            case SymbolClass.ocPARSER:
                symClass = enClass;
                break;
            case SymbolClass.ocEXP:
            case SymbolClass.ocADDR:
            case SymbolClass.ocNONE:
            case SymbolClass.ocGOTO:
            case SymbolClass.ocDECL:
            case SymbolClass.ocTCTRL:
                symClass = SymbolClass.ocNONE;
                break;
            }

            // The chain must hold at least its tail symbol, since the loop reads pFirst before any
            // null test. Names compare case-sensitively here.
            Symbol pFirst = scope._pFirst;
            Symbol pPrev = null;
            while (!pFirst.IsTail())
            {
                if ((pFirst.Name.GetIdent() == lpszName) &&
                    ((symClass==0) || (pFirst.Class == symClass)))
                {
                    break;
                }
                pPrev = pFirst;
                pFirst = pFirst.Next;
            }

            if (pFirst.IsTail())
            {
                // The new symbol takes the tail's place in the chain. It is linked from the last
                // real symbol, or made the head when the scope had none, and only this path raises
                // _nCount.
                pFirst = AddSymbol(enClass, lpszName, false);
                pFirst.Scope = scope;
                if (pPrev != null)
                {
                    pPrev.Next = pFirst;
                }
                else
                {
                    scope._pFirst = pFirst;
                }
                ++scope._nCount;
            }
            else
            {
                // When the name already exists, no symbol is added and the count stays as it is;
                // the class-specific steps below act on the found symbol.
                switch (enClass)
                {
                case SymbolClass.ocNONE:
                case SymbolClass.ocSCOPE:
                case SymbolClass.ocMACRO:
                case SymbolClass.ocEXP:
                case SymbolClass.ocADDR:
                case SymbolClass.ocGOTO:
                case SymbolClass.ocTCTRL:
                    break;
                case SymbolClass.ocLABEL:
                    if (pFirst.Class == SymbolClass.ocGOTO)
                    {
                        pFirst.Class = SymbolClass.ocLABEL;
                    }
                    break;
                case SymbolClass.ocTASK:
                    if (pFirst.Class == SymbolClass.ocTCTRL)
                    {
                        pFirst.Class = SymbolClass.ocTASK;
                    }
                    break;
                case SymbolClass.ocSUB:
                case SymbolClass.ocFUNCTION:
                case SymbolClass.ocDECL:
                    // Sub, function and declaration requests pass the existing symbol to IsForward
                    // with the requested class.
                    pFirst.IsForward(enClass);
                    break;
                }
            }
            return pFirst;
        }

        /// <summary>
        /// Resolves a name from the top scope outwards through parent links and returns the hit, or
        /// a tail symbol on a miss.
        /// </summary>
        public Symbol FindSymbol(string lpszName)
        {
            // The scans below have no end test and stop at the first symbol named like _guard;
            // IsTail then tells a real hit from the chain's end.
            _guard.Name.SetIdent(lpszName);
            Scope pScope = _topScope;
            Symbol symbol;
            for (; ; )
            {
                symbol = pScope._pFirst;
                while (symbol.Name != _guard.Name)
                {
                    symbol = symbol.Next;
                }
                if (!symbol.IsTail())
                {
                    // Inside a type scope, a constructor hit is skipped and the name is looked up
                    // again in the enclosing scopes.
                    if (!symbol.IsCtor() || !_topScope.IsType())
                    {
                        break;
                    }
                }
                else if (pScope.IsUniverse())
                {
                    // A miss in the universe ends the search and returns the universe's tail.
                    break;
                }
                Scope scope = pScope._pParent;
                pScope = scope;
                // A scope with no parent also ends the search, returning whatever the last scan
                // stopped on.
                if (scope == null)
                {
                    break;
                }
            }
            return symbol;
        }

        /// <summary>
        /// Searches only the top scope and ignores case, unlike the guard-based lookups. With
        /// enClass 0 any class matches, and a miss returns the tail.
        /// </summary>
        public Symbol FindLocalSymbol(string lpszName, SymbolClass enClass)
        {
            Symbol symbol = _topScope._pFirst;
            while (!symbol.IsTail())
            {
                if ((String.Compare(symbol.Name.GetIdent(), lpszName, StringComparison.OrdinalIgnoreCase) == 0) &&
                    ((enClass == 0) || (symbol.Class == enClass)))
                {
                    break;
                }
                symbol = symbol.Next;
            }
            return symbol;
        }

        /// <summary>
        /// Looks a name up in one given scope only. A null scope gives null, and a miss gives that
        /// scope's tail.
        /// </summary>
        public Symbol FindField(Scope scope, string lpszName)
        {
            if (scope == null)
            {
                return null;
            }
            _guard.Name.SetIdent(lpszName);
            Symbol symbol = scope._pFirst;
            while (symbol.Name != _guard.Name)
            {
                symbol = symbol.Next;
            }
            return symbol;
        }

        /// <summary>
        /// Scans the enumerators chained from type.Link for at most type.Length steps. With Length
        /// 3 and members A, B and C, "B" is returned after one step. For an absent name the loop
        /// stops after three steps and returns the symbol that follows C, so callers compare the
        /// returned name.
        /// </summary>
        public Symbol FindEnum(Type type, string lpszName)
        {
            Symbol symbol = type.Link;
            Ident strName = new Ident(lpszName);
            for (int i = 0; (i < type.Length) && (symbol.Name != strName); ++i)
            {
                symbol = symbol.Next;
            }
            return symbol;
        }

        /// <summary>
        /// Resolves a name against the declared type of symbol: array layers are stripped, then one
        /// pointer level, and an enum-scope type moves the scan to its field scope; otherwise the
        /// symbol's own scope is scanned. An enum hit is returned, and anything else falls back to
        /// the full FindSymbol from the top scope.
        /// </summary>
        public Symbol FindBit(Symbol symbol, string lpszName)
        {
            Scope pScope = symbol.Scope;
            Type type = symbol.Type;
            while (type.IsArray())
            {
                type = type.BaseType;
            }
            if (type.IsPointer())
            {
                type = type.BaseType;
            }
            if (type.IsEnumScope())
            {
                pScope = type.Fields;
            }
            _guard.Name.SetIdent(lpszName);
            symbol = pScope._pFirst;
            while (symbol.Name != _guard.Name)
            {
                symbol = symbol.Next;
            }
            return symbol.IsEnum() ? symbol : FindSymbol(lpszName);
        }

        /// <summary>
        /// Looks a member up in the type's own fields, then in each base type's fields, and any hit
        /// ends the search. For an interface with listed interfaces, each non-null one is searched
        /// recursively before moving to the base, and the first hit there wins. When a base has no
        /// field scope, the search stops and returns the tail from the last scope scanned.
        /// </summary>
        public Symbol FindMember(Type obj, string lpszName)
        {
            Type pObj = obj;
            Scope pScope = pObj.Fields;
            _guard.Name.SetIdent(lpszName);
            Symbol symbol;
            Symbol inheritedSymbol;
            for (; ; )
            {
                symbol = pScope._pFirst;
                while (symbol.Name != _guard.Name)
                {
                    symbol = symbol.Next;
                }
                if (!symbol.IsTail())
                {
                    Scope pScopeTop = _topScope._pParent;
                    if ((symbol.IsPrivate() && (pScope != pScopeTop)) || !symbol.IsProtected())
                    {
                        break;
                    }
                    Scope scope = pScopeTop;
                    bool bScopeFound = false;
                    while (!bScopeFound && !scope.IsUniverse())
                    {
                        bScopeFound = (scope == pScope);
                        scope = scope._pParent;
                    }
                    Type type = obj;
                    Type parent = symbol.Parent;
                    bool bParentFound = (type == parent);
                    while (!bParentFound && !type.IsVoid())
                    {
                        bParentFound = (type.Name == pScopeTop._strName) || (type == parent);
                        type = type.BaseType;
                    }
                    break;
                }
                if (pObj.IsInterface() && pObj.Interfaces != null)
                {
                    Types pInherits = pObj.Interfaces;
                    for (int i = 0; i < pInherits.Count; )
                    {
                        Type pAny = pInherits[i++];
                        if (pAny != null && !(inheritedSymbol = FindMember(pAny, lpszName)).IsTail())
                        {
                            return inheritedSymbol;
                        }
                    }
                }
                pObj = pObj.BaseType;
                pScope = pObj.Fields;
                if (pScope == null)
                {
                    break;
                }
            }
            return symbol;
        }

        /// <summary>
        /// Scans only the type's own field scope, not its bases, and returns the first symbol with
        /// that name or the tail.
        /// </summary>
        public Symbol FindMethod(Type obj, string lpszName)
        {
            Scope pScope = obj.Fields;
            _guard.Name.SetIdent(lpszName);
            Symbol symbol = pScope._pFirst;
            while (symbol.Name != _guard.Name)
            {
                symbol = symbol.Next;
            }
            return !symbol.IsTail() && symbol.IsCall() ? symbol : symbol;
        }

        /// <summary>
        /// A constructor is the member named like its type. The object's fields are scanned for the
        /// object's name, then the base type's fields for the base's name, for as long as the type
        /// is an object. If bDefaultCtor is set and the first constructor found is not the default
        /// one, null is returned without trying the bases. Null also comes back when the chain
        /// leaves object types.
        /// </summary>
        public Symbol FindCtor(Type obj, bool bDefaultCtor)
        {
            while (obj.IsObject())
            {
                Scope pScope = obj.Fields;
                _guard.Name.SetIdent(obj.Name.GetIdent());
                Symbol symbol = pScope._pFirst;
                while (symbol.Name != _guard.Name)
                {
                    symbol = symbol.Next;
                }
                if (!symbol.IsTail())
                {
                    if (bDefaultCtor && !symbol.IsDefaultCtor())
                    {
                        break;
                    }
                    return symbol;
                }
                obj = obj.BaseType;
            }
            return null;
        }

        /// <summary>
        /// The same name in the same scope yields the existing symbol, so these overloads overwrite
        /// its type, flags and value. Flags are replaced, not combined, and a null or empty comment
        /// keeps any earlier one.
        /// </summary>
        public Symbol DefSymbol(SymbolClass enClass, string lpszName, Type type, long dwFlags, int lValue = 0, string lpszComment = null)
        {
            Symbol symbol = NewSymbol(enClass, lpszName);
            symbol.Type = type;
            symbol.Flags = dwFlags;
            symbol.Value.IntValue = lValue;
            if (!string.IsNullOrEmpty(lpszComment))
            {
                symbol.Comment = lpszComment;
            }
            return symbol;
        }

        public Symbol DefSymbol(SymbolClass enClass, string lpszName, Type type, long dwFlags, double dValue, string lpszComment)
        {
            Symbol symbol = NewSymbol(enClass, lpszName);
            symbol.Type = type;
            symbol.Flags = dwFlags;
            symbol.Value.DoubleValue = dValue;
            if (!string.IsNullOrEmpty(lpszComment))
            {
                symbol.Comment = lpszComment;
            }
            return symbol;
        }

        public Symbol DefSymbol(SymbolClass enClass, string lpszName, Type type, long dwFlags, string sValue, string lpszComment)
        {
            Symbol symbol = NewSymbol(enClass, lpszName);
            symbol.Type = type;
            symbol.Flags = dwFlags;
            symbol.Value.StringValue = sValue;
            if (!string.IsNullOrEmpty(lpszComment))
            {
                symbol.Comment = lpszComment;
            }
            return symbol;
        }

        public Symbol DefConst(string lpszName, Type type, long dwFlags, int lValue = 0)
        {
            // Constants get fINTELLISENSE added to the given flags in each DefConst overload.
            return DefSymbol(SymbolClass.ocCONST, lpszName, type, dwFlags | SymbolFlags.fINTELLISENSE, lValue);
        }

        public Symbol DefConst(string lpszName, Type type, long dwFlags, double dValue)
        {
            return DefSymbol(SymbolClass.ocCONST, lpszName, type, dwFlags | SymbolFlags.fINTELLISENSE, dValue, null);
        }

        public Symbol DefConst(string lpszName, Type type, long dwFlags, string sValue)
        {
            return DefSymbol(SymbolClass.ocCONST, lpszName, type, dwFlags | SymbolFlags.fINTELLISENSE, sValue, null);
        }

        public Symbol DefVar(string lpszName, Type type, long dwFlags, int lAddr, string lpszComment)
        {
            // Variables are marked global, absolute and fINTELLISENSE. The 0.0 argument selects
            // the double overload, so the value is zero, and the caller's address goes into Addr.
            Symbol symbol = DefSymbol(SymbolClass.ocVAR, lpszName, type, ((dwFlags | SymbolFlags.fGLOBAL) | SymbolFlags.fABSOLUTE) | SymbolFlags.fINTELLISENSE, 0.0, lpszComment);
            symbol.Addr = lAddr;
            return symbol;
        }

        public Symbol DefCall(string lpszName, Type type, long dwFlags, Call enCall)
        {
            // Built-in calls are parser-class symbols; the Call ordinal replaces the zero value
            // just written.
            Symbol symbol = DefSymbol(SymbolClass.ocPARSER, lpszName, type, dwFlags, 0);
            symbol.Value.IntValue = (int)enCall;
            return symbol;
        }

        public Symbol DefParam(SymbolClass enClass, string lpszName, Type type)
        {
            Symbol symbol = NewSymbol(enClass, lpszName);
            symbol.Type = type;
            // Flags are set to fPARAM alone, and the value is left as it was.
            symbol.Flags = SymbolFlags.fPARAM;
            return symbol;
        }

        /// <summary>
        /// Gives a symbol an id once. SymId -1 marks a symbol without an id, and a symbol that
        /// already has one keeps it; a null symbol gives null.
        /// </summary>
        public Symbol DefSymbolID(Symbol symbol)
        {
            if (symbol == null)
            {
                return null;
            }
            {
                if (symbol.SymId == -1)
		        {
                    symbol.SymId = GetSymbolID();
                    // A type still named "Struct", the default from NewType, is renamed with the
                    // id, e.g. id 42 gives "Struct|42". The rename is on the Type object, so every
                    // symbol sharing that type sees the new name.
                    if (String.Compare(symbol.Type.Name.GetIdent(), "Struct", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        symbol.Type.Name.SetIdent("Struct|" + symbol.SymId);
                    }
		        }
            }
            return symbol;
        }

        /// <summary>
        /// Built-in call codes, numbered from 0 in declaration order; DefCall stores the ordinal in
        /// the symbol's Value.IntValue.
        /// </summary>
        public enum Call
        {
            pfSETDIAGNOSTICTASK,
            pfBEGINDIAGNOSTIC,
            pfENDDIAGNOSTIC,
            pfSTRFORMAT,
            pfREGSIZEOF,
            pfFUNCDESC,
            pfTYPEDESC,
            pfOFFSETOF,
            pfDEFINED,
            pfSIZEOF,
            pfTYPEOF,
            pfFLAGNUM,
            pfREGNUM,
            pfBITNUM,
            pfOUTNUM,
            pfINNUM,
            pfADDR,
            pfDELAY,
            pfINC,
            pfDEC,
            pfID
        }
    }
}
