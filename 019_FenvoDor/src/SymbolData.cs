/*
 * COM-visible record of one symbol's name, type, address and original index. ToString returns
 * Name, so lists display a symbol by its name.
 */
using System.Runtime.InteropServices;

namespace FenvoDor
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4F703E0B-CBD7-45f9-8691-3F80399E3433")]
    [ComVisible(true)]
    public class SymbolData : Interfaces.ISymbolData
    {
        public string Name { get; set; }
        public string SymbolType { get; set; }
        public int Address { get; set; }
        public int OriginalIndex { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
