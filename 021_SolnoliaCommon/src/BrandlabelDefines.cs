/*
 * Holds shared names for the JX3 series, its modules and bus, the wizard XML file names and module
 * array files; ApplicationInfo.BusNameJX3 reads BUSNAME_JX3.
 */
namespace Solnolia.Common
{
  public class BrandlabelDefines
  {
    public static string MODULE_KIND = "JX3-Series";

    public static string JX3_BN_ETH_NAME = "JX3-BN-ETH";
    public static string JX3_COM_EIPA_NAME = "JX3-COM-EIPA";
    public static string JX3_COM_PND_NAME = "JX3-COM-PND";
    public static string BUSNAME_JX3 = "JX3";

    public const string XML_FILENAME_EXTERNAL = "DeviceValueWizardInfo_External.xml";
    public const string XML_FILENAME_INTERNAL = "DeviceValueWizardInfo_Internal.xml";
    public const string XML_FILENAME_SETUP    = "DeviceValueWizardInfo_Setup.xml"; 

    /// <summary>
    /// Relative paths with backslash separators, one for each module array or slot file.
    /// </summary>
    public static string[] ModuleCodeFiles =
    {
      @"Modules\JX2\JX2-ModuleArray.xml",
      @"Modules\JX3\JX3-ModuleArray.xml",
      @"Modules\JX6\JX6-SBModuleArray.xml",
      @"Modules\JX6\JX6-SubModuleSlots.xml"
    };
  }
}
