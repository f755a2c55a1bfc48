/*
 * Declares four COM dual interfaces for motion features: general utilities, a converter from
 * wizard strings to API strings, a command logger and the wizards themselves. IMotionAdapter can
 * create a converter. The converter and the logger take a hardware-manager client with project and
 * configuration names through Configure or Start, separate from the calls that do the work. Most
 * string results travel through ref parameters next to a bool return, so the caller's value goes
 * in and a new one can come out.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Motion
{
	[Guid("852B3EAA-319F-4018-830F-69C5CC6E0312")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IMotionAdapter
    {
        /// <summary>
        /// The report comes back through the ref string, alongside the bool result.
        /// </summary>
        bool CheckConsistency(System.IntPtr hwmClient, string projectName, string projectPath, string configName, string winLanguage, ref string reportXmlString);

        bool DeleteTempFile(string projectName, string configName, string axisName);

		string GetLanguageString(int id, string languageAbbrev);

		string GetLanguageErrorString(int id, string languageAbbrev);

		/// <summary>
		/// Returns a converter whose Configure takes the hardware client and names that Convert
		/// itself has no parameters for.
		/// </summary>
		IMotionCommandConverterAdapter CreateMotionCommandConverterAdapter();

		void CheckMcxMode();

		bool TestManagedDebugWindow();

		bool TestMcxOsci();

		bool TestMcxSetupExtensions();
	} 

	/// <summary>
	/// Configure supplies the hardware client and project context. Convert maps one wizard string
	/// to an API string through a ref parameter, and RequiredLibrary is read-only.
	/// </summary>
	[Guid("8181A4BD-4C13-4B93-9A16-01D106AD4F78")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IMotionCommandConverterAdapter
    {
        bool Configure(IntPtr hwmClient, string projectName, string projectPath, string configName);

        bool Convert(string wizardString, ref string apiString);

		string RequiredLibrary { get;}
	}

	/// <summary>
	/// Start takes the client, names and a version. Log records one wizard string with its STX code
	/// at a file and line, Stop takes no arguments, and IsEnabled is read-only.
	/// </summary>
	[Guid("8B13E0D2-36E0-4D63-92A8-9EE8BD72F299")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IMotionCommandLoggerAdapter
    {
        bool Start(IntPtr hwmClient, string projectName, string configName, string version);

        bool Log(string filename, int line, string wizardString, string stStxCode);

		bool Stop();

		bool IsEnabled { get; }
	}

	[Guid("8C008B57-9E63-4D6B-82CB-196BF04B1CAC")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IMotionWizard
    {
        bool MotionCommandWizardAvailable { get; }

        /// <summary>
        /// wizardXML goes in as the starting state and the result comes back through the ref
        /// newWizardXML.
        /// </summary>
        bool OpenMotionCommandWizard(IntPtr jetSymApp,
									 IntPtr hwmClient,
									 IntPtr hwndParent,
									 string projectName,
									 string configName,
									 string motionPath,
									 string xmlFileName,
									 string title,
									 string motionCommand,
									 string tooltip,
									 string lastSelectedAxis,
									 string wizardXML,
									 bool findReplace,
									 ref string newWizardXML);

		bool MotionOsciWizardAvailable { get; }
        /// <summary>
        /// context is a C# long, so it crosses COM as a 64-bit value.
        /// </summary>
        bool OpenMotionOsciWizard(IntPtr jetSymApp,
									IntPtr hwmClient,
									IntPtr hwndParent,
									string projectName,
									string configName,
									string wizardXML,
									string fixModule,
									long context,
									ref string newWizardXML);

		/// <summary>
		/// addressType is a 64-bit long, and the determined data comes back through the ref
		/// persistenceXML.
		/// </summary>
		bool DetermineScopeValue(IntPtr jetSymApp,
									 IntPtr hwmClient,
									 string projectName,
									 string configName,
									 string moduleUserName,
									 string registerIndex,
									 string subIndex,
									 long addressType,
									 ref string persistenceXML);

		/// <summary>
		/// Both the updated XML and an error message come back through ref parameters, so callers
		/// read errorMsg as well as the bool.
		/// </summary>
		bool UpdateMotionVariable(IntPtr hwmClient,
                                  string projectName,
                                  string configName,
                                  string wizardXML,
                                  bool deviceInternal,
                                  bool bControllerRegister,
                                  ref string newWizardXML,
                                  ref string errorMsg);
	}
}
