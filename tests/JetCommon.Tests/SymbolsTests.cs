/*
 * Writes a small binary symbol file to a temporary path and checks that the symbol table reads it,
 * resolves names and struct types, and lists its symbols in file order. It also checks that a
 * header with a higher version yields nothing, that a single record read as version 18 keeps its
 * top flag bit as IntelliSense only, and that a 64-bit constant is formatted in full. The local
 * helpers in WriteSymbolFile keep the string, scope and symbol record layouts in one place.
 */
using System.IO;
using System.Linq;
using System.Text;
using Solnolia.Common.VelneNex;
using Xunit;
using Symbols = Solnolia.Common.Symbols.Symbols;

namespace JetCommon.Tests
{
    /// <summary>Symbol loading: an STX symbol file read into the symbol table and looked up.</summary>
    public class SymbolsTests
    {
        // header line, file list, universe scope: var "counter" (WORD), var "pt" of struct TPoint {x, y: WORD}
        private static string WriteSymbolFile(string header)
        {
            var path = Path.GetTempFileName();
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // A length-prefixed string: one length byte, then the ASCII bytes, with no
                // terminator.
                void Str(string s) { w.Write((byte)s.Length); w.Write(Encoding.ASCII.GetBytes(s)); }
                // A scope header: kind byte, name, symbol count, then three more ints written as
                // 0, 1 and 10.
                void Scope(byte kind, string name, int count) { w.Write(kind); Str(name); w.Write(count); w.Write(0); w.Write(1); w.Write(10); }
                void Sym(SymbolClass cls, string name, int id)
                {
                    w.Write((byte)cls); Str(name); Str("");
                    // Sixteen ints, of which only index 9 carries the symbol id; the rest stay
                    // zero.
                    for (int i = 0; i < 16; i++) w.Write(i == 9 ? id : 0);
                    Str(""); w.Write((ushort)0); w.Write(0.0); w.Write(0);
                }
                w.Write(Encoding.ASCII.GetBytes(header + "\n"));
                w.Write((ushort)1); Str("main.stx");
                Scope(0, "", 2);
                Sym(SymbolClass.ocVAR, "counter", 1); w.Write((int)SymbolType.otWORD);
                // Where counter is followed by its type code, pt is followed by -1 and then a
                // struct type description: kind byte, name, nine ints, and a scope holding its two
                // fields.
                Sym(SymbolClass.ocVAR, "pt", 2); w.Write(-1);
                w.Write((byte)SymbolType.otSTRUCT); Str("TPoint");
                for (int i = 0; i < 9; i++) w.Write(i == 5 ? 100 : 0);
                Scope(3, "TPoint", 2);
                Sym(SymbolClass.ocFIELD, "x", 3); w.Write((int)SymbolType.otWORD);
                Sym(SymbolClass.ocFIELD, "y", 4); w.Write((int)SymbolType.otWORD);
            }
            return path;
        }

        [Fact]
        public void Read_LoadsSymbolsTypesAndFiles()
        {
            var symbols = new Symbols();

            // Read returns the number of symbols loaded; counter, pt and the struct fields x and y
            // give 4.
            Assert.Equal(4, symbols.Read(WriteSymbolFile("STX Symbol Info V1.8")));

            Assert.Equal("main.stx", symbols.GetFile(0));
            var pt = symbols.Find.Symbol("pt");
            Assert.Equal("TPoint", pt.Type.Name.GetIdent());
            Assert.Equal(SymbolType.otSTRUCT, pt.Type.SymbolType);
            Assert.Contains("\"QualifiedName\": \"pt\"", pt.ToJson());
            // Enumeration follows the file: both variables of the outer scope first, then the
            // fields of the TPoint scope.
            Assert.Equal(new[] { "counter", "pt", "x", "y" }, symbols.Select(s => s.GetName()));
            // a miss, also an unknown field, gives null, not VelneNex's guard symbol
            Assert.Null(symbols.Find.Symbol("nosuch"));
            Assert.Null(symbols.Find.Symbol("pt.vel"));
        }

        [Fact]
        public void Read_FileOfANewerVersionGivesNoSymbols()
        {
            var symbols = new Symbols();
            // The same layout under a higher version header is refused as a whole, so the count is
            // 0 and no lookup succeeds.
            Assert.Equal(0, symbols.Read(WriteSymbolFile("STX Symbol Info V9.9")));
            Assert.Null(symbols.Find.Symbol("pt"));
        }

        [Fact]
        public void Serialize_OldFileWithIntellisenseFlagSetsNoHighFlag()
        {
            // a version 18 record of var "v" whose 32-bit flags word has bit 31 (IntelliSense) set
            var stream = new MemoryStream();
            using (var w = new BinaryWriter(stream, Encoding.ASCII, true))
            {
                w.Write((byte)SymbolClass.ocVAR); w.Write((byte)1); w.Write((byte)'v'); w.Write((byte)0);
                for (int i = 0; i < 16; i++) w.Write(i == 4 ? unchecked((int)0x80000000) : 0);
                w.Write((byte)0); w.Write((ushort)0); w.Write(0.0); w.Write(0);
            }
            stream.Position = 0;
            var symbol = new Symbol();
            // Version 18 selects the older record layout, in which bit 31 must count as
            // IntelliSense without also reporting the DM flag.
            symbol.Serialize(new BinaryReader(stream), 18);

            Assert.True(symbol.IsIntellisense());
            Assert.False(symbol.IsDM());
        }

        [Fact]
        public void FormatSTXSymbol_ShowsInt64ConstantValue()
        {
            var symbols = new Solnolia.Common.VelneNex.Symbols();
            var big = symbols.AddSymbol(SymbolClass.ocCONST, "Big", false);
            big.Type = symbols._int64Type;
            // 5000000000 is beyond the int range, so the expected text shows that the formatter
            // uses the full 64-bit value.
            big.Value.Int64Value = 5000000000;

            Assert.EndsWith("5000000000", symbols.FormatSTXSymbol(big));
        }
    }
}
