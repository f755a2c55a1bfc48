/*
 * WriteSymbolFile builds a small binary symbol file field by field with BinaryWriter, using Str,
 * Scope and Symbol for records that repeat, and the tests load it through Symbols.LoadFromFile and
 * query the result. Every field is positional, so the write order must match the reader exactly.
 * The second test shows that a header naming a version the reader does not accept leaves the table
 * empty.
 */
using System.IO;
using System.Text;
using VelneNex;
using Xunit;

namespace Basics.Tests
{
    /// <summary>VelneNex reads a symbol file written here in the layout its readers parse.</summary>
    public class SymbolFileTests
    {
        // Writes: header line, file list, universe scope with two symbols:
        //   var "counter" of built-in Word, var "pt" of a new struct type "TPoint" with fields x, y (Word).
        internal static void WriteSymbolFile(string path, string header = "STX Symbol Info V1.8")
        {
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The header is UTF-16 text ending in a newline, unlike the one-byte-length ASCII
                // strings that follow.
                w.Write(Encoding.Unicode.GetBytes(header + "\n"));
                w.Write((ushort)1); Str(w, "main.stx");
                Scope(w, 0, "", 2);
                Symbol(w, SymbolClass.ocVAR, "counter", 1); w.Write((int)SymbolType.otWORD);
                // Here pt writes -1 where counter has a built-in type code, and the struct type's
                // own record follows inline.
                Symbol(w, SymbolClass.ocVAR, "pt", 2); w.Write(-1);
                w.Write((byte)SymbolType.otSTRUCT); Str(w, "TPoint");
                // Nine ints with only the sixth set to 100, the id under which FindType(100) later
                // finds TPoint.
                for (int i = 0; i < 9; i++) w.Write(i == 5 ? 100 : 0); // sizes, length, offset, flags, type id 100, lines, file
                Scope(w, 3, "TPoint", 2);
                Symbol(w, SymbolClass.ocFIELD, "x", 3); w.Write((int)SymbolType.otWORD);
                Symbol(w, SymbolClass.ocFIELD, "y", 4); w.Write((int)SymbolType.otWORD);
            }
        }

        /// <summary>
        /// The length goes in a single byte, so a name longer than 255 characters would not
        /// round-trip.
        /// </summary>
        static void Str(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.ASCII.GetBytes(s)); }

        static void Scope(BinaryWriter w, byte kind, string name, int count)
        {
            w.Write(kind); Str(w, name); w.Write(count); w.Write(0); w.Write(1); w.Write(10);
        }

        static void Symbol(BinaryWriter w, SymbolClass cls, string name, int id)
        {
            w.Write((byte)cls); Str(w, name); Str(w, "");
            // Sixteen ints, and the tenth (index 9) carries the symbol id that FindSymbol(int)
            // looks up.
            for (int i = 0; i < 16; i++) w.Write(i == 9 ? id : 0); // ..., symbol id at field 10
            Str(w, ""); w.Write((ushort)0); w.Write(0.0); w.Write(0); // value
        }

        [Fact]
        public void LoadFromFile_FindsSymbolsAndTypes()
        {
            var path = Path.GetTempFileName();
            WriteSymbolFile(path);
            var symbols = new Symbols();
            symbols.LoadFromFile(path);

            // Four symbols: counter and pt in the outer scope, and the fields x and y of TPoint.
            Assert.Equal(4, symbols.GetSymbols().Count);
            Assert.Same(symbols._wordType, symbols.FindSymbol("counter")._pType);
            Assert.Equal(2, symbols.FindSymbol(2)._nSymID);
            var point = symbols.FindType("TPoint");
            Assert.NotNull(point);
            Assert.Same(point, symbols.FindType(100));
            Assert.Same(point, symbols.FindSymbol("pt")._pType);
            // ResolveType walks "pt.y" through pt's struct type TPoint to field y, whose type is
            // Word.
            Assert.Same(symbols._wordType, symbols.ResolveType("pt.y"));
            // An unknown name yields the tail entry rather than null.
            Assert.True(symbols.FindSymbol("missing").IsTail());
        }

        [Fact]
        public void LoadFromFile_NewerVersionReadsNothing()
        {
            var path = Path.GetTempFileName();
            WriteSymbolFile(path, "STX Symbol Info V1.9");
            var symbols = new Symbols();
            symbols.LoadFromFile(path);
            Assert.Empty(symbols.GetSymbols());
            Assert.Null(symbols.FindType("TPoint"));
        }
    }
}
