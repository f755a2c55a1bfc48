namespace Solnolia.Common.DeclarationFile
{
    /// <summary>
    /// table of declarationtypes
    /// </summary>
    public enum DeclarationType
    {
        /// <summary>
        /// The default value 0 is undefined, so an uninitialised declaration is never a symbol.
        /// </summary>
        undefined,
        symbol,
        directive,
        comment
    }
}
