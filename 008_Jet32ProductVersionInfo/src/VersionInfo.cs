namespace Jet32ProductVersionInfo
{
    public class VersionInfo
    {
        /// <summary>
        /// Const values are copied into referencing assemblies, so those must be rebuilt after
        /// changes.
        /// </summary>
        public const string ProductVersion = "1.58.0.4126";
        public const string Companyname = "Obdenor Automation AG, Germany";
        public const string Copyright = "Copyright (c) 2025, Obdenor Automation AG";
    }
}
