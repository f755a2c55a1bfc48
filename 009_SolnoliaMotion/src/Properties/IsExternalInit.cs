namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler emit init-only setters (the record struct PosTimePoint) for net48, whose
    /// framework does not hold this type.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
