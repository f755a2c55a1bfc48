/*
 * Groups one configuration's values into separate settings classes, one per dialog group. Each
 * group object is created with its ConfigSettings and exposed through a get-only property, so no
 * group is null, and callers change values through the group's setters instead of replacing
 * groups. The classes only hold data, with no validation and no defaults beyond the language's
 * null, false and 0.
 */
using System.Collections.Generic;

namespace Solnolia.Common.ProjectSettings
{
    /// <summary>Settings of one configuration of a project, in the groups of the project settings dialog.</summary>
    public class ConfigSettings
    {
        /// <summary>
        /// The name is fixed here; no setter changes it later.
        /// </summary>
        public ConfigSettings(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public GeneralSettings GeneralSettings { get; } = new GeneralSettings();
        public ProgramSettings ProgramSettings { get; } = new ProgramSettings();
        public ExportSettings ExportSettings { get; } = new ExportSettings();
        /// <summary>
        /// Customer and commission share the AddressSettings type but are two separate instances,
        /// so editing one leaves the other unchanged.
        /// </summary>
        public AddressSettings CustomerSettings { get; } = new AddressSettings();
        public AddressSettings CommissionSettings { get; } = new AddressSettings();
        public CompilerSettings CompilerSettings { get; } = new CompilerSettings();
        public IncludeSettings IncludeSettings { get; } = new IncludeSettings();
        public LibrarySettings LibrarySettings { get; } = new LibrarySettings();
    }

    /// <summary>
    /// All values start as null or false until something sets them.
    /// </summary>
    public class GeneralSettings
    {
        public string TempDirectory { get; set; }
        public string OutputDirectory { get; set; }
        public bool OsVersionCheck { get; set; }
        public bool DownloadAllConfigFiles { get; set; }
        public bool DownloadAllResourceFiles { get; set; }
        public bool PromptBeforeDownload { get; set; }
        public bool DownloadOnStopOnly { get; set; }
        public bool UseProjectName { get; set; }
        public string ProjectFolderName { get; set; }
        public string TargetFileName { get; set; }
        public string Signature { get; set; }
        public bool DataDumpCreateFile { get; set; }
        public bool DataDumpDownloadFile { get; set; }
        public string DataDumpFileName { get; set; }
    }

    public class ProgramSettings
    {
        public string Directives { get; set; }
        public int WarningLevel { get; set; }
        public int WarnStackSize { get; set; }
        public bool GenerateListFile { get; set; }
        public bool GenerateDiagnosticFile { get; set; }
        public bool GenerateMapFile { get; set; }
        public int MapFileSeparator { get; set; }
    }

    /// <summary>
    /// ExportFileName and NamespaceName are kept whatever CreateFile is; nothing here clears them
    /// when CreateFile is false.
    /// </summary>
    public class ExportSettings
    {
        public bool CreateFile { get; set; }
        public string ExportFileName { get; set; }
        public string NamespaceName { get; set; }
    }

    /// <summary>Address block, used for both the customer and the commission settings.</summary>
    public class AddressSettings
    {
        public string Company { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string ContactPerson { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Each compiler option is an independent bool; nothing here ties one option to another.
    /// </summary>
    public class CompilerSettings
    {
        public bool CodeOptimization { get; set; }
        public bool ShortBoolEvaluation { get; set; }
        public bool HighMathPrecision { get; set; }
        public bool ArrayIndexCheck { get; set; }
        public bool DivisionByZeroCheck { get; set; }
        public bool GenerateCaseTables { get; set; }
        public bool MemoryProtection { get; set; }
        public bool AllowPercentVlDeclarations { get; set; }
        public bool ExtendedTypeChecking { get; set; }
        public bool IncludeFloatingPointTypes { get; set; }
        public bool IgnoreConstructorAccModifier { get; set; }
    }

    /// <summary>
    /// An entry keeps its place in the list whatever its Included flag; nothing here removes
    /// entries or rejects duplicates, so the same file name can appear twice.
    /// </summary>
    public class IncludeSettings
    {
        /// <summary>Files the build includes automatically, each with its on/off flag.</summary>
        public List<IncludeEntry> AutoIncludedFiles { get; } = new List<IncludeEntry>();
    }

    public class IncludeEntry
    {
        /// <summary>
        /// Both values are set at construction but stay writable, so an entry can be renamed or
        /// toggled after it is in the list.
        /// </summary>
        public IncludeEntry(string includeFileName, bool included)
        {
            IncludeFileName = includeFileName;
            Included = included;
        }

        public string IncludeFileName { get; set; }
        public bool Included { get; set; }
    }

    public class LibrarySettings
    {
        public string LibraryName { get; set; }
        public string LibraryVersion { get; set; }
        public bool BetaVersion { get; set; }
        public bool Encrypt { get; set; }
        public string LibraryPassword { get; set; }
        public bool IncludeAllLibFiles { get; set; }
    }
}
