/*
 * Describes one symbol scope: its kind, its name, the source file and line span it covers, a
 * symbol count, and links to a parent scope and a first symbol. Serialize fills the kind, the name
 * and the four integers from a stream in that order. The parent and first-symbol links are not
 * read and keep whatever they held.
 */
using System.IO;

namespace VelneNex
{
    public class Scope
    {
        public SymbolScope _enScope;
        public Scope _pParent;
        public Symbol _pFirst;
        public int _nCount;
        public int _nSourceFile;
        public int _nFirstLine;
        public int _nLastLine;
        public Ident _strName = new Ident();

        public Scope(SymbolScope enScope = SymbolScope.scGLOBAL, string strName="")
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

        /// <summary>
        /// Count, file and line fields are left as they were.
        /// </summary>
        public void Define(SymbolScope enScope, string strName, Symbol pFirst)
        {
            _enScope = enScope;
            _strName.SetIdent(strName);
            _pFirst = pFirst;
        }

        public void Serialize(BinaryReader binReader)
        {
            var cScope = binReader.ReadByte();
            _enScope = (SymbolScope) cScope;
            var strName = new CString();
            strName.Serialize(binReader);
            _strName.SetIdent(strName.GetString);
            _nCount = binReader.ReadInt32();
            _nSourceFile = binReader.ReadInt32();
            _nFirstLine = binReader.ReadInt32();
            _nLastLine = binReader.ReadInt32();
        }

        public bool IsUniverse()
        {
            return _enScope == SymbolScope.scUNIVERSE;
        }

        /// <summary>
        /// A universe scope also counts as global and a type scope counts as local, so these tests
        /// overlap with IsUniverse and IsType.
        /// </summary>
        public bool IsGlobal()
        {
            return _enScope == SymbolScope.scGLOBAL || _enScope == SymbolScope.scUNIVERSE;
        }
        
        public bool IsLocal()
        {
            return _enScope == SymbolScope.scLOCAL || _enScope == SymbolScope.scTYPE;
        }
        
        public bool IsType()
        {
            return _enScope == SymbolScope.scTYPE;
        }
    }
}
