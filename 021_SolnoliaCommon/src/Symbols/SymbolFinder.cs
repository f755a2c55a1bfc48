using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.VelneNex;

namespace Solnolia.Common.Symbols
{
    /// <summary>
    /// Look-ups on a loaded symbol table (ISymbols.Find).
    /// </summary>
    public class SymbolFinder
    {
        /// <summary>A register (or I/O) number with the name of the symbol located on it.</summary>
        public class RegisterSymbol
        {
            public uint Register { get; set; }
            public string Symbol { get; set; }
        }

        private readonly VelneNex.Symbols _symbols;

        public SymbolFinder(VelneNex.Symbols symbols)
        {
            _symbols = symbols;
        }

        /// <summary>The symbol of that name, or null.</summary>
        public Symbol Symbol(string name)
        {
            var symbol = string.IsNullOrEmpty(name) ? null : _symbols.FindSymbol(name);
            return symbol == null || symbol.IsTail() ? null : symbol;
        }

        /// <summary>Variables located on inputs, outputs or registers of the modules.</summary>
        public IEnumerable<Symbol> ModuleRegisters()
        {
            return _symbols.GetSymbols().Where(s => s.IsVar() && (s.IsInput() || s.IsOutput() || s.IsRegister())).ToList();
        }

        /// <summary>
        /// Walks the register variables: index is the position in the symbol list to start at and
        /// is moved past the symbol found. Returns false when no register variable follows.
        /// </summary>
        public bool NextRegisterSymbol(ref int index, out RegisterSymbol registerSymbol)
        {
            var symbols = _symbols.GetSymbols();
            for (; index < symbols.Count; index++)
            {
                var symbol = symbols[index];
                if (symbol.IsVar() && symbol.IsRegister())
                {
                    index++;
                    registerSymbol = new RegisterSymbol { Register = (uint)symbol.Addr, Symbol = symbol.GetName() };
                    return true;
                }
            }
            registerSymbol = null;
            return false;
        }
    }
}
