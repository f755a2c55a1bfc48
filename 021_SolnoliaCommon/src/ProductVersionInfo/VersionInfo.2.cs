namespace ProductVersionInfo
{
    /// <summary>
    /// Holds compile-time constants, which get copied into each referencing assembly, so changing
    /// them requires rebuilding those assemblies.
    /// </summary>
    public class VersionInfo
    {
        public const string ProductVersion = "5.4.1.4256";
        /// <summary>
        /// Release status label, kept separate from the numeric version string.
        /// </summary>
        public const string ProductStatus = "Beta";
        public const string Companyname = "Solnolia AG, Germany";
        public const string Copyright = "Copyright (c) 2017, Solnolia AG";
    }
}
