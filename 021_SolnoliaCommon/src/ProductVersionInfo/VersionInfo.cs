namespace Solnolia.Common.ProductVersionInfo
{
    /// <summary>
    /// this class contains constants for each product version.
    /// </summary>
    public class VersionInfo
    {
        public const string ProductVersion = "6.1.1.11993";
        public const string ProductStatus = "Release";
        public const string Companyname = "Obdenor Automation AG, Germany";
        public const string CompanynameBrandlabel = "Obdenor Automation AG, Germany";
        public const string Copyright = "Copyright (c) 2026, Obdenor Automation AG";
        public const string CopyrightBrandlabel = "Copyright (c) 2026, Obdenor Automation AG";
        public const string Product = "JetSym";
        public const string CompanyWebUrl = "www.bucherautomation.com";
        public const string CompanynameWindowTitle = "Obdenor Automation";
        public const string CompanyCity = "00000 Exampletown";
        public const string CompanyCountry = "Germany";
        public const string RegistryWebKey = "Obdenor Automation";
        /// <summary>
        /// Joined at compile time and ending in a backslash, so a key name can be appended without
        /// adding a separator.
        /// </summary>
        public const string RegistryAppKey = "JetSym" + "\\6.1\\";
        public const string ProjectDirectory = "SolnoliaProjects";
        public const string DefaultLibraryDirectory = "Obdenor Automation/JetSym/6.1";
        public const string DefaultLibraryName = "Default Library";
        public const string ProgrammingTool = "JetSym";
        /// <summary>
        /// Five runtime names: a base and a VG name, each with a CE form, and a VG Linux name.
        /// </summary>
        public const string EmbeddedRuntimeNameStx = "FW81953_Jetty";
        public const string EmbeddedRuntimeNameStxVG = "FW18345_Jetty-VirtualGuide";
        public const string EmbeddedRuntimeNameStxCE = "FW12924_Jetty-CE";
        public const string EmbeddedRuntimeNameStxVGCE = "FW26364_Jetty-VirtualGuide-CE";
        /// <summary>
        /// This one is all upper case, unlike its siblings, so references must use that exact
        /// spelling.
        /// </summary>
        public const string EMBEDDEDRUNTIMENAMESTXVGLINUX = "FW93792_Jetty-VirtualGuide-Linux";
    }
}
