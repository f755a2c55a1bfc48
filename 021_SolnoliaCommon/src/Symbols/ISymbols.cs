/*
 * Enumerable symbol table with a finder, variables, a file list indexed both ways, and
 * resident-address registration.
 */
using System.Collections.Generic;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Symbols
{
    public interface ISymbols : IEnumerable<Symbol>
    {
        SymbolFinder Find { get; }
        uint RegisterFromResident(uint residentAddress);
        string GetFile(int nIndex);
        int GetFileIndex(string strFile);
        Variables Variables { get; }
        int GetFileCount();
    }
}
