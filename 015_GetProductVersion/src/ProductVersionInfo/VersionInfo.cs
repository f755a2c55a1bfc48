namespace ProductVersionInfo
{
    public class VersionInfo
    {
        /// <summary>
        /// Compile-time constant; referencing assemblies embed this value at build time.
        /// </summary>
        public const string ProductVersion = "1.0.0.2030";
        public const string Companyname    = "Fabrikam Controls, Germany";
        public const string Copyright      = "Copyright (c) 2012, Fabrikam Controls";
    }
}
