/*
 * COM contract for reading and writing project settings: project info and the modified flag, make
 * and download options, compiler and runtime checks, file signature and communication contact
 * fields, included files, library options, and a settings dialog. Only SetCurrentConfig, the
 * project info methods, SetProjectModified and the dialog take names. Every other Set/Get pair has
 * no project argument, so it works on whatever state the implementation holds. Included files form
 * a list that is built with Clear and Add and read back by index.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.ProjectSettings
{
    [Guid("B4F6BB4D-30DB-4BD4-9FCB-6FBA894B37AC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IProjectSettingsAdapter
    {
		// manage config
        void SetCurrentConfig(string projectName, string configName);

		// manage project
        void SetProjectInfo(string projectName, 
                            string version, 
                            string comment, 
                            string projectPath, 
                            bool bUseUtf8Encoding,
                            bool bIncludeLibraryFolder,
                            string libPackagesPath);

        /// <summary>
        /// Every value comes back through out parameters. modified is read here but written only
        /// through SetProjectModified, and projectPath and libPackagesPath, which SetProjectInfo
        /// accepts, are not returned.
        /// </summary>
        void GetProjectInfo(string projectName, 
                            out string version, 
                            out string comment,
                            out bool modified, 
                            out bool bUseUtf8Encoding,
                            out bool bIncludeLibraryFolder);
                            

        /// <summary>
        /// Takes no project name, so its scope is the implementation's current state.
        /// </summary>
        void ClearProjectSettings();
        void SetProjectModified(string projectName, bool modified);      

        // manage make settings
        void SetTempDirectory(string tempDir);
        /// <summary>
        /// Each getter in the make section pairs with the setter above it and takes no project or
        /// configuration argument.
        /// </summary>
        string GetTempDirectory();

        void SetOutputDirectory(string outputDir);
        string GetOutputDirectory();
        
        void SetOsVersionCheck(bool checkOs);
        bool GetOsVersionCheck();

        void SetDownloadAllConfigFiles(bool downloadAllCfgFiles);
        bool GetDownloadAllConfigFiles();

        void SetDownloadAllResourceFiles(bool downloadAllResourceFiles);
        bool GetDownloadAllResourceFiles();

        void SetPromptBeforeDownload(bool promptBeforeDownload);
        bool GetPromptBeforeDownload();

        void SetDownloadOnStopOnly(bool downloadOnStopOnly);
        bool GetDownloadOnStopOnly();

        void SetUseProjectName(bool usePrjName);
        bool GetUseProjectName();

        void SetProjectFolderName(string prjFolderName);
        string GetProjectFolderName();
         
        void SetTargetFileName(string targetFileName);
        string GetTargetFileName();

        /// <summary>
        /// The data dump has three independent settings: two flags and a file name.
        /// </summary>
        void SetDataDumpCreateFile(bool dataDumpCreatefile);
        bool GetDataDumpCreateFile();

        void SetDataDumpDownloadFile(bool dataDumpDownloadFile);
        bool GetDataDumpDownloadFile();

        void SetDataDumpFileName(string dataDumpFileName);
        string GetDataDumpFileName();

        // manage compiler settings
        void SetDirectives(string directives);
        /// <summary>
        /// Directives travel as one string whose format the contract leaves open.
        /// </summary>
        string GetDirectives();

        /// <summary>
        /// The warning level and stack-size warning are plain ints, and the contract sets no range
        /// for them.
        /// </summary>
        void SetWarningLevel(int warningLevel);
        int GetWarningLevel();

        void SetWarnStackSize(int warnStackSize);
        int GetWarnStackSize();
		
		void SetGenerateListFile(bool generateListFile);
		bool GetGenerateListFile();

		void SetGenerateDiagnosticFile(bool generateDiagnosticFile);
		bool GetGenerateDiagnosticFile();

		void SetGenerateMapFile(bool generateMapFile);
		bool GetGenerateMapFile();

        // manage file signature
        void SetSignature(string signature);
        /// <summary>
        /// The signature section holds the signature text, a create-file flag, export and namespace
        /// names, and contact fields.
        /// </summary>
        string GetSignature();

        void SetCreateFile(bool createFile);
        bool GetCreateFile();

        void SetExportFileName(string exportFileName);
        string GetExportFileName();

        void SetNamespaceName(string nameSpaceName);
        string GetNamespaceName();

        void SetCompany(string company);
        string GetCompany();

        void SetStreet(string street);
        string GetStreet();

        void SetPostalCode(string postalCode);
        string GetPostalCode();

        void SetCity(string city);
        string GetCity();

        void SetCountry(string country);
        string GetCountry();

        void SetContactPerson(string contactPerson);
        string GetContactPerson();

        void SetPhone(string phone);
        string GetPhone();

        void SetFax(string fax);
        string GetFax();

        void SetEmail(string email);
        string GetEmail();

        void SetComment(string comment);
        string GetComment();

        // manage comm description
        void SetCommCompany(string company);
        /// <summary>
        /// The Comm fields mirror the ten signature contact fields one for one, from company to
        /// comment, so the two sets are written and read separately.
        /// </summary>
        string GetCommCompany();

        void SetCommStreet(string street);
        string GetCommStreet();

        void SetCommPostalCode(string postalCode);
        string GetCommPostalCode();

        void SetCommCity(string city);
        string GetCommCity();

        void SetCommCountry(string country);
        string GetCommCountry();

        void SetCommContactPerson(string contactPerson);
        string GetCommContactPerson();

        void SetCommPhone(string phone);
        string GetCommPhone();

        void SetCommFax(string fax);
        string GetCommFax();

        void SetCommEmail(string email);
        string GetCommEmail();

        void SetCommComment(string comment);
        string GetCommComment();

        // manage included project files
        void ClearIncludedFiles();
        /// <summary>
        /// Each entry pairs a file name with its own include flag.
        /// </summary>
        void AddIncludedFile(string includedFileName, bool include);
        /// <summary>
        /// Entries are read one at a time by zero-based index and there is no count method, so a
        /// caller walks 0, 1, 2 and relies on the bool result to know when to stop. After two
        /// AddIncludedFile calls, only indices 0 and 1 were added.
        /// </summary>
        bool GetIncludedFile(int idxZeroBased, out string includedFileName, out bool include);

        // manage runtime supervision
        void SetCodeOptimization(bool codeOptimization);
        /// <summary>
        /// Every runtime supervision setting from here down is a bool Set/Get pair.
        /// </summary>
        bool GetCodeOptimization();

        void SetShortBoolEvaluation(bool shortBoolEvaluation);
        bool GetShortBoolEvaluation();

        void SetHighMathPrecision(bool highMathPrecision);
        bool GetHighMathPrecision();

        void SetArrayIndexCheck(bool arrayIndexCheck);
        bool GetArrayIndexCheck();

        void SetDivisionByZeroCheck(bool divisionByZeroCheck);
        bool GetDivisionByZeroCheck();

        void SetGenerateCaseTables(bool generateCaseTables);
        bool GetGenerateCaseTables();

        void SetMemoryProtection(bool memoryProtection);
        bool GetMemoryProtection();

        void SetAllowPercentVlDeclarations(bool allowPercentVlDecls);
        bool GetAllowPercentVlDeclarations();

        void SetExtendedTypeChecking(bool extendedTypeChecking);
        bool GetExtendedTypeChecking();

		void SetIncludeFloatingPointTypes(bool includeFloatingPointTypes);
		bool GetIncludeFloatingPointTypes();

		void SetIgnoreConstructorAccModifier(bool ignoreConstructorAccModifier);
		bool GetIgnoreConstructorAccModifier();

		// manage library settings
		string GetLibraryName();
		/// <summary>
		/// These match CreateLibrary's name, version, beta, encrypt, password and include-all
		/// arguments, but are held here as settings with the getter listed first.
		/// </summary>
		void SetLibraryName(string libraryName);

		string GetLibraryVersion();
		void SetLibraryVersion(string libraryVersion);

		bool GetLibraryBetaVersion();
		void SetLibraryBetaVersion(bool libraryBetaVersion);

		bool GetLibraryEncrypt();
		void SetLibraryEncrypt(bool libraryEncrypt);

		string GetLibraryPassword();
		void SetLibraryPassword(string libraryPassword);

		bool GetIncludeAllLibFiles();
		void SetIncludeAllLibFiles(bool includeAllLibFiles);

		// show the project settings dialog
        void ShowProjectSettingsDialog(string projectName, 
                                       string configName,
                                       out bool modified);
    }
}
