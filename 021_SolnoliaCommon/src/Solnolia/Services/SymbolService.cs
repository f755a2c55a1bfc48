/*
 * Provides static access to the symbol set held by CurrentSymbols, fetched again on each read.
 */
using Solnolia.Common.Symbols;
using Solnolia.Common.VelneNex;
using System.Windows.Forms;

namespace Solnolia.Services
{
    public class SymbolService
    {
        public static ISymbols CurrentSymbols { get => Solnolia.Common.Symbols.CurrentSymbols.Symbols; }
    }

}
