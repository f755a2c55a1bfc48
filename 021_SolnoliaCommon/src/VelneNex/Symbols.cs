/*
 * Loads a binary symbol file into an in-memory symbol table, answers lookups over it and renders
 * single symbols as hover-style description text. The constructor wires a guard symbol, a universe
 * scope and a void type so that every link starts at one of them rather than at null, and every
 * symbol chain ends at the guard. LoadFromFile reads a header line and a version, then Serialize
 * reads the file list, the universe and a depth-first stream of symbols, scopes and types. After
 * that, the Restore passes rebuild parent, enum and function links that the stream cannot express
 * directly. Lookups scan the lists in order and return the first match. The Format methods all
 * append to one shared builder, which FormatSTXSymbol clears before each description.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// Holds the loaded table. Types and scopes read later can refer to earlier ones by ID or name,
    /// so the read order matters throughout.
    /// </summary>
    public class Symbols
    {
        // Symbol designations.
        private const string SYMBOL_HEAD   = "STX Symbol Info";	/**< TW symbol binary file header */
        /// <summary>
        /// Files with a higher version are ignored by LoadFromFile, and in ReadType this value
        /// gates the extra base type of a const pointer.
        /// </summary>
        private const int  SYMBOL_VERSION  = 23;                /**< TW symbol format version */        


        /// <summary>
        /// Open only inside LoadFromFile; ReadString reads through it, so ReadString works only
        /// while a load is in progress.
        /// </summary>
        private BinaryReader _binReader;
        /// <summary>
        /// Set by ReadVersion from the header and handed to every Symbol and Type Serialize call,
        /// so record layouts can depend on it.
        /// </summary>
        private int _nVersion;
        /// <summary>
        /// The symbol being described by the current FormatSTXSymbol call.
        /// </summary>
        private Symbol _pSymbol;
        /// <summary>
        /// Counter behind GetSymbolID; reset to 0 in the constructor.
        /// </summary>
        private int _nSymbolIndex;
        /// <summary>
        /// Counter behind GetTypeID. Serialize moves it to 26 so that generated IDs start where
        /// FindType(int) stops mapping IDs to the built-in types.
        /// </summary>
        private int _nTypeIndex;

        public int GetTypeID()
        {
            // Post-increment: the first call returns the current value, so after Serialize the
            // calls return 26, 27 and so on.
            return _nTypeIndex++;
        }
        public int GetSymbolID()
        {
            return _nSymbolIndex++;
        }

        // Read objects.
        private readonly List<Symbol> _symbols = new List<Symbol>();			///< symbol collection
        /// <summary>
        /// Rebuilt at the end of each load from the symbols whose names contain the segment marker;
        /// RegisterFromResident reads only this list.
        /// </summary>
        private List<Symbol> _memorySegments = new List<Symbol>();
        /// <summary>
        /// Every scope made by AddScope, including those read from the file. The universe itself is
        /// not in this list.
        /// </summary>
        private readonly List<Scope> _scopes = new List<Scope>();				///< scope collection
        /// <summary>
        /// Types made by AddType. The built-in type fields below are not in it, so name lookups
        /// through FindType(string) never return them.
        /// </summary>
        private readonly List<Type> _types = new List<Type>();					///< type collection
        /// <summary>
        /// Source file list. Its indices are the file numbers stored on scopes and types.
        /// </summary>
        private readonly CFileList _files = new CFileList();				    ///< source files
        /// <summary>
        /// Pairs of a numeric value and display text, filled by InitDefaultValues and used by
        /// FormatDefault.
        /// </summary>
        private readonly List<DefaultString> _defaultStrings = new List<DefaultString>(); ///< default string collection
        /// <summary>
        /// Shared output of all the Format methods; each call appends to it, and only
        /// FormatSTXSymbol clears it.
        /// </summary>
        private StringBuilder _sbDesc = new StringBuilder();                    //!挿入文字列用
        
        /// <summary>
        /// The tail marker: Next and Link point back to itself, lookups return it instead of null
        /// on a miss, and list walks stop when IsTail is true.
        /// </summary>
        public Symbol _guard = new Symbol(SymbolClass.ocNONE, "");			    //!<ガード用の空の Symbol
        /// <summary>
        /// Root scope; it is its own parent and holds the global symbol chain through _pFirst.
        /// </summary>
        public Scope _universe = new Scope(SymbolScope.scGLOBAL, "");			//!<ユニバース用の空の Scope;
        /// <summary>
        /// Its own base type. It is the default Type and Parent of new symbols and the fallback
        /// result of FindType(int).
        /// </summary>
        public Type _voidType = new Type(SymbolType.otVOID, "");				//!<型情報なし用の空の Type;

        /// <summary>
        /// Built-in types, created as void here and given their real kind, name and size in the
        /// constructor. FindType(int) maps IDs below 26 onto them.
        /// </summary>
        public Type _bitType = new Type(SymbolType.otVOID, "");					//!<ビット型用の空の Type;
        public Type _boolType = new Type(SymbolType.otVOID, "");				//!<ブール型用の空の Type;
        public Type _charType = new Type(SymbolType.otVOID, "");				//!<文字型用の空の Type;
        public Type _wideCharType = new Type(SymbolType.otVOID, "");			//!<ワイド文字型用の空の Type;
        public Type _byteType = new Type(SymbolType.otVOID, "");				//!<バイト型用の空の Type;
        public Type _wordType = new Type(SymbolType.otVOID, "");				//!<ワード型用の空の Type;
        public Type _dwordType = new Type(SymbolType.otVOID, "");				//!<ダブルワード型用の空の Type;
        public Type _qwordType = new Type(SymbolType.otVOID, "");				//!<クオドワード型用の空の Type;
        public Type _int8Type = new Type(SymbolType.otVOID, "");				//!<int8型用の空の Type;
        public Type _int16Type = new Type(SymbolType.otVOID, "");				//!<int16型用の空の Type;
        public Type _int32Type = new Type(SymbolType.otVOID, "");				//!<int32型用の空の Type;
        public Type _int64Type = new Type(SymbolType.otVOID, "");				//!<int64型用の空の Type;
        public Type _floatType = new Type(SymbolType.otVOID, "");				//!<浮動小数型用の空の Type;
        public Type _doubleType = new Type(SymbolType.otVOID, "");				//!<倍精度浮動少数型用の空の Type;
        public Type _stringType = new Type(SymbolType.otVOID, "");				//!<文字列型用の空の Type;
        public Type _regStringType = new Type(SymbolType.otVOID, "");			//!<レジスタ文字列型用の空の Type;
        public Type _wideStringType = new Type(SymbolType.otVOID, "");       	//!<ワイド文字列型用の空の Type;

        // Construction.


        public Symbols(bool bDefaults = false)
        {
            // Passes the guard as the universe's first entry, so a universe with no symbols reads
            // as an empty chain.
            _universe.Define(SymbolScope.scUNIVERSE, string.Empty, _guard);
            // A self-reference rather than null, which makes the universe the top of every parent
            // chain.
            _universe._pParent = _universe;

            // The guard is given class ocTAIL and the void type, so it answers IsTail while still
            // having a type.
            _guard.Define(SymbolClass.ocTAIL, string.Empty, _voidType);
            _guard.Parent = _voidType;
            _guard.Scope = _universe;
            // Self-links let code follow Next or Link from the tail without a null check; walking
            // past the end simply stays on the guard.
            _guard.Next = _guard;
            _guard.Link = _guard;

            // Void is defined as its own base, which ends base-type chains.
            _voidType.Define(SymbolType.otVOID, string.Empty, _voidType, 0);
            // The last argument is 0 for Bit, 1, 2, 4 or 8 for the scalar widths, and 255 for the
            // three string types.
            _bitType.Define(SymbolType.otBIT, "Bit", _voidType, 0);
            _boolType.Define(SymbolType.otBOOL, "Bool", _voidType, 1);
            _charType.Define(SymbolType.otCHAR, "Char", _voidType, 1);
            _wideCharType.Define(SymbolType.otWCHAR, "WChar", _voidType, 2);
            _byteType.Define(SymbolType.otBYTE, "Byte", _voidType, 1);
            _wordType.Define(SymbolType.otWORD, "Word", _voidType, 2);
            _dwordType.Define(SymbolType.otDWORD, "Dword", _voidType, 4);
            _qwordType.Define(SymbolType.otQWORD, "Qword", _voidType, 8);
            _int8Type.Define(SymbolType.otINT8, "Int8", _voidType, 1);
            _int16Type.Define(SymbolType.otINT16, "Int16", _voidType, 2);
            _int32Type.Define(SymbolType.otINT32, "Int", _voidType, 4);
            _int64Type.Define(SymbolType.otINT64, "Int64", _voidType, 8);
            _floatType.Define(SymbolType.otFLOAT, "Float", _voidType, 4);
            _doubleType.Define(SymbolType.otDOUBLE, "Double", _voidType, 8);
            // The string types carry an element type: String over Char, RegString over Int32 and
            // WString over WChar.
            _stringType.Define(SymbolType.otSTRING, "String", _charType, 255);
            _regStringType.Define(SymbolType.otRSTRING, "RegString", _int32Type, 255);
            _wideStringType.Define(SymbolType.otWSTRING, "WString", _wideCharType, 255);

            // With bDefaults the built-in globals exist before any file is loaded, so FindSymbol
            // and FindType can resolve them right away.
            if (bDefaults)
            {
                DefineSymbols();
            }

            // Both counters start at 0 whether or not the defaults were defined, because
            // DefineSymbols draws no IDs.
            _nSymbolIndex = 0;
            _nTypeIndex = 0;
        }


        // 既定のシンボルを登録する
        private void DefineSymbols()
        {
            // These array types go into _types, so FindType("IntArray") finds them. Their element
            // types are the built-in fields, and no bounds are set.
            Type mem_type = DefType(SymbolType.otARRAY, "IntArray", _int32Type);
            Type flag_type = DefType(SymbolType.otARRAY, "BoolArray", _boolType);
            Type fmem_reg_type = DefType(SymbolType.otARRAY, "FloatArray", _floatType);

            // Mem, nMem and Regs share IntArray, fMem and FloatRegs share FloatArray, and the
            // three flag sets share BoolArray. The numeric flag values are stored unchanged, and
            // every address is 0.
            DefSymbol(SymbolClass.ocVAR, "Mem", mem_type, 536870916, 0);
            DefSymbol(SymbolClass.ocVAR, "fMem", fmem_reg_type, 536870916, 0);
            DefSymbol(SymbolClass.ocVAR, "nMem", mem_type, 536870916, 0);
            
            DefSymbol(SymbolClass.ocVAR, "Regs", mem_type, 536870916, 0);
            DefSymbol(SymbolClass.ocVAR, "FloatRegs", fmem_reg_type, 536870916, 0);
            
            DefSymbol(SymbolClass.ocVAR, "Flags", flag_type, 67108868, 0);
            DefSymbol(SymbolClass.ocVAR, "Inputs", flag_type, 134217732, 0);
            DefSymbol(SymbolClass.ocVAR, "Outputs", flag_type, 268435460, 0);
        }

        /// <summary>
        /// AddType already sets the base to void, so the base is replaced only when a non-null one
        /// is given.
        /// </summary>
        private Type DefType(SymbolType enType, string lpszName, Type baseType = null, long dwFlags = 4)
        {
            Type pType = AddType(enType, lpszName);

            if (baseType != null) pType.BaseType = baseType;

        	return pType;
        }

        /// <summary>
        /// Creates a recorded symbol and appends it to the end of the universe chain, keeping the
        /// universe count equal to the chain length.
        /// </summary>
        private Symbol DefSymbol(SymbolClass enClass, string lpszName, Type type, long dwFlags = 4, int nAddr = 0)
        {
            Symbol pSymbol = AddSymbol(enClass, lpszName, false);
            // Finds the last chain entry. On an empty universe _pFirst is the guard, whose Next is
            // itself, so the loop ends at once with pCurrent on the guard.
            Symbol pCurrent = _universe._pFirst;

            while (pCurrent.Next != _guard)
            {
                pCurrent = pCurrent.Next;
            }

            // The empty case must replace _pFirst; otherwise the new symbol would be attached to
            // the guard's Next and the guard would stop pointing at itself.
            if (_universe._pFirst == _guard)
            {
                _universe._pFirst = pSymbol;
            }
            else
            {
                pCurrent.Next = pSymbol;
            }


            // The symbol is already in _symbols through AddSymbol, so it is found by name as well
            // as by walking the universe.
            pSymbol.Type = type;
            pSymbol.Addr = nAddr;
            pSymbol.Flags = dwFlags;
           
            _universe._nCount++;
            return pSymbol;
        }

        /**
         * @fn GetDefaultStrings()
         * @brief 暗黙的文字列の配列を返す.
         * @return デフォルト暗黙的文字列が格納された配列
         */
        public List<DefaultString> GetDefaultStrings()
        {
            // Returns the live list, so the caller sees the refill done by the next load.
            return _defaultStrings;
        }

        /**
         * @fn LoadFromFile()
         * @brief 受け渡されたSTXSymbolファイルを開き、シンボル情報を読み込んでメンバ変数にシンボルを格納する.
         * @param ファイルのパス
         */
        public void LoadFromFile(string strSymbolFile, Encoding encoding = null)
        {
            // A missing file is not an error: the method returns and leaves the table as it was.
            if (!File.Exists(strSymbolFile))
            {
                return;
            }

            try
            {
                var binaryStream = new FileStream(strSymbolFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Without an encoding the reader uses UTF-16 (Encoding.Unicode), so each ReadChar
                // in the header consumes two bytes, and the header must be written in the same
                // encoding.
                _binReader = new BinaryReader(binaryStream, encoding ?? Encoding.Unicode);

                // Keeps the line terminator, so the header string ends in '\n' when the line was
                // terminated within 128 characters.
                string strHeader = ReadString(true);
                // Runs before the header check. Its result is ignored, and if the line has no 'V'
                // the previous version value stays in force (0 on a fresh instance).
                ReadVersion(strHeader);

                /// シンボルファイルの読み込み
                if (strHeader.Substring(0, SYMBOL_HEAD.Length) == SYMBOL_HEAD 
                    && _nVersion <= SYMBOL_VERSION)
                {
                    // InitDefaultValues must come after Serialize because it finds its entries by
                    // symbol name.
                    Serialize(_binReader);
                    InitDefaultValues();
                }
                // Runs even when the body was skipped, so segments from earlier loads that are
                // still in _symbols are picked up again.
                _memorySegments = GetSymbols().Where(s => s.GetName().Contains("__memory_segment")).ToList();
            }
            catch (Exception ex)
            {
                // The exception is traced and then rethrown with its original stack, so callers
                // still see the failure.
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.ToString());
                throw;
            }
            finally
            {
                // Closing the BinaryReader also closes the FileStream it wraps, on success and on
                // failure alike.
                _binReader?.Close();
            }
        }

        /**
         * @fn AddSymbol(int nClass, string strName, bool bTemporary)
         * @brief Symbols.symbols にシンボルを追加する.
         * @param シンボルクラス
         * @param シンボル名
         * @param 一時的かどうか（false で Symbols.symbols 配列に格納）
         * @return 追加したシンボルへのポインタ
         */
        public Symbol AddSymbol(SymbolClass enClass, string lpszName, bool bTemporary)
        {
            // Temporary symbols, such as the extra overloads read by ReadSymbol, are not recorded,
            // so FindSymbol cannot see them; they are reachable only from their owner.
            Symbol pSymbol = new Symbol(enClass, lpszName);

            if (!bTemporary)
            {
                _symbols.Add(pSymbol);
            }

            // Every link starts at a sentinel, so code can follow Parent, Scope, Type, Next, Link,
            // Get or Set on any new symbol without a null check.
            pSymbol.Parent = _voidType;
            pSymbol.Scope = _universe;
            pSymbol.Type = _voidType;
            pSymbol.Next = _guard;
            pSymbol.Link = _guard;
            pSymbol.Get = _guard;
            pSymbol.Set = _guard;

            return pSymbol;
        }

        /**
         * @fn AddScope(int nScope, string strName)
         * @brief Symbols.scopes にスコープを追加する.
         * @param スコープの型
         * @param スコープ名
         * @return 追加したスコープへの参照
         */
        public Scope AddScope(SymbolScope enScope, string lpszName)
        {
            // Every scope is recorded. It starts under the universe with an empty chain, and
            // ReadScope overwrites its kind and contents afterwards.
            Scope pScope = new Scope(enScope, lpszName);

            _scopes.Add(pScope);
            pScope._pParent = _universe;
            pScope._pFirst = _guard;
            return pScope;
        }

        /**
         * @fn AddType(int nType, string strName)
         * @brief Symbols.types にタイプを追加する.
         * @param タイプ型
         * @param アンマネージコード中のタイプ名
         * @return 追加したタイプへの参照
         */
        public Type AddType(SymbolType enType, string lpszName)
        {
            // Starts with void as base and the universe as its field scope. RestoreFieldOwners
            // treats the universe as "no own fields".
            Type pType = new Type(enType, lpszName);

            _types.Add(pType);
            pType.BaseType = _voidType;
            pType.Fields = _universe;
            pType.Link = _guard;

            return pType;
        }


        /**
         * @fn FindScope(string strFile, int nLine)
         * @brief 指定したファイル、指定した行のスコープを返す
         * @param STXソースのファイル名部分
         * @param エディタで選択しているテキスト（SSTXソース）の行番号
         * @return 指定したスコープへの参照
         */
        public Scope FindScope(string strFile, int nLine)
        {
            // If the exact name is not registered, the name with a trailing underscore is tried,
            // so "main" falls back to "main_" before giving up with null.
            int nIdx = _files.GetIndex(strFile);

            if (nIdx == -1)
            {
                strFile += '_';
                nIdx = _files.GetIndex(strFile);
                return nIdx == -1 ? null : FindScope(nIdx, nLine);
            }

            return FindScope(nIdx, nLine);
        }

        /**
         * @fn FindScope(int nFile, int nLine)
         * @brief ファイルIDと行数を指定してスコープを返す
         * @param STXソースのファイルID
         * @param エディタで選択しているテキスト（SSTXソース）の行番号
         * @return 指定したスコープへの参照
         */
        public Scope FindScope(int nFile, int nLine)
        {
            // Returns the first scope in _scopes whose line range covers nLine. ReadScope records
            // a scope before reading the symbols inside it, so when ranges nest the enclosing
            // scope comes first and is the one returned.
            return nFile != -1 ? _scopes.FirstOrDefault(pScope => pScope._nSourceFile == nFile
                                                                  && pScope._nFirstLine <= nLine
                                                                  && pScope._nLastLine >= nLine) : null;
        }

		/**
         * @fn FindScope(string strName)
         * @brief シンボル名を指定してスコープを返す
         * @param シンボル名
         * @return 指定したスコープへの参照
         */
        public Scope FindScope(string strName)
        {
            // Exact match against the scope's identifier text; the first scope with that name
            // wins.
            return _scopes.FirstOrDefault(scope => scope._strName.GetIdent() == strName);
        }

        /**
         * @fn FindType(int nTypeID)
         * @brief 指定したタイプIDのタイプ名を返す
         * @param タイプID
         * @return 指定したタイプへの参照
         */
        public Type FindType(int nTypeID)
        {
            // IDs of 26 and above are types from the file, matched on TypeId. Smaller IDs are cast
            // to SymbolType and mapped onto the built-in fields.
            if (nTypeID >= 26)
            {
                // A large ID with no matching type falls through to _voidType, as do small IDs
                // whose kind has no case below, such as otVOID or otARRAY.
                foreach (Type pType in _types)
                {
                    if (pType.TypeId == nTypeID)
                    {
                        return pType;
                    }
                }
            }
            else
            {
                switch ((SymbolType)nTypeID)
                {
                    case SymbolType.otBIT:
                        return _bitType;
                    case SymbolType.otBOOL:
                        return _boolType;
                    case SymbolType.otCHAR:
                        return _charType;
                    case SymbolType.otWCHAR:
                        return _wideCharType;
                    case SymbolType.otBYTE:
                        return _byteType;
                    case SymbolType.otWORD:
                        return _wordType;
                    case SymbolType.otDWORD:
                        return _dwordType;
                    case SymbolType.otQWORD:
                        return _qwordType;
                    case SymbolType.otINT8:
                        return _int8Type;
                    case SymbolType.otINT16:
                        return _int16Type;
                    case SymbolType.otINT32:
                        return _int32Type;
                    case SymbolType.otINT64:
                        return _int64Type;
                    case SymbolType.otFLOAT:
                        return _floatType;
                    case SymbolType.otDOUBLE:
                        return _doubleType;
                    case SymbolType.otSTRING:	  // plain string.
                        return _stringType;
                    case SymbolType.otRSTRING:	  // plain string.
                        return _regStringType;
                    case SymbolType.otWSTRING:
                        return _wideStringType;
                }
            }
            return _voidType;
        }

        /**
         * @fn FindType(string strName)
         * @param LinkT/LinkCでのタイプ名
         * @brief 指定したタイプ名のタイプ名を返す
         * @return 指定したタイプへの参照
         */
        public Type FindType(string strName)
        {
            // Searches only _types and returns null on a miss, unlike the ID overload, which
            // returns void.
            return _types.FirstOrDefault(type => type.Name.GetIdent() == strName);
        }

        /**
         * @fn FindFile(string strSource)
         * @brief 指定ソースファイル名が登録されているか検索する.
         * @param ソースファイル名
         * @return 指定したソースファイル名が登録されているインデックス、または無い場合 -1
         */
        public int FindFile(string strSource)
        {
            // Same underscore fallback as FindScope; -1 means neither spelling is registered.
            int nIndex = _files.GetIndex(strSource);
            if (nIndex == -1)
            {
                strSource += '_';
                nIndex = _files.GetIndex(strSource);
            }

            return nIndex;
        }

        /**
         * @fn FindType(string lpszSourceFile, int nLine)
         * @brief SSTXのdotファイル名と行数を指定してタイプへの参照を返す
         * @param STXソースのファイル名部分
         * @param エディタで選択しているテキスト（SSTXソース）の行番号
         * @return 指定したタイプへの参照
         */
        public Type FindType(string lpszSourceFile, int nLine)
        {
            int nFile = FindFile(lpszSourceFile);

            if (nFile != -1)
            {
                // The first type, in list order, whose file matches and whose line range covers
                // nLine. The loop returns on its first element, which makes it a first-or-null
                // lookup.
                foreach (Type pType in _types.Where(pType => pType.File == nFile 
                                                             && pType.FirstLine <= nLine 
                                                             && pType.LastLine >= nLine))
                {
                    return pType;
                }
            }

            return null;
        }

        /**
         * @fn FindSymbol(string lpszName)
         * @brief シンボル名を指定してシンボル情報を返す
         * @param シンボル名
         * @return 指定したシンボルへの参照
         */
        public Symbol FindSymbol(string lpszName)
        {
            // Compared with Ident's == operator over recorded symbols only, so temporary overloads
            // are never found. A miss returns the guard, which callers detect with IsTail.
            Ident strName = new Ident(lpszName);

            foreach (Symbol pSymbol in _symbols.Where(pSymbol => pSymbol.Name == strName))
            {
                return pSymbol;
            }

            return _guard;
        }

        /**
         * @fn FindSymbol(int nSymID)
         * @brief シンボルIDを指定してシンボル情報を返す
         * @param シンボルID
         * @return 指定したシンボルへの参照
         */
        public Symbol FindSymbol(int nSymID)
        {
            // -1 short-circuits to the guard without a scan.
            if (nSymID != -1)
            {
                // Only symbols already recorded can match. During loading, an ID that refers to a
                // symbol not yet read resolves to the guard.
                foreach (Symbol pSymbol in _symbols.Where(pSymbol => pSymbol.SymId == nSymID))
                {
                    return pSymbol;
                }
            }
            return _guard;
        }

        /**
         * @fn FindSymbols(string lpszName, List<Symbol> arrSymbols)
         * @brief シンボル名を指定してシンボル情報を返す
         * @param シンボル名
         * @param Symbol格納するリスト
         */
        public void FindSymbols(string lpszName, List<Symbol> arrSymbols)
        {
            // Replaces the caller's list contents with every recorded symbol of that name, in
            // creation order; no match leaves the list empty.
            arrSymbols.Clear();
            Ident strName = new Ident(lpszName);
            foreach (Symbol pSymbol in _symbols)
            {
                if (pSymbol.Name == strName)
                {
                    arrSymbols.Add(pSymbol);
                }
            }
        }

        /**
         * @fn FormatSTXSymbol()
         * @brief STXソースのシンボル用に文字列を整形して返す.
         * @param Symbol
         * @return Intellisense用文字列
         */
        public string FormatSTXSymbol(Symbol pSymbol)
        {
            // The only place the shared builder is reset, so the helpers below produce a clean
            // result only when reached through here.
            _sbDesc.Clear();
            _pSymbol = pSymbol;
            // The marker goes first, so it prefixes whatever the class-specific text adds.
            if (!_pSymbol.IsIntellisense())
            {
                _sbDesc.Append("[NO_INTELLISENSE]");
            }

            // Each class chooses what follows. Tasks get only their keyword and Autorun, while
            // functions get parameters before locals. Property text starts with the value type,
            // not a keyword.
            switch (_pSymbol.Class)
            {
                case SymbolClass.ocSUB:
                    _sbDesc.Append("Sub");
                    FormatLocals(_pSymbol.Scope);
                    FormatAttribute(_pSymbol);
                    break;
                case SymbolClass.ocTASK:
                    _sbDesc.Append("Task");
                    if (_pSymbol.IsAutorun())
                    {
                        _sbDesc.Append(" Autorun");
                    }
                    break;
                case SymbolClass.ocFUNCTION:
                    _sbDesc.Append("Function");

                    FormatParams(_pSymbol.Scope);
                    FormatLocals(_pSymbol.Scope);
                    FormatAttribute(_pSymbol);
                    break;
                case SymbolClass.ocPROPERTY:
                    FormatProperty(_pSymbol);
                    FormatAttribute(_pSymbol);
                    break;
                case SymbolClass.ocSCOPE:
                    _sbDesc.Append("Scope");
                    break;
                case SymbolClass.ocLABEL:
                    _sbDesc.Append("Label");
                    break;
                case SymbolClass.ocENUM:
                case SymbolClass.ocCONST:
                    FormatConst(_pSymbol);
                    break;
                default:
                    // Variables and other symbols show their type. A type symbol passes false, so
                    // it shows its structure rather than its own name: a named struct type reads
                    // "Struct (a, b) ", while a variable of it reads the struct's name.
                    FormatType(_pSymbol.Type, _pSymbol.Class != SymbolClass.ocTYPE);
                    break;
            }

            return _sbDesc.ToString();
        }

        /**
         * @fn FormatType(Type pType, bool bUseName)
         * @brief 型を整形して文字列に挿入.
         */
        public void FormatType(Type pType, bool bUseName = true)
        {
            // Scalar kinds print fixed words (note "DWord" here against the type name "Dword"),
            // void prints nothing, and kinds without a case, such as otLOCATED, add nothing.
            SymbolType enType = pType.SymbolType;

            switch (enType)
            {
                case SymbolType.otVOID:
                    break;
                case SymbolType.otBIT:
                    _sbDesc.Append("Bit");
                    break;
                case SymbolType.otBOOL:
                    _sbDesc.Append("Bool");
                    break;
                case SymbolType.otCHAR:
                    _sbDesc.Append("Char");
                    break;
                case SymbolType.otWCHAR:
                    _sbDesc.Append("WChar");
                    break;
                case SymbolType.otBYTE:
                    _sbDesc.Append("Byte");
                    break;
                case SymbolType.otWORD:
                    _sbDesc.Append("Word");
                    break;
                case SymbolType.otDWORD:
                    _sbDesc.Append("DWord");
                    break;
                case SymbolType.otQWORD:
                    _sbDesc.Append("QWord");
                    break;
                case SymbolType.otINT8:
                    _sbDesc.Append("Int8");
                    break;
                case SymbolType.otINT16:
                    _sbDesc.Append("Int16");
                    break;
                case SymbolType.otINT32:
                    _sbDesc.Append("Int");
                    break;
                case SymbolType.otINT64:
                    _sbDesc.Append("Int64");
                    break;
                case SymbolType.otFLOAT:
                    _sbDesc.Append("Float");
                    break;
                case SymbolType.otDOUBLE:
                    _sbDesc.Append("Double");
                    break;
                case SymbolType.otSTRING:
                    // Composite kinds print the type's name when names are allowed and the type
                    // has one; otherwise they spell out the structure.
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        _sbDesc.AppendFormat("String[{0}]", pType.Length);
                    }
                    break;
                case SymbolType.otWSTRING:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        _sbDesc.AppendFormat("WString[{0}]", pType.Length);
                    }
                    break;
                case SymbolType.otRSTRING:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        _sbDesc.AppendFormat("RegString[{0}]", pType.Length);
                    }
                    break;
                case SymbolType.otENUM:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        if (pType.IsEnumBits())
                        {
                            _sbDesc.Append("Bits");
                        }
                        else
                        {
                            _sbDesc.Append("Enum");
                        }
                        FormatEnums(pType);
                    }
                    break;
                case SymbolType.otARRAY:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        // For offset 0 and length 10 this gives "Array[0..9] Of " followed by the
                        // element type, for example "Array[0..9] Of Int".
                        _sbDesc.AppendFormat("Array[{0}..{1}] Of ", pType.Offset, pType.Offset + pType.Length - 1);
                        // The element type is printed with names allowed, so a named element type
                        // appears by name rather than expanded.
                        FormatType(pType.BaseType);
                        // The replacements merge nested arrays. "Array[0..9] Of Array[1..3] Of
                        // Int" becomes "Array[0..9][1..3] Of Int" and then "Array[0..9,1..3] Of
                        // Int", and a length of 0 at offset 0 drops the empty "[0..-1]". They act
                        // on the whole builder, including text appended earlier.
                        _sbDesc.Replace(" Of Array", "");
                        _sbDesc.Replace("[0..-1]", "");
                        _sbDesc.Replace("][", ",");
                    }
                    break;
                case SymbolType.otSTRUCT:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        _sbDesc.Append("Struct");
                        FormatFields(pType.Fields);
                    }
                    break;
                case SymbolType.otOBJECT:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        // The base name is used only for a derived object, and the interface list
                        // only when one exists. Base "B" with interfaces "I" gives " (B,I)", and
                        // either one alone gives " (B)" or " (I)".
                        string strBase = string.Empty;
                        string strIntf = string.Empty;
                        _sbDesc.Append("Object");
                        if (pType.IsDerived())
                        {
                            strBase = pType.BaseType.Name.GetIdent();
                        }
                        if (pType.HasInterfaces())
                        {
                            strIntf = pType.FormatInterfaceList();
                        }

                        if (!string.IsNullOrEmpty(strBase) && !string.IsNullOrEmpty(strIntf))
                        {
                            _sbDesc.AppendFormat(" ({0},{1})", strBase, strIntf);
                        }
                        else if (!string.IsNullOrEmpty(strBase) || !string.IsNullOrEmpty(strIntf))
                        {
                            _sbDesc.AppendFormat(" ({0})", strBase + strIntf);
                        }
                    }
                    break;
                case SymbolType.otPOINTER:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        // The volatile flag chooses the index wording. The pointed-to type
                        // follows, printed by name when it has one.
                        if (pType.IsVolatile())
                        {
                            _sbDesc.Append("Pointer To Index Of ");
                        }
                        else
                        {
                            _sbDesc.Append("Pointer To ");
                        }
                        FormatType(pType.BaseType);
                    }
                    break;
                case SymbolType.otINTERFACE:
                    if (bUseName && pType.IsNamed())
                    {
                        _sbDesc.Append(pType.Name.GetIdent());
                    }
                    else
                    {
                        _sbDesc.Append("Interface");
                        // Interfaces show only their base interface's name, never their members.
                        if (pType.IsDerived())
                        {
                            _sbDesc.AppendFormat(" ({0})", pType.BaseType.Name.GetIdent());
                        }
                    }
                    break;
            }
        }

        /**
         * @fn FormatEnums(Type pType)
         * @brief 挿入文字列にEnumの値を整形して挿入する
         * @param Enum型
         * @sa なし
         */
        public void FormatEnums(Type pType)
        {
            // RestoreEnums sets Link to the first member symbol. From there, exactly Length
            // members are taken by following Next.
            Symbol pEnum = pType.Link;

            // nValue tracks the value each member would have implicitly. It starts at -1, so the
            // first member is expected to be 0.
            int nValue = -1;
            _sbDesc.Append(" (");
            for (int i = 0; i < pType.Length; i++)
            {
                _sbDesc.Append(pEnum.Name.GetIdent());

                // An explicit value is printed only when the member breaks the sequence. For
                // members A=0, B=1, C=5, D=6 the output is " (A, B, C = 5, D) ", and after C the
                // expected value resyncs to 5, so D is implicit again.
                if (++nValue != pEnum.Value.IntValue)
                {
                    _sbDesc.AppendFormat(" = {0}, ", pEnum.Value.IntValue);
                    nValue = (int)pEnum.Value.IntValue;
                }
                else
                {
                    _sbDesc.Append(i < (pType.Length - 1) ? ", " : "");
                }
                // A line break after every tenth member unless the list is about to end. With 25
                // members it breaks after the 10th and 20th; with 11 it does not break.
                if ((i + 1) % 10 == 0 && (i + 1 < pType.Length - 1)) _sbDesc.Append("\n");
                pEnum = pEnum.Next;
            }
            _sbDesc.Append(") ");
        }

        /**
         * @fn FormatConst(Symbol pConst)
         * @brief 挿入文字列に定数を整形して挿入する
         * @param Constシンボル
         * @sa なし
         */
        public void FormatConst(Symbol pConst)
        {
            // Only the value is printed, chosen by the constant's type; kinds without a textual
            // form append nothing.
            switch (pConst.Type.SymbolType)
            {
                case SymbolType.otBOOL:
                    _sbDesc.Append(pConst.Value.IntValue != 0 ? "True" : "False");
                    break;
                case SymbolType.otBYTE:
                case SymbolType.otWORD:
                case SymbolType.otENUM:
                case SymbolType.otINT8:
                case SymbolType.otINT16:
                case SymbolType.otINT32:
                case SymbolType.otPOINTER:
                    _sbDesc.AppendFormat("{0}", pConst.Value.IntValue);
                    break;
                case SymbolType.otINT64:
                    _sbDesc.AppendFormat("{0}", pConst.Value.Int64Value);
                    break;
                case SymbolType.otQWORD:
                    // Reinterpreted as unsigned, so a stored -1 shows as 18446744073709551615.
                    _sbDesc.AppendFormat("{0}", (ulong)pConst.Value.Int64Value);
                    break;
                case SymbolType.otDWORD:
                    _sbDesc.AppendFormat("{0}", (pConst.Value.UintValue));
                    break;
                case SymbolType.otFLOAT:
                case SymbolType.otDOUBLE:
                    // The "F" format uses the current culture's decimal digits, for example 1.5 as
                    // "1.50" in the invariant culture.
                    _sbDesc.AppendFormat("{0:F}", pConst.Value.DoubleValue);
                    break;
                case SymbolType.otCHAR:
                    _sbDesc.AppendFormat("'{0}'", Convert.ToChar(pConst.Value.IntValue));
                    break;
                case SymbolType.otSTRING:
                    _sbDesc.AppendFormat("'{0}'", pConst.Value.StringValue);
                    break;
                case SymbolType.otVOID:
                case SymbolType.otWCHAR:
                case SymbolType.otRSTRING:
                case SymbolType.otWSTRING:
                case SymbolType.otARRAY:
                case SymbolType.otSTRUCT:
                case SymbolType.otOBJECT:
                    break;
                default:
                    break;
            }
        }

        /**
         * @fn FormatFields(Scope pFields)
         * @brief フィールド情報を取得して挿入する
         * @param Scope
         * @sa なし
         */
        public void FormatFields(Scope pFields)
        {
            // Lists the names of the fields that carry the Intellisense flag, stopping at the
            // tail; hidden fields are skipped entirely.
            Symbol pChild = pFields._pFirst;
            int i = 0;
            _sbDesc.Append(" (");
            while (!pChild.IsTail())
            {
                if (pChild.IsIntellisense())
                {
                    _sbDesc.AppendFormat(pChild.Next.IsTail() ? "{0}" : "{0}, ", pChild.Name.GetIdent());
                    // Only shown names are counted, so the break comes after every ten visible
                    // fields unless the next entry is the tail.
                    if ((++i % 10) == 0 && (!pChild.Next.IsTail())) _sbDesc.Append("\n");
                }
                pChild = pChild.Next;

            }
            _sbDesc.Append(") ");
        }

        /**
         * @fn FormatLocals(Scope pLocals)
         * @brief インテリセンス用ローカル情報を整形して挿入する
         * @param Scope
         * @sa なし
         */
        public void FormatLocals(Scope pLocals)
        {
            Symbol pChild = pLocals._pFirst;
            // Braces are used only when the very first entry is a local variable; later locals
            // after a non-local first entry are still listed, but without braces.
            bool bHasLocals = !pChild.IsTail() && pChild.IsLocalVariable();

            if (bHasLocals)
            {
                _sbDesc.Append("{");
            }

            while (!pChild.IsTail())
            {
                if (pChild.IsLocalVariable())
                {
                    _sbDesc.AppendFormat("{0}: ", pChild.Name.GetIdent());
                    // Each local prints as "name: " followed by its type, with names allowed.
                    FormatType(pChild.Type);
                    if (!pChild.Next.IsTail())
                    {
                        _sbDesc.Append(", ");
                    }
                }
                pChild = pChild.Next;
            }

            if (bHasLocals)
            {
                _sbDesc.Append("}");
            }

        }

        /**
         * @fn FormatParams(Scope pParams)
         * @brief インテリセンス用引数情報を整形して挿入する
         * @param 引数のScope
         * @sa なし
         */
        public void FormatParams(Scope pParams)
        {
            // The first entry of a function scope is not listed as a parameter; RestoreFunctions
            // links it back to the function, and its type name is printed as the result after the
            // parentheses.
            Symbol pProc = pParams._pFirst;
            Symbol pParam = pParams._pFirst.Next;

            _sbDesc.Append("(");
            while (!pParam.IsTail())
            {
                if (pParam.IsParam())
                {
                    // A const reference is checked first, so a parameter flagged both ways reads
                    // "const ref ".
                    if (pParam.IsConstReference())
                    {
                        _sbDesc.Append("const ref ");
                    }
                    else if (pParam.IsVarReference())
                    {
                        _sbDesc.Append("ref ");
                    }
                    // A parameter with void type prints as a bare name, without ": Type".
                    if (pParam.Type.IsVoid())
                    {
                        _sbDesc.AppendFormat("{0}", pParam.Name.GetIdent());
                    }
                    else
                    {
                        _sbDesc.AppendFormat("{0}: {1}", pParam.Name.GetIdent(), pParam.Type.Name.GetIdent());
                    }
                    if (pParam.IsDefault())
                    {
                        FormatDefault(pParam);
                    }
                    // A separator is written only when the next entry is also a parameter, so the
                    // list closes cleanly before any locals that follow. An example of the result
                    // is "(a: Int, ref b: Float := 1.50): Int".
                    if (!pParam.Next.IsTail() && pParam.Next.IsParam())
                    {
                        _sbDesc.Append(", ");
                    }
                }
                pParam = pParam.Next;
            }
            _sbDesc.AppendFormat("): {0}", pProc.Type.Name.GetIdent());
        }

        /**
         * @fn FormatDefault(Symbol pConst)
         * @brief 暗黙的文字列を整形して挿入する
         * @param Constシンボル
         * @sa なし
         */
        public void FormatDefault(Symbol pConst)
        {
            double dValue;
            // The default is compared as a double. Integer defaults are widened, so 3 matches an
            // entry of 3.0.
            if (pConst.Type.IsFloating())
            {
                dValue = pConst.Value.DoubleValue;
            }
            else
            {
                dValue = pConst.Value.IntValue;
            }

            // A default whose value has a registered text shows that text instead of the number;
            // matching is by value alone, so two parameters with the same default value show the
            // same text.
            foreach (var pStr in _defaultStrings)
            {
                if (pStr == dValue)
                {
                    _sbDesc.Append(" ");
                    _sbDesc.Append(pStr.GetDefaultString());
                    return;
                }
            }
            // With no registered text, the constant is printed through FormatConst after " := ".
            _sbDesc.Append(" := ");
            FormatConst(pConst);
        }

        /**
         * @fn FormatProperty(Symbol pProp)
         * @brief プロパティ情報を整形して挿入する
         * @param プロパティ情報
         * @sa なし
         */
        public void FormatProperty(Symbol pProp)
        {
            // Produces, for example, "Int {get GetX, set SetX}". Get is printed unconditionally,
            // so a property whose getter is the guard shows an empty name after "get ".
            FormatType(pProp.Type);
            _sbDesc.Append(" {get ");
            _sbDesc.Append(pProp.Get.Name.GetIdent());
            // Set is initialised to the guard rather than null, so a property without a setter
            // is recognised by the guard.
            if (pProp.Set != null && !pProp.Set.IsTail())
            {
                _sbDesc.Append(", set ");
                _sbDesc.Append(pProp.Set.Name.GetIdent());
            }
            _sbDesc.Append("}");
        }

        /**
         * @fn FormatAttribute(Symbol pCall)
         * @brief シンボルクラスがcallの時の各キーワードを整形して挿入する
         * @param シンボルクラス
         * @sa なし
         */
        public void FormatAttribute(Symbol pCall)
        {
            // Only the first attribute in this order is printed: Virtual, Abstract, Readonly,
            // Platform, then Extern. A symbol that is both virtual and readonly shows only "
            // Virtual".
            if (pCall.IsVirtual())
            {
                _sbDesc.Append(" Virtual");
            }
            else if (pCall.IsAbstract())
            {
                _sbDesc.Append(" Abstract");
            }
            else if (pCall.IsReadonly())
            {
                _sbDesc.Append(" Readonly");
            }
            else if (pCall.IsPlatforms())
            {
                _sbDesc.Append(" Platform");
            }
            else if (pCall.IsLibrary())
            {
                _sbDesc.AppendFormat(" Extern \"{0}\"", pCall.GetLibraryName());
            }
        }

        /**
         * @fn ReadString()
         * @brief 文字列を返す.
         * @return 文字列
         */
        public string ReadString(bool bStoreNewLine)
        {
            // Reads at most 128 characters. A longer line is cut there and the rest stays in the
            // stream. End of stream makes ReadChar throw EndOfStreamException.
            const int MAX = 128;
            char c;
            StringBuilder sb = new StringBuilder(MAX);

            for (int i = 0; i < MAX; ++i)
            {
                c = _binReader.ReadChar();
                if (c == '\n' || c == '\r')
                {
                    // After '\r' one more character is consumed as the pair's second half,
                    // whatever it is. With bStoreNewLine that character, not the '\r', is what
                    // gets appended.
                    if (c == '\r')
                    {
                        c = _binReader.ReadChar();
                    }
                    if (bStoreNewLine)
                    {
                        sb.Append(c);
                    }
                    break;
                }
                sb.Append(c);
            }

            return sb.ToString();
        }

        /**
         * @fn ReadVersion()
         * @brief バージョン情報を取得する.
         * @param ヘッダー文字列
         * @return 成否
         */
        public bool ReadVersion(string strHeader)
        {
            // Looks for the first 'V' anywhere in the line; IndexOf gives -1 when there is none,
            // which turns into 0 here.
            int nStart = strHeader.IndexOf('V') + 1;

            if (nStart != 0)
            {
                // Takes the digit after 'V' as tens and the digit two places later as units, so
                // "V2.3" gives 23. Each side is one digit, and fewer than two characters after 'V'
                // throws IndexOutOfRangeException.
                _nVersion = ((strHeader[nStart] - '0') * 10) + (strHeader[nStart + 2] - '0');

                return true;
            }

            return false;
        }

        /**
         * @fn Serialize()
         * @brief ランタイムロードするためファイルからストリームを読み込んで、バイナリ情報をメンバにセットする.
         * @param バイナリーリーダー
         */
        public void Serialize(BinaryReader binReader)
        {
            // Generated type IDs start at 26, above the range that FindType(int) maps to built-in
            // types.
            _nTypeIndex = 26;

            // The stream order is fixed: file list, then the universe's own record, whose count
            // says how many symbols follow, then those symbols.
            _files.Serialize(binReader);
            _universe.Serialize(binReader);

            // Symbols are read depth first: a function's or type's scope is read in full before
            // the next sibling symbol.
            _universe._pFirst = ReadSymbols(binReader, _universe._nCount);

            // The fix-up order matters. RestoreParents uses getter links read during loading, and
            // RestoreFieldOwners runs last, so it sets the final Parent of field symbols.
            RestoreParents();

            RestoreScopes();
            RestoreEnums();
            RestoreFunctions();
            RestoreFieldOwners();
        }
        
        /**
         * @fn ReadSymbols()
         * @brief Symbolの配列を管理し、Symbolクラスのシリアライズメソッドを呼び出す.
         * @param UnkonwnManaged.BinaryReader
         * @param Symbol数
         * @return Symbol
         */
        public Symbol ReadSymbols(BinaryReader binReader, int nCount)
        {
            // Zero symbols return the guard, which is an empty chain.
            Symbol pSymbol = _guard;
            // i counts the symbols left after the first. For nCount 3 the first is read directly
            // and the loop runs twice.
            int i = nCount - 1;

            if (nCount != 0)
            {
                try
                {
                    Symbol pLast = pSymbol = ReadSymbol(binReader);
                    while (i-- != 0)
                    {
                        // Each symbol is chained to its predecessor as it is read. The last keeps
                        // the guard as Next, set by AddSymbol, which ends the chain.
                        pLast.Next = ReadSymbol(binReader);
                        pLast = pLast.Next;
                    }
                }
                catch (Exception ex)
                {
                    // Logged to the console and rethrown, so the failure still reaches
                    // LoadFromFile's handler.
                    Console.WriteLine(ex);
                    throw;
                }
            }
            return pSymbol;
        }

        /**
         * @fn ReadSymbol()
         * @brief Symbolクラスのシリアライズメソッドを呼び出す.
         * @param UnkonwnManaged.BinaryReader
         * @param 型定義の有無
         * @return Symbol
         */
        public Symbol ReadSymbol(BinaryReader binReader, bool bTemporary = false)
        {

            Symbol pSymbol;
            int i;

            // A placeholder class that Serialize replaces; the class read from the stream decides
            // what data follows the symbol's own record.
            pSymbol = AddSymbol(SymbolClass.ocNONE, string.Empty, bTemporary);

            pSymbol.Serialize(binReader, _nVersion);

            switch (pSymbol.Class)
            {
                case SymbolClass.ocPROPERTY:  // followed by the type of value.
                    pSymbol.Type = ReadType(binReader, _nVersion);
                    // Getter and setter arrive as symbol IDs and are resolved at once, so they
                    // must refer to symbols already read; anything else becomes the guard.
                    pSymbol.Get = ReadSymID(binReader);
                    pSymbol.Set = ReadSymID(binReader);
                    break;
                case SymbolClass.ocFUNCTION:  // followed by the return type.
                    pSymbol.Type = ReadType(binReader, _nVersion);
                    pSymbol.Scope = ReadScope(binReader); // followed by a "local" scope.
                    // The count includes the function itself. For 3, the function lists itself and
                    // then reads two more complete symbol records as unrecorded overloads.
                    i = binReader.ReadInt32();
                    if (i > 0)
                    {
                        pSymbol.Overloads.Add(pSymbol);
                        i--;
                    }
                    while (i > 0)
                    {
                        Symbol pOverload;
                        pOverload = ReadSymbol(binReader, true);
                        pSymbol.Overloads.Add(pOverload);
                        i--;
                    }
                    break;
                // Subs and tasks carry only a scope, so their type stays void.
                case SymbolClass.ocSUB:  // followed by the type of value.
                case SymbolClass.ocTASK:  // followed by the type of value.
                    pSymbol.Scope = ReadScope(binReader);
                    break;
                default:
                    // Every other class is followed by exactly one type reference or inline type.
                    pSymbol.Type = ReadType(binReader, _nVersion);
                    break;
            }
            return pSymbol;
        }

        /**
         * @fn ReadSymID()
         * @brief SymbolIDをSymbolの配列から検索して、最初に見つかったSymbolを返す.
         * @param UnkonwnManaged.BinaryReader
         * @return Symbol
         */
        public Symbol ReadSymID(BinaryReader binReader)
        {
            int nSymID = binReader.ReadInt32();

            // -1 or an unknown ID yields the guard, never null.
            return FindSymbol(nSymID);
        }

        /**
         * @fn ReadScope()
         * @brief Scopeの配列を管理し、Scopeクラスのシリアライズメソッドを呼び出す.
         * @param UnkonwnManaged.BinaryReader
         * @return Scope
         */
        public Scope ReadScope(BinaryReader binReader)
        {
            Scope pScope;

            // The scope is recorded before its contents are read, which puts enclosing scopes
            // ahead of nested ones in _scopes.
            pScope = AddScope(SymbolScope.scGLOBAL, string.Empty);

            pScope.Serialize(binReader);
            // The count for the chain comes from the scope's own record, read by Serialize just
            // before.
            pScope._pFirst = ReadSymbols(binReader, pScope._nCount);
            return pScope;
        }

        /**
         * @fn ReadTypes()
         * @brief 型の配列を管理する.
         * @param UnkonwnManaged.BinaryReader
         * @return 型の配列
         */
        public Types ReadTypes(BinaryReader binReader)
        {
            Types pTypes = null;
            // A count of zero returns null, not an empty collection.
            int nCount = binReader.ReadInt32();
            int i = 0;

            if (nCount != 0)
            {
                pTypes = new Types();

                for (; i < nCount; i++)
                {
                    Type pType = ReadType(binReader, _nVersion);
                    pTypes.AddType(pType);
                }
            }
            return pTypes;
        }

        /**
         * @fn ReadType()
         * @brief Typeクラスのシリアライズメソッドを呼び出す.
         * @param UnkonwnManaged.BinaryReader
         * @return Symbol
         */
        public Type ReadType(BinaryReader binReader, int nVersion)
        {
            Type pType;
            // Each type is prefixed by an ID. -1 means a full definition follows inline; any other
            // value refers to a built-in type or one already read.
            int nID = binReader.ReadInt32();

            if (nID == -1)
            {
                pType = AddType(SymbolType.otVOID, string.Empty);
                pType.Serialize(binReader, nVersion);

                switch (pType.SymbolType)
                {
                    case SymbolType.otSTRING:    // optionally followed by string length.
                    case SymbolType.otARRAY:     // followed by the type of elements.
                    case SymbolType.otPOINTER:    // followed by the type of bound/referenced object.
                    case SymbolType.otLOCATED:
                        // These kinds are followed by one nested type, read recursively in the
                        // same format.
                        pType.BaseType = ReadType(binReader, _nVersion);
                        break;
                    case SymbolType.otCONST_POINTER:
                        // Since LoadFromFile rejects versions above SYMBOL_VERSION, only files of
                        // exactly that version carry this extra base type.
                        if (nVersion >= SYMBOL_VERSION)
                        {
                            pType.BaseType = ReadType(binReader, _nVersion);
                        }
                        break;
                    case SymbolType.otENUM:      // followed by the fields of the enumeration.
                    case SymbolType.otSTRUCT:    // followed by the fields of the structure.
                        // Enum members and struct fields arrive as a complete scope whose chain
                        // holds the member symbols.
                        pType.Fields = ReadScope(binReader);
                        break;
                    case SymbolType.otOBJECT:    // followed by the fields of the object.
                        // Objects and interfaces share one layout: base type, then an interface
                        // list that may be null, then the field scope.
                        pType.BaseType = ReadType(binReader, _nVersion);
                        pType.Interfaces = ReadTypes(binReader);
                        pType.Fields = ReadScope(binReader);
                        break;
                    case SymbolType.otINTERFACE: // followed by the types of the related interfaces.
                        pType.BaseType = ReadType(binReader, _nVersion);
                        pType.Interfaces = ReadTypes(binReader);
                        pType.Fields = ReadScope(binReader);
                        break;
                }
            }
            else
            {
                // A reference to a type not yet read, or an unknown ID, resolves to the void type
                // rather than failing.
                pType = FindType(nID);
            }
            return pType;
        }

        // Access methods.
        /**
         * @fn Empty()
         * @brief 各ベクター配列（シンボル、スコープ、タイプ、ソースファイル）の消去.
         */
        public void Empty()
        {
            // Clears the four lookup lists only. The universe's chain and count, the default
            // strings, the memory segments and the built-in types stay as they are.
            _symbols.Clear();
            _scopes.Clear();
            _types.Clear();
            _files.Clear();
        }

        /**
         * @fn GetSymbols()
         * @brief _symbols配列を返す.
         * @return _symbols配列
         * @sa なし
         */
        public List<Symbol> GetSymbols()
        {
            // Returns the live list; changes by the caller affect later lookups.
            return _symbols;
        }

        /**
         * @fn GetScopes()
         * @brief _scipes配列を返す.
         * @return _scopes配列
         * @sa なし
         */
        public List<Scope> GetScopes()
        {
            return _scopes;
        }

        /**
         * @fn GetFile(int nIdx)
         * @brief インデックスからファイル名を返す
         * @return ファイル名
         * @sa なし
         */
        public string GetFile(int nIdx)
        {
            // Delegates to the file list; unlike FindFile, no underscore fallback is tried.
            return _files.GetFile(nIdx);
        }

        /**
         * @fn GetFileIndex(string lpszFileName)
         * @brief ファイル名からファイルのインデックスを返す
         * @return ファイルのインデックス
         * @sa なし
         */
        public int GetFileIndex(string lpszFileName)
        {
            return _files.GetIndex(lpszFileName);
        }

        /**
         * @fn RegisterFromResident(uint resident)
         * @brief メモリセグメントを使って指定された常駐アドレスからレジスタ番号を求める.
         * @param uint 常駐アドレス
         * @return uint レジスタ番号
         */
        public uint RegisterFromResident(uint resident)
        {
            // Returns 0 when no segment covers the address, the same value a hit on register 0
            // would give.
            uint nValue = 0;
            // Each segment symbol's string value is read as "regStart,regEnd,resStart". Parts that
            // fail to parse count as 0, and fewer than three parts throws
            // IndexOutOfRangeException.
            foreach (Symbol symbol in _memorySegments.ToList())
            {
                string[] values = symbol.Value.StringValue.Split(',');
                int regStart;
                int.TryParse(values[0], out regStart);
                int regEnd;
                int.TryParse(values[1], out regEnd);
                int resStart;
                int.TryParse(values[2], out resStart);

                // resEnd holds the byte length of the range, four bytes per register, not its end
                // address. For "100,199,4000" it is 400, so addresses 4000 to 4399 match.
                int resEnd = ((regEnd - regStart) + 1) * 4;
                if (resStart <= resident && resStart + resEnd > resident)
                {
                    // Continuing the example, resident 4008 gives 100 + 8/4 = 102; unsigned
                    // division drops any remainder within the four bytes.
                    nValue = (uint)(regStart + ((resident - resStart) / 4));
                    break;
                }
            }
            return nValue;
        }

        /// <summary>
        /// Callable symbols whose scope is named "Type.Member" get the type before the first dot as
        /// parent, so "Motor.Start" is attached to type "Motor". A dot at position 0 is ignored.
        /// </summary>
        public void RestoreParents()
        {
            foreach (Symbol symbol in _symbols)
            {
                if (symbol.IsCall())
                {
                    String scopeName = symbol.Scope._strName.GetIdent();
                    int dotIndex = scopeName.IndexOf('.');
                    if (dotIndex > 0)
                    {
                        string name = scopeName.Substring(0, dotIndex);
                        Type pType = FindType(name);
                        if (pType != null)
                        {
                            symbol.Parent = pType;
                        }
                    }
                }
                else if (symbol.IsProperty())
                {
                    // A property takes its getter's parent. Getters are read before the properties
                    // that reference them, so in this creation-order loop the getter's parent is
                    // already fixed. A guard getter yields the void type.
                    var symGet = symbol.Get;
                    if (symGet != null)
                    {
                        symbol.Parent = symGet.Parent;
                    }
                }
            }
        }

        /// <summary>
        /// Gives scopes their real parents: an object's scope points at its base object's field
        /// scope, and a "Outer.Inner" scope points at the scope named "Outer", so scope chains
        /// follow inheritance and nesting.
        /// </summary>
        private void RestoreScopes()
        {
            foreach (Scope scope in _scopes)
            {
                // Scopes are matched to types by name here, which relies on an object's field
                // scope carrying the type's name.
                var type = FindType(scope._strName.GetIdent());
                if (type != null && type.IsObject())
                {
                    var baseType = type.BaseType;
                    if (baseType != null && baseType.IsObject())
                    {
                        scope._pParent = baseType.Fields;
                    }
                }
                else
                {
                    string scopeName = scope._strName.GetIdent();
                    int dotIndex = scopeName.IndexOf('.');
                    if (dotIndex > 0)
                    {
                        string name = scopeName.Substring(0, dotIndex);
                        Scope pScope = FindScope(name);
                        if (pScope != null)
                        {
                            scope._pParent = pScope;
                        }
                    }
                }
            }
        }

        private void RestoreEnums()
        {
            foreach (Type pType in _types.Where(type => type.IsEnum()))
            {
                // Offset on an enum type is read as the symbol ID of its first member, which
                // FormatEnums walks from. A miss yields the guard.
                pType.Link = FindSymbol(pType.Offset);
            }
        }

        private void RestoreFunctions()
        {
            foreach (Symbol pSymbol in _symbols)
            {
                if (pSymbol.IsFunction())
                {
                    // Links the first entry of each function's scope back to the function;
                    // FormatParams treats that entry as the procedure.
                    pSymbol.Scope._pFirst.Link = pSymbol;
                }
            }
        }

        private void RestoreFieldOwners()
        {
            foreach (Type pType in _types)
            {
                // A field scope that is still the universe means the type has no fields of its
                // own, as left by AddType.
                if ((pType.Fields != null) && (!pType.Fields.IsUniverse()))
                {
                    for (Symbol pSymbol = pType.Fields._pFirst; (pSymbol != null) && (!pSymbol.IsTail()); pSymbol = pSymbol.Next)
                    {
                        if (pSymbol.IsField())
                        {
                            // Only field-class entries are reassigned; other symbols in the same
                            // scope keep their parent.
                            pSymbol.Parent = pType;
                        }
                    }
                }
            }
        }

        // static
        /**
         * @fn StringCount(int strLen)
         * @brief 文字列長を返す.
         * @param 文字列のポインタ
         * @return 文字列
         */
        public static int StringCount(int nStrLen)
        {
            // 0 and 1 return 1, which is also what the general formula gives for them. Otherwise,
            // for example, 10 gives 11/3 + 1 = 4 and 255 gives 86.
            if (nStrLen >= 0 && nStrLen <= 1)
            {
                return 1;
            }
            return ((nStrLen + 1) / 3) + 1;
        }

        /**
        * @fn RegStringCount(int strLen)
        * @brief レジスタ文字列長を返す.
        * @param 文字列のポインタ
        * @return 文字列
        */
        public static int RegStringCount(int nRStrLen)
        {
            // Same integer formula for every length: 0 gives 1, and 255 gives 86.
            return ((nRStrLen + 1) / 3) + 1;
        }

        /**
         * @fn WideStringCount(int wStrLen)
         * @brief 文字列長を返す.
         * @param 文字列のポインタ
         * @return 文字列
         */
        public static int WideStringCount(int nWStrLen)
        {
            // Integer halving after adding 2: 5 gives 3 and 6 gives 4.
            return ((nWStrLen + 2) / 2);
        }

        /// <summary>
        /// Returns the padding, not the aligned size, needed before an item of pType at offset
        /// nSize.
        /// </summary>
        public static int AlignSize(int nSize, Type pType)
        {
            int nAlign = 0;
            // A null type is treated as four-byte aligned.
            int nTypeAlign = 4;

            if (pType != null)
            {
                nTypeAlign = pType.Alignment();
            }

            // Alignment 0 or 1 needs no padding, and 2 pads odd sizes by one. Any other value,
            // including negative ones and 8, pads to a multiple of 4: size 6 gives 2 and size 8
            // gives 0.
            if (nTypeAlign > 1 || nTypeAlign < 0)
            {
                if (nTypeAlign == 2)
                {
                    nAlign = nSize % 2;
                }
                else
                {
                    nAlign = nSize % 4;   /* DWORD alignment */
                    if (nAlign != 0)
                    {
                        nAlign = 4 - nAlign;
                    }
                }
            }

            return nAlign;
        }

        /**
         * @fn GetFileList()
         * @brief ソースファイルリストを返す.
         * @return ソースファイルリスト
         */
        public CFileList GetFileList()
        {
            // Returns the live list, so callers share the loader's file indices.
            return _files;
        }

        #region initialize

        /// <summary>
        /// Rebuilds the default texts from symbols named with a counter suffix, starting at 0. The
        /// scan stops at the first missing number, so entries after a gap are never read.
        /// </summary>
        public void InitDefaultValues()
        {
            int i = 0;
            _defaultStrings.Clear();
            while (true)
            {
                string defaultString = "__default_value_" + i.ToString();
                Symbol pSymbol = FindSymbol(defaultString);
                // FindSymbol returns the guard on a miss, so the IsTail test is what ends the
                // loop.
                if (pSymbol == null || pSymbol.IsTail())
                {
                    break;
                }
                // The value is "number,text". For "3.5,Fast" the number 3.5, parsed invariantly,
                // is paired with "Fast". The text keeps everything after the first comma, commas
                // included.
                string value = pSymbol.Value.StringValue;
                int nPotIdx = value.IndexOf(',');
                double dDefault;
                // Entries without a comma or with an unparsable number are skipped, but the scan
                // still moves on to the next counter.
                if (nPotIdx > -1 &&
                    double.TryParse(value.Substring(0, nPotIdx), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dDefault))
                {
                    string strRes = value.Substring(nPotIdx + 1);
                    _defaultStrings.Add(new DefaultString(dDefault, strRes));
                }

                ++i;
            }
        }

        #endregion
    }
}
