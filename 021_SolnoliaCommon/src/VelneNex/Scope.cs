/*
 * Holds one scope of a symbol table: its kind, its name, a link to the enclosing scope and the
 * head of a singly linked chain of symbols, plus a source file and a line span. The lookups walk
 * that chain from _pFirst through Next for _nCount entries, and the Is methods classify the kind.
 */
namespace Solnolia.Common.VelneNex
{
    using System;

    public class Scope
    {
        public SymbolScope _enScope;
        public Ident _strName = new Ident();
        public Scope _pParent;
        public Symbol _pFirst;
        public int _nCount;
        public int _nSourceFile;
        public int _nFirstLine;
        public int _nLastLine;

        public Scope(
            SymbolScope enScope = SymbolScope.scGLOBAL,
            string strName = "")
        {
            _enScope = enScope;
            _strName.SetIdent(strName);
            _pParent = null;
            _pFirst = null;
            _nCount = 0;
            _nSourceFile = 0;
            _nFirstLine = 0;
            _nLastLine = 0;
        }

        public void Define(SymbolScope enScope, string strName, Symbol pFirst)
        {
            _enScope = enScope;
            _strName.SetIdent(strName);
            _pFirst = pFirst;
        }

        /// <summary>
        /// Reads in order a kind byte, the name through CString, then four Int32 values for count,
        /// source file, first line and last line; the parent and symbol links are not read here.
        /// </summary>
        public void Serialize(System.IO.BinaryReader binReader)
        {
            byte scopeBytes = binReader.ReadByte();
            this._enScope = (SymbolScope)scopeBytes;

            CString cstring = new CString();
            cstring.Serialize(binReader);
            this._strName.SetIdent(cstring.GetString);
            this._nCount = binReader.ReadInt32();
            this._nSourceFile = binReader.ReadInt32();
            this._nFirstLine = binReader.ReadInt32();
            this._nLastLine = binReader.ReadInt32();
        }

        public Symbol FindSymbol(string lpszName, bool bLookForCtor)
        {
            Ident strName = new Ident(lpszName);
            Symbol symbol = _pFirst;
            // The count, not a list end, bounds the walk, so _nCount must not exceed the symbols
            // reachable from _pFirst.
            for (int i = 0; (i < _nCount); i++)
            {
                if (symbol.Name == strName)
                {
                    if (bLookForCtor)
                    {
                        return symbol;
                    }
                    // Without bLookForCtor, an exact hit whose name equals the scope's own name,
                    // ignoring case, is passed over and the scan goes on.
                    if (String.Compare(_strName.GetIdent(), symbol.Name.GetIdent(),  System.StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        return symbol;
                    }
                }
                else if ((symbol.Name.GetIdent().StartsWith(lpszName, System.StringComparison.OrdinalIgnoreCase)) &&
                    (symbol.Name.GetIdent().IndexOf("(", System.StringComparison.Ordinal) == lpszName.Length))
                {
                    return symbol;
                }
                symbol = symbol.Next;
            }
            return null;
        }

        public Symbol FindSymbolPointer(Object pSearchSymbol)
        {
            Symbol symbol = _pFirst;
            for (int i = 0; (i < _nCount); i++)
            {
                // Comparison is by reference, so a symbol is found either as itself or through its
                // Type object, and the first counted entry that matches wins.
                if (((object)symbol == pSearchSymbol) || 
                    ((object)symbol.Type == pSearchSymbol))
                {
                    return symbol;
                }
                symbol = symbol.Next;
            }
            return null;
        }

        public bool IsUniverse()
        {
            return _enScope == SymbolScope.scUNIVERSE;
        }

        public bool IsGlobal()
        {
            // Universe scopes count as global, and type scopes count as local in IsLocal.
            return (_enScope == SymbolScope.scGLOBAL) ||
                  (_enScope == SymbolScope.scUNIVERSE);
        }

        public bool IsLocal()
        {
            return (_enScope == SymbolScope.scLOCAL) ||
                   (_enScope == SymbolScope.scTYPE);
        }

        public bool IsType()
        {
            return _enScope == SymbolScope.scTYPE;
        }
    }
}
