/*
 * Exposes per-project and per-configuration settings to COM clients as a flat set of getters and
 * setters. Project-level values (version, comment, paths, encoding and library-folder flags,
 * modified state) are looked up by project name in ProjectsSettings on each call; setters do
 * nothing and getters return defaults when no entry exists. Every configuration-level Get or Set
 * goes through one static ConfigSettings reference chosen by SetCurrentConfig, so a caller must
 * select the project and configuration first, and later calls apply to that selection until it is
 * changed. A dialog method builds a view model for a named project and configuration, shows it
 * DPI-scaled over the main window and reports the view model's Modified flag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.ProjectSettings;
using Solnolia.Common.Workspace;
using Solnolia.Controls.ProjectSettings.View;
using Solnolia.Controls.ProjectSettings.ViewModel;

namespace Solnolia.Interop.ProjectSettings
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so clients reach this
    /// object only through IProjectSettingsAdapter; the fixed Guid keeps its CLSID the same across
    /// builds.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("B1E92706-D909-4F65-AA6A-149E7E8345DC")]
    public class ProjectSettingsAdapter : IProjectSettingsAdapter
    {
        #region IProjectSettingsAdapter

        /// <summary>
        /// Static, so it is shared by all adapter instances: a value written through one instance
        /// is read back through any other. Until SetCurrentConfig runs, every configuration-level
        /// accessor acts on this initial object, not on any project's configuration.
        /// </summary>
        private static ConfigSettings _currentConfigSettings = new ConfigSettings("");

        /// <summary>
        /// Writes every argument onto the project's settings object. Modified is not assigned here;
        /// SetProjectModified sets it.
        /// </summary>
        public void SetProjectInfo( string projectName, string version, string comment, string projectPath, bool bUseUtf8Encoding, bool bIncludeLibraryFolder, string libPackagesPath )
        {
            // Looked up on every call, so the adapter keeps no project-level state of its own
            // between calls.
            var settings = ProjectsSettings.GetProjectSettings( projectName );
            // A null result means the project name is unknown, and the call then has no effect and
            // reports nothing back to the COM caller.
            if ( settings != null )
            {
                settings.Version = version;
                settings.Comment = comment;
                settings.PrjPath = projectPath;
                settings.UseUtf8Encoding = bUseUtf8Encoding;
                settings.IncludeLibraryFolder = bIncludeLibraryFolder;
                settings.LibPackagesPath = libPackagesPath;
            }
        }

        /// <summary>
        /// Reads project-level values back through out parameters. PrjPath and LibPackagesPath,
        /// which SetProjectInfo writes, are not returned here.
        /// </summary>
        public void GetProjectInfo(string projectName, out string version, out string comment, out bool modified, out bool bUseUtf8Encoding, out bool bIncludeLibraryFolder )
        {
            // Every out parameter must be assigned before return, so defaults come first; an
            // unknown project yields empty strings and false flags, which look the same as a known
            // project whose values are empty or false.
            version = string.Empty;
            comment = string.Empty;           
            modified = false;
            bUseUtf8Encoding = false;
            bIncludeLibraryFolder = false;

            // Same lookup as SetProjectInfo; only a non-null result overwrites the defaults above.
            var settings = ProjectsSettings.GetProjectSettings( projectName );
            if ( settings != null )
            {
                version  = settings.Version;
                comment  = settings.Comment;
                modified = settings.Modified;
                bUseUtf8Encoding = settings.UseUtf8Encoding;
                bIncludeLibraryFolder = settings.IncludeLibraryFolder;
            }
        }

        /// <summary>
        /// Only ProjectsSettings is cleared; _currentConfigSettings is not reset, so it keeps the
        /// object SetCurrentConfig last stored.
        /// </summary>
        public void ClearProjectSettings()
        {
            ProjectsSettings.ClearProjectSettings();
        }

        /// <summary>
        /// Sets or clears the project's Modified flag; an unknown project name is ignored, as in
        /// SetProjectInfo.
        /// </summary>
        public void SetProjectModified( string projectName, bool modified )
        {
            var settings = ProjectsSettings.GetProjectSettings( projectName );
            if ( settings != null )
            {
                settings.Modified = modified;
            }
        }

        /// <summary>
        /// Must run before any configuration-level Get or Set, because those all read the static
        /// reference this method replaces. The change is seen by every adapter instance.
        /// </summary>
        public void SetCurrentConfig( string projectName, string configName )
        {
            // The ProjectConfig pairs both names, so the same configuration name under two
            // projects selects two different settings objects.
            _currentConfigSettings = ProjectsSettings.GetConfigSettings( new ProjectConfig( projectName, configName ) );
        }

        /// <summary>
        /// General-settings group: each Set writes one field of GeneralSettings on the current
        /// selection and the matching Get reads it back, with no checking of paths or names in this
        /// code.
        /// </summary>
        public void SetTempDirectory( string tempDir)
        {
            _currentConfigSettings.GeneralSettings.TempDirectory = tempDir;
        }

        /// <summary>
        /// Returns what the current selection holds, including a value written through another
        /// adapter instance, since the selection is static.
        /// </summary>
        public string GetTempDirectory()
        {
            return _currentConfigSettings.GeneralSettings.TempDirectory;
        }

        /// <summary>
        /// Output and temp directories are separate fields; setting one leaves the other unchanged.
        /// </summary>
        public void SetOutputDirectory( string outputDir )
        {
            _currentConfigSettings.GeneralSettings.OutputDirectory = outputDir;
        }

        public string GetOutputDirectory()
        {
            return _currentConfigSettings.GeneralSettings.OutputDirectory;
        }

        public void SetOsVersionCheck( bool checkOs )
        {
            _currentConfigSettings.GeneralSettings.OsVersionCheck = checkOs;
        }

        public bool GetOsVersionCheck()
        {
            return _currentConfigSettings.GeneralSettings.OsVersionCheck;
        }

        /// <summary>
        /// The download flags from here to DownloadOnStopOnly are stored independently; this code
        /// does not make any one of them depend on another.
        /// </summary>
        public void SetDownloadAllConfigFiles( bool downloadAllCfgFiles )
        {
            _currentConfigSettings.GeneralSettings.DownloadAllConfigFiles = downloadAllCfgFiles;
        }

        public bool GetDownloadAllConfigFiles()
        {
            return _currentConfigSettings.GeneralSettings.DownloadAllConfigFiles;
        }

        public void SetDownloadAllResourceFiles( bool downloadAllResourceFiles )
        {
            _currentConfigSettings.GeneralSettings.DownloadAllResourceFiles = downloadAllResourceFiles;
        }

        public bool GetDownloadAllResourceFiles()
        {
            return _currentConfigSettings.GeneralSettings.DownloadAllResourceFiles;
        }

        public void SetPromptBeforeDownload( bool promptBeforeDownload )
        {
            _currentConfigSettings.GeneralSettings.PromptBeforeDownload = promptBeforeDownload;
        }

        public bool GetPromptBeforeDownload()
        {
            return _currentConfigSettings.GeneralSettings.PromptBeforeDownload;
        }

        public void SetDownloadOnStopOnly( bool downloadOnStopOnly )
        {
            _currentConfigSettings.GeneralSettings.DownloadOnStopOnly = downloadOnStopOnly;
        }

        public bool GetDownloadOnStopOnly()
        {
            return _currentConfigSettings.GeneralSettings.DownloadOnStopOnly;
        }

        /// <summary>
        /// UseProjectName and ProjectFolderName are separate fields; setting the flag does not
        /// change the stored folder name here.
        /// </summary>
        public void SetUseProjectName( bool usePrjName )
        {
            _currentConfigSettings.GeneralSettings.UseProjectName = usePrjName;
        }

        public bool GetUseProjectName()
        {
            return _currentConfigSettings.GeneralSettings.UseProjectName;
        }

        public void SetProjectFolderName( string prjFolderName )
        {
            _currentConfigSettings.GeneralSettings.ProjectFolderName = prjFolderName;
        }

        public string GetProjectFolderName()
        {
            return _currentConfigSettings.GeneralSettings.ProjectFolderName;
        }

        public void SetTargetFileName( string targetFileName )
        {
            _currentConfigSettings.GeneralSettings.TargetFileName = targetFileName;
        }

        public string GetTargetFileName()
        {
            return _currentConfigSettings.GeneralSettings.TargetFileName;
        }

        public void SetSignature( string signature )
        {
            _currentConfigSettings.GeneralSettings.Signature = signature;
        }

        public string GetSignature()
        {
            return _currentConfigSettings.GeneralSettings.Signature;
        }

        /// <summary>
        /// The three DataDump accessors touch separate fields; setting DataDumpFileName does not
        /// turn on DataDumpCreateFile or DataDumpDownloadFile in this code.
        /// </summary>
        public void SetDataDumpCreateFile( bool dataDumpCreatefile )
        {
            _currentConfigSettings.GeneralSettings.DataDumpCreateFile = dataDumpCreatefile;
        }

        public bool GetDataDumpCreateFile()
        {
            return _currentConfigSettings.GeneralSettings.DataDumpCreateFile;
        }

        public void SetDataDumpDownloadFile( bool dataDumpDownloadFile )
        {
            _currentConfigSettings.GeneralSettings.DataDumpDownloadFile = dataDumpDownloadFile;
        }

        public bool GetDataDumpDownloadFile()
        {
            return _currentConfigSettings.GeneralSettings.DataDumpDownloadFile;
        }

        public void SetDataDumpFileName( string dataDumpFileName )
        {
            _currentConfigSettings.GeneralSettings.DataDumpFileName = dataDumpFileName;
        }

        public string GetDataDumpFileName()
        {
            return _currentConfigSettings.GeneralSettings.DataDumpFileName;
        }

        /// <summary>
        /// Program-settings group, the same pattern against ProgramSettings; the directives string
        /// is stored as passed, without parsing.
        /// </summary>
        public void SetDirectives( string directives )
        {
            _currentConfigSettings.ProgramSettings.Directives = directives;
        }

        public string GetDirectives()
        {
            return _currentConfigSettings.ProgramSettings.Directives;
        }

        /// <summary>
        /// Warning level and stack size travel as plain ints; no range is enforced here, so any
        /// value the host sends reaches ProgramSettings.
        /// </summary>
        public void SetWarningLevel( int warningLevel )
        {
            _currentConfigSettings.ProgramSettings.WarningLevel = warningLevel;
        }

        public int GetWarningLevel()
        {
            return _currentConfigSettings.ProgramSettings.WarningLevel;
        }

        public void SetWarnStackSize( int warnStackSize )
        {
            _currentConfigSettings.ProgramSettings.WarnStackSize = warnStackSize;
        }

        public int GetWarnStackSize()
        {
            return _currentConfigSettings.ProgramSettings.WarnStackSize;
        }

        /// <summary>
        /// The list, diagnostic and map file flags are three separate bools on ProgramSettings.
        /// </summary>
        public void SetGenerateListFile( bool generateListFile )
        {
            _currentConfigSettings.ProgramSettings.GenerateListFile = generateListFile;
        }

        public bool GetGenerateListFile()
        {
            return _currentConfigSettings.ProgramSettings.GenerateListFile;
        }

        public void SetGenerateDiagnosticFile( bool generateDiagnosticFile )
        {
            _currentConfigSettings.ProgramSettings.GenerateDiagnosticFile = generateDiagnosticFile;
        }

        public bool GetGenerateDiagnosticFile()
        {
            return _currentConfigSettings.ProgramSettings.GenerateDiagnosticFile;
        }

        public void SetGenerateMapFile( bool generateMapFile )
        {
            _currentConfigSettings.ProgramSettings.GenerateMapFile = generateMapFile;
        }

        public bool GetGenerateMapFile()
        {
            return _currentConfigSettings.ProgramSettings.GenerateMapFile;
        }

        /// <summary>
        /// Export-settings group: CreateFile, ExportFileName and NamespaceName live on
        /// ExportSettings of the current selection.
        /// </summary>
        public void SetCreateFile( bool createFile )
        {
            _currentConfigSettings.ExportSettings.CreateFile = createFile;
        }

        public bool GetCreateFile()
        {
            return _currentConfigSettings.ExportSettings.CreateFile;
        }

        public void SetExportFileName( string exportFileName )
        {
            _currentConfigSettings.ExportSettings.ExportFileName = exportFileName;
        }

        public string GetExportFileName()
        {
            return _currentConfigSettings.ExportSettings.ExportFileName;
        }

        public void SetNamespaceName( string nameSpaceName )
        {
            _currentConfigSettings.ExportSettings.NamespaceName = nameSpaceName;
        }

        public string GetNamespaceName()
        {
            return _currentConfigSettings.ExportSettings.NamespaceName;
        }

        /// <summary>
        /// Customer-settings group. The Comm-prefixed methods further down use the same field names
        /// on CommissionSettings, so SetCompany and SetCommCompany write to different objects.
        /// </summary>
        public void SetCompany( string company )
        {
            _currentConfigSettings.CustomerSettings.Company = company;
        }

        public string GetCompany()
        {
            return _currentConfigSettings.CustomerSettings.Company;
        }

        public void SetStreet( string street )
        {
            _currentConfigSettings.CustomerSettings.Street = street;
        }

        public string GetStreet()
        {
            return _currentConfigSettings.CustomerSettings.Street;
        }

        public void SetPostalCode( string postalCode )
        {
            _currentConfigSettings.CustomerSettings.PostalCode = postalCode;
        }

        public string GetPostalCode()
        {
            return _currentConfigSettings.CustomerSettings.PostalCode;
        }

        public void SetCity( string city )
        {
            _currentConfigSettings.CustomerSettings.City = city;
        }

        public string GetCity()
        {
            return _currentConfigSettings.CustomerSettings.City;
        }

        public void SetCountry( string country )
        {
            _currentConfigSettings.CustomerSettings.Country = country;
        }

        public string GetCountry()
        {
            return _currentConfigSettings.CustomerSettings.Country;
        }

        public void SetContactPerson( string contactPerson )
        {
            _currentConfigSettings.CustomerSettings.ContactPerson = contactPerson;
        }

        public string GetContactPerson()
        {
            return _currentConfigSettings.CustomerSettings.ContactPerson;
        }

        public void SetPhone( string phone )
        {
            _currentConfigSettings.CustomerSettings.Phone = phone;
        }

        public string GetPhone()
        {
            return _currentConfigSettings.CustomerSettings.Phone;
        }

        public void SetFax( string fax )
        {
            _currentConfigSettings.CustomerSettings.Fax = fax;
        }

        public string GetFax()
        {
            return _currentConfigSettings.CustomerSettings.Fax;
        }

        public void SetEmail( string email )
        {
            _currentConfigSettings.CustomerSettings.Email = email;
        }

        public string GetEmail()
        {
            return _currentConfigSettings.CustomerSettings.Email;
        }

        /// <summary>
        /// Writes CustomerSettings.Comment of the current configuration, not the project-level
        /// comment that SetProjectInfo stores.
        /// </summary>
        public void SetComment( string comment )
        {
            _currentConfigSettings.CustomerSettings.Comment = comment;
        }

        public string GetComment()
        {
            return _currentConfigSettings.CustomerSettings.Comment;
        }

        /// <summary>
        /// Commission-settings group, mirroring the customer group field for field but stored on
        /// CommissionSettings.
        /// </summary>
        public void SetCommCompany( string company )
        {
            _currentConfigSettings.CommissionSettings.Company = company;
        }

        public string GetCommCompany()
        {
            return _currentConfigSettings.CommissionSettings.Company;
        }

        public void SetCommStreet( string street )
        {
            _currentConfigSettings.CommissionSettings.Street = street;
        }

        public string GetCommStreet()
        {
            return _currentConfigSettings.CommissionSettings.Street;
        }

        public void SetCommPostalCode( string postalCode )
        {
            _currentConfigSettings.CommissionSettings.PostalCode = postalCode;
        }

        public string GetCommPostalCode()
        {
            return _currentConfigSettings.CommissionSettings.PostalCode;
        }

        public void SetCommCity( string city )
        {
            _currentConfigSettings.CommissionSettings.City = city;
        }

        public string GetCommCity()
        {
            return _currentConfigSettings.CommissionSettings.City;
        }

        public void SetCommCountry( string country )
        {
            _currentConfigSettings.CommissionSettings.Country = country;
        }

        public string GetCommCountry()
        {
            return _currentConfigSettings.CommissionSettings.Country;
        }

        public void SetCommContactPerson( string contactPerson )
        {
            _currentConfigSettings.CommissionSettings.ContactPerson = contactPerson;
        }

        public string GetCommContactPerson()
        {
            return _currentConfigSettings.CommissionSettings.ContactPerson;
        }

        public void SetCommPhone( string phone )
        {
            _currentConfigSettings.CommissionSettings.Phone = phone;
        }

        public string GetCommPhone()
        {
            return _currentConfigSettings.CommissionSettings.Phone;
        }

        public void SetCommFax( string fax )
        {
            _currentConfigSettings.CommissionSettings.Fax = fax;
        }

        public string GetCommFax()
        {
            return _currentConfigSettings.CommissionSettings.Fax;
        }

        public void SetCommEmail( string email )
        {
            _currentConfigSettings.CommissionSettings.Email = email;
        }

        public string GetCommEmail()
        {
            return _currentConfigSettings.CommissionSettings.Email;
        }

        /// <summary>
        /// CommissionSettings.Comment is separate from both the customer comment and the project
        /// comment.
        /// </summary>
        public void SetCommComment( string comment )
        {
            _currentConfigSettings.CommissionSettings.Comment = comment;
        }

        public string GetCommComment()
        {
            return _currentConfigSettings.CommissionSettings.Comment;
        }


        /// <summary>
        /// Empties the auto-included list of the current selection; without this call,
        /// AddIncludedFile adds to whatever entries the selection already holds.
        /// </summary>
        public void ClearIncludedFiles()
        {
            _currentConfigSettings.IncludeSettings.AutoIncludedFiles.Clear();
        }

        /// <summary>
        /// Each call adds one IncludeEntry that pairs the file name with its included flag;
        /// GetIncludedFile reads entries back by position.
        /// </summary>
        public void AddIncludedFile( string includedFileName, bool included )
        {
            _currentConfigSettings.IncludeSettings.AutoIncludedFiles.Add( new IncludeEntry( includedFileName, included ) );
        }

        /// <summary>
        /// Lets a caller walk the list by calling with 0, 1, 2 and so on until it returns false,
        /// with each entry's values coming back through the out parameters.
        /// </summary>
        public bool GetIncludedFile( int idxZeroBased, out string includedFileName, out bool included )
        {
            bool bFound = false;

            // With three entries, indexes 0 to 2 return true with that entry's values, while -1 or
            // 3 return false with an empty name and included set to false.
            if ( idxZeroBased >= 0 && idxZeroBased < _currentConfigSettings.IncludeSettings.AutoIncludedFiles.Count )
            {
                includedFileName = _currentConfigSettings.IncludeSettings.AutoIncludedFiles[idxZeroBased].IncludeFileName;
                included = _currentConfigSettings.IncludeSettings.AutoIncludedFiles[idxZeroBased].Included;
                bFound = true;
            }
            else
            {
                includedFileName = string.Empty;
                included = false;
            }

            return bFound;
        }

        /// <summary>
        /// Compiler-settings group: every accessor down to IgnoreConstructorAccModifier is a bool
        /// stored on CompilerSettings of the current selection.
        /// </summary>
        public void SetCodeOptimization(  bool codeOptimization )
        {
            _currentConfigSettings.CompilerSettings.CodeOptimization = codeOptimization;
        }

        public bool GetCodeOptimization()
        {
            return _currentConfigSettings.CompilerSettings.CodeOptimization;
        }

        public void SetShortBoolEvaluation( bool shortBoolEvaluation )
        {
            _currentConfigSettings.CompilerSettings.ShortBoolEvaluation = shortBoolEvaluation;
        }

        public bool GetShortBoolEvaluation()
        {
            return _currentConfigSettings.CompilerSettings.ShortBoolEvaluation;
        }

        public void SetHighMathPrecision( bool highMathPrecision )
        {
            _currentConfigSettings.CompilerSettings.HighMathPrecision = highMathPrecision;
        }

        public bool GetHighMathPrecision()
        {
            return _currentConfigSettings.CompilerSettings.HighMathPrecision;
        }

        public void SetArrayIndexCheck( bool arrayIndexCheck )
        {
            _currentConfigSettings.CompilerSettings.ArrayIndexCheck = arrayIndexCheck;
        }

        public bool GetArrayIndexCheck()
        {
            return _currentConfigSettings.CompilerSettings.ArrayIndexCheck;
        }

        public void SetDivisionByZeroCheck( bool divisionByZeroCheck )
        {
            _currentConfigSettings.CompilerSettings.DivisionByZeroCheck = divisionByZeroCheck;
        }

        public bool GetDivisionByZeroCheck()
        {
            return _currentConfigSettings.CompilerSettings.DivisionByZeroCheck;
        }

        public void SetGenerateCaseTables( bool generateCaseTables )
        {
            _currentConfigSettings.CompilerSettings.GenerateCaseTables = generateCaseTables;
        }

        public bool GetGenerateCaseTables()
        {
            return _currentConfigSettings.CompilerSettings.GenerateCaseTables;
        }

        public void SetMemoryProtection( bool memoryProtection )
        {
            _currentConfigSettings.CompilerSettings.MemoryProtection = memoryProtection;
        }

        public bool GetMemoryProtection()
        {
            return _currentConfigSettings.CompilerSettings.MemoryProtection;
        }

        public void SetAllowPercentVlDeclarations( bool allowPercentVlDecls )
        {
            _currentConfigSettings.CompilerSettings.AllowPercentVlDeclarations = allowPercentVlDecls;
        }

        public bool GetAllowPercentVlDeclarations()
        {
            return _currentConfigSettings.CompilerSettings.AllowPercentVlDeclarations;;
        }

        public void SetExtendedTypeChecking( bool extendedTypeChecking )
        {
            _currentConfigSettings.CompilerSettings.ExtendedTypeChecking = extendedTypeChecking;
        }

        public bool GetExtendedTypeChecking()
        {
            return _currentConfigSettings.CompilerSettings.ExtendedTypeChecking;
        }

        public void SetIncludeFloatingPointTypes( bool includeFloatingPointTypes )
        {
            _currentConfigSettings.CompilerSettings.IncludeFloatingPointTypes = includeFloatingPointTypes;
        }

        public bool GetIncludeFloatingPointTypes()
        {
            return _currentConfigSettings.CompilerSettings.IncludeFloatingPointTypes;
        }

        public void SetIgnoreConstructorAccModifier( bool ignoreConstructorAccModifier )
        {
            _currentConfigSettings.CompilerSettings.IgnoreConstructorAccModifier = ignoreConstructorAccModifier;
        }

        public bool GetIgnoreConstructorAccModifier()
        {
            return  _currentConfigSettings.CompilerSettings.IgnoreConstructorAccModifier;
        }

        /// <summary>
        /// Library-settings group; here each Get comes before its Set, but both touch the same
        /// LibrarySettings field.
        /// </summary>
        public string GetLibraryName()
        {
            return _currentConfigSettings.LibrarySettings.LibraryName;
        }

        public void SetLibraryName( string libraryName )
        {
            _currentConfigSettings.LibrarySettings.LibraryName = libraryName;
        }

        public string GetLibraryVersion()
        {
            return _currentConfigSettings.LibrarySettings.LibraryVersion;
        }

        public void SetLibraryVersion(string libraryVersion )
        {
            _currentConfigSettings.LibrarySettings.LibraryVersion = libraryVersion;
        }

        public bool GetLibraryBetaVersion()
        {
            return _currentConfigSettings.LibrarySettings.BetaVersion;
        }

        public void SetLibraryBetaVersion( bool libraryBetaVersion )
        {
            _currentConfigSettings.LibrarySettings.BetaVersion = libraryBetaVersion;
        }

        /// <summary>
        /// Encrypt and LibraryPassword are separate fields; setting a password does not set Encrypt
        /// in this code.
        /// </summary>
        public bool GetLibraryEncrypt()
        {
            return _currentConfigSettings.LibrarySettings.Encrypt;
        }

        public void SetLibraryEncrypt( bool libraryEncrypt )
        {
            _currentConfigSettings.LibrarySettings.Encrypt = libraryEncrypt;
        }

        public string GetLibraryPassword()
        {
            return _currentConfigSettings.LibrarySettings.LibraryPassword;
        }

        public void SetLibraryPassword( string libraryEncrypt )
        {
            _currentConfigSettings.LibrarySettings.LibraryPassword = libraryEncrypt;
        }

        /// <summary>
        /// IncludeAllLibFiles is a LibrarySettings flag, separate from the auto-included list that
        /// ClearIncludedFiles and AddIncludedFile manage.
        /// </summary>
        public bool GetIncludeAllLibFiles()
        {
            return _currentConfigSettings.LibrarySettings.IncludeAllLibFiles;
        }

        public void SetIncludeAllLibFiles( bool includeAllLibFiles )
        {
            _currentConfigSettings.LibrarySettings.IncludeAllLibFiles = includeAllLibFiles;
        }

        /// <summary>
        /// The view model is given the project and configuration names directly; it is not handed
        /// _currentConfigSettings.
        /// </summary>
        public void ShowProjectSettingsDialog(string projectName, string configName, out bool modified )
        {
            var viewModel = new ProjectSettingsViewModel( projectName, configName );
            var dialog    = new ProjectSettingsDialog( viewModel );

            // Graphics.FromHwnd(IntPtr.Zero) gives a Graphics for the screen, used here only to
            // read its DPI.
            Graphics gfx = Graphics.FromHwnd(IntPtr.Zero);
            double dpiX = gfx.DpiX;
            double dpiY = gfx.DpiY;

            // The fixed 745 by 600 size is scaled from 96 DPI, so at 120 DPI the width is
            // 745*120/96 = 931.25, truncated to 931, and the height is 600*120/96 = 750.
            dialog.ShowDialog(GlobalAccess.GetMainWindow(), new Size() { Height = (int)(600 * dpiY / 96), Width = (int)(745 * dpiX / 96) });
            // Read after ShowDialog returns, so the out value is whatever the view model's
            // Modified flag holds at that point.
            modified = viewModel.Modified;
        }


        #endregion IProjectSettingsAdapter
    }
}
