/*
 * Loads one project and one of its configurations into bindable properties through Update, and
 * Transmit copies the edited values back into the settings objects that ProjectsSettings returns.
 * Transmit flags the project as modified only when some value differs. Changing SelectedProject or
 * SelectedConfiguration first transmits the edits of the old selection and then reloads. A shared
 * flag stops a project switch from transmitting twice. The IDataErrorInfo indexer keeps an error
 * set and AreNoErrors current for the library version. A separate analyze-then-convert path lists
 * the project's source files stored as ANSI or as UTF-8 without BOM, and rewrites them as UTF-8
 * with BOM on the next button click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.ProjectSettings;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Controls.Properties;
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.ProjectSettings.ViewModel
{
    /// <summary>
    /// Holds an in-memory copy of every editable setting. Nothing reaches the settings objects
    /// until Transmit runs, which the selection setters do before they change selection. The
    /// IDataErrorInfo part supplies per-property validation messages to WPF bindings.
    /// </summary>
    public class ProjectSettingsViewModel : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// The current project opened in the project settings property editor.
        /// </summary>
        private static string _currentProject = string.Empty;
        private string _selectedProject;
        /// <summary>
        /// Set by the SelectedProject setter right after it transmits. The next
        /// SelectedConfiguration assignment consumes it and skips its own Transmit. Without the
        /// flag, that Transmit would run with the new project but the old configuration name, and
        /// would write the old project's values into the new project.
        /// </summary>
        private bool _projectChanged;
        /// <summary>
        /// Full path of the project file. AnalyzeProject loads this file as XML and uses its folder
        /// to resolve relative file names.
        /// </summary>
        public string _selectedProjectPath;
        /// <summary>
        /// 0 means UTF-8 off and 1 means UTF-8 on. These values match the positions in
        /// TextEncodingEntries and map to the project's UseUtf8Encoding flag in Update and
        /// Transmit.
        /// </summary>
        private int _activeTextEncoding;

        /// <summary>
        /// Combo box item that pairs a project name with its position in ProjectsSettings.Projects.
        /// ToString supplies the text the list shows.
        /// </summary>
        public class ProjectEntry
        {
            public ProjectEntry(string project, int id)
            {
                Project = project;
                Id = id;
            }

            public string Project { get; set; }

            public int Id { get; set; }

            public override string ToString()
            {
                return Project;
            }
        }

        /// <summary>
        /// Combo box item for one configuration. Id is the position in the project's configuration
        /// list, and skipped null names still count toward it.
        /// </summary>
        public class ConfigurationEntry
        {
            public ConfigurationEntry(string configuration, int id)
            {
                Configuration = configuration;
                Id = id;
            }

            public string Configuration { get; set; }

            public int Id { get; set; }

            public override string ToString()
            {
                return Configuration;
            }
        }

        /// <summary>
        /// Has no Id, so only its position in TextEncodingEntries links it to ActiveTextEncoding.
        /// </summary>
        public class TextEncodingEntry
        {
            public string TextEncoding { get; set; }

            public override string ToString()
            {
                return TextEncoding;
            }
        }

        public class WarningLevelEntry
        {
            public string WarningLevel { get; set; }

            public int Id { get; set; }

            public override string ToString()
            {
                return WarningLevel;
            }
        }

        /// <summary>
        /// WarnStackSize is the text shown and Size is the matching number. The none entry uses 0.
        /// </summary>
        public class WarningStackSizeEntry
        {
            public string WarnStackSize { get; set; }

            public int Size { get; set; }

            public override string ToString()
            {
                return WarnStackSize;
            }
        }

        public class DropListSeparatorEntry
        {
            public string DropListSeparator { get; set; }

            public int Id { get; set; }

            public override string ToString()
            {
                return DropListSeparator;
            }
        }
        /// <summary>
        /// One row of the auto-included file list. Transmit matches a row to the configuration's
        /// include entry by Name, ignoring case, and copies IsChecked into that entry's Included
        /// flag.
        /// </summary>
        public class CheckedListIncludedFileEntry : ViewModelBase, INotifyPropertyChanged
        {
            private string _includeFileName;
            private bool _bIsChecked;

            public CheckedListIncludedFileEntry(string includeFileName, bool isChecked)
            {
                _includeFileName = includeFileName;
                _bIsChecked = isChecked;
            }

            public int Id { get; set; }

            /// <summary>
            /// Name and DisplayName both return the file name passed to the constructor.
            /// </summary>
            public string Name => _includeFileName;
            public string DisplayName => _includeFileName;

            public bool IsChecked
            {
                get { return _bIsChecked; }
                set { Set(ref _bIsChecked, value); }
            }
        }

        /// <summary>
        /// Result record of AnalyzeProject: a file path and the encoding that was detected for it.
        /// ConvertProject uses the encoding to decide how to decode the file before rewriting it as
        /// UTF-8 with BOM.
        /// </summary>
        public struct ConvertableFile
        {
            public string File;
            public enum EncEnum
            {
                ANSI,
                UTF8withoutBOM
            }
            public EncEnum Encoding;
        }

        /// <summary>
        /// Summary for ProjectSettingsViewModel
        /// </summary>
        public ProjectSettingsViewModel(string projectName, string configName)
        {
            // Do not update the view model error cache when evaluating
            // argument properties in response to a cache miss in the
            // view model that is being initialized.
            InhibitArgumentExceptions(true);

            // _selectedProject is still null here, so the setter transmits nothing. It loads the
            // project, resets the configuration to that project's first one, and calls Update.
            SelectedProject = projectName;
            // If configName differs from the first configuration, this setter calls Transmit.
            // _selectedConfiguration is already set and _projectChanged has been reset, so the
            // guard does not stop it. Transmit then writes back the values Update just loaded and
            // sets Modified.
            SelectedConfiguration = configName;

            // By this point the two setters have already called Update three times. This call
            // reloads once more for the final project and configuration pair.
            Update();
            InhibitArgumentExceptions(false);
            // Cleared last, because Transmit sets Modified to true every time it runs, and the
            // configuration setter above may have run it.
            Modified = false;
        }

        /// <summary>
        /// Ermittelt die Fehlermeldung im Constraintsfall für ganzzahlige Eingaben.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private string GetOptionIntConstraintMessage(int min, int max)
        {
            return string.Format(Resources.OptionIntConstraint, min, max);
        }

        #region IDataErrorInfo

        /// <summary>
        /// No object-level error is reported. Only per-property messages come from the indexer.
        /// </summary>
        string IDataErrorInfo.Error => string.Empty;

        /// <summary>
        /// WPF queries this for each bound property. A null result means the value is valid.
        /// </summary>
        public string this[string property] //property is name of property that is bound in XAML
        {
            get
            {
                string strRet = null;
                switch (property)
                {
                    // This key validates LibraryVersion. The value must split on '.' into exactly
                    // four non-empty parts. The parts are not checked for digits, so a.b.c.d
                    // passes.
                    case "EthernetDefaultIpAddress":
                    {
                        Predicate<string> IsIpv4Address =
                            s =>
                            {
                                string[] Parts = LibraryVersion.Split('.');

                                if (Parts.Count() != 4)
                                    return false;

                                foreach (string Part in Parts)
                                {
                                    if (String.IsNullOrEmpty(Part))
                                        return false;
                                }

                                return true;
                            };

                        // The null-or-empty test comes first. The || short-circuits, so Split is
                        // never called on a null LibraryVersion.
                        if (string.IsNullOrEmpty(LibraryVersion) || !IsIpv4Address(LibraryVersion))
                        {
                            strRet = Resources.OptionEthernetIpAddressMsg;
                            // The message is recorded once per key, however often WPF re-queries
                            // the property. It is removed as soon as the value is valid again.
                            if (!_errors.ContainsKey("EthernetDefaultIpAddress"))
                                _errors.Add("EthernetDefaultIpAddress", strRet);
                        }
                        else
                            _errors.Remove("EthernetDefaultIpAddress");

                        break;
                    }
                }

                // Recomputed on every query, including names with no case. It therefore also
                // reflects errors that earlier queries recorded.
                AreNoErrors = (_errors.Count == 0);

                return strRet;
            }
        }
        #endregion

        /// <summary>
        /// Set by every Transmit, even when nothing differed, and cleared by the constructor. The
        /// project's own Modified flag is set only when a value really changed.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Pulls every editable field from the project settings and from the selected
        /// configuration's settings, overwriting any edits not yet transmitted. Callers that want
        /// to keep edits must run Transmit first, as the selection setters do.
        /// </summary>
        public void Update()
        {
            // _currentProject is static and shared by every instance of this view model. It ends
            // up holding the project loaded last.
            if (SelectedProject != _currentProject)
            {
                _currentProject = SelectedProject;
            }

            var projectSettings = ProjectsSettings.GetProjectSettings(SelectedProject);
            ProjectVersion = projectSettings.Version;
            ProjectComment = projectSettings.Comment;
            SelectedProjectPath = projectSettings.PrjPath;
            // Any value other than true maps to 0. True maps to 1, the UTF-8 entry.
            ActiveTextEncoding = Convert.ToInt32(projectSettings.UseUtf8Encoding != true ? 0 : 1);
            IncludeLibraryFolder = projectSettings.IncludeLibraryFolder;
            LibPackagePath = projectSettings.LibPackagesPath;

            // Configuration settings are keyed by the project and configuration pair.
            // SelectedConfiguration must therefore already belong to SelectedProject when this
            // runs.
            ConfigSettings cfgSettings = ProjectsSettings.GetConfigSettings(new ProjectConfig(SelectedProject, SelectedConfiguration));
            TempFilesDir = cfgSettings.GeneralSettings.TempDirectory;
            OutputDir = cfgSettings.GeneralSettings.OutputDirectory;
            // Stored inverted. The view holds "no check" while the configuration holds the check
            // itself, and Transmit flips it back.
            NoOsVersionCheck = !cfgSettings.GeneralSettings.OsVersionCheck;
            DownloadAllConfigFiles = cfgSettings.GeneralSettings.DownloadAllConfigFiles;
            DownloadAllResourceFiles = cfgSettings.GeneralSettings.DownloadAllResourceFiles;
            PromptBeforeDownload = cfgSettings.GeneralSettings.PromptBeforeDownload;
            DownloadOnStopOnly = cfgSettings.GeneralSettings.DownloadOnStopOnly;
            // Also inverted: the view's deviating-name flag is the opposite of UseProjectName.
            DeviatingProjectFolderNameOnController = !cfgSettings.GeneralSettings.UseProjectName;
            ProjectFolderName = cfgSettings.GeneralSettings.ProjectFolderName;
            // Goes through the TargetFileName setter, which may append the main controller's file
            // extension when the stored name has none.
            TargetFileName = cfgSettings.GeneralSettings.TargetFileName;
            Signature = cfgSettings.GeneralSettings.Signature;
            CreateDataDumpFile = cfgSettings.GeneralSettings.DataDumpCreateFile;
            DownloadDataDumpFile = cfgSettings.GeneralSettings.DataDumpDownloadFile;
            DataDumpFileName = cfgSettings.GeneralSettings.DataDumpFileName;

            Directives = cfgSettings.ProgramSettings.Directives;
            SelectedWarningLevel = cfgSettings.ProgramSettings.WarningLevel;
            SelectedWarnStackSize = cfgSettings.ProgramSettings.WarnStackSize;
            GenerateListFile = cfgSettings.ProgramSettings.GenerateListFile;
            GenerateDiagnosticFile = cfgSettings.ProgramSettings.GenerateDiagnosticFile;
            GenerateMapFile = cfgSettings.ProgramSettings.GenerateMapFile;
            SelectedDropListSeparator = cfgSettings.ProgramSettings.MapFileSeparator;

            CreateExportFile = cfgSettings.ExportSettings.CreateFile;
            ExportFileName = cfgSettings.ExportSettings.ExportFileName;
            ExportNameSpace = cfgSettings.ExportSettings.NamespaceName;

            CustomerCompany = cfgSettings.CustomerSettings.Company;
            CustomerStreet = cfgSettings.CustomerSettings.Street;
            CustomerPostalCode = cfgSettings.CustomerSettings.PostalCode;
            CustomerCity = cfgSettings.CustomerSettings.City;
            CustomerCountry = cfgSettings.CustomerSettings.Country;
            CustomerContactPerson = cfgSettings.CustomerSettings.ContactPerson;
            CustomerPhone = cfgSettings.CustomerSettings.Phone;
            CustomerFax = cfgSettings.CustomerSettings.Fax;
            CustomerEmail = cfgSettings.CustomerSettings.Email;
            CustomerComment = cfgSettings.CustomerSettings.Comment;

            CommissionCompany = cfgSettings.CommissionSettings.Company;
            CommissionStreet = cfgSettings.CommissionSettings.Street;
            CommissionPostalCode = cfgSettings.CommissionSettings.PostalCode;
            CommissionCity = cfgSettings.CommissionSettings.City;
            CommissionCountry = cfgSettings.CommissionSettings.Country;
            CommissionContactPerson = cfgSettings.CommissionSettings.ContactPerson;
            CommissionPhone = cfgSettings.CommissionSettings.Phone;
            CommissionFax = cfgSettings.CommissionSettings.Fax;
            CommissionEmail = cfgSettings.CommissionSettings.Email;
            CommissionComment = cfgSettings.CommissionSettings.Comment;

            CodeOptimization = cfgSettings.CompilerSettings.CodeOptimization;
            ShortBoolEvaluation = cfgSettings.CompilerSettings.ShortBoolEvaluation;
            HighMathPrecision = cfgSettings.CompilerSettings.HighMathPrecision;
            ArrayIndexCheck = cfgSettings.CompilerSettings.ArrayIndexCheck;
            DivisionByZeroCheck = cfgSettings.CompilerSettings.DivisionByZeroCheck;
            GenerateCaseTables = cfgSettings.CompilerSettings.GenerateCaseTables;
            MemoryProtection = cfgSettings.CompilerSettings.MemoryProtection;
            AllowPercentVlDeclarations = cfgSettings.CompilerSettings.AllowPercentVlDeclarations;
            ExtendedTypeChecking = cfgSettings.CompilerSettings.ExtendedTypeChecking;
            IncludingFloatingPointTypes = cfgSettings.CompilerSettings.IncludeFloatingPointTypes;
            IgnoreConstructorAccModifier = cfgSettings.CompilerSettings.IgnoreConstructorAccModifier;

            LibraryName = cfgSettings.LibrarySettings.LibraryName;
            LibraryVersion = cfgSettings.LibrarySettings.LibraryVersion;
            BetaVersion = cfgSettings.LibrarySettings.BetaVersion;
            Encrypt = cfgSettings.LibrarySettings.Encrypt;
            LibraryPassword = cfgSettings.LibrarySettings.LibraryPassword;
            IncludeAllLibFiles = cfgSettings.LibrarySettings.IncludeAllLibFiles;
            // Clearing the cache makes the next read of IncludedFilesEntries rebuild it from the
            // now-selected configuration. The setter's notification makes the view do that read.
            IncludedFilesEntries = null;
        }

        /// <summary>
        /// Always returns newValue, so callers assign unconditionally. modified only ever goes from
        /// false to true. The static object.Equals treats two nulls as equal and null versus "" as
        /// a change. Example: old "a" and new "a" leave the flag alone, while old false and new
        /// true set it.
        /// </summary>
        public T AssignCheckModified<T>(T oldValue, T newValue, ref bool modified)
        {
            if (!Equals(oldValue, newValue))
                modified = true;

            return newValue;
        }

        /// <summary>
        /// Writes the view's values into the settings objects of the current project and
        /// configuration, which is why the selection setters call it before the selection changes.
        /// Every field passes through AssignCheckModified into one shared flag. The project is
        /// marked modified only if at least one value changed.
        /// </summary>
        public void Transmit()
        {
            bool bProjectModified = false;
            var projectSettings = ProjectsSettings.GetProjectSettings(SelectedProject);
            // Version and comment are written only when non-null, so a null in the view keeps the
            // stored value. The other string fields below are written even when null.
            if (ProjectVersion != null)
                projectSettings.Version =
                    AssignCheckModified(projectSettings.Version, ProjectVersion.ToString(), ref bProjectModified);
            if (ProjectComment != null)
                projectSettings.Comment =
                    AssignCheckModified(projectSettings.Comment, ProjectComment, ref bProjectModified);
            // ActiveTextEncoding 1 maps to true. 0 or any other value maps to false.
            projectSettings.UseUtf8Encoding = AssignCheckModified(projectSettings.UseUtf8Encoding, ActiveTextEncoding == 1 ? 
                                                                                                                  true : 
                                                                                                                  false, 
                                                                                                                  ref bProjectModified);
            projectSettings.IncludeLibraryFolder = AssignCheckModified(projectSettings.IncludeLibraryFolder, IncludeLibraryFolder, ref bProjectModified);

            ConfigSettings cfgSettings = ProjectsSettings.GetConfigSettings(new ProjectConfig(SelectedProject, SelectedConfiguration));
            cfgSettings.GeneralSettings.TempDirectory = AssignCheckModified(cfgSettings.GeneralSettings.TempDirectory, TempFilesDir, ref bProjectModified);
            cfgSettings.GeneralSettings.OutputDirectory = AssignCheckModified(cfgSettings.GeneralSettings.OutputDirectory, OutputDir, ref bProjectModified);
            // Inverted back from NoOsVersionCheck, mirroring Update.
            cfgSettings.GeneralSettings.OsVersionCheck = AssignCheckModified(cfgSettings.GeneralSettings.OsVersionCheck, !NoOsVersionCheck, ref bProjectModified);
            cfgSettings.GeneralSettings.DownloadAllConfigFiles = AssignCheckModified(cfgSettings.GeneralSettings.DownloadAllConfigFiles, DownloadAllConfigFiles, ref bProjectModified);
            cfgSettings.GeneralSettings.DownloadAllResourceFiles = AssignCheckModified(cfgSettings.GeneralSettings.DownloadAllResourceFiles, DownloadAllResourceFiles, ref bProjectModified);
            cfgSettings.GeneralSettings.PromptBeforeDownload = AssignCheckModified(cfgSettings.GeneralSettings.PromptBeforeDownload, PromptBeforeDownload, ref bProjectModified);
            cfgSettings.GeneralSettings.DownloadOnStopOnly = AssignCheckModified(cfgSettings.GeneralSettings.DownloadOnStopOnly, DownloadOnStopOnly, ref bProjectModified);
            // Inverted back from DeviatingProjectFolderNameOnController.
            cfgSettings.GeneralSettings.UseProjectName = AssignCheckModified(cfgSettings.GeneralSettings.UseProjectName, !DeviatingProjectFolderNameOnController, ref bProjectModified);
            cfgSettings.GeneralSettings.ProjectFolderName = AssignCheckModified(cfgSettings.GeneralSettings.ProjectFolderName, ProjectFolderName, ref bProjectModified);
            cfgSettings.GeneralSettings.TargetFileName = AssignCheckModified(cfgSettings.GeneralSettings.TargetFileName, TargetFileName, ref bProjectModified);
            cfgSettings.GeneralSettings.Signature = AssignCheckModified(cfgSettings.GeneralSettings.Signature, Signature, ref bProjectModified);
            cfgSettings.GeneralSettings.DataDumpCreateFile = AssignCheckModified(cfgSettings.GeneralSettings.DataDumpCreateFile, CreateDataDumpFile, ref bProjectModified);
            cfgSettings.GeneralSettings.DataDumpDownloadFile = AssignCheckModified(cfgSettings.GeneralSettings.DataDumpDownloadFile, DownloadDataDumpFile, ref bProjectModified);
            cfgSettings.GeneralSettings.DataDumpFileName = AssignCheckModified(cfgSettings.GeneralSettings.DataDumpFileName, DataDumpFileName, ref bProjectModified);

            cfgSettings.ProgramSettings.Directives = AssignCheckModified(cfgSettings.ProgramSettings.Directives, Directives, ref bProjectModified);
            cfgSettings.ProgramSettings.WarningLevel = AssignCheckModified(cfgSettings.ProgramSettings.WarningLevel, SelectedWarningLevel, ref bProjectModified);
            cfgSettings.ProgramSettings.WarnStackSize = AssignCheckModified(cfgSettings.ProgramSettings.WarnStackSize, SelectedWarnStackSize, ref bProjectModified);
            cfgSettings.ProgramSettings.GenerateListFile = AssignCheckModified(cfgSettings.ProgramSettings.GenerateListFile, GenerateListFile, ref bProjectModified);
            cfgSettings.ProgramSettings.GenerateDiagnosticFile = AssignCheckModified(cfgSettings.ProgramSettings.GenerateDiagnosticFile, GenerateDiagnosticFile, ref bProjectModified);
            cfgSettings.ProgramSettings.GenerateMapFile = AssignCheckModified(cfgSettings.ProgramSettings.GenerateMapFile, GenerateMapFile, ref bProjectModified);
            cfgSettings.ProgramSettings.MapFileSeparator = AssignCheckModified(cfgSettings.ProgramSettings.MapFileSeparator, SelectedDropListSeparator, ref bProjectModified);

            cfgSettings.ExportSettings.CreateFile = AssignCheckModified(cfgSettings.ExportSettings.CreateFile, CreateExportFile, ref bProjectModified);
            cfgSettings.ExportSettings.ExportFileName = AssignCheckModified(cfgSettings.ExportSettings.ExportFileName, ExportFileName, ref bProjectModified);
            cfgSettings.ExportSettings.NamespaceName = AssignCheckModified(cfgSettings.ExportSettings.NamespaceName, ExportNameSpace, ref bProjectModified);

            cfgSettings.CustomerSettings.Company = AssignCheckModified(cfgSettings.CustomerSettings.Company, CustomerCompany, ref bProjectModified);
            cfgSettings.CustomerSettings.Street = AssignCheckModified(cfgSettings.CustomerSettings.Street, CustomerStreet, ref bProjectModified);
            cfgSettings.CustomerSettings.PostalCode = AssignCheckModified(cfgSettings.CustomerSettings.PostalCode, CustomerPostalCode, ref bProjectModified);
            cfgSettings.CustomerSettings.City = AssignCheckModified(cfgSettings.CustomerSettings.City, CustomerCity, ref bProjectModified);
            cfgSettings.CustomerSettings.Country = AssignCheckModified(cfgSettings.CustomerSettings.Country, CustomerCountry, ref bProjectModified);
            cfgSettings.CustomerSettings.ContactPerson = AssignCheckModified(cfgSettings.CustomerSettings.ContactPerson, CustomerContactPerson, ref bProjectModified);
            cfgSettings.CustomerSettings.Phone = AssignCheckModified(cfgSettings.CustomerSettings.Phone, CustomerPhone, ref bProjectModified);
            cfgSettings.CustomerSettings.Fax = AssignCheckModified(cfgSettings.CustomerSettings.Fax, CustomerFax, ref bProjectModified);
            cfgSettings.CustomerSettings.Email = AssignCheckModified(cfgSettings.CustomerSettings.Email, CustomerEmail, ref bProjectModified);
            cfgSettings.CustomerSettings.Comment = AssignCheckModified(cfgSettings.CustomerSettings.Comment, CustomerComment, ref bProjectModified);

            cfgSettings.CommissionSettings.Company = AssignCheckModified(cfgSettings.CommissionSettings.Company, CommissionCompany, ref bProjectModified);
            cfgSettings.CommissionSettings.Street = AssignCheckModified(cfgSettings.CommissionSettings.Street, CommissionStreet, ref bProjectModified);
            cfgSettings.CommissionSettings.PostalCode = AssignCheckModified(cfgSettings.CommissionSettings.PostalCode, CommissionPostalCode, ref bProjectModified);
            cfgSettings.CommissionSettings.City = AssignCheckModified(cfgSettings.CommissionSettings.City, CommissionCity, ref bProjectModified);
            cfgSettings.CommissionSettings.Country = AssignCheckModified(cfgSettings.CommissionSettings.Country, CommissionCountry, ref bProjectModified);
            cfgSettings.CommissionSettings.ContactPerson = AssignCheckModified(cfgSettings.CommissionSettings.ContactPerson, CommissionContactPerson, ref bProjectModified);
            cfgSettings.CommissionSettings.Phone = AssignCheckModified(cfgSettings.CommissionSettings.Phone, CommissionPhone, ref bProjectModified);
            cfgSettings.CommissionSettings.Fax = AssignCheckModified(cfgSettings.CommissionSettings.Fax, CommissionFax, ref bProjectModified);
            cfgSettings.CommissionSettings.Email = AssignCheckModified(cfgSettings.CommissionSettings.Email, CommissionEmail, ref bProjectModified);
            cfgSettings.CommissionSettings.Comment = AssignCheckModified(cfgSettings.CommissionSettings.Comment, CommissionComment, ref bProjectModified);

            cfgSettings.CompilerSettings.CodeOptimization = AssignCheckModified(cfgSettings.CompilerSettings.CodeOptimization, CodeOptimization, ref bProjectModified);
            cfgSettings.CompilerSettings.ShortBoolEvaluation = AssignCheckModified(cfgSettings.CompilerSettings.ShortBoolEvaluation, ShortBoolEvaluation, ref bProjectModified);
            cfgSettings.CompilerSettings.HighMathPrecision = AssignCheckModified(cfgSettings.CompilerSettings.HighMathPrecision, HighMathPrecision, ref bProjectModified);
            cfgSettings.CompilerSettings.ArrayIndexCheck = AssignCheckModified(cfgSettings.CompilerSettings.ArrayIndexCheck, ArrayIndexCheck, ref bProjectModified);
            cfgSettings.CompilerSettings.DivisionByZeroCheck = AssignCheckModified(cfgSettings.CompilerSettings.DivisionByZeroCheck, DivisionByZeroCheck, ref bProjectModified);
            cfgSettings.CompilerSettings.GenerateCaseTables = AssignCheckModified(cfgSettings.CompilerSettings.GenerateCaseTables, GenerateCaseTables, ref bProjectModified);
            cfgSettings.CompilerSettings.MemoryProtection = AssignCheckModified(cfgSettings.CompilerSettings.MemoryProtection, MemoryProtection, ref bProjectModified);
            cfgSettings.CompilerSettings.AllowPercentVlDeclarations = AssignCheckModified(cfgSettings.CompilerSettings.AllowPercentVlDeclarations, AllowPercentVlDeclarations, ref bProjectModified);
            cfgSettings.CompilerSettings.ExtendedTypeChecking = AssignCheckModified(cfgSettings.CompilerSettings.ExtendedTypeChecking, ExtendedTypeChecking, ref bProjectModified);
            cfgSettings.CompilerSettings.IncludeFloatingPointTypes = AssignCheckModified(cfgSettings.CompilerSettings.IncludeFloatingPointTypes, IncludingFloatingPointTypes, ref bProjectModified);
            cfgSettings.CompilerSettings.IgnoreConstructorAccModifier = AssignCheckModified(cfgSettings.CompilerSettings.IgnoreConstructorAccModifier, IgnoreConstructorAccModifier, ref bProjectModified);

            // Include entries are changed in place rather than replaced. An entry with no matching
            // row in IncludedFilesEntries keeps its Included value.
            foreach (IncludeEntry incFileEntry in cfgSettings.IncludeSettings.AutoIncludedFiles)
            {
                // If Update cleared the cache, reading IncludedFilesEntries rebuilds it here from
                // the configuration. The IsChecked values then come straight from the Included
                // flags.
                CheckedListIncludedFileEntry checkedEntry =
                    IncludedFilesEntries.FirstOrDefault(entry => string.Compare(entry.Name, incFileEntry.IncludeFileName,
                                                                                StringComparison.OrdinalIgnoreCase) == 0);

                // The name match ignores case, so a row named Common matches an entry named
                // COMMON. Only a real difference in the flag counts as a modification.
                if (checkedEntry != null && incFileEntry.Included != checkedEntry.IsChecked)
                {
                    incFileEntry.Included = checkedEntry.IsChecked;
                    bProjectModified = true;
                }
            }

            cfgSettings.LibrarySettings.LibraryName = AssignCheckModified(cfgSettings.LibrarySettings.LibraryName, LibraryName, ref bProjectModified);
            cfgSettings.LibrarySettings.LibraryVersion = AssignCheckModified(cfgSettings.LibrarySettings.LibraryVersion, LibraryVersion, ref bProjectModified);
            cfgSettings.LibrarySettings.BetaVersion = AssignCheckModified(cfgSettings.LibrarySettings.BetaVersion, BetaVersion, ref bProjectModified);
            cfgSettings.LibrarySettings.Encrypt = AssignCheckModified(cfgSettings.LibrarySettings.Encrypt, Encrypt, ref bProjectModified);
            cfgSettings.LibrarySettings.LibraryPassword = AssignCheckModified(cfgSettings.LibrarySettings.LibraryPassword, LibraryPassword, ref bProjectModified);
            cfgSettings.LibrarySettings.IncludeAllLibFiles = AssignCheckModified(cfgSettings.LibrarySettings.IncludeAllLibFiles, IncludeAllLibFiles, ref bProjectModified);

            // Only the project's flag depends on a real change. Modified below is set regardless.
            if (bProjectModified)
                projectSettings.Modified = true;

            Modified = true;
        }

        /// <summary>
        /// Fixed list whose Ids 0 to 4 equal the list positions, with the none entry first.
        /// SelectedWarningLevel is stored as-is into ProgramSettings.WarningLevel.
        /// </summary>
        public List<WarningLevelEntry> WarningLevelEntries { get; } =
            new List<WarningLevelEntry>
            {
                new WarningLevelEntry
                {
                    WarningLevel = Resources.None,
                    Id = 0
                },
                new WarningLevelEntry
                {
                    WarningLevel = "level 1",
                    Id = 1
                },                
                new WarningLevelEntry
                {
                    WarningLevel = "level 2",
                    Id = 2
                },     
                new WarningLevelEntry
                {
                    WarningLevel = "level 3",
                    Id = 3
                },
                new WarningLevelEntry
                {
                    WarningLevel = "level 4",
                    Id = 4
                }
            };

        /// <summary>
        /// Six fixed entries: none (0), then 1024, 2048, 4096, 8192 and 16384, each double the one
        /// before.
        /// </summary>
        public List<WarningStackSizeEntry> WarnStackSizeEntries { get; } =
            new List<WarningStackSizeEntry>
            {
                new WarningStackSizeEntry
                {
                    WarnStackSize = Resources.None,
                    Size = 0
                },
                new WarningStackSizeEntry
                {
                    WarnStackSize = "1024",
                    Size = 1024
                },
                new WarningStackSizeEntry
                {
                    WarnStackSize = "2048",
                    Size = 2048
                },
                new WarningStackSizeEntry
                {
                    WarnStackSize = "4096",
                    Size = 4096
                },
                new WarningStackSizeEntry
                {
                    WarnStackSize = "8192",
                    Size = 8192
                },
                new WarningStackSizeEntry
                {
                    WarnStackSize = "16384",
                    Size = 16384
                }
            };

        /// <summary>
        /// Ids 0 to 3 equal the list positions: semicolon, comma, then the tab and blank labels
        /// from resources. SelectedDropListSeparator is stored as-is into MapFileSeparator.
        /// </summary>
        public List<DropListSeparatorEntry> DropListSeparatorEntries { get; } =
            new List<DropListSeparatorEntry>
            {
                new DropListSeparatorEntry
                {
                    DropListSeparator = ";",
                    Id = 0
                },
                new DropListSeparatorEntry
                {
                    DropListSeparator = ",",
                    Id = 1
                },
                new DropListSeparatorEntry
                {
                    DropListSeparator = Resources.Tab,
                    Id = 2
                },
                new DropListSeparatorEntry
                {
                    DropListSeparator = Resources.Blank,
                    Id = 3
                }
            };

        #region Properties

        /// <summary>
        /// Builds a fresh list on every read, numbering the projects 0, 1, 2 in ProjectsSettings
        /// order.
        /// </summary>
        public IEnumerable<ProjectEntry> ProjectEntries
        {
            get
            {
                List<ProjectEntry> projectEntries = new List<ProjectEntry>();
                int idCounter = 0;
                foreach (string cfgProject in ProjectsSettings.Projects)
                {
                    projectEntries.Add(new ProjectEntry(cfgProject, idCounter));
                    idCounter++;
                }
                return projectEntries;
            }

            // The assigned value is ignored. Assigning anything only raises the change
            // notification, so the view reads the list again.
            set => NotifyPropertyChanged();
        }

        public string SelectedProject
        {
            get => _selectedProject;

            set
            {
                // Edits go to the old project only when a project was already selected and the
                // name actually changes. SelectedProject still returns the old name during
                // Transmit. _projectChanged then tells the configuration setter below not to
                // transmit a second time.
                if ((_selectedProject != null) && (value != _selectedProject))
                {
                    Transmit();
                    _projectChanged = true;
                }
                Set(ref _selectedProject, value);
                // The configuration list depends on the project, so the view is told to read it
                // again.
                NotifyPropertyChanged("ConfigurationEntries");

                // Every project assignment, even of the same name, resets the configuration to the
                // project's first one at index 0. The configuration setter then reloads the
                // fields.
                SelectedConfiguration = ProjectsSettings.Configurations(SelectedProject)[0];
                Update();
            }
        }

        /// <summary>
        /// Plain accessor over the field. Assigning it raises no change notification.
        /// </summary>
        public string SelectedProjectPath
        {
            get => _selectedProjectPath;

            set => _selectedProjectPath = value;
        }

        public IEnumerable<ConfigurationEntry> ConfigurationEntries
        {
            get
            {
                List<ConfigurationEntry> configurationEntries = new List<ConfigurationEntry>();
                int idCounter = 0;
                // idCounter advances even for null names, so Ids stay equal to positions in the
                // source list. For [A, null, B], A gets 0 and B gets 2.
                foreach (string cfgConfiguration in ProjectsSettings.Configurations(SelectedProject))
                {
                    if (cfgConfiguration != null)
                        configurationEntries.Add(new ConfigurationEntry(cfgConfiguration, idCounter));
                    idCounter++;
                }
                return configurationEntries;
            }
        }

        /// <summary>
        /// Two entries in a fixed order. Position 0 stands for UTF-8 off and position 1 for UTF-8
        /// on, matching ActiveTextEncoding values 0 and 1.
        /// </summary>
        public IEnumerable<TextEncodingEntry> TextEncodingEntries
        {
            get
            {
                List<TextEncodingEntry> textEncodingEntries = new List<TextEncodingEntry>();

                textEncodingEntries.Add(new TextEncodingEntry
                                        {
                                            TextEncoding = Resources.TextEncodingSelect
                                        }
                );
                textEncodingEntries.Add(new TextEncodingEntry
                                        {
                                            TextEncoding = Resources.TextEncodingUTF8
                                        }
                );

                return textEncodingEntries;
            }
        }

        public int ActiveTextEncoding
        {
            get => _activeTextEncoding;

            set
            {
                _activeTextEncoding = value;
                NotifyPropertyChanged();
                // AnalyzeProjectEnabled is derived from this value, so its binding has to be
                // notified too.
                NotifyPropertyChanged("AnalyzeProjectEnabled");
            }
        }

        public bool IncludeLibraryFolder
        {
            get => _includeLibraryFolder;
            set
            {
                _includeLibraryFolder = value;
                NotifyPropertyChanged();
            }
        }
        private bool _includeLibraryFolder;

        /// <summary>
        /// Folder prefix of the library packages. AnalyzeProject skips symbol files under it unless
        /// IncludeLibraryFolder is on.
        /// </summary>
        public string LibPackagePath
        {
            get => _libPackagePath;
            set => _libPackagePath = value;
        }
        private string _libPackagePath;

        /// <summary>
        /// Status text shown after analyzing or converting. When conversion throws, it holds the
        /// exception message instead.
        /// </summary>
        public string AnalyzeResults
        {
            get => _analyzeResults;

            set
            {
                _analyzeResults = value;
                NotifyPropertyChanged("AnalyzeResults");
            }
        }
        private string _analyzeResults;

        /// <summary>
        /// Also serves as the mode switch. AnalyzeOrConvertProject compares it with the
        /// AnalyzeProject and ConvertProject resource strings to pick the action. AnalyzeProject
        /// switches it to convert when it finds files, and a successful ConvertProject switches it
        /// back.
        /// </summary>
        public string AnalyzeButtonText
        {
            get => _analyzeButtonText;

            set
            {
                _analyzeButtonText = value;
                NotifyPropertyChanged("AnalyzeButtonText");
            }
        }
        private string _analyzeButtonText = Resources.AnalyzeProject;

        /// <summary>
        /// True only when ActiveTextEncoding is 1, meaning the UTF-8 entry is selected.
        /// </summary>
        public bool AnalyzeProjectEnabled
        {
            get => ActiveTextEncoding == 1 ? true : false;
        }

        /// <summary>
        /// Command handler that shows the wait cursor while the step chosen by the button text
        /// runs, then puts back the previous cursor. If the text matches neither resource string,
        /// nothing runs.
        /// </summary>
        public void AnalyzeOrConvertProject(object obj)
        {
            Cursor oldCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            if (_analyzeButtonText == Resources.AnalyzeProject)
            {
                AnalyzeProject();
            }
            else
            {
                if (_analyzeButtonText == Resources.ConvertProject)
                    ConvertProject();
            }

            Mouse.OverrideCursor = oldCursor;
        }


        /// <summary>
        /// Filled by AnalyzeProject and read by ConvertProject on a later click, so it has to
        /// survive between the two calls. Each new analysis clears it first.
        /// </summary>
        private List<ConvertableFile> _convertableFiles = new List<ConvertableFile>();

        /// <summary>
        /// Collects files from two sources: the symbol service's file list for the selected
        /// configuration, and the File nodes of the project XML. It classifies each file with
        /// AnalyzeSourceFile. When the symbol service returns null, the results text and the button
        /// text are left untouched.
        /// </summary>
        private void AnalyzeProject()
        {
            _convertableFiles.Clear();

            // Holds lowercased full paths taken from the project file. Paths also reported by the
            // symbol service are removed later, so no file is analyzed twice.
            HashSet<string> existingFiles = new HashSet<string>();

            ISymbols symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(SelectedProject, SelectedConfiguration));

            if (symbols != null)
            {
                XmlDocument doc = XmlUtilities.LoadXmlWithoutComments(SelectedProjectPath);

                string projectPath = Path.GetDirectoryName(SelectedProjectPath);

                // The // path finds File elements under any Files element at any depth, in
                // document order. A document without a root element gives null and skips the XML
                // pass.
                XmlNodeList nodeList = doc.DocumentElement?.SelectNodes("//Files/File");
                if ((nodeList != null) && (projectPath != null))
                {
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        XmlNode node = nodeList[i];
                        XmlNode childNodeName = node.SelectSingleNode("Name");
                        if (node.Attributes != null && childNodeName != null)
                        {
                            // A node without an IsGroup attribute is a file. Group nodes are
                            // passed over, except that a group named Setup ends the scan.
                            if (node.Attributes["IsGroup"] == null)
                            {
                                string strFileName = childNodeName.InnerText;
                                // A leading .\ is stripped before combining. With the project in
                                // folder Proj, .\src\main becomes Proj\src\main, which is stored
                                // as proj\src\main.
                                if (strFileName.StartsWith(@".\"))
                                    strFileName = strFileName.Substring(2);

                                string file = Path.Combine(projectPath, strFileName);

                                existingFiles.Add(file.ToLower());
                            }
                            else if (childNodeName.InnerText ==
                                     "Setup") // ab der Groupe "Setup" sind im Projekt keine Source-Files mehr beinhaltet
                                break;
                        }
                    }
                }

                // First pass: the files the symbol service reports for the selected configuration,
                // indexed 0 to fileCount - 1.
                int fileCount = symbols.GetFileCount();

                var utf8NoBOM = new UTF8Encoding(false);

                for (int i = 0;
                    i < fileCount;
                    i++)
                {
                    bool addFile = true;

                    // TrimEnd removes every trailing underscore, so name__ becomes name.
                    string fileName = symbols.GetFile(i);
                    if (fileName.EndsWith("_"))
                        fileName = fileName.TrimEnd('_');

                    // Files in the generated-files folder named by this literal are never analyzed
                    // in this pass.
                    if (fileName.Contains("JetSym_GeneratedFiles"))
                        addFile = false;

                    // Library package files are skipped by a case-insensitive prefix match against
                    // LibPackagePath unless IncludeLibraryFolder is on.
                    if (IncludeLibraryFolder == false && fileName.StartsWith(LibPackagePath, StringComparison.OrdinalIgnoreCase))
                        addFile = false;

                    if (addFile)
                    {
                        Encoding enc = AnalyzeSourceFile(fileName, out bool fileIsValid);

                        if (fileIsValid)
                        {
                            // Default means no BOM was found and the content was not recognized as
                            // UTF-8 or ASCII, so the file is listed as ANSI.
                            if (enc.Equals(Encoding.Default))
                            {
                                _convertableFiles.Add(new ConvertableFile() {File = fileName, Encoding = ConvertableFile.EncEnum.ANSI});
                            }
                            else
                            {
                                // Matches the BOM-less UTF8Encoding that AnalyzeSourceFile returns
                                // for UTF-8 without BOM or for pure ASCII. Files with a UTF-8 or
                                // UTF-16 BOM fit neither branch and are not listed.
                                if (enc.Equals(utf8NoBOM) && enc.GetPreamble().Length == 0)
                                {
                                    _convertableFiles.Add(new ConvertableFile() {File = fileName, Encoding = ConvertableFile.EncEnum.UTF8withoutBOM});
                                }
                            }
                        }
                    }

                    // Runs even for skipped files. When the path spelling matches, a generated or
                    // library file that is also listed in the project file is not picked up by the
                    // second pass either.
                    existingFiles.Remove(fileName.ToLower());
                }

                // Second pass: project-file entries the symbol service did not report. The
                // generated-folder and library filters are not applied here.
                foreach (string file in existingFiles)
                {
                    Encoding enc = AnalyzeSourceFile(file, out bool fileIsValid);

                    if (fileIsValid)
                    {
                        if (enc.Equals(Encoding.Default))
                        {
                            _convertableFiles.Add(new ConvertableFile() {File = file, Encoding = ConvertableFile.EncEnum.ANSI});
                        }
                        else
                        {
                            if (enc.Equals(utf8NoBOM) && enc.GetPreamble().Length == 0)
                            {
                                _convertableFiles.Add(new ConvertableFile() {File = file, Encoding = ConvertableFile.EncEnum.UTF8withoutBOM});
                            }
                        }
                    }
                }

                // The count covers both passes. The button switches to convert only when at least
                // one file qualified; otherwise it stays on analyze.
                AnalyzeResults = String.Format(Resources.AnalyzeResultsConvertableFiles, _convertableFiles.Count);

                if (_convertableFiles.Count > 0)
                    AnalyzeButtonText = Resources.ConvertProject;
            }
        }

        /// <summary>
        /// Detects a file's encoding from its leading bytes. A missing folder or file gives
        /// Encoding.Default with bFileIsValid false. Otherwise bFileIsValid is true and the result
        /// is Default, UTF-16 little or big endian, UTF-8 with BOM, or a BOM-less UTF8Encoding.
        /// </summary>
        private Encoding AnalyzeSourceFile(string strFile, out bool bFileIsValid)
        {
            Encoding encResult = Encoding.Default;

            if (!Directory.Exists(Path.GetDirectoryName(strFile)) || !File.Exists(strFile))
            {
                bFileIsValid = false;
                return encResult;
            }

            using (FileStream fileStream = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Files shorter than two bytes are not inspected. They come back as Default and
                // valid, so an empty file is listed as ANSI.
                if (fileStream.Length >= 2)
                {
                    int firstByte = fileStream.ReadByte();
                    int secondByte = fileStream.ReadByte();
                    // The first byte goes into the high end. Bytes FF FE give 0xFFFE, the
                    // little-endian UTF-16 mark, and FE FF give 0xFEFF, the big-endian one.
                    int twoByteMark = (firstByte << 8) | secondByte;

                    if (twoByteMark == 0xfffe)
                        encResult = Encoding.Unicode; // UCS-2LE
                    else if (twoByteMark == 0xfeff)
                        encResult = Encoding.BigEndianUnicode; // UCS-2BE 

                    if (fileStream.Length >= 3)
                    {
                        int thirdByte = fileStream.ReadByte();
                        // Example: bytes EF BB BF give 0xEFBB for the two-byte test, which matches
                        // nothing, and 0xEFBBBF here, which selects UTF-8. A file starting FF FE
                        // keeps its UTF-16 result, because a value whose top byte is FF can never
                        // equal 0xEFBBBF.
                        int threeByteMark = (firstByte << 16) | (secondByte << 8) | thirdByte;
                        if (threeByteMark == 0xefbbbf)
                            encResult = Encoding.UTF8; // UTF8 with BOM
                    }

                    if (Equals(encResult, Encoding.Default))
                    {
                        // Reading the third byte moved the stream to 3. Rewinding to 2 lets the
                        // helper read every byte after the two that are passed in as arguments.
                        fileStream.Position = 2;
                        // Only a UTF-8-without-BOM or ASCII detection changes the result. Any
                        // other detection leaves Default, which the caller treats as ANSI.
                        EncodingHelper.FileEncoding detectedEncoding = EncodingHelper.AutoDetectEx(
                            fileStream, (byte) firstByte, (byte) secondByte);
                        if (detectedEncoding == EncodingHelper.FileEncoding.UTF8WithoutBOM || // UTF8 without BOM
                            detectedEncoding == EncodingHelper.FileEncoding
                                .ASCII) // If it is ASCII, utf-8 does not do harm since the first 128 letters are the same anyway
                        {
                            encResult = new UTF8Encoding(false);
                        }
                    }
                }

                fileStream.Close();
            }
            bFileIsValid = true;
            return encResult;
        }

        /// <summary>
        /// Rewrites every file recorded by the last analysis as UTF-8 with BOM. ANSI entries are
        /// decoded with Encoding.Default and BOM-less entries with Encoding.UTF8. Files that no
        /// longer exist are skipped.
        /// </summary>
        private void ConvertProject()
        {
            try
            {
                // UTF8Encoding(true) makes WriteAllText write the EF BB BF preamble before the
                // text.
                var utf8WithBOM = new UTF8Encoding(true);

                for (int i = 0; i < _convertableFiles.Count; i++)
                {
                    ConvertableFile item = _convertableFiles[i];

                    if (Directory.Exists(Path.GetDirectoryName(item.File)) && File.Exists(item.File))
                    {
                        if (item.Encoding == ConvertableFile.EncEnum.ANSI)
                        {
                            string content = File.ReadAllText(item.File, Encoding.Default);

                            FileAttributes attributes = File.GetAttributes(item.File);

                            // The read-only bit is cleared so the write can succeed, and it is not
                            // set again afterwards.
                            File.SetAttributes(item.File, attributes & ~FileAttributes.ReadOnly);

                            File.WriteAllText(item.File, content, utf8WithBOM);
                        }
                        else if (item.Encoding == ConvertableFile.EncEnum.UTF8withoutBOM)
                        {
                            string content = File.ReadAllText(item.File, Encoding.UTF8);

                            FileAttributes attributes = File.GetAttributes(item.File);

                            File.SetAttributes(item.File, attributes & ~FileAttributes.ReadOnly);

                            File.WriteAllText(item.File, content, utf8WithBOM);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception stops the loop. Files converted before it stay converted,
                // the list is kept and the button still reads convert, so the next click runs
                // through the whole list again.
                AnalyzeResults = ex.Message;
                return;
            }

            // Reports _convertableFiles.Count, the number of files the analysis listed.
            AnalyzeResults = String.Format(Resources.ConvertResultsFilesConverted, _convertableFiles.Count);
            // Back to analyze mode. The list itself is not cleared until the next analysis.
            AnalyzeButtonText = Resources.AnalyzeProject;
        }

        private string _selectedConfiguration;

        public string SelectedConfiguration
        {
            get => _selectedConfiguration;
            set
            {
                // Set has not yet stored the new name, so Transmit writes into the old
                // configuration of the current project.
                if (_selectedConfiguration != null && value != _selectedConfiguration && !_projectChanged)
                {
                    // user changed the configuration so transmit the user settings of the old selection:
                    Transmit();
                }
                // Cleared unconditionally, so the flag set by a project switch covers exactly one
                // configuration assignment.
                _projectChanged = false;

                Set(ref _selectedConfiguration, value);

                // Reloads even when the same name is assigned again, which discards edits that
                // were not transmitted.
                Update();
            }
        }

        private string _projectVersion;
        public string ProjectVersion
        {
            get => _projectVersion;
            set => Set(ref _projectVersion, value);
        }

        private string _projectComment;
        public string ProjectComment
        {
            get => _projectComment;
            set => Set(ref _projectComment, value);
        }

        private string _tempFilesDir;
        public string TempFilesDir
        {
            get => _tempFilesDir;
            set => Set(ref _tempFilesDir, value);
        }

        private string _outputDir;
        public string OutputDir
        {
            get => _outputDir;
            set => Set(ref _outputDir, value);
        }

        private bool _noOsVersionCheck;

        public bool NoOsVersionCheck
        {
            get => _noOsVersionCheck;
            set => Set(ref _noOsVersionCheck, value);
        }

        private bool _downloadAllConfigFiles;
        public bool DownloadAllConfigFiles
        {
            get => _downloadAllConfigFiles;
            set => Set(ref _downloadAllConfigFiles, value);
        }

        private bool _downloadAllResourceFiles;

        public bool DownloadAllResourceFiles
        {
            get => _downloadAllResourceFiles;
            set => Set(ref _downloadAllResourceFiles, value);
        }

        private bool _promptBeforeDownload;

        public bool PromptBeforeDownload
        {
            get => _promptBeforeDownload;
            set => Set(ref _promptBeforeDownload, value);
        }

        private bool _downloadOnStopOnly;

        public bool DownloadOnStopOnly
        {
            get => _downloadOnStopOnly;
            set => Set(ref _downloadOnStopOnly, value);
        }

        private bool _deviatingProjectFolderNameOnController;

        /// <summary>
        /// Inverse of the configuration's UseProjectName; Update and Transmit both flip it.
        /// </summary>
        public bool DeviatingProjectFolderNameOnController
        {
            get => _deviatingProjectFolderNameOnController;
            set => Set(ref _deviatingProjectFolderNameOnController, value);
        }

        private string _projectFolderName;
        public string ProjectFolderName
        {
            get => _projectFolderName;
            set => Set(ref _projectFolderName, value);
        }

        private string _targetFileName;
        public string TargetFileName
        {
            get => _targetFileName;
            set
            {
                string file   = Path.GetFileName(value);
                string ext    = Path.GetExtension(value);


                // An extension is added only when the value is non-empty, has a file-name part,
                // and has no extension or just a dot. Then out or out. becomes out followed by the
                // main controller's EpromExt, while out.bin is kept as it is.
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(file))
                {
                    if (string.IsNullOrEmpty(ext) || (ext == "."))
                    {
                        // Looks up the project context for the current selection. Without a
                        // context, the name is kept unchanged.
                        IProjectContext projectContext = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(SelectedProject, SelectedConfiguration));

                        if(projectContext != null)
                        {
                            // Trailing dots are removed so the extension follows the name
                            // directly. The main controller is cast to IBusNode to reach its
                            // controller type.
                            value = value.TrimEnd('.');
                            value = value + ((IBusNode)projectContext.HardwareConfig.MainController).ControllerType.EpromExt;
                        }
                    }
                }

                // The same base helper stores DataDumpFileName and LibraryName.
                SetFileName(ref _targetFileName, value);
            }
        }

        private string _signature;
        public string Signature
        {
            get => _signature;
            set => Set(ref _signature, value);
        }

        private bool _createDataDumpFile;

        public bool CreateDataDumpFile
        {
            get => _createDataDumpFile;
            set => Set(ref _createDataDumpFile, value);
        }

        private bool _downloadDataDumpFile;

        public bool DownloadDataDumpFile
        {
            get => _downloadDataDumpFile;
            set => Set(ref _downloadDataDumpFile, value);
        }

        private string _dataDumpFileName;
        public string DataDumpFileName
        {
            // ohne Endung
            get => _dataDumpFileName;
            set => SetFileName(ref _dataDumpFileName, value);
        }

        private string _directives;
        public string Directives
        {
            get => _directives;
            set => Set(ref _directives, value);
        }

        /// <summary>
        /// Stored as-is into ProgramSettings.WarningLevel. WarningLevelEntries uses the same
        /// numbers as its Ids.
        /// </summary>
        private int _selectedWarningLevel;
        public int SelectedWarningLevel
        {
            get => _selectedWarningLevel;
            set => Set(ref _selectedWarningLevel, value);
        }

        private int _selectedWarnStackSize;
        public int SelectedWarnStackSize
        {
            get => _selectedWarnStackSize;
            set => Set(ref _selectedWarnStackSize, value);
        }

        private bool _generateListFile;

        public bool GenerateListFile
        {
            get => _generateListFile;
            set => Set(ref _generateListFile, value);
        }

        private bool _generateDiagnosticFile;

        public bool GenerateDiagnosticFile
        {
            get => _generateDiagnosticFile;
            set => Set(ref _generateDiagnosticFile, value);
        }

        private bool _generateMapFile;

        public bool GenerateMapFile
        {
            get => _generateMapFile;
            set => Set(ref _generateMapFile, value);
        }

        private int _selectedDropListSeparator;

        public int SelectedDropListSeparator
        {
            get => _selectedDropListSeparator;
            set => Set(ref _selectedDropListSeparator, value);
        }

        private bool _createExportFile;
        public bool CreateExportFile
        {
            get => _createExportFile;
            set => Set(ref _createExportFile, value);
        }

        private string _exportFileName;
        public string ExportFileName
        {
            get => _exportFileName;
            set => Set(ref _exportFileName, value);
        }

        private string _exportNameSpace;
        public string ExportNameSpace
        {
            get => _exportNameSpace;
            set => Set(ref _exportNameSpace, value);
        }

        private string _customerCompany;
        public string CustomerCompany
        {
            get => _customerCompany;
            set => Set(ref _customerCompany, value);
        }

        private string _customerStreet;
        public string CustomerStreet
        {
            get => _customerStreet;
            set => Set(ref _customerStreet, value);
        }

        private string _customerPostalCode;
        public string CustomerPostalCode
        {
            get => _customerPostalCode;
            set => Set(ref _customerPostalCode, value);
        }

        private string _customerCity;
        public string CustomerCity
        {
            get => _customerCity;
            set => Set(ref _customerCity, value);
        }

        private string _customerCountry;
        public string CustomerCountry
        {
            get => _customerCountry;
            set => Set(ref _customerCountry, value);
        }

        private string _customerContactPerson;
        public string CustomerContactPerson
        {
            get => _customerContactPerson;
            set => Set(ref _customerContactPerson, value);
        }

        private string _customerPhone;
        public string CustomerPhone
        {
            get => _customerPhone;
            set => Set(ref _customerPhone, value);
        }

        private string _customerFax;
        public string CustomerFax
        {
            get => _customerFax;
            set => Set(ref _customerFax, value);
        }

        private string _customerEmail;
        public string CustomerEmail
        {
            get => _customerEmail;
            set => Set(ref _customerEmail, value);
        }

        private string _customerComment;
        public string CustomerComment
        {
            get => _customerComment;
            set => Set(ref _customerComment, value);
        }

        private string _commissionCompany;
        public string CommissionCompany
        {
            get => _commissionCompany;
            set => Set(ref _commissionCompany, value);
        }

        private string _commissionStreet;
        public string CommissionStreet
        {
            get => _commissionStreet;
            set => Set(ref _commissionStreet, value);
        }

        private string _commissionPostalCode;
        public string CommissionPostalCode
        {
            get => _commissionPostalCode;
            set => Set(ref _commissionPostalCode, value);
        }

        private string _commissionCity;
        public string CommissionCity
        {
            get => _commissionCity;
            set => Set(ref _commissionCity, value);
        }

        private string _commissionCountry;
        public string CommissionCountry
        {
            get => _commissionCountry;
            set => Set(ref _commissionCountry, value);
        }

        private string _commissionContactPerson;
        public string CommissionContactPerson
        {
            get => _commissionContactPerson;
            set => Set(ref _commissionContactPerson, value);
        }

        private string _commissionPhone;
        public string CommissionPhone
        {
            get => _commissionPhone;
            set => Set(ref _commissionPhone, value);
        }

        private string _commissionFax;
        public string CommissionFax
        {
            get => _commissionFax;
            set => Set(ref _commissionFax, value);
        }

        private string _commissionEmail;
        public string CommissionEmail
        {
            get => _commissionEmail;
            set => Set(ref _commissionEmail, value);
        }

        private string _commissionComment;
        public string CommissionComment
        {
            get => _commissionComment;
            set => Set(ref _commissionComment, value);
        }

        private bool _codeOptimization;

        public bool CodeOptimization
        {
            get => _codeOptimization;
            set => Set(ref _codeOptimization, value);
        }

        private bool _shortBoolEvaluation;

        public bool ShortBoolEvaluation
        {
            get => _shortBoolEvaluation;
            set => Set(ref _shortBoolEvaluation, value);
        }

        private bool _highMathPrecision;

        public bool HighMathPrecision
        {
            get => _highMathPrecision;
            set => Set(ref _highMathPrecision, value);
        }

        private bool _arrayIndexCheck;

        public bool ArrayIndexCheck
        {
            get => _arrayIndexCheck;
            set => Set(ref _arrayIndexCheck, value);
        }

        private bool _divisionByZeroCheck;

        public bool DivisionByZeroCheck
        {
            get => _divisionByZeroCheck;
            set => Set(ref _divisionByZeroCheck, value);
        }

        private bool _generateCaseTables;

        public bool GenerateCaseTables
        {
            get => _generateCaseTables;
            set => Set(ref _generateCaseTables, value);
        }

        private bool _memoryProtection;

        public bool MemoryProtection
        {
            get => _memoryProtection;
            set => Set(ref _memoryProtection, value);
        }

        private bool _allowPercentVlDeclarations;

        public bool AllowPercentVlDeclarations
        {
            get => _allowPercentVlDeclarations;
            set => Set(ref _allowPercentVlDeclarations, value);
        }

        private bool _extendedTypeChecking;

        public bool ExtendedTypeChecking
        {
            get => _extendedTypeChecking;
            set => Set(ref _extendedTypeChecking, value);
        }

        private bool _includingFloatingPointTypes;

        public bool IncludingFloatingPointTypes
        {
            get => _includingFloatingPointTypes;
            set => Set(ref _includingFloatingPointTypes, value);
        }

        private bool _ignoreConstructorAccModifier;

        public bool IgnoreConstructorAccModifier
        {
            get => _ignoreConstructorAccModifier;
            set => Set(ref _ignoreConstructorAccModifier, value);
        }

        /// <summary>
        /// Cache behind IncludedFilesEntries; null means it has not been built yet.
        /// </summary>
        public List<CheckedListIncludedFileEntry> _includedFilesEntries;

        /// <summary>
        /// Built on first read, from the configuration selected at that time. Update clears it, so
        /// a project or configuration switch rebuilds it on the next read.
        /// </summary>
        public IEnumerable<CheckedListIncludedFileEntry> IncludedFilesEntries
        {
            get
            {
                if (_includedFilesEntries == null)
                {
                    _includedFilesEntries = new List<CheckedListIncludedFileEntry>();
                    ConfigSettings cfgSettings = ProjectsSettings.GetConfigSettings(
                        new ProjectConfig(SelectedProject, SelectedConfiguration));

                    // Rows are created in the configuration's order, and each starts with its
                    // entry's Included flag as IsChecked.
                    foreach (IncludeEntry includeEntry in cfgSettings.IncludeSettings.AutoIncludedFiles)
                    {
                        _includedFilesEntries.Add(
                            new CheckedListIncludedFileEntry(includeEntry.IncludeFileName, includeEntry.Included));
                    }
                }

                return _includedFilesEntries;
            }
            set
            {
                // Any value that is not a List<CheckedListIncludedFileEntry>, including null,
                // leaves the cache null so the next read rebuilds it. The notification makes the
                // view perform that read.
                _includedFilesEntries = value as List<CheckedListIncludedFileEntry>;
                NotifyPropertyChanged();
            }
        }

        private string _libraryName;

        public string LibraryName
        {
            get => _libraryName;
            set => SetFileName(ref _libraryName, value);
        }

        private string _libraryVersion = "1.0.0.0";

        public string LibraryVersion
        {
            get => _libraryVersion;
            // Stored through the base SetIpAddress helper. The indexer's EthernetDefaultIpAddress
            // case validates this value.
            set => SetIpAddress(ref _libraryVersion, value);
        }

        private bool _betaVersion;

        public bool BetaVersion
        {
            get => _betaVersion;
            set => Set(ref _betaVersion, value);
        }

        private bool _encrypt;
        public bool Encrypt
        {
            get => _encrypt;
            set
            {
                Set(ref _encrypt, value);
                // HeightPassword follows Encrypt: 30 when encryption is on and 0 when it is off.
                HeightPassword = value ? 30 : 0;
            }
        }

        private bool _includeAllLibFiles;
        public bool IncludeAllLibFiles
        {
            get => _includeAllLibFiles;
            set => Set(ref _includeAllLibFiles, value);
        }

        /// <summary>
        /// Driven only by the Encrypt setter and never transmitted to the settings.
        /// </summary>
        private double _heightPassword;
        public double HeightPassword
        {
            get => _heightPassword;
            set => Set(ref _heightPassword, value);
        }

        private string _libraryPassword;
        public string LibraryPassword
        {
            get => _libraryPassword;
            set => Set(ref _libraryPassword, value);
        }

        #endregion
    }
}
