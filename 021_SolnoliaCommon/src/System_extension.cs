/*
 * Reads feature and diagnostic switches from registry values and from an optional XML file beside
 * the assembly, and parses and rebuilds command lines as ordered option/value pairs. Most nested
 * classes of SpecialOptions read values under one registry key through RegistryHelper, and two
 * shared helpers turn the words yes/enabled or no/disabled into booleans. Properties re-read the
 * registry on every access, while static readonly fields are read once, when their class is first
 * used. The SpecialOptions static constructor reads Eval.LogLevel and, unless it is Off, starts a
 * trace log file in the temp folder. CommandLineArguments keeps options in insertion order, allows
 * duplicates and quotes empty or spaced values on Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Xml;

namespace Solnolia.Common
{
   public class SpecialOptions
   {
      public static readonly bool UNIT_TEST_ENV = false;
      public static readonly bool UNIT_TEST_DIAGNOSTICS;

      /// <summary>
      /// Runs before the first use of any SpecialOptions static member, including the private
      /// helpers that the nested classes call, so logging starts as soon as one of them reads an
      /// option. Reading Eval.LogLevel here also initializes Eval and its readonly fields. The
      /// catch-all keeps any failure (temp path, file lock, registry) from becoming a
      /// TypeInitializationException that would make every option unreadable, and tracing then
      /// stays off.
      /// </summary>
      static SpecialOptions()
      {
         try
         {
            if (SpecialOptions.Eval.LogLevel != System.Diagnostics.SourceLevels.Off)
            {
               string logFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "JetSym.log");

               // Opened with append set to false, so each run truncates the previous log and
               // starts with this header. The writer is disposed before the trace listener below
               // opens the same path, so the two never hold the file at once.
               using (System.IO.StreamWriter sw = new System.IO.StreamWriter(logFile, false))
               {
                  sw.WriteLine("==================== JetSym Log File ====================");
                  sw.WriteLine("JetSym:    {0}", "6.1.1.11993");
                  sw.WriteLine("Platform:  {0}", System.Runtime.InteropServices.RuntimeInformation.OSDescription);
                  sw.WriteLine("Date:      {0}", System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
                  sw.WriteLine("---------------------------------------------------------");
               }

               // The filter passes only events at or above the configured level. For example,
               // LogLevel Warning lets TraceWarning and TraceError through but drops the
               // TraceInformation call below.
               System.Diagnostics.EventTypeFilter filter = new System.Diagnostics.EventTypeFilter(SpecialOptions.Eval.LogLevel);
               System.Diagnostics.TextWriterTraceListener filedebuglistener = new System.Diagnostics.TextWriterTraceListener(logFile);
               filedebuglistener.Filter = filter;

               // AutoFlush writes every trace line to disk at once, so the log keeps what was
               // written if the process ends abruptly.
               System.Diagnostics.Trace.AutoFlush = true;
               System.Diagnostics.Trace.Listeners.Add(filedebuglistener);

               System.Diagnostics.Trace.TraceInformation("AppliedDPI: " + Solnolia.Common.RegistryHelper.GetAppliedDpi().ToString());
            }
         }
         catch { }
      }

      private const string OPTION_NO = "no";
      private const string OPTION_YES = "yes";
      private const string OPTION_ENABLED = "enabled";
      private const string OPTION_DISABLED = "disabled";

      /// <summary>
      /// A missing value defaults to "no", so an unset option is off. The value is lower-cased
      /// first, so "Yes" or "ENABLED" also count as on, while any other text, such as "true" or
      /// "1", counts as off.
      /// </summary>
      private static bool IsOptionEnabled(string regKey, string option)
      {
         string optionValue = RegistryHelper.GetTypedValue<string>(regKey, option, OPTION_NO).ToLowerInvariant();
         return optionValue.Equals(OPTION_YES) || optionValue.Equals(OPTION_ENABLED);
      }

      /// <summary>
      /// Mirror of IsOptionEnabled: the default is "yes", so an unset option is not disabled, and
      /// only "no" or "disabled", in any letter case, return true. Text that matches none of the
      /// four words, e.g. "maybe", is neither enabled nor disabled.
      /// </summary>
      private static bool IsOptionDisabled(string regKey, string option)
      {
         string optionValue = RegistryHelper.GetTypedValue<string>(regKey, option, OPTION_YES).ToLowerInvariant();
         return optionValue.Equals(OPTION_NO) || optionValue.Equals(OPTION_DISABLED);
      }

      private static readonly bool IsDebugMode = false;

      public static void Test_UICulture_ZhCn()
      {
         System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("Zh-Cn");
      }

      public class BetaSwitches
      {
         private const string ConfigFileName = "BetaSwitches.xml";
         /// <summary>
         /// Stays null when the file is missing or fails to load; every reader below checks for
         /// null and then returns its default.
         /// </summary>
         private static readonly System.Xml.XmlDocument xmlDoc;

         /// <summary>
         /// Looks for the XML file in the folder of the executing assembly, not the working
         /// directory, and loads it once with comments stripped. Any exception is swallowed, so the
         /// switches then read as absent.
         /// </summary>
         static BetaSwitches()
         {
            try
            {
               System.IO.FileInfo exeinfo = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
               System.IO.FileInfo configinfo = new System.IO.FileInfo(System.IO.Path.Combine(exeinfo.DirectoryName, ConfigFileName));

               if (configinfo.Exists)
               {
                  xmlDoc = Solnolia.Common.DataTypes.Serialization.XmlUtilities.LoadXmlWithoutComments(configinfo.FullName);
               }
            }
            catch { }
         }

         /// <summary>
         /// The name is appended to an XPath under the root element, so it may be a nested path
         /// such as "Group/Item". Only the exact text "true" enables: "True" or " true" read as
         /// false, and an invalid XPath is caught and gives false.
         /// </summary>
         public static bool IsEnabled(string name)
         {
            bool _value = false;

            if (xmlDoc != null)
            {
               try
               {
                  XmlNode node = xmlDoc.SelectSingleNode("/JetSymBetaSwitches/" + name);
                  _value = node != null && node.InnerText.Equals("true");
               }
               catch { }
            }

            return _value;
         }

         public static string GetString(string name)
         {
            return GetString(name, null);
         }

         /// <summary>
         /// Returns the text of the first matching node, which may be an empty string when the
         /// element exists but is empty. The default is used only when no node matches or the
         /// lookup throws.
         /// </summary>
         public static string GetString(string name, string defaultValue)
         {
            string _value = defaultValue;

            if (xmlDoc != null)
            {
               try
               {
                  XmlNode node = xmlDoc.SelectSingleNode("/JetSymBetaSwitches/" + name);
                  if (node != null)
                  {
                     _value = node.InnerText;
                  }
               }
               catch { }
            }

            return _value;
         }

         /// <summary>
         /// Collects the text of every matching node in document order and skips nodes with empty
         /// text. Returns an empty list, not null, when the file is absent or the query fails; a
         /// failure partway keeps the items gathered so far.
         /// </summary>
         public static List<string> GetItems(string xpath)
         {
            List<string> _items = new List<string>();
            if (xmlDoc != null)
            {
               try
               {
                  XmlNodeList config_params = xmlDoc.SelectNodes("/JetSymBetaSwitches/" + xpath);

                  foreach (System.Xml.XmlNode config_param in config_params)
                  {
                     if (!string.IsNullOrEmpty(config_param.InnerText))
                     {
                        _items.Add(config_param.InnerText);
                     }
                  }
               }
               catch { }
            }

            return _items;
         }
      }

      public class DeviceManager
      {
         private static bool IsOptionEnabled(string option)
         {
            return SpecialOptions.IsOptionEnabled("DeviceManager", option);
         }

         private static bool IsOptionDisabled(string option)
         {
            return SpecialOptions.IsOptionDisabled("DeviceManager", option);
         }

         /// <summary>
         /// Read from the registry on every access, so a change takes effect without a restart.
         /// </summary>
         public static bool DriveSimulation
         {
            get { return IsOptionEnabled("DriveSimulation"); }
         }
      }

      public class DebugX
      {
         private static string GetValue(string option)
         {
            return RegistryHelper.GetTypedValue<string>("DebugX", option, null);
         }

         private static bool IsOptionEnabled(string option)
         {
            return SpecialOptions.IsOptionEnabled("DebugX", option);
         }

         private static bool IsOptionDisabled(string option)
         {
            return SpecialOptions.IsOptionDisabled("DebugX", option);
         }

         public static bool AxisAddressCheck
         {
            get { return IsOptionEnabled("AxisAddressCheck"); }
         }

         public static bool HardwareConfigFiles
         {
            get { return IsOptionEnabled("HardwareConfigFiles"); }
         }
      }

      public class Eval
      {
         private static string GetValue(string option)
         {
            return RegistryHelper.GetTypedValue<string>("Eval", option, null);
         }

         private static bool IsOptionEnabled(string option)
         {
            return SpecialOptions.IsOptionEnabled("Eval", option);
         }

         private static bool IsOptionDisabled(string option)
         {
            return SpecialOptions.IsOptionDisabled("Eval", option);
         }

         /// <summary>
         /// Parsed case-insensitively into SourceLevels, e.g. "warning" gives Warning and "all"
         /// gives All. An empty value, unknown word or parse error yields Off, and with Off the
         /// static constructor creates no log file.
         /// </summary>
         public static System.Diagnostics.SourceLevels LogLevel
         {
            get
            {
               System.Diagnostics.SourceLevels logLevel = System.Diagnostics.SourceLevels.Off;
               try
               {
                  string logLevelText = GetValue("LogLevel");
                  if (!string.IsNullOrEmpty(logLevelText))
                  {
                     logLevel = (System.Diagnostics.SourceLevels)Enum.Parse(typeof(System.Diagnostics.SourceLevels), logLevelText, true);
                  }
               }
               catch (Exception)
               {
                  logLevel = System.Diagnostics.SourceLevels.Off;
               }
               return logLevel;
            }
         }

         /// <summary>
         /// Unlike the properties around it, the readonly fields in Eval are read once, on first
         /// use of Eval, which may happen in the SpecialOptions static constructor. Later registry
         /// changes are not seen until the process restarts.
         /// </summary>
         public static readonly bool LoggerDebugExtensions = IsOptionEnabled("Logger.DebugExtensions");

         public static bool IgnoreEmbeddedEsi
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "IgnoreEmbeddedEsi"); }
         }

         public static bool DisableESICrc32Validation
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "DisableESICrc32Validation"); }
         }

         public static bool WriteConfigHW
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "WriteConfigHW"); }
         }

         public static bool SaveCodeGenXml
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "SaveCodeGenXml"); }
         }

         /// <summary>
         /// True only when the value is explicitly "no" or "disabled"; an unset value gives false.
         /// </summary>
         public static bool FtpDotNetDisabled
         {
            get { return IsOptionDisabled("FtpDN"); }
         }

         public static bool FtpDotNetLogging
         {
            get { return IsOptionEnabled("FtpDN.Logging"); }
         }

         public static bool ModConfigModuleSections
         {
            get { return IsOptionEnabled("ModConfig.ModuleSections"); }
         }

         public static bool ModConfigRegisterInfo
         {
            get { return IsOptionEnabled("ModConfig.RegisterInfo"); }
         }

         public static bool ResidentTasks
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "ResidentTasks"); }
         }

         public static bool DisableLibraryCheck
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "DisableLibraryCheck"); }
         }

         public static bool SysConfigIncludeParameterSets
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "SysConfig.IncludeParameterSets"); }
         }

         /// <summary>
         /// Inverted disable check: true when the value is unset or set to anything other than "no"
         /// or "disabled", so this is on by default.
         /// </summary>
         public static bool SimulationAxisAsDevice
         {
            get { return !SpecialOptions.IsOptionDisabled("Eval", "SysConfig.SimulationAxisAsDevice"); }
         }

         public static bool SysConfigAllHardware
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "SysConfig.AllHardware"); }
         }

         public static bool SysConfigAllControllers
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "SysConfig.AllControllers"); }
         }

         public static bool SysConfigListMdpModules
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "SysConfig.ListMdpModules"); }
         }

         public static bool OsUpdateBeta
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "OsUpdate.Beta"); }
         }

         public static bool TraceJetIpScan
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "TraceJetIpScan"); }
         }

         public static bool GnnConfigurationEnabled
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "GnnConfiguration"); }
         }

         public static bool ExtendedTestDialog
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "ExtendedTestDialog"); }
         }

         public static readonly bool ModularApplicationKitUnlimited = IsOptionEnabled("ModularApplicationKitUnlimited");

         public static readonly bool AddModuleView = IsOptionEnabled("AddModuleView");

         public static readonly bool RASClientLogEnabled = IsOptionEnabled("RASClientLogEnabled");

         public static bool ModuleCodeGeneration
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "ModuleCodeGeneration"); }
         }

         public static bool IsJetStxSoftEnabled
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "JetStxSoft"); }
         }

         public static bool IsJetStxExtEnabled
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "JetStxExt"); }
         }

         public static bool IsStructArrayVisibleJX3COM
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "StructArrayJX3COM"); }
         }

         public static bool IsOPCUAServerContextMenuEnabled 
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "OPCUAServer.ContextMenu"); }
         }

         public static bool IsLicensingEnabled
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "Licensing"); }
         }

         public static bool DebugSortSystembusAxes
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "Debug.SortSystembusAxes"); }
         }

         public static bool ShowVirtualSetupConfigFiles
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "VirtualSetup.ShowConfigFiles"); }
         }

         public static bool HardwareManagerDebugMode
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "HardwareManager.DebugMode"); }
         }

         public static bool TraceRpcErrors
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "TraceRpcErrors"); }
         }

         /// <summary>
         /// Integer value, with 0 when the value is not set.
         /// </summary>
         public static int TraceSlowRpc
         {
            get { return RegistryHelper.GetTypedValue<int>("Eval", "TraceSlowRpc", 0); }
         }

         public static bool GenerateDevicesConstArrays
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "GenerateDevicesConstArrays"); }
         }

         public static bool EnableSTXFC
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "STXFC"); }
         }

         public static bool ExtendedEoESettings
         {
            get { return IsOptionEnabled("EoE.ExtendedSettings"); }
         }

         public static bool ExtendedCheckMC
         {
            get { return IsOptionEnabled("ExtendedCheck.MC"); }
         }

         public static bool ContextMenuAutoIP
         {
            get { return IsOptionEnabled("ContextMenu.AutoIP"); }
         }

         public static bool AddModuleDialogCount
         {
            get { return IsOptionEnabled("AddModuleDialog.Count"); }
         }

         public static bool OPCUACustomNodesInclude
         {
            get { return SpecialOptions.IsOptionEnabled("Eval", "OPCUACustomNodeInclude"); }
         }

         /// <summary>
         /// On by default; only an explicit "no" or "disabled" turns it off.
         /// </summary>
         public static bool ManagedDebugWindow
         {
            get { return !IsOptionDisabled("ManagedDebugWindow"); }
         }

         public static bool ActivateManagedDebugWindowSettings
         {
            get { return IsOptionEnabled("ActivateManagedDebugWindowSettings"); }
         }

         /// <summary>
         /// On by default; only an explicit "no" or "disabled" turns it off.
         /// </summary>
         public static bool DXMotionSetup
         {
            get { return !IsOptionDisabled("DXMotionSetup"); }
         }

         public static bool ShowOSVersion3
         {
            get { return IsOptionEnabled("ShowOSVersion3"); }
         }

         public static bool HardwareToEditorDrop
         {
            get { return IsOptionEnabled("HardwareToEditorDrop"); }
         }

         public static bool SilenceMCXBarking
         {
            get { return IsOptionEnabled("SilenceMCXBarking"); }
         }
      }

      public class Motion
      {
         private static bool IsOptionEnabled(string option)
         {
            return SpecialOptions.IsOptionEnabled("Motion", option);
         }

         private static bool IsOptionDisabled(string option)
         {
            return SpecialOptions.IsOptionDisabled("Motion", option);
         }

         public class Eval
         {
            private static bool IsOptionEnabled(string option)
            {
               return SpecialOptions.IsOptionEnabled(@"Motion\Eval", option);
            }

            private static bool IsOptionDisabled(string option)
            {
               return SpecialOptions.IsOptionDisabled(@"Motion\Eval", option);
            }

            /// <summary>
            /// All Motion.Eval fields are read once, when this nested class is first used. This one
            /// is true unless the value is explicitly "no" or "disabled".
            /// </summary>
            public static readonly bool MC_JX6SBI_Limit_Enabled = !IsOptionDisabled("MC_JX6SBI_Limit");

            public static readonly bool NewConsistencyCheckDialogs = IsOptionEnabled("NewConsistencyCheckDialogs");

            public static readonly bool TestJM300 = IsOptionEnabled("TestJM300");

            public static readonly bool MotionSetupRpcTest = IsOptionEnabled("MotionSetupRpcTest");

            public static readonly bool MotionSetupDisableRpc = IsOptionEnabled("MotionSetupDisableRpc");

            public static readonly bool MotionSetupDeveloperMode = IsOptionEnabled("MotionSetupDeveloperMode");

            public static readonly bool MotionSetupExtendedStatus = IsOptionEnabled("MotionSetupExtendedStatus");

            public static readonly bool TorqueCheckEnabled = IsOptionEnabled("TorqueCheckEnabled");

            public static readonly bool CodeGenUseControllerIPforRpc = IsOptionEnabled("UseControllerIP");

            public static readonly bool TraceUpdateLoop = IsOptionEnabled("TraceUpdateLoop");

            public static readonly bool TraceSetupCommandExecution = IsOptionEnabled("TraceSetupCommandExecution");

            public static readonly bool CheckBufferedMode = IsOptionEnabled("CheckBufferedMode");

            public static readonly bool TestMotionControlXml = IsOptionEnabled("TestMotionControlXml");

            public static readonly string JMxxxx = RegistryHelper.GetTypedValue<string>(@"Motion\Eval", "JMxxxx", "");

            public static readonly bool TestDiagnosticsLink = IsOptionEnabled("TestDiagnosticsLink");

            public static readonly bool TestDotNetInterop = IsOptionEnabled("TestDotNetInterop");

            public static readonly bool KinematicDelta2D = IsOptionEnabled("Kinematic.Delta2D");

            public static readonly bool DriveSpecificLimits = IsOptionEnabled("TestDriveSpecificLimits");

            public static readonly string MiniOsciConfig = RegistryHelper.GetTypedValue<string>(@"Motion\Eval", "MiniOsciConfig", "");

            public static readonly bool TestAbsEcnOverflowHandler = IsOptionEnabled("TestAbsEcnOverflowHandler");

            public static readonly bool MotionSetupRpcUpdate = IsOptionEnabled("MotionSetupRpcUpdate");

            public static readonly bool TestEnableAllAxes = IsOptionEnabled("Test.EnableAllAxes");

            public static readonly bool DisableOptimizedJsUpdate = IsOptionEnabled("DisableOptimizedJsUpdate");

            public static readonly bool TestMotionSetupContextMenuSTX = IsOptionEnabled("Test.MotionSetupContextMenuSTX");

            public static readonly bool DisableAutoScaleModeFont = IsOptionEnabled("DisableAutoScaleModeFont");


            // MCX3

            public static readonly bool Mcx3LoggerDebugMode = IsOptionEnabled("Mcx3.LoggerDebugMode");

            public static readonly bool Mcx3MotionSetupWPF = IsOptionEnabled("Mcx3.MotionSetupWPF");

            public static readonly bool Mcx3ExtKinematics = IsOptionEnabled("Mcx3.ExtKinematics");

            public static readonly string Mcx3CamDiskEditorPath = RegistryHelper.GetTypedValue<string>("Motion\\Eval", "Mcx3.CamDiskEditorPath", "");

            /// <summary>
            /// Depends on Mcx3CamDiskEditorPath above. Static field initializers run in textual
            /// order, so if this line were moved above the path it would see null and always yield
            /// false. It is also false when the path is set but no file exists there at startup.
            /// </summary>
            public static readonly bool Mcx3CamDiskEditorAvailable = !string.IsNullOrEmpty(Mcx3CamDiskEditorPath) && System.IO.File.Exists(Mcx3CamDiskEditorPath);

            public static readonly bool Mcx3TimingDrum = IsOptionEnabled("Mcx3.TimingDrum");

            public static readonly bool Mcx3SyncOsci = IsOptionEnabled("Mcx3.SyncOsci");

            public static readonly bool Mcx3DeleteParamFilesOnController = IsOptionEnabled("Mcx3.DeleteParamFilesOnController");

         }

         /// <summary>
         /// Unlike the readonly switches, this value is read on every get and written to the
         /// registry on set, so it persists across runs. The default applies only while nothing has
         /// been stored.
         /// </summary>
         public static int MotionTypeFavorite
         {
            get { return RegistryHelper.GetTypedValue<int>("Motion", "MotionTypeFavorite", 2001); }
            set { RegistryHelper.SetValue("Motion", "MotionTypeFavorite", value); }
         }

         /// <summary>
         /// True only when the value is explicitly "no" or "disabled"; an unset value leaves this
         /// false.
         /// </summary>
         public static readonly bool ConfigCheck_CAN_MCSlaveXDisabled = IsOptionDisabled("ConfigCheck.CAN.MCSlaveX");

         public static readonly bool ConfigCheck_CAN_LimitDisabled = IsOptionDisabled("ConfigCheck.CAN.Limit");

         /// <summary>
         /// Reading Mcx3TimingDrum makes Motion.Eval initialize first if it has not yet, so either
         /// registry switch turns this on.
         /// </summary>
         public static readonly bool TimingDrumSupported = IsOptionEnabled("TimingDrumSupported") || SpecialOptions.Motion.Eval.Mcx3TimingDrum;
      }

      public class CompareAndDownload
      {
         /// <summary>
         /// Prefixes the option so all these switches are values under the Eval key, e.g. "Upload"
         /// reads the value named "CompareAndDownload.Upload".
         /// </summary>
         private static bool IsOptionEnabled(string option)
         {
            return SpecialOptions.IsOptionEnabled("Eval", "CompareAndDownload." + option);
         }

         private static bool IsOptionDisabled(string option)
         {
            return SpecialOptions.IsOptionDisabled("Eval", "CompareAndDownload." + option);
         }

         /// <summary>
         /// IsDebugMode is a readonly field initialized to false, so in the shown code the result
         /// depends only on the registry value.
         /// </summary>
         public static bool PerformXmlSchemaValidation
         {
            get { return IsOptionEnabled("XmlSchemaValidation") || IsDebugMode; }
         }

         public static bool CheckParameterFileFormat
         {
            get { return IsOptionEnabled("CheckParameterFileFormat") || IsDebugMode; }
         }

         public static bool IsUploadEnabled()
         {
            return IsOptionEnabled("Upload");
         }

         public static bool IsRestoreEnabled()
         {
            return IsOptionEnabled("Restore");
         }

         /// <summary>
         /// True only when the value is explicitly "no" or "disabled".
         /// </summary>
         public static bool IsMultiFileTransferDisabled()
         {
            return IsOptionDisabled("MultiFileTransfer");
         }

         public static bool ShowCompareExceptions()
         {
            return IsOptionEnabled("ShowCompareExceptions");
         }

         public static bool DeleteParamFilesOnController
         {
            get { return IsOptionEnabled("DeleteParamFilesOnController") || SpecialOptions.Motion.Eval.Mcx3DeleteParamFilesOnController; }
         }
      }

      public class BusNodeManager
      {
         private static bool IsOptionEnabled(string option)
         {
            return SpecialOptions.IsOptionEnabled("BusNodeManager", option);
         }

         public static bool DragAndDrop
         {
            get { return IsOptionEnabled("DragAndDrop"); }
         }
      }

      public class LoggerSettings
      {
         /// <summary>
         /// Per-user file under the local application data folder; it is read only once, in the
         /// static constructor.
         /// </summary>
         private static readonly string LoggerSettingsFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"Solnolia\JetSym\LoggerSettings.xml");

         /// <summary>
         /// Assigns black-on-white defaults first, so the get-only properties hold valid colors
         /// even when the file is missing or parsing throws. A failure partway keeps the colors
         /// already read and the defaults for the rest, and the exception goes only to the console.
         /// </summary>
         static LoggerSettings()
         {
            ErrorForeColor = System.Drawing.Color.Black;
            ErrorBackColor = System.Drawing.Color.White;
            WarningForeColor = System.Drawing.Color.Black;
            WarningBackColor = System.Drawing.Color.White;
            InfoForeColor = System.Drawing.Color.Black;
            InfoBackColor = System.Drawing.Color.White;

            try
            {
               if (System.IO.File.Exists(LoggerSettingsFile))
               {
                  System.IO.FileInfo fileInfo = new System.IO.FileInfo(LoggerSettingsFile);
                  var _xmlDocument = Solnolia.Common.DataTypes.Serialization.XmlUtilities.LoadXmlWithoutComments(fileInfo.Directory, fileInfo.Name);

                  ErrorForeColor = ReadColor(_xmlDocument, "//Error/@forecolor", System.Drawing.Color.Black);
                  ErrorBackColor = ReadColor(_xmlDocument, "//Error/@backcolor", System.Drawing.Color.White);
                  WarningForeColor = ReadColor(_xmlDocument, "//Warning/@forecolor", System.Drawing.Color.Black);
                  WarningBackColor = ReadColor(_xmlDocument, "//Warning/@backcolor", System.Drawing.Color.White);
                  InfoForeColor = ReadColor(_xmlDocument, "//Info/@forecolor", System.Drawing.Color.Black);
                  InfoBackColor = ReadColor(_xmlDocument, "//Info/@backcolor", System.Drawing.Color.White);
               }
            }
            catch (Exception ex)
            {
               System.Console.WriteLine(ex);
            }
         }

         /// <summary>
         /// Drops the first two characters as a prefix and parses the rest as hexadecimal ARGB,
         /// e.g. "0xFFFF0000" becomes "FFFF0000", the int -65536, which is opaque red. A missing
         /// attribute returns the default, while text shorter than two characters or non-hex text
         /// throws to the caller.
         /// </summary>
         private static System.Drawing.Color ReadColor(System.Xml.XmlNode xmlNode, string xpath, System.Drawing.Color defaultColor)
         {
            string colorString = Solnolia.Common.DataTypes.Serialization.XmlUtilities.GetValue<string>(xmlNode, xpath, string.Empty);
            if (string.IsNullOrEmpty(colorString))
            {
               return defaultColor;
            }
            else
            {
               return System.Drawing.Color.FromArgb(int.Parse(colorString.Substring(2), System.Globalization.NumberStyles.HexNumber));
            }
         }

         /// <summary>
         /// Checks the disk on every access, so the result can change after the colors were loaded.
         /// </summary>
         public static bool Exists
         {
            get
            {
               return System.IO.File.Exists(LoggerSettingsFile);
            }
         }

         public static System.Drawing.Color ErrorForeColor { get; }
         public static System.Drawing.Color ErrorBackColor { get; }

         public static System.Drawing.Color WarningForeColor { get; }
         public static System.Drawing.Color WarningBackColor { get; }

         public static System.Drawing.Color InfoForeColor { get; }
         public static System.Drawing.Color InfoBackColor { get; }
      }

      public class ModularApplicationKit
      {
         public static double GetOptionValue(string option)
         {
            // Returns NaN when no value is stored; callers must test with double.IsNaN, since NaN
            // compares unequal to every value, itself included.
            return RegistryHelper.GetTypedValue<double>("ModularApplicationKit", option, Double.NaN);
         }

         /// <summary>
         /// Writes to the registry immediately, and a later GetOptionValue reads the stored value
         /// back.
         /// </summary>
         public static void SetOptionValue(string option, double value)
         {
            RegistryHelper.SetValue("ModularApplicationKit", option, value);
         }
      }

      /// <summary>
      /// MCX evaluation switches under "Motion\Eval" ("yes" enables); read once at type
      /// initialization.
      /// </summary>
      public class McxEvalSettings
      {
         /// <summary>
         /// Calls the private two-argument helper of the enclosing SpecialOptions, which nested
         /// classes may access; "enabled" also counts as on, in any letter case.
         /// </summary>
         public static readonly bool McxCommunicationCheck = IsOptionEnabled(@"Motion\Eval", "McxCommunicationCheck");

         public static readonly bool McxDeltaKinematics = IsOptionEnabled(@"Motion\Eval", "McxDeltaKinematics");

         public static readonly bool McxMode = IsOptionEnabled(@"Motion\Eval", "McxMode");

         public static readonly bool McxOsci = IsOptionEnabled(@"Motion\Eval", "McxOsci");
      }
   }

   public class CommandLineArguments
   {
      /// <summary>
      /// Ordered pairs whose option names are stored without the leading '-'. Duplicates are kept,
      /// and values are stored already quoted where Add wrapped them.
      /// </summary>
      private readonly List<KeyValuePair<string, string>> _argList;

      /// <summary>
      /// Reads argv strictly as option/value pairs, stepping by two. For example, {"-file","a
      /// b.txt","-v"} stores file as "\"a b.txt\"" and v as "\"\"", since the last option has no
      /// value. A flag without a value shifts the pairing: {"-v","-x","1"} takes "-x" as the value
      /// of v and then throws on "1".
      /// </summary>
      public static CommandLineArguments Parse(string[] argv)
      {
         CommandLineArguments args = new CommandLineArguments();

         for (int i = 0; i < argv.Length; i = i + 2)
         {
            var option = argv[i].Trim();
            var value = i < argv.Length - 1 ? argv[i + 1].Trim() : string.Empty;

            if (!option.StartsWith("-"))
            {
               // Rebuilds the whole command line, each argument followed by a space, for the
               // exception message only.
               var commandLine = argv.Aggregate(string.Empty, (current, arg) => current + arg + " ");

               throw new System.ArgumentException(string.Format("Option {0} must start with '-'. Command Line Args: '{1}'", option, commandLine));
            }


            // Add rejects an option that is just "-", whose name is empty, and one starting with
            // "--", whose name still begins with '-'. It also quotes empty or spaced values.
            args.Add(option.Substring(1), value);
         }

    

         return args;
      }

      /// <summary>
      /// An empty string counts as containing white space, so Add rejects empty option names and
      /// quotes empty values; null returns false.
      /// </summary>
      public static bool ContainsWhiteSpace(string s)
      {
         var containsWhiteSpace = false;

         if (s != null)
         {
            containsWhiteSpace = s.Length == 0;

            foreach (char c in s)
            {
               if (char.IsWhiteSpace(c))
               {
                  containsWhiteSpace = true;
                  break;
               }
            }
         }

         return containsWhiteSpace;
      }

      public CommandLineArguments()
      {
         _argList = new List<KeyValuePair<string, string>>();
      }

      public bool Exists(string option)
      {
         return _argList.Any(kvp => kvp.Key.Equals(option));
      }

      /// <summary>
      /// Keys compare case-sensitively, and the earliest added pair wins. The stored text goes
      /// through Convert.ChangeType, so values saved by the bool and int overloads convert back,
      /// e.g. "True" back to true. A quoted value keeps its quotes, so converting "\"\"" to int
      /// throws FormatException.
      /// </summary>
      public T GetFirstOrDefault<T>(string option, T defaultValue)
      {
         var list = _argList.Where(kvp => kvp.Key.Equals(option)).ToList();

         if (!list.Any())
         {
            return defaultValue;
         }
         else
         {
            return (T) System.Convert.ChangeType(list.ElementAt(0).Value, typeof (T));
         }
      }

      /// <summary>
      /// Lazy: the filter and the conversion run only when the result is enumerated, so a
      /// conversion error surfaces then, and pairs added after the call are included.
      /// </summary>
      public IEnumerable<T> GetAll<T>(string option)
      {
         return
            _argList.Where(kvp => kvp.Key.Equals(option))
               .Select(kvp => (T) System.Convert.ChangeType(kvp.Value, typeof (T)));
      }

      /// <summary>
      /// Stores the text "True" or "False", which GetFirstOrDefault&lt;bool&gt; parses back.
      /// </summary>
      public void Add(string option, bool value)
      {
         Add(option, System.Convert.ToString(value));
      }

      public void Add(string option, int value)
      {
         Add(option, System.Convert.ToString(value));
      }
      /// <summary>
      /// Validates before storing: null, empty or spaced names and names starting with '-' throw
      /// ArgumentException. A null value becomes empty, and empty or spaced values are wrapped in
      /// double quotes, e.g. "a b" is stored as "\"a b\"", so ToString emits it as one argument.
      /// </summary>
      public void Add(string option, string value)
      {
         if (string.IsNullOrEmpty(option) || ContainsWhiteSpace(option))
         {
            throw new System.ArgumentException(string.Format("Option '{0}' must not be null or contain white spaces.", option));
         }

         if (option.StartsWith("-"))
         {
            throw new System.ArgumentException("Option must not start with '-'");
         }

         value = value ?? string.Empty;
         if (string.IsNullOrEmpty(value) || ContainsWhiteSpace(value))
         {
            value = string.Format("\"{0}\"", value);
         }

         _argList.Add(new KeyValuePair<string, string>(option, value));
      }

      /// <summary>
      /// Emits "-key value " for each pair in insertion order, with a trailing space. For example,
      /// file stored as "\"a b.txt\"" gives -file "a b.txt" followed by a space.
      /// </summary>
      public override string ToString()
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();

         foreach (KeyValuePair<string, string> kvp in _argList)
         {
            sb.Append(string.Format("-{0} {1} ", kvp.Key, kvp.Value));
         }

         return sb.ToString();
      }
   }
}
