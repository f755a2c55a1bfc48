namespace Solnolia.Common.Symbols
{
    /// <summary>
    /// A symbol table that gives access to the underlying VelneNex symbol store.
    /// </summary>
    public class SymbolsContainer
    {
        /// <summary>An empty container (the LiveView, 011, makes one before any project's symbols are loaded).</summary>
        public SymbolsContainer()
        {
        }

        public SymbolsContainer(VelneNex.Symbols symbols)
        {
            Symbols = symbols;
        }

        public VelneNex.Symbols Symbols { get; }
    }
}
