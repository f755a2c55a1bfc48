/*
 * Builds binary symbol files in memory for the interop tests. RegisterSymbols writes a text
 * header, one source file entry and a variable count, then one fixed-layout record per variable,
 * all through a single BinaryWriter over a MemoryStream.
 */
using System.IO;
using System.Text;

namespace JetInterop.Tests
{
    internal static class TestFiles
    {
        /// <summary>An STX symbol file (V1.8) with INT variables located on registers.</summary>
        public static byte[] RegisterSymbols(params (string name, int register)[] vars)
        {
            var stream = new MemoryStream();
            using (var w = new BinaryWriter(stream))
            {
                // Strings are stored as a one-byte length followed by ASCII bytes, so each name
                // must stay under 256 characters.
                void Str(string s) { w.Write((byte)s.Length); w.Write(Encoding.ASCII.GetBytes(s)); }
                w.Write(Encoding.ASCII.GetBytes("STX Symbol Info V1.8\n"));
                w.Write((ushort)1); Str("main.stx");
                w.Write((byte)0); Str(""); w.Write(vars.Length); w.Write(0); w.Write(1); w.Write(10);
                for (int v = 0; v < vars.Length; v++)
                {
                    w.Write((byte)1); Str(vars[v].name); Str("");
                    // MemSize, RegSize, MemOffs, RegOffs, Flags (register), Addr, Invoke, Byte, Bit, SymId, decl/pos
                    for (int i = 0; i < 16; i++) w.Write(i == 4 ? 0x20000000 : i == 5 ? vars[v].register : i == 9 ? v + 1 : 0);
                    Str(""); w.Write((ushort)0); w.Write(0.0); w.Write(0);
                    w.Write(11);   // otINT32
                }
            }
            // MemoryStream.ToArray still works after the writer has closed the stream.
            return stream.ToArray();
        }
    }
}
