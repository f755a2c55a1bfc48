/*
 * Loads symbol data from a file and exposes it through a single VelneNex.Symbols instance, which
 * is shared with the base container. Enumeration, array copies and file lookups all read that
 * instance's lists. The finder and variable views are created on first use and bound to the same
 * instance.
 */
using Solnolia.Common.VelneNex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Common.Symbols
{
    public class Symbols : SymbolsContainer, ISymbols, IEnumerable<Symbol>
    {
        private VelneNex.Symbols _symbols;       // Symbols中継クラス
        private SymbolFinder _symbolFinder;         // Symbol検索クラス


        public Symbols()
            : base(new VelneNex.Symbols())
        {
            // Keeps the instance handed to the base constructor, so this class and the base
            // container work on the same symbol data.
            _symbols = base.Symbols;
        }

        public int Read(string csyPath)
        {
            // Clears the current list before loading; the returned value is the list's count after
            // the load.
            _symbols.GetSymbols().Clear();
            _symbols.LoadFromFile(csyPath, Encoding.UTF8);
            return _symbols.GetSymbols().Count;
        }

        public SymbolFinder Find
        {
            // Created on first access and reused afterwards, always bound to the same underlying
            // symbol instance.
            get { return _symbolFinder ?? (_symbolFinder = new SymbolFinder(_symbols)); }
        }

        public IEnumerator<Symbol> GetEnumerator()
        {
            return _symbols.GetSymbols().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _symbols.GetSymbols().GetEnumerator();
        }

        public uint RegisterFromResident(uint residentAddress)
        {
            return _symbols.RegisterFromResident(residentAddress);
        }

        public string GetFile(int nIndex)
        {
            return _symbols.GetFile(nIndex);
        }

        public int GetFileIndex(string strFile)
        {
            return _symbols.GetFileIndex(strFile);
        }

        /// <summary>
        /// Counts entries in the file list, the same list GetFile and GetFileIndex index into.
        /// </summary>
        public int GetFileCount()
        {
            return _symbols.GetFileList().Count;
        }

        private Variables _variables;

        public Variables Variables
        {
            // Created lazily like Find, and bound to the same underlying symbol instance.
            get { return _variables ?? (_variables = new Variables(_symbols)); }
        }

        public Symbol[] ToArray()
        {
            return _symbols.GetSymbols().ToArray();
        }
    }
}
