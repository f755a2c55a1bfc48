using Solnolia.Common.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Solnolia.Common
{
  /// <summary>
  /// All paths are resolved once in the static constructor. The setters are private, so the values
  /// stay fixed for the whole process.
  /// </summary>
  public class ApplicationInfo
  {
    public const string CompanyName = "Obdenor Automation";
    const string ProductName = "JetSym";
    public const string ControllerName = "Controller";

    static readonly string RelativeEditionPath;

    static ApplicationInfo()
    {
      // This must be set before any GetEditionPath call, because GetEditionPath reads it.
      RelativeEditionPath = Path.Combine("Editions", ProductName);
      ApplicationName = ProductName;

      string applicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
      if (applicationPath != null && applicationPath.ToLower().StartsWith("file:\\"))
        applicationPath = applicationPath.Substring(6);
      else if (applicationPath != null && applicationPath.StartsWith("file:"))
        applicationPath = applicationPath.Substring(5); // Mono gives file:/dir

      // For unit tests we need to take the path of the Visual Studio project
      // because otherwise we would take the build output
      if (applicationPath != null && applicationPath.Contains("TestResults"))
        applicationPath = Path.Combine(applicationPath, @"..\..\..\JetSym_IDE\bin\Release");

      ApplicationDir = new DirectoryInfo(applicationPath);
      // The +4 keeps "\bin", so the ".." that follows lands on its parent. For example,
      // C:\App\bin\Release gives C:\App\bin\.., which is C:\App. When "\bin" is not found, or sits
      // at index 0, the parent of the application folder is used.
      int nInstallDirLength = applicationPath.ToLowerInvariant().LastIndexOf(@"\bin", StringComparison.Ordinal);
      InstallationDir = new DirectoryInfo(
        Path.Combine(nInstallDirLength > 0 ? applicationPath.Substring(0, nInstallDirLength + 4) : applicationPath, ".."));

      string jet32ControllerDir = Path.Combine(InstallationDir.FullName, RelativeEditionPath, "bin");
      // Falls back to the application folder when the edition has no bin folder.
      Jet32ControllersXmlDir = Directory.Exists(jet32ControllerDir) ? new DirectoryInfo(jet32ControllerDir) : ApplicationDir;

      // InstallationDir must be assigned before this point, because it is passed to
      // GetEditionPath.
      HardwareDir = new DirectoryInfo(GetEditionPath(InstallationDir, "Hardware"));
      WizardDir = new DirectoryInfo(Path.Combine(InstallationDir.FullName, "Wizard"));
      SetupDir = new DirectoryInfo(Path.Combine(InstallationDir.FullName, "Setup"));
      WizardMotionDir = new DirectoryInfo(Path.Combine(WizardDir.FullName, "Motion"));
      LibDir = new DirectoryInfo(GetEditionPath(InstallationDir, "Lib"));
      PlatformsDir = new DirectoryInfo(GetEditionPath(InstallationDir, "Platforms"));
      // Editions/JetSym/Help needs to have the same directory structure as Help.
      HelpDir = new DirectoryInfo(GetEditionPath(InstallationDir, "Help"));
      SamplesDir = new DirectoryInfo(GetEditionPath(InstallationDir, "Samples"));
      TemplatesDir = new DirectoryInfo(GetEditionPath(InstallationDir, "Templates"));
      // The tick count gives each process its own temp folder. The folder is deleted recursively
      // at process exit.
      TempDir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), $"{ApplicationName}-{DateTime.Now.Ticks}.tmp"));
      AppDataConfigDir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        $@"{CompanyName}\{ApplicationName}\Config"));

      var enuHelpFile = GetEditionPath(HelpDir, $"{ApplicationName}ENU.chm");
      var deuHelpFile = GetEditionPath(HelpDir, $"{ApplicationName}DEU.chm");
      
      // German help is chosen only when IsLanguageGerman returns true. Each language falls back to
      // the other file, so HelpFile can name a missing file when neither exists.
      HelpFile = IsLanguageGerman() 
        ? new FileInfo(File.Exists(deuHelpFile) ? deuHelpFile : enuHelpFile) 
        : new FileInfo(File.Exists(enuHelpFile) ? enuHelpFile : deuHelpFile);

      ApplicationIcon = Properties.Resources.WinSymIcon;

      AppDomain.CurrentDomain.ProcessExit += ((obj, args) =>
      {
        IOUtilities.TryDelete(TempDir, true);
      });

      ProjectTemplatesDir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"My " + ApplicationName + @" Templates"));
      InstalledLibsDir = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"JetSym\lib"));
    }

    /// <summary>
    /// Prefers the folder or file of that name under Editions\JetSym. Otherwise it uses the entry of the
    /// same name directly in installationDir.
    /// </summary>
    private static string GetEditionPath(DirectoryInfo installationDir, string dirName)
    {
      var editionDir = Path.Combine(installationDir.FullName, RelativeEditionPath, dirName);
      
      return Directory.Exists(editionDir) || File.Exists(editionDir) ? editionDir : Path.Combine(installationDir.FullName, dirName);
    }
    
    public static string ApplicationName { get; private set; }

    public static Icon ApplicationIcon { get; private set; }

    public static DirectoryInfo ApplicationDir { get; private set; }

    public static DirectoryInfo AppDataConfigDir { get; private set; }

    public static DirectoryInfo Jet32ControllersXmlDir { get; private set; }

    public static DirectoryInfo HardwareDir { get; private set; }

    public static DirectoryInfo WizardDir { get; private set; }

    public static DirectoryInfo SetupDir { get; private set; }

    public static DirectoryInfo WizardMotionDir { get; private set; }

    public static DirectoryInfo LibDir { get; private set; }

    /// <summary>
    /// Contains code generation templates which are needed for code generation
    /// </summary>
    public static DirectoryInfo PlatformsDir { get; private set; }

    public static DirectoryInfo InstallationDir { get; private set; }

    public static DirectoryInfo TempDir { get; private set; }
  
    public static DirectoryInfo ProjectTemplatesDir { get; private set; }

    public static DirectoryInfo InstalledLibsDir { get; private set; }

    public static DirectoryInfo HelpDir { get; private set; }

    public static DirectoryInfo SamplesDir { get; private set; }

    public static DirectoryInfo TemplatesDir { get; private set; }

    public static FileInfo HelpFile { get; private set; }

    public static DirectoryInfo GetDirectory(string relativePath)
    {
      return new DirectoryInfo(Path.Combine(InstallationDir.FullName, relativePath));
    }

    /// <summary>
    /// True only when the German satellite resource assembly exists beside the executable and the
    /// installed OS UI language is German. The current UI culture is not consulted. Any error is
    /// traced and gives false.
    /// </summary>
    public static bool IsLanguageGerman()
    {
      // check if current language is a valid localized languague and return true if so and false for default assembly language: english
      bool bResult = false;
      try
      {
        var appInfo = new FileInfo(Application.ExecutablePath);
        // we do not need to check: InstalledUICulture.Name == CurrentUICulture.Name && CurrentCulture == CurrentUICulture
        //  are all system UI culture settings
        if (appInfo.DirectoryName != null)
          bResult = new FileInfo(Path.Combine(appInfo.DirectoryName, "De/JetCommon.resources.dll")).Exists;

        if (bResult)
        {
          //UI language of operating system is german
          if (string.Compare(CultureInfo.InstalledUICulture.TwoLetterISOLanguageName, "de", StringComparison.OrdinalIgnoreCase) != 0)
            bResult = false;
        }
      }
      catch (Exception ex)
      {
        Trace.TraceInformation(ex.ToString());
      }

      return bResult;
    }

    public static bool IsBrandlabelVersion
    {
      get
      {
        return !Equals(ProductName, ProductName);
      }
    }

    public static string BusNameJX3 => BrandlabelDefines.BUSNAME_JX3;

    /// <summary>
    /// Checks whether the string is a valid filename identifier.
    /// Other checks not done for Filename identifiers i.e.
    /// 1. Multiple posititions of a Hyphen.
    /// 2. Hypen preceded by any other character only.
    /// </summary>
    /// <param name="strName"> file name String.</param>
    /// <param name="nInvalidCharPos"> position on the string that is invalid.</param>
    /// <param name="isHyphen"> whether special char hyphen is allowed.</param>
    /// <returns></returns>
    public static bool IsIdentifier(string strName, ref int nInvalidCharPos, bool isHyphen)
    {
      int nCount = 0;
      // The first character must be a valid file character other than '-', even when hyphens are
      // allowed.
      bool bOK = (!String.IsNullOrEmpty(strName)) && ((IsValidFileChar(strName[0], isHyphen)) ||
        (strName[0] == '_' && strName.Length > 1)) && (strName[0] != '-');
      if (bOK)
      {
        for (int i = 1; i < strName.Length; i++)
        {
          if (!IsValidFileChar(strName[i], isHyphen))
          {
            bOK = false;
            nCount = i;
            break;
          }
        }
      }
      // On failure the position is the first bad index, or 0 when the string is empty or its first
      // character fails. For example, "ab$c" gives 2. On success the value is left unchanged.
      if (!bOK)
        nInvalidCharPos = nCount;
      return bOK;
    }

    /// <summary>
    /// Checks whether the character is a valid character that is a part of filename.
    /// </summary>
    /// <param name="ch"> Input char that need to be checked.</param>
    /// <param name="isHyphen"> Whether special char hyphen is allowed.</param>
    /// <returns></returns>
    public static bool IsValidFileChar(char ch, bool isHyphen)
    {
      // Only ASCII letters, digits and '_' are accepted, plus '-' when isHyphen is set. 'ä' and
      // spaces are rejected.
      return ch >= 'A' && ch <= 'Z' || ch >= 'a' && ch <= 'z' || ch >= '0' && ch <= '9' ||
        ch == '-' && isHyphen || ch == '_';
    }
  }
}
