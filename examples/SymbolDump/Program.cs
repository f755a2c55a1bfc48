/*
 * Loads the symbol file named by the first argument. With a second argument it prints the type
 * kind and type name that ResolveType gives for that name; otherwise it lists each symbol's ID,
 * class, name and type name in fixed-width columns.
 */
using System;
using VelneNex;

namespace SymbolDump
{
    /// <summary>Usage: SymbolDump &lt;file.sym&gt; [name] — lists the symbols of a symbol file, or resolves one name.</summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // With no file given it prints usage and exits with 1; both other paths return 0.
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: SymbolDump <symbol file> [name]");
                return 1;
            }
            var symbols = new Symbols();
            symbols.LoadFromFile(args[0]);
            if (args.Length > 1)
            {
                var type = symbols.ResolveType(args[1]);
                Console.WriteLine("{0}: {1} {2}", args[1], type._enType, type._strName.GetIdent());
                return 0;
            }
            foreach (var symbol in symbols.GetSymbols())
                Console.WriteLine("{0,4} {1,-12} {2,-20} {3}", symbol._nSymID, symbol._enClass, symbol._strName.GetIdent(), symbol._pType._strName.GetIdent());
            return 0;
        }
    }
}
