namespace Solnolia.Common.Symbols
{
    /// <summary>
    /// A symbol table that gives access to the underlying VelneNex symbol store.
    /// </summary>
    public class SymbolsContainer
    {
        public SymbolsContainer(VelneNex.Symbols symbols)
        {
            Symbols = symbols;
        }

        public VelneNex.Symbols Symbols { get; }
    }
}
