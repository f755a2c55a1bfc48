/*
 * Collects SymbolData records in insertion order behind a COM-visible interface. Symbols are added
 * with AddSymbol, read back by enumeration or ToArray, and removed all at once with Clear.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenvoDor
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("93FCBF53-B203-41f9-9142-5882F116F54E")]
    [ComVisible(true)]
    public class Symbols : Interfaces.ISymbols, IEnumerable<SymbolData>
    {
        private readonly List<SymbolData> _listSymbols;

        public Symbols()
        {
            _listSymbols = new List<SymbolData>();
        }

        public IEnumerator<SymbolData> GetEnumerator()
        {
            return _listSymbols.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _listSymbols.GetEnumerator();
        }

        /// <summary>
        /// Returns a copy of the array, so later adds or clears do not change an array already
        /// handed out.
        /// </summary>
        public SymbolData[] ToArray()
        {
            return _listSymbols.ToArray();
        }

        public void Clear()
        {
            _listSymbols.Clear();
        }

        /// <summary>
        /// Does not check for duplicates; the same name can be added twice and both entries are
        /// kept.
        /// </summary>
        public void AddSymbol(string strName, string strSymbolType, int nAddress, int nOriginalIndex)
        {
            SymbolData symbol = new SymbolData
                { Name = strName, SymbolType = strSymbolType, Address = nAddress, OriginalIndex = nOriginalIndex };
            _listSymbols.Add(symbol);
        }
    }
}
