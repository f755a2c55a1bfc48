/*
 * Produces the configuration files for download to the controller and its network nodes, and
 * returns them as a list with duplicates removed. The caller enters through GetConfigFileInfos or
 * CreateConfigFileInfos, and both go through GenerateConfigFiles. That method first checks the
 * hardware configuration, then writes the OPC-UA and SNTP files, the publisher/subscriber XML
 * files, the ModConfig DA files, the motion files and finally NetConsistency.xml.
 * NetConsistency.xml stores CRCs of the files already produced, so it must be generated last.
 * Before each local file is overwritten, CreateBackupFile saves the previous copy. Each result is
 * wrapped in a ConfigFileInfo that holds the remote path, the target node, a download constraint
 * and a group. Problems are reported either through the MessagePublished event or through the
 * IssueHandler passed down by the caller.
 */
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using IHardwareConfiguration = Solnolia.Common.Hardware.IHardwareConfiguration;
using IController = Solnolia.Common.Hardware.IController;
using ProjectType = Solnolia.Common.Workspace.ProjectType;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor
{
   /// <summary>
   /// Builds the set of local configuration files and describes where each is downloaded;
   /// implements IDownloadFileProvider. The project context, the hardware manager client and the
   /// hardware configuration are captured in the constructor and used by every generation step.
   /// </summary>
   public class HardwareConfigFiles : IDownloadFileProvider
   {
      /// <summary>
      /// Raised with a status text before each generation phase and for each publication or
      /// subscription written; the percentage argument is always 0.
      /// </summary>
      public event ProgressChangedEventHandler ProgressChanged;

      /// <summary>
      /// Receives the hardware check results, bus node validation errors and CRC failures directly,
      /// whichever issue handler the caller supplied.
      /// </summary>
      public event MessageEventHandler MessagePublished;

      /// <summary>
      /// Sink for per-file warnings and errors. GetConfigFileInfos forwards them to
      /// MessagePublished, while CreateConfigFileInfos collects them in a list.
      /// </summary>
      private delegate void IssueHandler(Message msg);

      /// <summary>
      /// The {0} placeholder in these templates is filled by CreateFileName with "_" plus the bus
      /// node name, or with nothing for the main controller; for example, "Publisher{0}.pub"
      /// becomes "Publisher_Axis1.pub" or "Publisher.pub".
      /// </summary>
      public const string TplModConfig = "ModConfig{0}.da"       ;
      public const string TplPublisher = "Publisher{0}.pub"      ;
      public const string TplSubscriber = "Subscriber{0}.sub"     ;
      public const string TplEtherNetIpAdapter = "EtherNetIpAdapter{0}.xml";
      public const string TplProfinetDevice = "ProfinetDevice{0}.xml";

      /// <summary>
      /// Fixed file names without a placeholder, so every node that receives one of them gets the
      /// same name.
      /// </summary>
      public const string NetConsistency = "NetConsistency.xml" ;
      public const string MC = "MC.ini" ;
      public const string MCSetup = "MCSetup.ini";
      public const string ConfigENI = "ConfigENI.xml";

      /// <summary>
      /// Names of the files written into the OPC-UA remote directory by the OPC-UA branch of
      /// GenerateConfigFiles.
      /// </summary>
      public const string OPCUASettings = "settings.ini"         ;
      public const string OPCUARoles = "roles.ini"            ;
      public const string OPCUAPasswd = "passwd"            ;
      public const string OPCUAGroup = "group"             ;

      /// <summary>
      /// Remote directories on the target; CreateRemotePath combines them with a file name and
      /// converts backslashes to forward slashes.
      /// </summary>
      public const string RemoteDirMotion= "/Motion"           ;
      public const string RemoteDirSysConfig= "/SysConfig"        ;
      public const string RemoteDirJetSync= "/SysConfig/JetSync"   ;
      public const string RemoteDirEthernetIp= "/SysConfig/EtherNetIp" ;
      public const string RemoteDirProfinet= "/SysConfig/Profinet"  ;
      public const string RemoteDirEtherCAT= "/SysConfig/JX4"       ;
      public const string RemoteDirOPCUA= "/SysConfig/OPCUA"      ;
      /// <summary>
      /// Backup directory per node on the main controller, where {0:000} pads the GNN to three
      /// digits, so GNN 7 gives "/SysConfig/Backup/NetNode007".
      /// </summary>
      public const string TplRemoteDirBackup = "/SysConfig/Backup/NetNode{0:000}";
      public const string NTPSettings = "sntp.ini";
      public const string RemoteDirSntp = "/SysConfig/NTP";

      /// <summary>
      /// Source of the publisher/subscriber communications, the hardware trees and format string
      /// generation.
      /// </summary>
      private readonly HardwareManagerClient _hwmClient;
      /// <summary>
      /// Concrete hardware configuration taken from the project context; the cast in the
      /// constructor throws if the context holds another IHardwareConfiguration implementation.
      /// </summary>
      private readonly HardwareConfiguration _hardwareConfig;
      private readonly IProjectContext _projectContext;

      /// <summary>
      /// When true, WriteDAModuleSection surrounds each module's block in the DA file with dashed
      /// comment lines that carry the section name.
      /// </summary>
      private bool MOD_CONFIG_MODULE_SECTIONS
      {
         get { return SpecialOptions.Eval.ModConfigModuleSections; }
      }

      /// <summary>
      /// When true, WriteDALine appends the register name as a comment after the "RS" line, aligned
      /// at column 30.
      /// </summary>
      private bool MOD_CONFIG_REG_INFO
      {
         get { return SpecialOptions.Eval.ModConfigRegisterInfo; }
      }

      /// <summary>
      /// Valid range of GNNs; each bus node whose BusNodeID lies outside it gets an InvalidGNN
      /// error in GenerateConfigFiles.
      /// </summary>
      private static readonly ValueRange RangeGNN = ConfigBuilder.GnnRange;

      /// <summary>
      /// The main controller has GNN 0, and a null node is treated like it; both get the bare
      /// template name, so the main controller's files carry no suffix.
      /// </summary>
      public static string CreateFileName(string tplFileName, IBusNode busNode)
      {
         string busNodeName;

         if (busNode == null || busNode.BusNodeID == 0)
            busNodeName = string.Empty;
         else
            busNodeName = busNode.Name;

         return CreateFileName(tplFileName, busNodeName);
      }

      /// <summary>
      /// Example: tplFileName "ModConfig{0}.da" with busNodeName "Axis1" gives
      /// "ModConfig_Axis1.da", and an empty or null name gives "ModConfig.da".
      /// </summary>
      public static string CreateFileName(string tplFileName, string busNodeName)
      {
         string name;

         if (string.IsNullOrEmpty(busNodeName))
            name = string.Empty;
         else
            name = "_" + busNodeName;

         return string.Format(tplFileName, name);
      }

      /// <summary>
      /// The remote name never includes the node suffix, because each node receives its file under
      /// the plain name; only the local copy in the output directory is made unique per node.
      /// </summary>
      public static string CreateRemotePath(string directory, string tplFileName)
      {
         string fileName = CreateFileName(tplFileName, string.Empty);
         // Path.Combine inserts the Windows separator, so "/SysConfig" and "ModConfig.da" give
         // "/SysConfig\ModConfig.da", and Replace turns this into "/SysConfig/ModConfig.da" for
         // the target.
         return Path.Combine(directory, fileName).Replace("\\", "/");
      }

      /// <summary>
      /// Builds the remote path of a node's copy of a file stored on the main controller; for
      /// example, GNN 3 with TplPublisher gives "/SysConfig/Backup/NetNode003/Publisher.pub".
      /// </summary>
      public static string CreateRemoteBackupPath(string tplFileName, int gnn)
      {
         string fileName = CreateFileName(tplFileName, string.Empty);
         return Path.Combine(string.Format(TplRemoteDirBackup, gnn), fileName).Replace("\\", "/");
      }

      public HardwareConfigFiles(IProjectContext projectContext, HardwareManagerClient hwmClient)
      {
         _projectContext = projectContext;
         _hwmClient = hwmClient;
         // Throws InvalidCastException if the project context supplies a hardware configuration of
         // another type.
         _hardwareConfig = (HardwareConfiguration)projectContext.HardwareConfig;
      }

      /// <summary>
      /// Called only while someone is subscribed; the ProgressChangedEventArgs carries the text as
      /// its user state.
      /// </summary>
      private void ReportProgress(string text)
      {
         if (ProgressChanged != null)
         {
            ProgressChangedEventArgs progress = new ProgressChangedEventArgs(0, text);
            ProgressChanged(this, progress);
         }
      }

      /// <summary>
      /// Sends the message straight to MessagePublished subscribers, whatever IssueHandler is
      /// active; with no subscriber the message is dropped.
      /// </summary>
      private void ReportIssue(Message msg)
      {
         if (this.MessagePublished != null)
            this.MessagePublished(msg);
      }

      /// <summary>
      /// Entry point for the normal download. It makes sure the project output directory exists,
      /// derives the OPC-UA settings file version from the configured controller OS version string,
      /// and sends every issue to MessagePublished.
      /// </summary>
      public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
      {
         DirectoryInfo targetDir = _projectContext.ProjectConfigOutputDir;

         // Files are written into this directory later, so it is created here if it does not exist
         // yet.
         if (!Directory.Exists(targetDir.FullName))
            Directory.CreateDirectory(targetDir.FullName);

         // Find version parameter Gnn 110 for selected control OS
         IController controller = _hardwareConfig.Controller;
         // Default OPC-UA file version. It stays 110 when the version string has no dot, when the
         // controller type is unknown, or when no version point lies at or below the OS.
         int nOPCUASettingsFileVersion = 110;
         // The version string is split at its first dot: the major part is everything before it,
         // the minor part is everything after it.
         int iIndex = _hardwareConfig.CData.Version.IndexOf(".", StringComparison.Ordinal);

         if (iIndex > -1)
         {
            string strMajor = _hardwareConfig.CData.Version.Substring(0, iIndex);
            string strMinor = _hardwareConfig.CData.Version.Substring(iIndex + 1);
            // Packs the version into one number, major * 100 + minor; "1.14" gives 114 and "1.4"
            // gives 104. VersionPoint.OS is compared against this number.
            int nOS = (Convert.ToInt32(strMajor) * 100) + Convert.ToInt32(strMinor);
            ControllerType ct = ControllerType.Get(controller.ControllerType.ID);

            if (ct != null)
            {
               // Scans the version points from the last one backwards and stops at the first with
               // OS <= nOS. A match whose OPCUAFileVersion is 0 falls back to 110, and the scan
               // stops in both cases.
               for (int i = ct.VersionPoints.Count - 1; i >= 0; i--)
               {
                  VersionPoint vp = ct.VersionPoints[i];

                  if (vp != null)
                  {
                     if (vp.OS <= nOS)
                     {
                        nOPCUASettingsFileVersion = vp.OPCUAFileVersion;

                        if (nOPCUASettingsFileVersion != 0)
                           break;
                        else
                           nOPCUASettingsFileVersion = 110;

                        break;
                     }
                  }
               }
            }
         }

         // Issues from file generation also go to MessagePublished here, through ReportIssue.
         return GenerateConfigFiles(targetDir, nOPCUASettingsFileVersion, (msg) => ReportIssue(msg));

      }

      /// <summary>
      /// Alternative entry point with a caller-chosen output directory and OPC-UA version.
      /// issueList must not be null, but its contents are not used: a new list is assigned through
      /// the ref parameter and collects the file generation issues, while the configuration checks
      /// still go to MessagePublished.
      /// </summary>
      public IEnumerable<DownloadFileInfo> CreateConfigFileInfos(DirectoryInfo targetDir, int nOPCUASettingsFileVersion, ref List<Message> issueList)
      {
         if (issueList == null)
            throw new ArgumentNullException("issueList");

         issueList = new List<Message>();

         return GenerateConfigFiles(targetDir, nOPCUASettingsFileVersion, issueList.Add);
      }

      /// <summary>
      /// Runs every generation step in a fixed order and returns the de-duplicated list. Validation
      /// results go to ReportIssue and per-file problems go to issueHandler. A failed file is left
      /// out of the list but does not stop the other steps.
      /// </summary>
      private IEnumerable<DownloadFileInfo> GenerateConfigFiles(DirectoryInfo targetDir, int nOPCUASettingsFileVersion, IssueHandler issueHandler)
      {
         List<ConfigFileInfo> configFiles = new List<ConfigFileInfo>();

         // A snapshot of the bus nodes taken once, so that the validation loop, the ModConfig loop
         // and the NetConsistency step all see the same list.
         List<IBusNode> busNodes = _hardwareConfig.BusNodes.ToList();
         IController controller = _hardwareConfig.Controller;

         try
         {
            // A failing check does not stop generation; its exception message is reported as an
            // error and the files are still built.
            var issues = HardwareConfigCheck.Check(_projectContext.ProjectName, _hardwareConfig).Issues;

            foreach (var issue in issues)
            {
               ReportIssue(new Message(MessageType.Error, issue));
            }
         }
         catch (Exception ex)
         {
            ReportIssue(new Message(MessageType.Error, ex.Message));
         }

         // Validates each bus node: Ethernet nodes need a non-zero IP, the connection type must be
         // JetCAN or Ethernet for file transfer, and the GNN must lie in RangeGNN. Violations are
         // reported, but the node is not skipped.
         foreach (IBusNode busNode in busNodes)
         {
            JetConnectionParam connectionParam = busNode.ConnectionParam;
            bool cptSupported = connectionParam is JetConnectionParam.JetCAN || connectionParam is JetConnectionParam.Ethernet;

            if (connectionParam is JetConnectionParam.Ethernet)
            {
               IPAddress ip = GetIP(busNode);

               if (ip == null || ip.ToString().Equals("0.0.0.0"))
               {
                  string strMsg = string.Format("{0}: {1}", busNode.Name, Properties.Resources.InvalidIP);
                  ReportIssue(new Message(MessageType.Error, strMsg));
               }
            }

            if (!cptSupported)
            {
               // For Jet-FWU (FileTransfer) a JetHWM-Connection is required
               // Check if the selected MainController for the current bus node has CPT support
               string strMsg = string.Format(Properties.Resources.ErrorFileTransferNotSupported, controller.Name, connectionParam.DisplayName);
               ReportIssue(new Message(MessageType.Error, strMsg));
            }

            // Check if the mainController and all slaves have the correct gnn
            if (!RangeGNN.IsInRange(busNode.BusNodeID))
            {
               string strMsg = string.Format("{0}: {1}", busNode.Name, Properties.Resources.InvalidGNN);
               ReportIssue(new Message(MessageType.Error, strMsg));
            }
         }

         // The OPC-UA files are built only when the main controller's XML data declares an OPC-UA
         // server and the configuration uses the server or the client.
         XmlControllerData mainControllerXmlData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(controller.ControllerType.ID, false);
         if (mainControllerXmlData != null && mainControllerXmlData.OPCUAServer)
         {
            if (_hardwareConfig.IsOpcuaServerInUse || _hardwareConfig.IsOpcuaClientInUse)
            {
               // Create OPC-UA settings ini file
               string strOPCUATargetDir = targetDir.FullName;
               // Fixed OPC-UA versions for two OS PCOM IDs: 101 maps to 110 and 102 maps to 115.
               // When the ID read from the controller is one of these keys, its value replaces the
               // one found through the version points.
               Dictionary<int,int> dictCmcOsToOpcuaVersion = new Dictionary<int, int> { { 101, 110 }, { 102, 115 } };
               int osOpcuaVersion = 0;

               // Check if CMC OS matches the OPC-UA Settings file version and update modify if required
               if (TestCommunication.GetOsVersion(_hardwareConfig.CData, null, out string sOsVersion, out int osPcomId)
                   && !string.IsNullOrEmpty(sOsVersion) && Version.TryParse(sOsVersion, out Version osVersion))
               {
                  // Same packing as in GetConfigFileInfos, but from the OS version reported by
                  // TestCommunication.GetOsVersion. For example, "1.15" parses to Major 1 and
                  // Minor 15, which gives 115.
                  int currentCMCOS = (osVersion.Major * 100) + osVersion.Minor;
                  ControllerType ct = ControllerType.Get(_hardwareConfig.CData.ControllerType.ID);

                  if (ct != null)
                  {
                     // Same backward scan as in GetConfigFileInfos, with the same fallback to 110
                     // when the matching point has version 0. osOpcuaVersion stays 0 when no point
                     // matches or the controller type is unknown.
                     for (int i = ct.VersionPoints.Count - 1; i >= 0; i--)
                     {
                        VersionPoint vp = ct.VersionPoints[i];

                        // Use the first version that is lower or equal to the current CMC OS 
                        if (vp != null)
                        {
                           if (vp.OS <= currentCMCOS)
                           {
                              osOpcuaVersion = vp.OPCUAFileVersion;

                              if (osOpcuaVersion != 0)
                                 break;
                              else
                                 osOpcuaVersion = 110;

                              break;
                           }
                        }
                     }
                  }

                  // Overwrite with fixed looked up values for JX3-CMC-XXX controllers
                  if (osPcomId != 0 && dictCmcOsToOpcuaVersion.TryGetValue(osPcomId, out int optionVersion))
                  {
                     osOpcuaVersion = optionVersion;
                  }

                  // When the OS-derived version differs from the one passed in, including the case
                  // where it stayed 0, a warning is issued and the OS-derived version is used for
                  // every OPC-UA file below.
                  if (osOpcuaVersion != nOPCUASettingsFileVersion)
                  {
                     // Issue warning if OPCUA option version was derived from connected and that it was more recent than the OPCUASettingsFileVersion version read from controller
                     Message msg = CreateIssue(MessageType.Warning, Properties.Resources.WarningOPCUASettingsOSVersionsDiffer, controller);
                     issueHandler(msg);
                     nOPCUASettingsFileVersion = osOpcuaVersion;
                  }
               }

               // Backups are always taken before the Create* helper overwrites the local file, so
               // the ConfigFileInfo can refer to the previous content.
               FileInfo settingsIniFile = new FileInfo(Path.Combine(strOPCUATargetDir, OPCUASettings));
               FileInfo backupfile = CreateBackupFile(settingsIniFile);
               OPCUAServerData opcuaConfig = _hardwareConfig.OPCUAServerData;

               // In client-only use, the settings file is produced from null server data;
               // CreateSettingsIni receives null in that case.
               if (!_hardwareConfig.IsOpcuaServerInUse && _hardwareConfig.IsOpcuaClientInUse)
                  opcuaConfig = null;

               // A file that cannot be created is reported as a warning and is left out of the
               // download list; the other OPC-UA files are still attempted.
               if (CreateOpcuaSettingsIni(settingsIniFile.FullName, opcuaConfig,  _hardwareConfig.Controller.ControllerType.DisplayName, nOPCUASettingsFileVersion))
               {
                  string remotePath = CreateRemotePath(RemoteDirOPCUA, OPCUASettings);
                  ConfigFileInfo cfgFile = new ConfigFileInfo(settingsIniFile, controller, remotePath, DownloadConstraint.Request, "\\Config", FileComparer.Default, backupfile);
                  configFiles.Add(cfgFile);
               }
               else
               {
                  Message msg = CreateIssue(MessageType.Warning, settingsIniFile.FullName + ": " + Properties.Resources.ErrorFileCreationFailed, controller);
                  issueHandler(msg);
               }

               // Create OPC-UA roles ini file
               if (nOPCUASettingsFileVersion >= 114 && _hardwareConfig.IsOpcuaServerInUse)
               {
                  // From version 114 on, a server configuration also gets roles.ini and, always, a
                  // passwd file, even with anonymous login.
                  FileInfo rolesIniFile = new FileInfo(Path.Combine(strOPCUATargetDir, OPCUARoles));
                  FileInfo backup = CreateBackupFile(rolesIniFile);

                  if (CreateOpcuaRolesIni(rolesIniFile.FullName, opcuaConfig, _hardwareConfig.Controller.ControllerType.DisplayName, nOPCUASettingsFileVersion))
                  {
                     string remotePath = CreateRemotePath(RemoteDirOPCUA, OPCUARoles);
                     ConfigFileInfo cfgFile = new ConfigFileInfo(rolesIniFile, controller, remotePath, DownloadConstraint.Request, "\\Config", FileComparer.Default, backup);
                     configFiles.Add(cfgFile);
                  }
                  else
                  {
                     Message msg = CreateIssue(MessageType.Warning, rolesIniFile.FullName + ": " + Properties.Resources.ErrorFileCreationFailed, controller);
                     issueHandler(msg);
                  }

                  // OPC-UA passwd file for nOPCUASettingsFileVersion >= 114:
                  // - always create passwd file (user and password update is now controlled by argument -U)
                  FileInfo passwdFile = new FileInfo(Path.Combine(strOPCUATargetDir, OPCUAPasswd));
                  FileInfo backupfile_2 = CreateBackupFile(passwdFile);

                  // Checks for user credentials
                  if (!opcuaConfig.AnonymousLogin)
                  {
                     // These credential checks only warn: the passwd file is still generated when
                     // the user name is empty or the password has fewer than 8 characters.
                     if (string.IsNullOrEmpty(opcuaConfig.UserName))
                     {
                        Message msg = CreateIssue(MessageType.Warning, passwdFile.FullName + ": " + Properties.Resources.WarningNoUserName, controller);
                        issueHandler(msg);
                     }
                     if (string.IsNullOrEmpty(opcuaConfig.UserPassword) || opcuaConfig.UserPassword.Length < 8)
                     {
                        Message msg = CreateIssue(MessageType.Warning, passwdFile.FullName + ": " + Properties.Resources.WarningPasswordLength, controller);
                        issueHandler(msg);
                     }
                  }

                  if (CreateOpcuaPasswd(passwdFile.FullName, opcuaConfig, nOPCUASettingsFileVersion))
                  {
                     string remotePath = CreateRemotePath(RemoteDirOPCUA, OPCUAPasswd);
                     ConfigFileInfo cfgFile = new ConfigFileInfo(passwdFile, controller, remotePath, DownloadConstraint.Request, "\\Config", FileComparer.Default, backupfile_2);
                     configFiles.Add(cfgFile);
                  }
                  else
                  {
                     Message msg = CreateIssue(MessageType.Warning, passwdFile.FullName + ": " + Properties.Resources.ErrorFileCreationFailed, controller);
                     issueHandler(msg);
                  }
               }

               // OPC-UA passwd file for nOPCUASettingsFileVersion <= 113:
               // - create passwd file only if it is required (not required for anonymous login)
               if (nOPCUASettingsFileVersion <= 113 && _hardwareConfig.IsOpcuaServerInUse && !opcuaConfig.AnonymousLogin)
               {
                  // Up to version 113, passwd is written only for a server with non-anonymous
                  // login, and the same warnings about user name and password length apply.
                  FileInfo passwdFile = new FileInfo(Path.Combine(strOPCUATargetDir, OPCUAPasswd));
                  FileInfo backupfile_2 = CreateBackupFile(passwdFile);

                  // Checks for user credentials
                  if (string.IsNullOrEmpty(opcuaConfig.UserName))
                  {
                     Message msg = CreateIssue(MessageType.Warning, passwdFile.FullName + ": " + Properties.Resources.WarningNoUserName, controller);
                     issueHandler(msg);
                  }
                  if (string.IsNullOrEmpty(opcuaConfig.UserPassword) || opcuaConfig.UserPassword.Length < 8)
                  {
                     Message msg = CreateIssue(MessageType.Warning, passwdFile.FullName + ": " + Properties.Resources.WarningPasswordLength, controller);
                     issueHandler(msg);
                  }

                  if (CreateOpcuaPasswd(passwdFile.FullName, opcuaConfig, nOPCUASettingsFileVersion))
                  {
                     string remotePath = CreateRemotePath(RemoteDirOPCUA, OPCUAPasswd);
                     ConfigFileInfo cfgFile = new ConfigFileInfo(passwdFile, controller, remotePath, DownloadConstraint.Request, "\\Config", FileComparer.Default, backupfile_2);
                     configFiles.Add(cfgFile);
                  }
                  else
                  {
                     Message msg = CreateIssue(MessageType.Warning, passwdFile.FullName + ": " + Properties.Resources.ErrorFileCreationFailed, controller);
                     issueHandler(msg);
                  }
               }

               // The group file exists only under the same version 113 and non-anonymous server
               // condition as the older passwd file; from version 114 on it is never written.
               if (nOPCUASettingsFileVersion <= 113 && _hardwareConfig.IsOpcuaServerInUse && !opcuaConfig.AnonymousLogin)
               {
                  FileInfo groupFile = new FileInfo(Path.Combine(strOPCUATargetDir, OPCUAGroup));
                  FileInfo backupfile_3 = CreateBackupFile(groupFile);

                  if (CreateOpcuaGroup(groupFile.FullName, opcuaConfig))
                  {
                     string remotePath = CreateRemotePath(RemoteDirOPCUA, OPCUAGroup);
                     ConfigFileInfo cfgFile = new ConfigFileInfo(groupFile, controller, remotePath, DownloadConstraint.Request, "\\Config", FileComparer.Default, backupfile_3);
                     configFiles.Add(cfgFile);
                  }
                  else
                  {
                     Message msg = CreateIssue(MessageType.Warning, groupFile.FullName + ": " + Properties.Resources.ErrorFileCreationFailed, controller);
                     issueHandler(msg);
                  }
               }
            }
         }

         // The SNTP file requires date/time registers on the main controller, NTP sync enabled and
         // a non-empty server name; otherwise no sntp.ini is offered.
         if (mainControllerXmlData != null && mainControllerXmlData.DateTimeInfoUTC.HasDateTimeRegisters)
         {
            // Creation of NTP configuration file
            if (_hardwareConfig.CData.NTPSync && !string.IsNullOrEmpty(_hardwareConfig.CData.NTPServerName))
            {
               FileInfo settingsIniFile = new FileInfo(Path.Combine(targetDir.FullName, NTPSettings));
               FileInfo backupfile = CreateBackupFile(settingsIniFile);

               if (CreateSntpIni(settingsIniFile.FullName, _hardwareConfig.CData))
               {
                  string remotePath = CreateRemotePath(RemoteDirSntp, NTPSettings);
                  ConfigFileInfo cfgFile = new ConfigFileInfo(settingsIniFile, controller, remotePath, DownloadConstraint.Request, "\\Config", FileComparer.Default, backupfile);
                  configFiles.Add(cfgFile);
               }
               else
               {
                  Message msg = CreateIssue(MessageType.Warning, settingsIniFile.FullName + ": " + Properties.Resources.ErrorFileCreationFailed, controller);
                  issueHandler(msg);
               }
            }
         }

         ReportProgress(Properties.Resources.StartCreatingPubSub);
         // Publisher/subscriber files for all nodes are added at this point, before the ModConfig
         // and motion files, so that NetConsistency later sees all of them.
         configFiles.AddRange(CreateAllPublisherSubscriber(_hardwareConfig, _hwmClient.PubSubCommunications, controller, targetDir, issueHandler));

         foreach (IBusNode busNode in busNodes)
         {
            // Every bus node is cast to INetworkNode; GetXMLControllerDataFromID throws
            // ArgumentException for hardware IDs that start with neither "C" nor "M".
            if (GetXMLControllerDataFromID(((HardwareTreeHelper.INetworkNode)busNode).HardwareNode.ID).ModConfig)
            {
               ReportProgress(Properties.Resources.CreateModConfig);

               IEnumerable<ConfigFileInfo> modConfigFiles = CreateModConfigDAFile(_hardwareConfig, busNode, targetDir, issueHandler);
               configFiles.AddRange(modConfigFiles);
            }
         }

         // The motion files are built only for controllers that support the MotionServer feature;
         // they all target the main controller.
         if (controller.ControllerType.IsSupported(ControllerFeature.MotionServer))
         {
            ReportProgress(Properties.Resources.CreateMotionConfigFiles);
            IEnumerable<ConfigFileInfo> configs = CreateMotionConfigFiles(_hardwareConfig, controller, targetDir, issueHandler);
            configFiles.AddRange(configs);
         }

         // NetConsistency must come after every other step because it stores CRCs over configFiles
         // as collected so far. Its own file is not part of that input.
         if (busNodes.Any())
         {
            try
            {
               // The main controller is the node with GNN 0. Without one, or without the
               // NetConsistency flag in its XML data, no NetConsistency.xml is produced.
               HardwareTreeHelper.INetworkNode mainController = (HardwareTreeHelper.INetworkNode)busNodes.FirstOrDefault(b => b.BusNodeID == 0);
               if (mainController != null && GetXMLControllerDataFromID(mainController.HardwareNode.ID).NetConsistency)
               {
                  ReportProgress(Properties.Resources.CreateNetConsistency);
                  IEnumerable<ConfigFileInfo> netFiles = CreateNetConsistencyXML(_hardwareConfig, targetDir, configFiles, issueHandler);
                  configFiles.AddRange(netFiles);
               }
            }
            catch (Exception e)
            {
               ReportIssue(new Message(MessageType.Error, e.Message));
            }
         }

         // create a distinct list of config files
         Func<DownloadFileInfo, DownloadFileInfo, bool> isDuplicate = (f1, f2) => f1.RemotePath.Equals(f2.RemotePath) && f1.Target.BusNodeID == f2.Target.BusNodeID;
         // Two entries are duplicates when they share the remote path and the target GNN; the
         // first one added wins and the order is kept. A node's own ModConfig.da and its backup
         // copy on the main controller differ in both, so both stay.
         var distinctList = new List<ConfigFileInfo>();

         foreach (ConfigFileInfo file in configFiles)
         {
            ConfigFileInfo cfgFile = file;
            if (!distinctList.Where(f => isDuplicate(f, cfgFile)).Any())
               distinctList.Add(file);
         }

         if (SpecialOptions.DebugX.HardwareConfigFiles)
         {
            foreach (ConfigFileInfo file in distinctList)
            {
               Debug.WriteLine(file.ToString());
            }
         }

         // The read-only wrapper keeps callers from adding to or removing from the returned list.
         return distinctList.AsReadOnly();
      }

      /// <summary>
      /// Writes the DA file of one node and returns up to two descriptors: one for the node itself
      /// and, for a non-main node, a backup copy on the main controller. An OEM axis gets an empty
      /// list, but its previous file has already been backed up by then.
      /// </summary>
      private IEnumerable<ConfigFileInfo> CreateModConfigDAFile(IHardwareConfiguration hardwareConfig, IBusNode iTargetBusNode, DirectoryInfo targetDir, IssueHandler issueHandler)
      {
         List<ConfigFileInfo> configFiles = new List<ConfigFileInfo>();

         bool bTargetIsMainController = (iTargetBusNode.BusNodeID == 0);

         string fileName = CreateFileName(TplModConfig, iTargetBusNode);
         // Local name per node, for example "ModConfig_Axis1.da" for a node named Axis1 and
         // "ModConfig.da" for GNN 0.
         FileInfo targetFile = new FileInfo(Path.Combine(targetDir.FullName, fileName));

         // Backup of the previously generated file before it is overwritten
         FileInfo backupfile = CreateBackupFile(targetFile);

         // The node must implement HardwareTreeHelper.INetworkNode; the cast throws otherwise.
         HardwareTreeHelper.INetworkNode busNode = (HardwareTreeHelper.INetworkNode)iTargetBusNode;

         // If we device is an OEM-axis, we return an empty list (as we can't handle their registers)
         if (IsOemAxis(busNode))
            return configFiles;

         // Create DA-File
         HardwareNode node = busNode.HardwareNode;
         // The StreamWriter overwrites any existing file, which is why the backup is taken before
         // this point.
         using (StreamWriter configDAFile = new StreamWriter(targetFile.FullName))
         {
            // Fixed header line, followed by comment lines that name the node and the local file
            // path.
            configDAFile.WriteLine("SD1001");
            configDAFile.WriteLine("; " + node.Name + " DATA FILE ");
            configDAFile.WriteLine("; " + targetFile.FullName);

            // We are only creating the GNN - IP address registers when at the main controller value
            if (bTargetIsMainController)
            {
               // Only the main controller's file carries the table of GNN registers, ordered by
               // GNN so that the register numbers ascend.
               IOrderedEnumerable<IBusNode> listOrderedBusNodes = hardwareConfig.BusNodes.OrderBy(bn => bn.BusNodeID);

               if (listOrderedBusNodes.Any())
                  WriteDAModuleSection(configDAFile, "GNN");

               bool bOK;
               foreach (IBusNode iBusNode in listOrderedBusNodes)
               {
                  IPAddress iIPAddress = GetIP(iBusNode);

                  if (iIPAddress != null)
                  {
                     // Nodes without an Ethernet IP get no entries, because GetIP returns null for
                     // them.
                     ulong ulValue = IPHelper.ParseIPAddress(iIPAddress.ToString(), true, out bOK);
                     // Two registers per node, offset by its GNN. For GNN 2, the IP value goes to
                     // register 235002 and the value 50000 to register 235402.
                     WriteDALine(configDAFile, 235000 + iBusNode.BusNodeID, ulValue, iBusNode.ToString());
                     WriteDALine(configDAFile, 235400 + iBusNode.BusNodeID, 50000, iBusNode.ToString());
                  }
               }
            }

            // XML description of the node whose children are walked; without one, only the header
            // and the GNN table, if any, are written.
            XmlHardwareData mainControllerXmlData = GetXMLControllerDataFromID(node.ID);
            if (mainControllerXmlData != null)
            {
               // Counts children that are fixed in the parent or marked NoModuleCount, so that the
               // node index of later children is shifted down.
               int skippedNodes = 0;
               for (int i = 0; i < node.ArrChildNodes.Count; i++)
               {
                  // The node index starts at 2 and is computed before the skip counter is raised
                  // for this child. For children [fixed, A, B], the fixed child gets index 2, A
                  // gets 1+2-1 = 2 and B gets 3.
                  HardwareNode childNode = node.ArrChildNodes[i];

                  // we do not use i, because registers are built for each device, knowing nothing about multi-channel-devices
                  int nodeIndex = i + 2 - skippedNodes;
                  XmlHardwareData xmlChildData = GetXMLControllerDataFromID(childNode.ID);
                  if (xmlChildData != null)
                  {
                     // A child with no XML data is not counted as skipped and writes nothing.
                     if (mainControllerXmlData.IsChildNodeFixed(childNode.ID) || xmlChildData.NoModuleCount)
                        skippedNodes++;

                     // We are getting the registers and default values and creating lines in our config file
                     if (childNode.ListRegisterDefaults.GetCount() == 0)
                     {
                        if (xmlChildData.SetupData != null)
                        {
                           WriteDAModuleSection(configDAFile, xmlChildData);

                           // Without user-edited register values, the defaults from every setup
                           // group in the child's XML are collected, sorted by register and
                           // written.
                           Collection<KeyValuePair<uint, int>> listAllDefaultData = new Collection<KeyValuePair<uint, int>>();
                           foreach (SetupGroup setupGroup in xmlChildData.SetupData.Groups)
                           {
                              // We fill in listAllDefaults with groups listed in the file
                              xmlChildData.SetupData.GetDefaults(setupGroup, listAllDefaultData);
                           }

                           // We sort everything by register and write into file
                           IOrderedEnumerable<KeyValuePair<uint, int>> ordered = listAllDefaultData.OrderBy(kvp => kvp.Key);

                           // ToList takes a snapshot of the sorted defaults before the lines are
                           // written.
                           foreach (KeyValuePair<uint, int> kvp in ordered.ToList())
                           {
                              int nRegister = Convert.ToInt32(kvp.Key);
                              // With a register mask, the scheme register is mapped through
                              // FillIOMask using the node index. If the mask result cannot be
                              // parsed, int.TryParse sets nRegister to 0.
                              if (mainControllerXmlData.RegisterNumberMask != null)
                              {
                                 int.TryParse(mainControllerXmlData.RegisterNumberMask.FillIOMask(-1, -1, nodeIndex, nRegister, -1, -1, -1), out nRegister);
                              }
                              Register registerInfo = xmlChildData.SetupData.FindRegister(nRegister);
                              WriteDALine(configDAFile, nRegister, kvp.Value, registerInfo);
                           }
                        }
                     }
                     else
                     {
                        // User-edited values exist, so these are written instead of the XML
                        // defaults, again sorted by register number.
                        WriteDAModuleSection(configDAFile, xmlChildData);

                        // We sort everything by register and write into file
                        foreach (KeyValuePair<uint, int> kvp in childNode.ListRegisterDefaults.MapRegisterDefaults.OrderBy(kvp => kvp.Key).ToList())
                        {
                           // The unmapped number is kept so that the compatibility check and the
                           // register lookup use the register as known to the module's setup data.
                           int nRegisterInScheme = Convert.ToInt32(kvp.Key);
                           int nRegister = nRegisterInScheme;
                           if (mainControllerXmlData.RegisterNumberMask != null)
                           {
                              int.TryParse(mainControllerXmlData.RegisterNumberMask.FillIOMask(-1, -1, nodeIndex, nRegister, -1, -1, -1), out nRegister);
                           }

                           // Registers that the setup data does not mark as DA-compatible, and all
                           // registers of a child without setup data, are left out of the file.
                           if (xmlChildData.SetupData != null && xmlChildData.SetupData.IsModConfigDACompatibleRegister(nRegisterInScheme))
                           {
                              Register registerInfo = xmlChildData.SetupData.FindRegister(nRegisterInScheme);
                              WriteDALine(configDAFile, nRegister, kvp.Value, registerInfo);
                           }
                        }
                     }
                  }
               }
            }

            // close file
            configDAFile.Flush();
         }

         // Create config file descriptors
         string strRemoteFile = CreateRemotePath(RemoteDirSysConfig, TplModConfig);

         // The main controller's file goes into the "\Config" group and node files into "\".
         // NetConsistency later ignores only the "\Backup" group.
         string group = bTargetIsMainController ? "\\Config" : "\\";
         // JX3-COM nodes get DownloadConstraint.Request, and every other node gets
         // RequestAdvisory.
         DownloadConstraint constraint = IsJX3_COM_XXX(iTargetBusNode) ? DownloadConstraint.Request : DownloadConstraint.RequestAdvisory;

         ConfigFileInfo cfgFile = new ConfigFileInfo(targetFile, iTargetBusNode, strRemoteFile, constraint, group, FileComparer.DAFile, backupfile);
         configFiles.Add(cfgFile);

         // Non-main nodes also get a copy stored on the main controller, marked Optional and
         // grouped under "\Backup" so that NetConsistency leaves it out of its CRC lists.
         if (!bTargetIsMainController)
         {
            // A second target for the backup per module (stored on the mc)
            string strRemoteFile2 = CreateRemoteBackupPath(TplModConfig, iTargetBusNode.BusNodeID);
            ConfigFileInfo cfgFile2 = new ConfigFileInfo(targetFile, hardwareConfig.Controller, strRemoteFile2, DownloadConstraint.Optional, "\\Backup", FileComparer.DAFile, backupfile);
            configFiles.Add(cfgFile2);
         }

         return configFiles;
      }

      /// <summary>
      /// A null XML record gives a null section name, so no section header is written.
      /// </summary>
      private void WriteDAModuleSection(StreamWriter configDAFile, XmlHardwareData xmlData)
      {
         WriteDAModuleSection(configDAFile, xmlData == null ? null : xmlData.Name);
      }

      private void WriteDAModuleSection(StreamWriter configDAFile, string sectionName)
      {
         // Both the special option and a non-empty name are needed; otherwise the DA file has no
         // separator lines.
         if (MOD_CONFIG_MODULE_SECTIONS && !string.IsNullOrEmpty(sectionName))
         {
            configDAFile.WriteLine("; " + new string('-', 50));
            configDAFile.WriteLine("; " + sectionName);
            configDAFile.WriteLine("; " + new string('-', 50));
         }
      }

      private void WriteDALine(StreamWriter configDAFile, int nRegister, int value, Register registerInfo)
      {
         WriteDALine(configDAFile, nRegister, value, registerInfo == null ? null : registerInfo.Name);
      }

      private void WriteDALine(StreamWriter configDAFile, int nRegister, int value, string comment)
      {
         // Every register is written as one line "RS <register> <value>", for example "RS 1000 5".
         string line = string.Format("RS {0} {1}", nRegister, value);

         // With register info enabled, the line is padded to 30 characters and the name follows,
         // for example "RS 1000 5" plus spaces up to column 30 and then "; Name".
         if (MOD_CONFIG_REG_INFO && !string.IsNullOrEmpty(comment))
            line = string.Format("{0, -30} ; {1}", line, comment);

         configDAFile.WriteLine(line);
      }

      /// <summary>
      /// Overload for the 64-bit IP values of the GNN table; it formats the same way as the int
      /// overload.
      /// </summary>
      private void WriteDALine(StreamWriter configDAFile, int nRegister, ulong value, string comment)
      {
         string line = string.Format("RS {0} {1}", nRegister, value);

         if (MOD_CONFIG_REG_INFO && !string.IsNullOrEmpty(comment))
            line = string.Format("{0, -30} ; {1}", line, comment);

         configDAFile.WriteLine(line);
      }

      // Create Publisher/Subscriber XML files.
      private IEnumerable<ConfigFileInfo> CreateAllPublisherSubscriber(HardwareConfiguration hwConfig, PubSubCommunications pubSubCommunications, IBusNode targetBusNode, DirectoryInfo targetDir, IssueHandler issueHandler)
      {
         // Output collected over every bus node: publisher, subscriber, EtherNet/IP adapter and
         // Profinet device files, each with an optional backup copy on the main controller.
         List<ConfigFileInfo> configFiles = new List<ConfigFileInfo>();
         // Nodes are processed in ascending GNN order. The same ordered sequence is also used in
         // the VirtualSetup loop below.
         IOrderedEnumerable<HardwareTreeHelper.INetworkNode> orderedBusNodes = hwConfig.BusNodes.Select(bn => (HardwareTreeHelper.INetworkNode)bn).OrderBy(bn => bn.BusNodeID);

         IController controller = hwConfig.Controller;
         string projectName = _projectContext.ProjectName;
         string configName = _projectContext.ProjectConfigName;

         // Fills the Format of every pub/sub variable in all communications before any XML is
         // written.
         GenerateFormatString(_hwmClient.PubSubCommunications, projectName, configName);

         // The hardware tree supplies the project name used to look up each node's pub/sub
         // communications.
         HardwareTree hardwareTree = _hwmClient.GetHardwareTree(projectName);

         // Every pass changes the shared PubSubCommunication objects: variables are moved between
         // communications and VirtualSetup flags are set. The moves are undone at the end of the
         // pass.
         foreach (HardwareTreeHelper.INetworkNode bn in orderedBusNodes)
         {
            // oem axis do not get noded in P/S
            if (IsOemAxis(bn))
               continue;

            // get some flags
            var bMain = bn.BusNodeID == 0;
            // Same grouping and constraint rules as for the ModConfig files.
            var group = bMain ? "\\Config" : "\\";
            var constraint = IsJX3_COM_XXX(bn) ? DownloadConstraint.Request : DownloadConstraint.RequestAdvisory;

            var hardwareNode = bn.HardwareNode;
            // The same XML record serves as version point data (Publisher/Subscriber flags and
            // limits) and as the capability flags read below. A null record is not checked before
            // Publisher is read.
            var allowedByVersionPoint = GetXMLControllerDataFromID(hardwareNode.ID);

            // The main controller has an empty host ID, which is replaced by the lookup key
            // "MainController". Only non-main nodes handle status data on the publisher side.
            string hostID = hardwareNode.BusNodeID;
            string strHostName = hardwareNode.BusNodeName;
            string strBusNodeID = string.IsNullOrEmpty(hostID) ? "MainController" : hostID;
            bool bHasHostBackRef = !string.IsNullOrEmpty(hostID);

            List<PubSubCommunication> pubSubCommunication = new List<PubSubCommunication>();
            // Fills the list with the communications that involve this node in the current project
            // and configuration.
            pubSubCommunications.FindPubSubCommunications(hardwareTree.ProjectName, hwConfig.Name, strBusNodeID, pubSubCommunication);

            // A dictionary to group pscs by their busmaster (host), we need this to insert
            // status variables to the correct pscs
            List<InsertStatusVarHelper> groupsForStatusVars = pubSubCommunication.GroupBy(psc => psc.BusNodeID).Select(pscList => new InsertStatusVarHelper(hwConfig, pscList)).ToList();

            // Move the psc variables to let the status variables of the node come into the right psc together with the first variables
            foreach (InsertStatusVarHelper group2 in groupsForStatusVars)
            {
               // Groups the communications by bus node and shifts variables forward so that the
               // first communication of each group has room for the status variables written
               // later.
               group2.MoveVars();
            }

            // call this to set p/s to virtual=false/true if node is autorun/normal
            foreach (PubSubCommunication psc in pubSubCommunication)
            {
               // For each communication, all four endpoints take the VirtualSetup value of a node
               // whose host ID matches the pub or sub side. When several nodes match, the last one
               // in GNN order wins.
               foreach (var node in orderedBusNodes)
               {
                  bool bV = node.HardwareNode.VirtualSetup;
                  if (psc.BusNodePub.HostID == node.HardwareNode.BusNodeID || psc.BusNodeSub.HostID == node.HardwareNode.BusNodeID)
                  {
                     psc.BusNodePub.VirtualSetup = bV;
                     psc.BusNodeSub.VirtualSetup = bV;
                     psc.CtrlNodePub.VirtualSetup = bV;
                     psc.CtrlNodeSub.VirtualSetup = bV;
                  }
               }
            }

            // The main controller publishes through the controller side of each communication and
            // other nodes through the bus node side; communications without variables on that side
            // are left out.
            List<Publisher> publisher = (strBusNodeID == "MainController") ?
               pubSubCommunication.Where(psc => psc.CtrlNodePub.GetVariablesCount() > 0).Select(psc => psc.CtrlNodePub).ToList() :
               pubSubCommunication.Where(psc => psc.BusNodePub.GetVariablesCount() > 0).Select(psc => psc.BusNodePub).ToList();

            // Create public XML file
            bool createPub = _projectContext.ProjectType == ProjectType.JetControllerWithFixedAxes;

            // Files are written only for projects of type JetControllerWithFixedAxes and only when
            // the node's XML data permits publishers.
            if (allowedByVersionPoint.Publisher && createPub)
            {
               // Create filename and full path.
               string strFileName = CreateFileName(TplPublisher, bn);
               // All nodes share the plain remote name "/SysConfig/JetSync/Publisher.pub", while
               // the local name carries the node suffix.
               string remotePath = CreateRemotePath(RemoteDirJetSync, TplPublisher);

               FileInfo pubFileInfo = new FileInfo(Path.Combine(targetDir.FullName, strFileName));
               FileInfo backupFile = CreateBackupFile(pubFileInfo);

               // Create and save into .xml file.
               if (CreatePublisherXML(pubFileInfo.FullName, bHasHostBackRef, allowedByVersionPoint, publisher, controller, issueHandler))
               {
                  // The descriptor is added only when writing succeeded. A failed attempt leaves a
                  // partial local file, which the warning below reports.
                  ConfigFileInfo cfgFile = new ConfigFileInfo(pubFileInfo, bn, remotePath, constraint, group, FileComparer.XmlFile, backupFile);
                  configFiles.Add(cfgFile);

                  if (!bMain)
                  {
                     // A second target for the backup per module (stored on the mc)
                     string remotePath2 = CreateRemoteBackupPath(TplPublisher, bn.BusNodeID);
                     ConfigFileInfo cfgFile2 = new ConfigFileInfo(pubFileInfo, hwConfig.Controller, remotePath2, DownloadConstraint.Optional, "\\Backup", FileComparer.XmlFile, backupFile);
                     configFiles.Add(cfgFile2);
                  }
               }
               else
               {
                  string errorMessage = pubFileInfo.FullName + ": " + Properties.Resources.XMLErrorPS;
                  Message msg = CreateIssue(MessageType.Warning, errorMessage, controller);
                  issueHandler(msg);
               }
            }

            // Create sub XML file
            bool bIsCpControllerConfig = string.IsNullOrEmpty(hostID) && string.IsNullOrEmpty(strHostName);
            // The subscriber side mirrors the publisher selection: the controller side for the
            // main controller and the bus node side otherwise.
            List<Subscriber> subscriber = (strBusNodeID == "MainController") ?
               pubSubCommunication.Where(psc => psc.CtrlNodeSub.GetVariablesCount() > 0).Select(psc => psc.CtrlNodeSub).ToList() :
               pubSubCommunication.Where(psc => psc.BusNodeSub.GetVariablesCount() > 0).Select(psc => psc.BusNodeSub).ToList();

            bool createSub = _projectContext.ProjectType == ProjectType.JetControllerWithFixedAxes;

            // Same project type and version point rule as for publishers, checked with the
            // Subscriber flag.
            if (allowedByVersionPoint.Subscriber && createSub)
            {

               // Create filename and full path.
               string strFileName = CreateFileName(TplSubscriber, bn);
               // Remote name shared by all nodes, "/SysConfig/JetSync/Subscriber.sub".
               string remotePath = CreateRemotePath(RemoteDirJetSync, TplSubscriber);

               FileInfo subFileInfo = new FileInfo(Path.Combine(targetDir.FullName, strFileName));
               FileInfo backupFile = CreateBackupFile(subFileInfo);

               // Create and save into .xml file.
               if (CreateSubscriberXML(hardwareNode, subFileInfo.FullName, bIsCpControllerConfig, allowedByVersionPoint, subscriber,
                                       controller, issueHandler))
               {
                  // Added with the same constraint and group as the publisher file of this node.
                  ConfigFileInfo cfgFile = new ConfigFileInfo(subFileInfo, bn, remotePath, constraint, group, FileComparer.XmlFile, backupFile);
                  configFiles.Add(cfgFile);

                  if (!bMain)
                  {
                     // A second target for the backup per module (stored on the mc)
                     string remotePath2 = CreateRemoteBackupPath(TplSubscriber, bn.BusNodeID);
                     ConfigFileInfo cfgFile2 = new ConfigFileInfo(subFileInfo, hwConfig.Controller, remotePath2, DownloadConstraint.Optional, "\\Backup", FileComparer.XmlFile, backupFile);
                     configFiles.Add(cfgFile2);
                  }
               }
               else
               {
                  string errorMessage = subFileInfo.FullName + ": " + Properties.Resources.XMLErrorPS;
                  Message msg = CreateIssue(MessageType.Warning, errorMessage, controller);
                  issueHandler(msg);
               }
            }

            // Looks up the same XML record again; unlike the earlier lookup, this one is checked
            // for null before its flags are read.
            XmlHardwareData xmlData = GetXMLControllerDataFromID(hardwareNode.ID);

            // Create EtherNet/IP adapter configuration XML file.
            if (xmlData != null && xmlData.EthernetIPAdapterConfig)
            {
               // Create filename and full path.
               string strFileName = CreateFileName(TplEtherNetIpAdapter, bn);

               // The backup is taken even when the file is not regenerated because there are no
               // publisher variables.
               FileInfo ethernetIPAdapterConfigFileInfo = new FileInfo(Path.Combine(targetDir.FullName, strFileName));
               FileInfo backupFile = CreateBackupFile(ethernetIPAdapterConfigFileInfo);

               // Create and save into .xml file.
               if (publisher.Any())
               {
                  // An adapter file is written only when this node publishes something; otherwise
                  // the node gets a warning instead of a file.
                  if (CreateEtherNetIPAdapterConfigXML(ethernetIPAdapterConfigFileInfo.FullName, hardwareNode.EthernetIPAdapterConfig))
                  {
                     string remotePath = CreateRemotePath(RemoteDirEthernetIp, TplEtherNetIpAdapter);
                     ConfigFileInfo cfgFile = new ConfigFileInfo(ethernetIPAdapterConfigFileInfo, bn, remotePath, constraint, group, FileComparer.XmlFile, backupFile);
                     configFiles.Add(cfgFile);

                     if (!bMain)
                     {
                        // A second target for the backup per module (stored on the mc)
                        string remotePath2 = CreateRemoteBackupPath(TplEtherNetIpAdapter, bn.BusNodeID);
                        ConfigFileInfo cfgFile2 = new ConfigFileInfo(ethernetIPAdapterConfigFileInfo, hwConfig.Controller, remotePath2, DownloadConstraint.Optional, "\\Backup", FileComparer.XmlFile, backupFile);
                        configFiles.Add(cfgFile2);
                     }
                  }
                  else
                  {
                     Message msg = CreateIssue(MessageType.Warning, ethernetIPAdapterConfigFileInfo.FullName + ": " + Properties.Resources.XMLErrorPS, controller);
                     issueHandler(msg);
                  }
               }
               else
               {
                  Message msg = CreateIssue(MessageType.Warning, ethernetIPAdapterConfigFileInfo.Name + ": " + Properties.Resources.PubSubErrNoPublisherVariables, bn);
                  issueHandler(msg);
               }
            }

            // Create Profinet device configuration XML file.
            if (xmlData != null && xmlData.ProfinetDeviceConfig && !hardwareNode.ProfinetDeviceConfig.ConfiguationByController)
            {
               // Create filename and full path.
               string strFileName = CreateFileName(TplProfinetDevice, bn);

               // Written only when the Profinet device is not configured by the controller.
               FileInfo profinetDeviceConfigFileInfo = new FileInfo(Path.Combine(targetDir.FullName, strFileName));
               FileInfo backupFile = CreateBackupFile(profinetDeviceConfigFileInfo);

               // Create and save into .xml file.
               if (CreateProfinetDeviceConfigXML(bn, profinetDeviceConfigFileInfo.FullName, hardwareNode.ProfinetDeviceConfig, issueHandler))
               {
                  // The remote name carries no suffix, "/SysConfig/Profinet/ProfinetDevice.xml",
                  // like the other per-node files.
                  string remotePath = CreateRemotePath(RemoteDirProfinet, TplProfinetDevice);
                  ConfigFileInfo cfgFile = new ConfigFileInfo(profinetDeviceConfigFileInfo, bn, remotePath, constraint, group, FileComparer.XmlFile, backupFile);
                  configFiles.Add(cfgFile);

                  if (!bMain)
                  {
                     // A second target for the backup per module (stored on the mc)
                     string remotePath2 = CreateRemoteBackupPath(TplProfinetDevice, bn.BusNodeID);
                     ConfigFileInfo cfgFile2 = new ConfigFileInfo(profinetDeviceConfigFileInfo, hwConfig.Controller, remotePath2, DownloadConstraint.Optional, "\\Backup", FileComparer.XmlFile, backupFile);
                     configFiles.Add(cfgFile2);
                  }
               }
               else
               {
                  Message msg = CreateIssue(MessageType.Warning, profinetDeviceConfigFileInfo.FullName + ": " + Properties.Resources.XMLErrorPS, controller);
                  issueHandler(msg);
               }
            }

            // Undo the InsertStatusVarHelper move operation
            foreach (InsertStatusVarHelper group2 in groupsForStatusVars)
            {
               // Returns the moved variables to their original communications so that the next
               // node, and later callers, see the unchanged lists.
               group2.UndoMoveVars();
            }
         }

         return configFiles;
      }

      /// <summary>
      /// Writes the JCSPPublisher XML for the given publishers and warns about limits, slow
      /// registers, out-of-range addresses and duplicate addresses. It returns false if writing
      /// fails, and rethrows only a progress dialog cancel. handleStatusData is true for nodes with
      /// a host ID.
      /// </summary>
      private bool CreatePublisherXML(string strXMLFileName, bool handleStatusData, XmlHardwareData xmlContData, List<Publisher> publisher, IController contData, IssueHandler issueHandler)
      {
         XmlWriter xmlW = null;
         bool bRet = true;
         int nPublicationCount = 0;
         int nPublishedRegCount = 0;
         // Total register limit across all publications, where -1 means no limit. Both copies are
         // adjusted when status data is added; the second copy is the number shown in the warning.
         int maxRegsInAllPubs = xmlContData.MaxRegsInAllPubs;
         int maxRegsInAllPubsValue = maxRegsInAllPubs;

         try
         {
            // Tab-indented output; XmlWriter.Create overwrites the target file.
            XmlWriterSettings xmlSettings = new XmlWriterSettings { Indent = true, IndentChars = "\t" };

            // Create instance of XmlWriter
            xmlW = XmlWriter.Create(strXMLFileName, xmlSettings);


            // Start XML file.
            xmlW.WriteStartElement("JCSPPublisher");
            xmlW.WriteAttributeString("Version", "1.0");

            // Start Publications child node.
            xmlW.WriteStartElement("Publications");
            // The caller passes only publishers with variables, so this Count matches the
            // Publication elements written below.
            xmlW.WriteAttributeString("Count", publisher.Count.ToString(CultureInfo.InvariantCulture));

            // Write all nodes
            foreach (Publisher pub in publisher)
            {
               ReportProgress(Properties.Resources.CreatePublisher + " " + pub.Name);

               // The check is repeated here so that a publication without variables writes no
               // element at all.
               if (pub.GetVariablesCount() == 0)
                  continue;

               nPublicationCount++;

               // Start existing Publication node.
               xmlW.WriteStartElement("Publication");

               // Write Name.
               xmlW.WriteStartElement("Name");
               xmlW.WriteString(pub.Name);
               xmlW.WriteEndElement();

               // Write ID.
               xmlW.WriteStartElement("ID");
               xmlW.WriteString(pub.ID);
               xmlW.WriteEndElement();

               // Write MulticastGroup.
               xmlW.WriteStartElement("MulticastGroup");
               xmlW.WriteValue(pub.MulticastGroup);
               xmlW.WriteEndElement();

               // Write Mode.
               xmlW.WriteStartElement("Mode");
               xmlW.WriteValue(pub.Mode);
               xmlW.WriteEndElement();

               // Write CycleTime.
               xmlW.WriteStartElement("CycleTime");
               xmlW.WriteValue(pub.CycleTime);
               xmlW.WriteEndElement();

               // Write Offset.
               xmlW.WriteStartElement("Offset");
               xmlW.WriteValue(pub.Offset);
               xmlW.WriteEndElement();

               // Write Repeat.
               xmlW.WriteStartElement("Repeat");
               xmlW.WriteValue(pub.Repeat);
               xmlW.WriteEndElement();

               // Write AutoRun.
               xmlW.WriteStartElement("AutoRun");
               // A publication runs automatically only when Autorun is set and it is not a virtual
               // setup.
               xmlW.WriteString(pub.Autorun && !pub.VirtualSetup ? "1" : "0");
               xmlW.WriteEndElement();

               // Start Variables child node.
               xmlW.WriteStartElement("Vars");

               // Is there an automatic node for status variables present ?
               int nPublishedRegNumber = pub.GetVariablesCount();
               int nStatusDataCount = 0;
               // Status and command variables are appended only when the publication contains
               // status data and the node has a host ID.
               bool removeStatusData = pub.ContainsStatusData && handleStatusData;
               List<PublisherVariable> statusDataVars = new List<PublisherVariable>();

               if (removeStatusData)
               {
                  // These two hardware IDs select a different set of generated status variables.
                  bool isCMC = xmlContData.ID == "C59" || xmlContData.ID == "C53";
                  HardwareNode.GeneratePubStatusAndCommandData(statusDataVars, isCMC);
                  // Removes the disabled status variables from the generated list, so only active
                  // ones are counted and written.
                  pub.RemoveInactiveStatusVariables(statusDataVars);
                  nStatusDataCount = statusDataVars.Count;
                  nPublishedRegNumber += nStatusDataCount;

                  if (maxRegsInAllPubs > -1)
                  {
                     // With status data, the total limit grows by the status count but never
                     // beyond twice the single-publication limit. Example: limit 100, status 8,
                     // per-publication limit 64 gives min(108, 128) = 108, and the warning shows
                     // 108 - 8 = 100.
                     maxRegsInAllPubs = Math.Min(maxRegsInAllPubs + nStatusDataCount, 2 * xmlContData.MaxRegsInOnePub);
                     maxRegsInAllPubsValue = maxRegsInAllPubs - nStatusDataCount;
                  }
               }

               // The running total includes status variables; it is compared with the adjusted
               // limit after all publications are written.
               nPublishedRegCount += nPublishedRegNumber;

               // Per-publication limit check, where -1 disables it; status variables count toward
               // the limit.
               if (xmlContData != null && xmlContData.MaxRegsInOnePub > -1 && nPublishedRegNumber > xmlContData.MaxRegsInOnePub)
               {
                  string strMsg = string.Format(Properties.Resources.PubSubErrorTooManyPubVars, pub.Name, xmlContData.MaxRegsInOnePub);
                  Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                  issueHandler(msg);
               }

               // Tracks the addresses written in this publication so that a repeated address is
               // warned about once per repeat but still written.
               HashSet<int> definedAddresses = new HashSet<int>();

               if (pub.UseStruct)
               {
                  // Write one struct containing all variables
                  if (pub.GetVariablesCount() > 0)
                  {
                     // Struct and array publications write a single entry that covers all
                     // variables, so Count is "1" whatever the number of variables.
                     xmlW.WriteAttributeString("Count", "1");
                     HardwareNode.WritePublisherVariable(xmlW, pub.GetVariableAt(0), true, false, pub.GetVariablesCount());
                  }
               }
               else if (pub.UseArray)
               {
                  // Write one array containing all variables
                  if (pub.GetVariablesCount() > 0)
                  {
                     xmlW.WriteAttributeString("Count", "1");
                     HardwareNode.WritePublisherVariable(xmlW, pub.GetVariableAt(0),false, true, pub.GetVariablesCount());
                  }
               }
               // Write all other publisher variables inluding status data and command
               else
               {
                  // In list mode, Count includes the status variables appended after the loop, for
                  // example 10 variables plus 6 status variables gives "16".
                  xmlW.WriteAttributeString( "Count",  nPublishedRegNumber.ToString(CultureInfo.InvariantCulture));

                  // Write all other publisher variables
                  foreach (PublisherVariable pubVar in pub.GetVariables())
                  {
                     HardwareNode.WritePublisherVariable(xmlW, pubVar,false ,false, -1);

                     // Both checks only warn; the variable has already been written.
                     if (xmlContData != null && xmlContData.IsRegisterSlow(pubVar.Address))
                     {
                        string strMsg = string.Format(Properties.Resources.PubSubErrorRegisterTooSlow, pubVar.Address, pubVar.Name);
                        Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                        issueHandler(msg);
                     }

                     if (xmlContData != null && !xmlContData.IsPubSubVarInRange(true, pubVar.Address))
                     {
                        string strMsg = string.Format(Properties.Resources.PubSubErrorVariableOutOfRange, pubVar.Address, pub.Name);
                        Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                        issueHandler(msg);
                     }

                     if (definedAddresses.Contains(pubVar.Address))
                     {
                        string strMsg = string.Format(Properties.Resources.PubSubErrorVariableDefinedMoreThanOnce, pubVar.Address, pub.Name);
                        Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                        issueHandler(msg);
                     }
                     else
                     {
                        definedAddresses.Add(pubVar.Address);
                     }

                  }
               }

               // Status variables are appended after the normal variables in every mode, struct
               // and array included.
               if (removeStatusData)
               {
                  // Write status data publisher variables
                  foreach (PublisherVariable statusVar in statusDataVars)
                  {
                     HardwareNode.WritePublisherVariable(xmlW, statusVar, false, false, -1);
                  }
               }
               // End Variables child node.
               xmlW.WriteEndElement();

               // End Publication child node.
               xmlW.WriteEndElement();
            }

            // End Publications child node.
            xmlW.WriteEndElement();

            // End document.
            xmlW.WriteEndElement();


            // The total check runs once after all publications, against the limit as adjusted by
            // the last publication with status data.
            if (xmlContData != null && maxRegsInAllPubs > -1 && nPublishedRegCount > maxRegsInAllPubs)
            {
               // Issue warning
               string strMsg = string.Format(Properties.Resources.PubSubErrorTooManyPubVarsInAllPubs, xmlContData.Name, maxRegsInAllPubsValue);
               Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
               issueHandler(msg);
            }
         }
         catch (ProgressDialogCancelException)
         {
            // A progress dialog cancel must reach the caller, so it is not turned into a false
            // return like other errors.
            throw;
         }
         catch (Exception ex)
         {
            // Other exceptions are only traced; the caller reports the failure through the false
            // return.
            Trace.WriteLine(ex.Message);
            bRet = false;
         }
         finally
         {
            // The writer is closed in every case, which also flushes whatever XML was written
            // before a failure.
            if (xmlW != null)
            {
               // Close XML.
               xmlW.Close();
            }
         }

         return bRet;
      }

      /// <summary>
      /// Writes the JCSPSubscriber XML, which mirrors the publisher file. In addition, it aligns
      /// subscriber data types with the matching publishers and decides about status data from the
      /// publisher that feeds each subscription. handleStatusData is true only for the main
      /// controller configuration.
      /// </summary>
      private bool CreateSubscriberXML(HardwareNode hwNode, string strXMLFileName, bool handleStatusData, XmlHardwareData xmlContData, List<Subscriber> subscriber, IController contData, IssueHandler issueHandler)
      {
         XmlWriter xmlW = null;
         bool bRet = true;

         int nSubscriptionCount = 0;
         // Limit handling works as in CreatePublisherXML: -1 means unlimited, and the second copy
         // is the value shown in the warning.
         int maxRegsInAllSubs = xmlContData.MaxRegsInAllSubs;
         int maxRegsInAllSubsValue = maxRegsInAllSubs;

         try
         {
            XmlWriterSettings xmlSettings = new XmlWriterSettings { Indent = true, IndentChars = "\t" };

            // Create instance of XmlWriter.
            xmlW = XmlWriter.Create(strXMLFileName, xmlSettings);


            // Start XML file.
            xmlW.WriteStartElement("JCSPSubscriber");
            xmlW.WriteAttributeString("Version", "1.0");

            // Start Subscriptions child node.
            xmlW.WriteStartElement("Subscriptions");
            // Counts all subscribers passed in; the caller's filter leaves only subscribers with
            // variables.
            xmlW.WriteAttributeString("Count", subscriber.Count.ToString(CultureInfo.InvariantCulture));

            // Write all nodes
            foreach (Subscriber sub in subscriber)
            {
               ReportProgress(Properties.Resources.CreateSubscription + " " + sub.Name);
               // Skipped before any element is started, so the XML stays well-formed.
               if (sub.GetVariablesCount() == 0)
                  continue;

               // Start existing Subscription node.
               xmlW.WriteStartElement("Subscription");

               // Write Name.
               xmlW.WriteStartElement("Name");
               xmlW.WriteString(sub.Name);
               xmlW.WriteEndElement();

               // Write ID.
               xmlW.WriteStartElement("ID");
               xmlW.WriteString(sub.ID);
               xmlW.WriteEndElement();

               // Write MulticastGroup.
               xmlW.WriteStartElement("MulticastGroup");
               xmlW.WriteValue(sub.MulticastGroup);
               xmlW.WriteEndElement();

               // Write Mode.
               xmlW.WriteStartElement("Mode");
               xmlW.WriteValue(sub.Mode);
               xmlW.WriteEndElement();

               // Write CycleTime.
               xmlW.WriteStartElement("CycleTime");
               xmlW.WriteValue(sub.CycleTime);
               xmlW.WriteEndElement();

               // Write Offset.
               xmlW.WriteStartElement("Offset");
               xmlW.WriteValue(sub.Offset);
               xmlW.WriteEndElement();


               // Write AutoRun.
               xmlW.WriteStartElement("AutoRun");
               xmlW.WriteString(sub.Autorun && !sub.VirtualSetup ? "1" : "0");
               xmlW.WriteEndElement();

               // Start Variables child node.
               xmlW.WriteStartElement("Vars");

               // Lookup key for the communications, where an empty host ID stands for the main
               // controller.
               string strBusNode = hwNode.BusNodeID;

               if (string.IsNullOrEmpty(strBusNode))
                  strBusNode = "MainController";

               // Starts from the caller's flag and is narrowed below by the matching publishers.
               bool addStatusData = handleStatusData;

               // The subscription's own project and configuration select the tree and
               // configuration searched, which may differ from the current project.
               HardwareTree hardwareTree = _hwmClient.GetHardwareTree(sub.PrjName);
               HardwareConfiguration hardwareConfig = hardwareTree.FindConfiguration(sub.ConfigName);

               List<PubSubCommunication> pscList = new List<PubSubCommunication>();
               _hwmClient.PubSubCommunications.FindPubSubCommunications(hardwareTree.ProjectName, hardwareConfig.Name, strBusNode, pscList);

               List<Publisher> pubList = new List<Publisher>();

               // Collects both publishers of every communication and copies each publisher
               // variable's data type onto the subscriber variable at the same index. Indexes
               // beyond the shorter list are left unchanged.
               for (int i = 0; i < pscList.Count; i++)
               {
                  pubList.Add(pscList[i].BusNodePub);
                  pubList.Add(pscList[i].CtrlNodePub);

                 for(int j=0;j<pscList[i].BusNodePub.GetVariablesCount(); j++)
                 {
                    if (j < pscList[i].CtrlNodeSub.GetVariablesCount())
                        pscList[i].CtrlNodeSub.GetVariableAt(j).DataType = pscList[i].BusNodePub.GetVariableAt(j).DataType;
                 }

                 for (int j = 0; j < pscList[i].CtrlNodePub.GetVariablesCount(); j++)
                 {
                    if (j < pscList[i].BusNodeSub.GetVariablesCount())
                        pscList[i].BusNodeSub.GetVariableAt(j).DataType = pscList[i].CtrlNodePub.GetVariableAt(j).DataType;
                 }

               }

               // Host ID of the publisher that feeds this subscription; it stays empty when no
               // publisher matches, and then no status data is added.
               string pubID = string.Empty;

               foreach (Publisher p_ in pubList)
               {
                  // A publisher matches on ID, project and configuration. Status data is kept only
                  // when every match contains it, and the host ID of the last match is used.
                  if (p_.ID == sub.ID && p_.PrjName == sub.PrjName && p_.ConfigName == sub.ConfigName)
                  {
                     addStatusData &= p_.ContainsStatusData;
                     pubID = p_.HostID;
                  }
               }

               // Total regs
               int nSubscribedRegNumber = sub.GetVariablesCount();
               int nStatusDataCount = 0;

               List<SubscriberVariable> subscriberStatus = new List<SubscriberVariable>();

               // Status variables are generated for the publishing host. The CMC flag comes from
               // the hardware node that carries that host ID.
               if (addStatusData && !string.IsNullOrEmpty(pubID))
               {
                  bool isCMC = false;
                  HardwareNode busMaster = hardwareConfig.ArrHardwareNodes.FirstOrDefault(x => x.BusNodeID == pubID);
                  if (busMaster != null)
                  {
                     if (busMaster.ID == "C59" || busMaster.ID == "C53")
                        isCMC = true;
                  }

                  HardwareNode.GenerateSubStatusAndCommandData(pubID, subscriberStatus, isCMC);
                  sub.RemoveInactiveStatusVariables(subscriberStatus);
                  nStatusDataCount = subscriberStatus.Count;
                  nSubscribedRegNumber += nStatusDataCount;

                  if (maxRegsInAllSubs > -1)
                  {
                     // Same capping rule as for publishers: the total grows by the status count,
                     // limited to twice the per-subscription maximum.
                     maxRegsInAllSubs = Math.Min(maxRegsInAllSubs + nStatusDataCount, 2 * xmlContData.MaxRegsInOneSub);
                     maxRegsInAllSubsValue = maxRegsInAllSubs - nStatusDataCount;
                  }
               }

               if (xmlContData != null && xmlContData.MaxRegsInOneSub > -1 && nSubscribedRegNumber > xmlContData.MaxRegsInOneSub)
               {
                  string strMsg = string.Format(Properties.Resources.PubSubErrorTooManySubVars, sub.Name, xmlContData.MaxRegsInOneSub);
                  Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                  issueHandler(msg);
               }

               // A struct or array subscription counts as 1 toward the total, while a list
               // subscription counts its variables plus status variables.
               if (sub.UseStruct)
               {
                  if (sub.GetVariablesCount() > 0)
                  {
                     xmlW.WriteAttributeString("Count", "1");
                     HardwareNode.WriteSubscriberVariable(xmlW, sub.GetVariableAt(0), true, false, sub.GetVariablesCount());
                     nSubscriptionCount++;
                  }
               }
               else if (sub.UseArray)
               {
                  if (sub.GetVariablesCount() > 0)
                  {
                     xmlW.WriteAttributeString("Count", "1");
                     HardwareNode.WriteSubscriberVariable(xmlW, sub.GetVariableAt(0), false, true, sub.GetVariablesCount());
                     nSubscriptionCount++;
                  }
               }
               else
               {
                  // Variables pre-calculation
                  // Write how many subscribers variables we have.
                  xmlW.WriteAttributeString("Count", nSubscribedRegNumber.ToString(CultureInfo.InvariantCulture));
                  // In list mode, Count includes the status variables written after the loop.
                  nSubscriptionCount += nSubscribedRegNumber;

                  // Write all other subcriber variables
                  HashSet<int> definedAddresses = new HashSet<int>();
                  foreach (SubscriberVariable subVar in sub.GetVariables())
                  {
                     HardwareNode.WriteSubscriberVariable(xmlW, subVar, false, false, -1);


                     if (xmlContData != null && !xmlContData.IsPubSubVarInRange(false, subVar.Address))
                     {
                        string strMsg = string.Format(Properties.Resources.PubSubErrorVariableOutOfRange, subVar.Address, sub.Name);
                        Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                        issueHandler(msg);
                     }

                     if (definedAddresses.Contains(subVar.Address))
                     {
                        string strMsg = string.Format(Properties.Resources.PubSubErrorVariableDefinedMoreThanOnce, subVar.Address, sub.Name);
                        Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
                        issueHandler(msg);
                     }
                     else
                     {
                        definedAddresses.Add(subVar.Address);
                     }
                  }
               }

               // Appended in every mode once status data applies, so the Count of struct and array
               // subscriptions stays "1".
               if (addStatusData)
               {
                  // Write status data subscriber variables
                  foreach (SubscriberVariable subVar in subscriberStatus)
                  {
                     HardwareNode.WriteSubscriberVariable(xmlW, subVar, false, false, -1);
                  }
               }

               // End Variables child node.
               xmlW.WriteEndElement();

               // End Subscription child node.
               xmlW.WriteEndElement();
            }

            // End Subscriptions child node.
            xmlW.WriteEndElement();

            // End document.
            xmlW.WriteEndElement();


            // Compared with the limit as adjusted by the last subscription with status data.
            if (xmlContData != null && maxRegsInAllSubs > -1 && nSubscriptionCount > maxRegsInAllSubs)
            {
               // Issue warning
               string strMsg = string.Format(Properties.Resources.PubSubErrorTooManySubVarsInAllSubs, xmlContData.Name, maxRegsInAllSubsValue);
               Message msg = CreateIssue(MessageType.Warning, strMsg, contData);
               issueHandler(msg);
            }
         }
         catch (ProgressDialogCancelException)
         {
            // Rethrown so that cancelling the progress dialog stops the whole generation.
            throw;
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex.Message);
            bRet = false;
         }
         finally
         {
            if (xmlW != null)
            {
               // Close XML.
               xmlW.Close();
            }
         }

         return bRet;
      }

      /// <summary>
      /// Writes the EtherNet/IP adapter file. Only the network mode, the port 1 settings, the fixed
      /// IP and the netmask come from the configuration; every other element has a constant value.
      /// It returns false when writing fails.
      /// </summary>
      private bool CreateEtherNetIPAdapterConfigXML(string strXMLFileName, EthernetIPAdapterConfiguration ethConfig)
      {
         XmlWriter xmlW = null;
         bool bRet = true;

         try
         {
            XmlWriterSettings xmlSettings = new XmlWriterSettings { Indent = true, IndentChars = "\t" };

            // Create instance of XmlWriter.
            xmlW = XmlWriter.Create(strXMLFileName, xmlSettings);


            // Start XML file.
            xmlW.WriteStartElement("EtherNetIpAdapter");
            xmlW.WriteAttributeString("Version", "1.0");

            // SystemFlags child node
            xmlW.WriteStartElement("SystemFlags");

            // BusStartup child node
            xmlW.WriteStartElement("BusStartup");

            // Bus startup, watchdog time and I/O lengths are constants; the lengths are left to
            // "auto".
            xmlW.WriteString("ApplicationControlled");

            xmlW.WriteEndElement();

            xmlW.WriteEndElement();

            // WatchDogTime child node
            xmlW.WriteStartElement("WatchdogTime");

            xmlW.WriteString("auto");

            xmlW.WriteEndElement();

            // InputLength child node
            xmlW.WriteStartElement("InputLength");

            xmlW.WriteString("auto");

            xmlW.WriteEndElement();

            // OutputLength child node
            xmlW.WriteStartElement("OutputLength");

            xmlW.WriteString("auto");

            xmlW.WriteEndElement();

            // TcpFlags child node
            xmlW.WriteStartElement("TcpFlags");

            // IpAddressAvailable child node
            xmlW.WriteStartElement("IpAddressAvailable");

            // The IP and netmask flags are true only for the FixedValues mode; BOOTP and DHCP each
            // follow their own enum value, so at most one of the modes is enabled.
            xmlW.WriteValue(ethConfig.NetworkConfig == EthernetIPAdapterConfiguration.NetworkConfigurationEnum.FixedValues);

            xmlW.WriteEndElement();

            // NetmaskAvailable child node
            xmlW.WriteStartElement("NetmaskAvailable");

            xmlW.WriteValue(ethConfig.NetworkConfig == EthernetIPAdapterConfiguration.NetworkConfigurationEnum.FixedValues);

            xmlW.WriteEndElement();

            // GatewayAvailable child node
            xmlW.WriteStartElement("GatewayAvailable");

            xmlW.WriteValue(false);

            xmlW.WriteEndElement();

            // EnableBOOTP child node
            xmlW.WriteStartElement("EnableBOOTP");

            xmlW.WriteValue(ethConfig.NetworkConfig == EthernetIPAdapterConfiguration.NetworkConfigurationEnum.BOOTP);

            xmlW.WriteEndElement();

            // EnableDHCP child node
            xmlW.WriteStartElement("EnableDHCP");

            xmlW.WriteValue(ethConfig.NetworkConfig == EthernetIPAdapterConfiguration.NetworkConfigurationEnum.DHCP);

            xmlW.WriteEndElement();

            // AutoNegotiationEthPort1 child node
            xmlW.WriteStartElement("AutoNegotiationEthPort1");

            xmlW.WriteValue(ethConfig.AutoNegotiation);

            xmlW.WriteEndElement();

            // DuplexOperationEthPort1 child node
            xmlW.WriteStartElement("DuplexOperationEthPort1");

            xmlW.WriteString(ethConfig.DuplexOperation == EthernetIPAdapterConfiguration.DuplexOperationEnum.Full ? "FullDuplex" : "HalfDuplex");

            xmlW.WriteEndElement();

            // SpeedSelectionEthPort1 child node
            xmlW.WriteStartElement("SpeedSelectionEthPort1");

            xmlW.WriteString(ethConfig.SpeedSelection == EthernetIPAdapterConfiguration.SpeedSelectionEnum.MBit100 ? "100MBit/s" : "10MBit/s");

            xmlW.WriteEndElement();

            // ExtendedFlag child node

            xmlW.WriteStartElement("ExtendedFlag");

            xmlW.WriteValue(false);

            xmlW.WriteEndElement();

            // AutoNegotiationEthPort2 child node
            xmlW.WriteStartElement("AutoNegotiationEthPort2");

            // Port 2 always gets auto-negotiation, full duplex and 100 MBit/s, whatever the
            // configuration says.
            xmlW.WriteValue(true);

            xmlW.WriteEndElement();

            // DuplexOperationEthPort2 child node
            xmlW.WriteStartElement("DuplexOperationEthPort2");

            xmlW.WriteString("FullDuplex");

            xmlW.WriteEndElement();

            // SpeedSelectionEthPort2 child node
            xmlW.WriteStartElement("SpeedSelectionEthPort2");

            xmlW.WriteString("100MBit/s");

            xmlW.WriteEndElement();

            xmlW.WriteEndElement();

            // IpAddress child node
            xmlW.WriteStartElement("IpAddress");

            xmlW.WriteString(ethConfig.FixedIPAddress);

            xmlW.WriteEndElement();

            // NetworkMask child node
            xmlW.WriteStartElement("NetworkMask");

            xmlW.WriteString(ethConfig.NetworkMask);

            xmlW.WriteEndElement();

            // Gateway child node
            xmlW.WriteStartElement("Gateway");

            xmlW.WriteString("0.0.0.0");

            xmlW.WriteEndElement();

            // VendorId child node
            xmlW.WriteStartElement("VendorId");

            // Identity values are written as constant strings; the serial number is left to
            // "auto".
            xmlW.WriteString("930");

            xmlW.WriteEndElement();

            // ProductType child node
            xmlW.WriteStartElement("ProductType");

            xmlW.WriteString("12");

            xmlW.WriteEndElement();

            // ProductCode child node
            xmlW.WriteStartElement("ProductCode");

            xmlW.WriteString("1");

            xmlW.WriteEndElement();

            // SerialNumber child node
            xmlW.WriteStartElement("SerialNumber");

            xmlW.WriteString("auto");

            xmlW.WriteEndElement();

            // MinorRev child node
            xmlW.WriteStartElement("MinorRev");

            xmlW.WriteString("1");

            xmlW.WriteEndElement();

            // MajorRev child node
            xmlW.WriteStartElement("MajorRev");

            xmlW.WriteString("1");

            xmlW.WriteEndElement();

            // DeviceName child node
            xmlW.WriteStartElement("DeviceName");

            // The device name is the display name of controller type 32 and does not depend on the
            // node.
            xmlW.WriteString(ControllerType.Get(32).DisplayName);

            xmlW.WriteEndElement();


            // End document.
            xmlW.WriteEndElement();
         }
         catch (Exception ex)
         {
            // Any exception is traced and gives false; the writer is still closed in finally.
            Trace.WriteLine(ex.Message);
            bRet = false;
         }
         finally
         {
            if (xmlW != null)
            {
               // Close XML.
               xmlW.Close();
            }
         }

         return bRet;


      }

      /// <summary>
      /// Writes a ProfinetDevice XML with the station name and then validates the document against
      /// the ProfinetDevice.xsd schema. It returns true only when the file was saved and no
      /// validation error occurred.
      /// </summary>
      private bool CreateProfinetDeviceConfigXML(IBusNode pndNode, string strXMLFileName, ProfinetDeviceConfiguration profinetDeviceConfig, IssueHandler issueHandler)
      {
         bool bRet = false;

         XmlDocument xmldoc = new XmlDocument();
         try
         {
            // The XML declaration is added as a processing instruction, so the saved file starts
            // with version 1.0 and utf-8.
            xmldoc.AppendChild(xmldoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\""));
            XmlElement root = xmldoc.CreateElement("ProfinetDevice");
            root.SetAttribute("Version", "1.0");

            xmldoc.AppendChild(root);
            XmlUtilities.AddElement(root, "NameOfStation", profinetDeviceConfig.NameOfStation);
            // The file is saved before validation, so it stays on disk even when validation later
            // turns the result to false.
            xmldoc.Save(strXMLFileName);

            bRet = true;
         }
         catch (Exception ex)
         {
            Message msg = CreateIssue(MessageType.Error, ex.Message, pndNode);
            issueHandler(msg);
         }




         // Validation runs only after a successful save; a save error has already been reported as
         // an error issue.
         if (bRet)
         {
            try
            {


               // Validate xml file against XSD before downloading
               string strXsdLocation = Path.Combine(Path.Combine(ApplicationInfo.HardwareDir.FullName, "XSD"), "ProfinetDevice.xsd");

               // Each validation error becomes a warning and clears bRet; the handler is also
               // passed to XmlSchema.Read, so schema parse errors are handled the same way.
               ValidationEventHandler eventHandler = new ValidationEventHandler(delegate (Object sender, ValidationEventArgs e)
               {

                  Message msg = CreateIssue(MessageType.Warning, "XML validation error: " + e.Message, pndNode);
                  issueHandler(msg);
                  bRet = false;
               });

               // The schema is loaded from the XSD folder under the application's hardware
               // directory.
               XmlSchema schema = XmlSchema.Read(new XmlTextReader(strXsdLocation), eventHandler);
               xmldoc.Schemas.Add(schema);
               xmldoc.Validate(eventHandler);

            }
            catch (Exception)
            {
               // Exceptions during validation, for example an unreadable schema file, give false
               // without an issue.
               bRet = false;
            }
         }

         return bRet;


      }

      // Create MotionConfig files
      private IEnumerable<ConfigFileInfo> CreateMotionConfigFiles(IHardwareConfiguration hardwareConfig, IBusNode mainController, DirectoryInfo targetDir, IssueHandler issueHandler)
      {
         // Walks through every motion config builder supported by the controller. Each file that
         // is written becomes a descriptor, and ConfigENI.xml is also checked against the EtherCAT
         // setup.
         List<ConfigFileInfo> configFiles = new List<ConfigFileInfo>();
         foreach (ConfigBuilder configBuilder in ConfigBuilder.MC_CONFIGS)
         {
            if (configBuilder.IsSupportedBy(hardwareConfig.Controller))
            {
               // Backs up the builder's local file name before ConfigBuilder.Write overwrites it.
               FileInfo backupFile = CreateBackupFile(new FileInfo(Path.Combine(targetDir.FullName, configBuilder.Name)));

               // Passes the builder's Error and Warning messages to issueHandler, tagged with the
               // controller; all other trace levels are dropped.
               Action<TraceLevel, string> messageLogger = (level, text) =>
               {
                  if (level == TraceLevel.Error)
                  {
                     Message msg = CreateIssue(MessageType.Error, text, hardwareConfig.Controller);
                     issueHandler(msg);
                  }
                  if (level == TraceLevel.Warning)
                  {
                     Message msg = CreateIssue(MessageType.Warning, text, hardwareConfig.Controller);
                     issueHandler(msg);
                  }
               };

               // The builder produces a complete DownloadFileInfo, including the target and remote
               // path, which is then wrapped together with the backup.
               DownloadFileInfo fileInfo = ConfigBuilder.Write(targetDir, hardwareConfig, hardwareConfig.Controller, configBuilder, messageLogger);
               // A file is treated as missing when no local file is reported or the reported file
               // does not exist.
               if (fileInfo.LocalFile == null || !File.Exists(fileInfo.LocalFile.FullName))
               {
                  Message msg = CreateIssue(MessageType.Warning, "Failed to create " + configBuilder.Name, hardwareConfig.Controller);
                  issueHandler(msg);
               }
               else
               {
                  ConfigFileInfo cfgFileInfo = new ConfigFileInfo(fileInfo, backupFile);
                  configFiles.Add(cfgFileInfo);
               }

               // Check config eni
               if (configBuilder.Equals(ConfigBuilder.CONFIG_ENI_XML))
               {
                  // Runs even when the file was reported missing; CheckConfigEniXml turns any load
                  // failure into a warning.
                  CheckConfigEniXml(hardwareConfig, fileInfo.LocalFile, issueHandler);
               }
            }
         }

         return configFiles;
      }

      /// <summary>
      /// Compares the slave entries of ConfigENI.xml with the physically connected EtherCAT modules
      /// of the hardware configuration. Any mismatch and any exception only produce warnings.
      /// </summary>
      private void CheckConfigEniXml(IHardwareConfiguration hardwareConfig, FileInfo configEniXml, IssueHandler issueHandler)
      {
         try
         {
            XmlDocument doc = new XmlDocument();
            doc.Load(configEniXml.FullName);

            // Each Slave element under /EtherCATConfig/Config counts as one module or sub device.
            XmlNodeList slavesList = doc.SelectNodes("/EtherCATConfig/Config/Slave");
            if (slavesList == null)
            {
               // Failed to read slaves
               return;
            }

            // SingleOrDefault throws when more than one EtherCAT bus master exists; the catch
            // below reports that case as a warning.
            IBusMaster etherCatBusMaster = hardwareConfig.MainController.BusMasters.SingleOrDefault(bm => bm.Type == BusType.EtherCAT);
            List<IEtherCATModule> hwConfigcatSlaves = etherCatBusMaster == null ? new List<IEtherCATModule>() : etherCatBusMaster.Slaves.OfType<IEtherCATModule>().Where(s => s.IsPhysicallyConnected).ToList();

            // Each module counts once and each of its sub devices once more. For example, 3
            // modules where one has 2 sub devices must match 5 Slave elements.
            int subDeviceCount = hwConfigcatSlaves.Sum(slave => slave.EtherCATConfig.ECSubDevices.Count);

            // Check total number of modules
            if (hwConfigcatSlaves.Count + subDeviceCount != slavesList.Count)
            {
               Message msg = CreateIssue(MessageType.Warning, "Number of EtherCAT modules in hardware configuration does not match number of SubDevice entries in ConfigENI.xml", hardwareConfig.Controller);
               issueHandler(msg);

               if (subDeviceCount > 0)
               {
                  Message msg2 = CreateIssue(MessageType.Warning, "There are subdevices present, check that previous ports are not assigned more than one time", hardwareConfig.Controller);
                  issueHandler(msg2);
               }

               return;
            }

            // Check each module
            foreach (IEtherCATModule etherCatSlave in hwConfigcatSlaves)
            {
               // After the counts match, each module is looked up by its station address in the
               // PhysAddr of a Slave Info element, and a missing entry gives a warning.
               int stationAddress = etherCatSlave.StationAddress;
               XmlElement info = (XmlElement)doc.SelectSingleNode(string.Format("/EtherCATConfig/Config/Slave/Info[PhysAddr='{0}']", stationAddress));
               if (info == null)
               {
                  Message msg = CreateIssue(MessageType.Warning, string.Format("ConfigENI.xml SubDevice {0} not found", stationAddress), hardwareConfig.Controller);
                  issueHandler(msg);
                  continue;
               }

               // Read value for vendor id, product code and revision no.
               int vendorId = XmlUtilities.GetValue<int>(info, "VendorId", 0);
               int productCode = XmlUtilities.GetValue<int>(info, "ProductCode", 0);
               int revisionNo = XmlUtilities.GetValue<int>(info, "RevisionNo", 0);

               // We could compare the values to the ones from the ESI file

            }

         }
         catch (Exception e)
         {
            // The warning text carries the exception's stack trace.
            Message msg = CreateIssue(MessageType.Warning, "Failed to check ConfigENI.xml " + e.StackTrace, hardwareConfig.Controller);
            issueHandler(msg);
         }
      }

      // Create and check NetConsistency
      private IEnumerable<ConfigFileInfo> CreateNetConsistencyXML(IHardwareConfiguration hardwareConfig, DirectoryInfo targetDir, IEnumerable<ConfigFileInfo> allConfigFiles, IssueHandler issueHandler)
      {
         // Computes CRC data for each non-simulation bus node and writes NetConsistency.xml, which
         // is returned as an optional download to the main controller. allConfigFiles must already
         // hold every other generated file.
         string strTargetDir = targetDir.FullName;
         List<ConfigFileInfo> configFiles = new List<ConfigFileInfo>();
         // Simulation axes are found by bus node name and left out of NetConsistency entirely.
         Predicate<IBusNode> isSimulationAxis = n => { IAxis axis = hardwareConfig.GetAxisByName(n.Name); return axis != null && axis.IsSimulationAxis; };
         List<HardwareTreeHelper.INetworkNode> busNodesSorted = hardwareConfig.BusNodes.ToList().Where(b => !isSimulationAxis(b)).Select(bn => (HardwareTreeHelper.INetworkNode)bn).OrderBy(bn => bn.BusNodeID).ToList();
         // Single throws if no node, or more than one node, has GNN 0; the caller's try/catch
         // reports this.
         HardwareTreeHelper.INetworkNode mainController = busNodesSorted.Single(bn => bn.BusNodeID == 0);
         List<BusNodeDescriptor> crcData = new List<BusNodeDescriptor>();
         foreach (HardwareTreeHelper.INetworkNode busNode in busNodesSorted)
         {
            BusNodeDescriptor bn = new BusNodeDescriptor(busNode);
            // Selects the files downloaded to this node. Backup copies stored on the main
            // controller are excluded, so the main controller's list holds only its own files.
            List<ConfigFileInfo> files = allConfigFiles.ToList().Where(file => file.Target.BusNodeID == busNode.BusNodeID)
                                                       .Where(file => !file.Group.Equals("\\Backup")).ToList();
            // Sorted by remote file name so that the combined CRC and the XML list do not depend
            // on the order of generation.
            files.Sort(DownloadFileInfo.CompareByRemoteFileName);

            // The main controller gets per-file CRCs and a combined CRC but no hardware CRC. An
            // OEM axis gets an entry with no CRC data at all.
            if (busNode.BusNodeID == 0)
            {
               foreach (ConfigFileInfo cfg in files)
               {
                  // GetCRC returns 0 and reports the problem when a file cannot be read.
                  ushort ucRC = GetCRC(mainController, cfg.LocalFile);
                  bn.CRCData.SetFileCRC(cfg.RemotePath, ucRC);
               }

               // We create the CRCAllData
               bn.CRCData.CRCAllConfigData = GetCRC(mainController, files.Select(f => f.LocalFile).ToArray());
            }
            else if (!IsOemAxis(busNode))
            {
               // We create the CRCOneHardware
               bn.CRCData.CRCAllHardware = GetCRCAllHardware(busNode.HardwareNode);

               foreach (ConfigFileInfo cfg in files)
               {
                  ushort ucCRCOneFile = GetCRC(mainController, cfg.LocalFile);
                  bn.CRCData.SetFileCRC(cfg.RemotePath, ucCRCOneFile);
               }

               // We create the CRCAllData
               bn.CRCData.CRCAllConfigData = GetCRC(mainController, files.Select(f => f.LocalFile).ToArray());
            }
            // Every node gets a descriptor, OEM axes included, so all of them appear as NetNode
            // entries.
            crcData.Add(bn);
         }

         // Remote path "/SysConfig/NetConsistency.xml" on the main controller.
         string strRemoteFile = CreateRemotePath(RemoteDirSysConfig, NetConsistency);
         FileInfo targetFile = new FileInfo(Path.Combine(strTargetDir, NetConsistency));
         FileInfo backupfile = CreateBackupFile(targetFile);

         string errorMessage = string.Empty;
         XmlDocument xmldoc = null;
         // Building or saving the document may fail. xmldoc is then null, so the file is not
         // offered for download.
         try
         {
            // Version 1.1.
            xmldoc = CreateNetConsistencyXML_v11(crcData, out errorMessage);
            xmldoc.Save(targetFile.FullName);
         }
         catch (Exception ex)
         {
            xmldoc = null;
            string strMsg = targetFile.FullName + ": " + ex.Message;
            Message msg = CreateIssue(MessageType.Warning, strMsg, mainController);
            issueHandler(msg);
         }

         // Per-node errors collected by CreateNetConsistencyXML_v11 also keep the file out of the
         // list, even though it has been saved.
         if (xmldoc != null && string.IsNullOrEmpty(errorMessage))
         {
            ConfigFileInfo cfgFile = new ConfigFileInfo(targetFile, hardwareConfig.Controller, strRemoteFile, DownloadConstraint.Optional, "\\Config", FileComparer.Default, backupfile);
            configFiles.Add(cfgFile);
         }
         else
         {
            string strMsg = targetFile.FullName + ": " + errorMessage;
            Message msg = CreateIssue(MessageType.Warning, strMsg, mainController);
            issueHandler(msg);
         }

         // Optional schema validation only produces warnings; the file has already been added or
         // rejected above, and exceptions here are ignored.
         if (xmldoc != null && SpecialOptions.CompareAndDownload.PerformXmlSchemaValidation)
         {
            // Validate xml file against XSD before downloading
            try
            {
               string strXsdLocation = Path.Combine(Path.Combine(ApplicationInfo.HardwareDir.FullName, "XSD"), "NetConsistency.xsd");

               // Unlike the Profinet check, validation errors here do not change the result.
               ValidationEventHandler eventHandler = new ValidationEventHandler(delegate (Object sender, ValidationEventArgs e)
               {
                  Message msg = CreateIssue(MessageType.Warning, "XML validation error: " + e.Message, mainController);
                  issueHandler(msg);
               });
               XmlSchema schema = XmlSchema.Read(new XmlTextReader(strXsdLocation), eventHandler);
               xmldoc.Schemas.Add(schema);
               xmldoc.Validate(eventHandler);
            }
            catch (Exception)
            {
            }
         }

         return configFiles;
      }

      /// <summary>
      /// Builds the version 1.1 NetConsistency document from the descriptors, ordered by GNN. Each
      /// node's failure is collected into strErrorMessage instead of aborting the document, and the
      /// string is empty when no node failed.
      /// </summary>
      public static XmlDocument CreateNetConsistencyXML_v11(IEnumerable<BusNodeDescriptor> listBusNodes, out string strErrorMessage)
      {
         StringBuilder errors = new StringBuilder();
         // Deferred LINQ query; it is enumerated again for Any, Count and the loop, and gives the
         // same order each time.
         var orderedBusNodes = listBusNodes.OrderBy(bn => bn.GNN);

         // Create instance of XmlWriter.
         XmlDocument xmldoc = new XmlDocument();
         xmldoc.AppendChild(xmldoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\""));
         XmlElement root = xmldoc.CreateElement("NetConsistency");
         root.SetAttribute("Version", "1.1");

         xmldoc.AppendChild(root);

         // Without descriptors, the document has only the root element and no NetNodes element.
         if (orderedBusNodes.Any())
         {
            // NetNodes child node.
            XmlElement netNodes = XmlUtilities.AddElement(root, "NetNodes");
            netNodes.SetAttribute("Count", orderedBusNodes.Count().ToString(CultureInfo.InvariantCulture));

            foreach (BusNodeDescriptor busNode in orderedBusNodes)
            {
               try
               {
                  // NetNode child node.
                  CRCData crcData = busNode.CRCData;
                  // The NetNode element is attached before its content, so a node that fails
                  // halfway leaves a partial element in the document.
                  XmlElement netNode = XmlUtilities.AddElement(netNodes, "NetNode");
                  netNode.SetAttribute("Name", busNode.BusNodeName);
                  netNode.SetAttribute("Type", busNode.ControllerType.DisplayName);
                  netNode.SetAttribute("GNN", busNode.GNN.ToString(CultureInfo.InvariantCulture));

                  // Add Pcom (OS Update firmware)
                  XmlElement pcom = XmlUtilities.AddElement(netNode, "Pcom");
                  // Each node gets the same OsUpdate entry, with the controller type's PCOM IDs
                  // written as hex.
                  pcom.SetAttribute("Name", "OsUpdate");
                  pcom.SetAttribute("Command", "W/P");
                  pcom.SetAttribute("ModuleId", CRCData.ToHexString(busNode.ControllerType.PcomModuleId));
                  pcom.SetAttribute("TypeId", CRCData.ToHexString(busNode.ControllerType.PcomTypeId));

                  // Add IP Address and JetIp Port
                  XmlUtilities.AddElement(netNode, "IpAddress", busNode.EthernetIPAddress);

                  // Jet-Ip should be fix, depending on the GNN. Do not use BusNodeDescriptor.JetIpPort
                  XmlElement jetip = XmlUtilities.AddElement(netNode, "JetIp");
                  // The port is always written as 50000, whatever the descriptor holds.
                  jetip.SetAttribute("Port", 50000.ToString(CultureInfo.InvariantCulture));

                  // Add JX3-Systembus NET/CAN
                  if (crcData.IsAvailable("CRCAllHardware"))
                  {
                     XmlElement jx3 = XmlUtilities.AddElement(netNode, "Jx3Systembus");
                     jx3.SetAttribute("CrcEdsModuleCode", CRCData.ToHexString(crcData.CRCAllHardware));
                  }

                  // Files child node.
                  if (crcData.ItemsFileCRC.Any())
                  {
                     // The Files element appears only for nodes with file CRCs; its CRC attribute
                     // is the combined value computed over the sorted file list.
                     XmlElement files = XmlUtilities.AddElement(netNode, "Files");
                     files.SetAttribute("Count", crcData.ItemsFileCRC.Count().ToString(CultureInfo.InvariantCulture));
                     files.SetAttribute("CRC", CRCData.ToHexString(crcData.CRCAllConfigData));

                     foreach (KeyValuePair<string, ushort> kvp in crcData.ItemsFileCRC)
                     {
                        string path = kvp.Key;
                        ushort ucCRC = kvp.Value;

                        // Write File.
                        XmlElement file = XmlUtilities.AddElement(files, "File");
                        // A remote path is split into name and directory. For example,
                        // "/SysConfig/JetSync/Publisher.pub" gives Name "Publisher.pub" and Path
                        // "/SysConfig/JetSync" after the backslash replacement.
                        file.SetAttribute("Name", Path.GetFileName(path));
                        file.SetAttribute("Path", Path.GetDirectoryName(path).Replace("\\", "/"));
                        file.SetAttribute("CRC", CRCData.ToHexString(ucCRC));
                     }
                  }
               }
               catch (Exception ex)
               {
                  // The exception is traced and its message is kept, one line per failing node.
                  Trace.WriteLine(ex.Message);
                  errors.AppendLine(ex.Message);
               }
            }
         }



         // Empty when every node was written; the caller treats a non-empty value as failure.
         strErrorMessage = errors.ToString();
         return xmldoc;
      }

      // Create OPC-UA settings.ini
      private bool CreateOpcuaSettingsIni(string targetFile, OPCUAServerData opcuaConfig, string serverName, int nOPCUASettingsFileVersion)
      {
         // Copies the stream from the OPCUASettings singleton into a newly created file,
         // overwriting an existing one. It returns false on any exception, with no issue raised
         // here.
         bool bRet = false;
         try
         {
            var settings = FenvoDor.OPCUASettings.Instance;
            Stream stream = settings.CreateSettingsIni(opcuaConfig, serverName, nOPCUASettingsFileVersion);
            using (Stream file = File.Create(targetFile))
            {
               stream.CopyTo(file);
            }
            bRet = true;
         }
         catch (Exception)
         {
            return bRet;
         }

         return bRet;
      }

      // Create OPC-UA roles.ini
      private bool CreateOpcuaRolesIni(string targetFile, OPCUAServerData opcuaConfig, string serverName, int nOPCUASettingsFileVersion)
      {
         // Same pattern as the settings file, for roles.ini.
         bool bRet = false;
         try
         {
            var settings = FenvoDor.OPCUASettings.Instance;
            Stream stream = settings.CreateRolesIni(opcuaConfig, serverName, nOPCUASettingsFileVersion);
            using (Stream file = File.Create(targetFile))
            {
               stream.CopyTo(file);
            }
            bRet = true;
         }
         catch (Exception)
         {
            return bRet;
         }

         return bRet;
      }

      // Create SNTP sntp.ini
      private bool CreateSntpIni(string targetFile, ControllerData cData)
      {
         // Writes sntp.ini directly from the controller data; any exception gives false.
         bool bRet = false;
         try
         {
            // The StreamWriter overwrites an existing file.
            using (StreamWriter file = new StreamWriter(targetFile))
            {
               file.WriteLine("; " + "SNTP simple network time protocol");
               file.WriteLine();
               file.WriteLine("[SNTP]");
               // Each value is written as "key = value"; for example, an offset of 1 hour gives
               // "UTC_TimeOffsetHours = 1".
               file.WriteLine("Servername = {0}", cData.NTPServerName);
               file.WriteLine("AutoSynchronizeAtStartup = {0}", cData.NTPAutoSyncAtControllerStart ? "1" : "0");
               file.WriteLine("UTC_TimeOffsetHours = {0}", cData.NTPTimeOffsetHours);
               file.WriteLine("UTC_TimeOffsetMinutes = {0}", cData.NTPTimeOffsetMinutes);
               file.WriteLine("Timeout = {0}", cData.NTPTimeout);
               file.Close();
            }
            bRet = true;
         }
         catch (Exception)
         {
            return bRet;
         }

         return bRet;
      }

      // Create OPC-UA passwd
      private bool CreateOpcuaPasswd(string targetFile, OPCUAServerData opcuaConfig, int nOPCUASettingsFileVersion)
      {
         // Same stream copy pattern; the file version is passed on to OPCUASettings.CreatePasswd.
         bool bRet = false;
         try
         {
            var settings = FenvoDor.OPCUASettings.Instance;
            Stream stream = settings.CreatePasswd(opcuaConfig, nOPCUASettingsFileVersion);
            using (Stream file = File.Create(targetFile))
            {
               stream.CopyTo(file);
            }
            bRet = true;
         }
         catch (Exception)
         {
            return bRet;
         }

         return bRet;
      }

      // Create OPC-UA group
      private bool CreateOpcuaGroup(string targetFile, OPCUAServerData opcuaConfig)
      {
         // Same stream copy pattern, without a version argument.
         bool bRet = false;
         try
         {
            var settings = FenvoDor.OPCUASettings.Instance;
            Stream stream = settings.CreateGroup(opcuaConfig);
            using (Stream file = File.Create(targetFile))
            {
               stream.CopyTo(file);
            }
            bRet = true;
         }
         catch (Exception)
         {
            return bRet;
         }

         return bRet;
      }
      // To create the CRCAllHardware when scanning the list of Controllers/Modules in this hardware configuration
      private ushort GetCRCAllHardware(HardwareNode hwNode)
      {
         // The CRC is chained over the children in their order, starting from 0, so reordering the
         // modules changes the result.
         ushort ucRes = 0;
         foreach (HardwareNode child in hwNode.ArrChildNodes)
         {
            XmlHardwareData childXmlData = GetXMLControllerDataFromID(child.ID);
            if (childXmlData != null)
            {
               // We take the name and convert into array of int; then calculate the CRC of this array
               string strName = childXmlData.ModuleCode.ToString(CultureInfo.InvariantCulture);

               if (!string.IsNullOrEmpty(strName))
               {
                  // Each character of the invariant module code becomes one byte; for example,
                  // module code 123 gives the bytes 0x31, 0x32 and 0x33.
                  byte[] pucBuffer = new byte[strName.Length];

                  for (int i = 0; i < strName.Length; i++)
                     pucBuffer[i] = (byte)strName[i];

                  // The previous result is passed in as the start value, so all children together
                  // give a single CRC16.
                  ucRes = CRCHelper.CRC16Calculate(pucBuffer, (uint)pucBuffer.Length, ucRes);
               }
            }
         }

         return ucRes;
      }

      /// <summary>
      /// Returns 0 when the CRC cannot be computed; the problem goes to MessagePublished directly
      /// and not to the caller's IssueHandler.
      /// </summary>
      private ushort GetCRC(IBusNode busNode, params FileInfo[] files)
      {
         ushort crc = 0;
         try
         {
            crc = CRCHelper.GetCRC(files);
         }
         catch (Exception ex)
         {
            Message msg = CreateIssue(MessageType.Warning, ex.Message, busNode);
            this.ReportIssue(msg);
         }

         return crc;
      }

      // Replace all vars according to translation
      private void GenerateFormatString(IEnumerable<PubSubCommunication> pubSubCommunications, string strPrjName, string strConfigName)
      {
         // Each communication has four endpoints, and all of their variables get a Format.
         foreach (PubSubCommunication pubSubComm in pubSubCommunications)
         {
            GenerateFormatString(pubSubComm.BusNodePub, strPrjName, strConfigName);
            GenerateFormatString(pubSubComm.CtrlNodeSub, strPrjName, strConfigName);
            GenerateFormatString(pubSubComm.CtrlNodePub, strPrjName, strConfigName);
            GenerateFormatString(pubSubComm.BusNodeSub, strPrjName, strConfigName);
         }
      }

      /// <summary>
      /// Sets each publisher variable's Format from the hardware manager client, or to empty when
      /// no format is produced.
      /// </summary>
      private void GenerateFormatString(Publisher pub, string strPrjName, string strConfigName)
      {
         foreach (PublisherVariable pubVar in pub.GetVariables())
         {
            string strGenFormatString = GenerateFormatString(pubVar.Name, strPrjName, strConfigName);

            if (!string.IsNullOrEmpty(strGenFormatString))
            {
               // we need to remove the one possible leading char ID, which was
               // created for string type vars to distinguish such vars from Lenze Systembus vars.
               if (pubVar.DataType != null
                   && pubVar.DataType.ToLower().IndexOf("string", StringComparison.Ordinal) >= 0
                   && strGenFormatString[0] == 's')
               {
                  // For string-typed variables a leading 's' is dropped, so "sABC" becomes "ABC";
                  // other types keep the string unchanged.
                  pubVar.Format = strGenFormatString.Substring(1);
               }
               else
               {
                  pubVar.Format = strGenFormatString;
               }
            }
            else
            {
               pubVar.Format = string.Empty;
            }
         }
      }

      /// <summary>
      /// Subscriber counterpart with the same leading 's' rule.
      /// </summary>
      private void GenerateFormatString(Subscriber sub, string strPrjName, string strConfigName)
      {
         foreach (SubscriberVariable subVar in sub.GetVariables())
         {
            string strGenFormatString = GenerateFormatString(subVar.Name, strPrjName, strConfigName);

            if (!string.IsNullOrEmpty(strGenFormatString))
            {
               // we need to remove the one possible leading char ID, which was
               // created for string type vars to distinguish such vars from Lenze Systembus vars.
               if (subVar.DataType != null
                   && subVar.DataType.ToLower().IndexOf("string", StringComparison.Ordinal) >= 0
                   && strGenFormatString[0] == 's')
               {
                  subVar.Format = strGenFormatString.Substring(1);
               }
               else
               {
                  subVar.Format = strGenFormatString;
               }
            }
            else
            {
               subVar.Format = string.Empty;
            }
         }
      }

      /// <summary>
      /// Returns null for an empty ID; looks up controllers for IDs that start with "C" and modules
      /// for IDs that start with "M".
      /// </summary>
      private static XmlHardwareData GetXMLControllerDataFromID(string nodeID)
      {
         if (string.IsNullOrEmpty(nodeID))
            return null;

         if (nodeID.StartsWith("C"))
            return ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(nodeID);

         if (nodeID.StartsWith("M"))
            return ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(nodeID);

         // Any other prefix is an error; callers that do not catch it stop the whole generation.
         throw new ArgumentException("Unexpected node ID: " + nodeID);
      }

      /// <summary>
      /// Delegates to the hardware manager client, which holds the naming data per project and
      /// configuration.
      /// </summary>
      private string GenerateFormatString(string strVarName, string strPrjName, string strConfigName)
      {
         return _hwmClient.GenerateFormatString(strVarName, strPrjName, strConfigName);
      }

      /// <summary>
      /// Copies an existing file to "Temp/&lt;name&gt;.bak" next to it, for example "ModConfig.da"
      /// becomes "Temp/ModConfig.da.bak". It returns the copy, or null when the file does not exist
      /// or copying fails. It must run before the file is regenerated.
      /// </summary>
      private static FileInfo CreateBackupFile(FileInfo file)
      {
         // Create backup file: copy file to .\Temp\*.bak file
         try
         {
            // When there is no previous file there is nothing to back up; the descriptor then gets
            // a null backup.
            if (File.Exists(file.FullName))
            {
               // Set backup file destination
               FileInfo backupFileInfo = new FileInfo(Path.Combine(file.DirectoryName, "./Temp/" + file.Name + ".bak"));

               // An old backup may be read-only, so the flag is cleared before deleting it.
               if (backupFileInfo.Exists)
               {
                  // Remove readonly flag
                  File.SetAttributes(backupFileInfo.FullName, File.GetAttributes(backupFileInfo.FullName) & ~FileAttributes.ReadOnly);
                  backupFileInfo.Delete();
               }
               else
               {
                  // Check for Temp dir
                  if (!Directory.Exists(backupFileInfo.DirectoryName))
                     Directory.CreateDirectory(backupFileInfo.DirectoryName);
               }

               // Copy file with overwrite
               return file.CopyTo(backupFileInfo.FullName, true);
            }
         }
         catch (Exception ex)
         {
            // A failed backup only traces a warning, and generation continues without a backup.
            Trace.TraceWarning("Failed to create backup file. " + ex.ToString());
         }

         return null;
      }

      /// <summary>
      /// The message text is the node name, then the IP in parentheses if known, then the text, for
      /// example "Axis1 (&lt;ip&gt;) text". A null node gives an empty name, so the text starts
      /// with a space.
      /// </summary>
      private static Message CreateIssue(MessageType msgType, string msgText, IBusNode busNode)
      {
         string strModName = busNode == null ? string.Empty : busNode.Name;
         IPAddress ip = GetIP(busNode);
         string ipStr = ip == null ? string.Empty : "(" + ip.ToString() + ") ";
         string strMsg = strModName + " " + ipStr + msgText;

         return new Message(msgType, strMsg);
      }

      /// <summary>
      /// Works only for Ethernet connection parameters. The cast throws for other types and the
      /// exception is caught here, so such nodes, and null nodes, give null.
      /// </summary>
      private static IPAddress GetIP(IBusNode busNode)
      {
         IPAddress ip = null;
         if (busNode != null)
         {
            try
            {
               // A null ConnectionParam also ends in the catch block, through the IP access.
               ip = ((JetConnectionParam.Ethernet)busNode.ConnectionParam).IP;
            }
            catch (Exception)
            {
               Trace.TraceError("No IP Address for bus node " + busNode.Name);
            }
         }

         return ip;
      }

      /// <summary>
      /// The main controller is never an OEM axis. Other nodes count as one when they use Ethernet
      /// and their controller type is the PCOM hardware ID of an OEM controller.
      /// </summary>
      private static bool IsOemAxis(IBusNode busNode)
      {
         bool bRet = false;

         if (busNode.BusNodeID != 0)
         {
            JetConnectionParam.Ethernet eth = busNode.ConnectionParam as JetConnectionParam.Ethernet;
            if (eth != null)
            {
               bRet = ControllerType.OemControllers.Select(o => o.PcomHardwareID).ToList().Contains(eth.ControllerType);
            }
         }

         return bRet;
      }

      private static bool IsJX3_BN_ETH(IBusNode busNode)
      {
         return (busNode.ConnectionParam.ControllerType == (int)ControllerID.JX3_BN_ETH);
      }

      /// <summary>
      /// Decides the download constraint of per-node files in CreateModConfigDAFile and
      /// CreateAllPublisherSubscriber.
      /// </summary>
      private static bool IsJX3_COM_XXX(IBusNode busNode)
      {
         bool bRet = false;

         int nControllerType = busNode.ConnectionParam.ControllerType;

         // JX3-COM-EIPA and JX3-COM-PND nodes must accept their files (Request). All other nodes are only
         // advised (RequestAdvisory).
         if (nControllerType == (int)ControllerID.JX3_COM_EIPA ||
             nControllerType == (int)ControllerID.JX3_COM_PND)
         {
            bRet = true;
         }

         return bRet;

      }

      // Moves the first variables of a bus node publication into the next publication
      // so that the status variables fit into the first one
      private class InsertStatusVarHelper
      {
         /// <summary>
         /// The communications of one bus node group; the first two are the ones whose variables
         /// are moved.
         /// </summary>
         private readonly List<PubSubCommunication> listPsc;
         private readonly HardwareNode busNode;
         private readonly XmlHardwareData busNodeXmlData;
         private readonly ControllerID busNodeCtrlID;
         private readonly List<PublisherVariable> listPubVarsToMove = new List<PublisherVariable>();
         private readonly List<SubscriberVariable> listSubVarsToMove = new List<SubscriberVariable>();

         /// <summary>
         /// Resolves the bus node from the first communication's publisher host ID. The group must
         /// not be empty, and the node must be found, because its ID and controller data are read
         /// directly.
         /// </summary>
         public InsertStatusVarHelper(HardwareConfiguration hwConfig, IEnumerable<PubSubCommunication> pubSubCommunications)
         {
            listPsc = pubSubCommunications.ToList();
            PubSubCommunication psc = listPsc[0];
            // SingleOrDefault also throws when more than one hardware node has that host ID.
            busNode = hwConfig.ArrHardwareNodes.SingleOrDefault(n => object.Equals(n.BusNodeID, psc.BusNodePub.HostID));

            busNodeXmlData = GetXMLControllerDataFromID(busNode.ID);
            busNodeCtrlID = (ControllerID)busNode.CData.ControllerID;
         }

         /// <summary>
         /// MoveVars and UndoMoveVars must be called in pairs; the lists of moved variables carry
         /// the state between the two calls.
         /// </summary>
         public void MoveVars()
         {
            // Variables are already moved
            if (listPubVarsToMove.Any() || listSubVarsToMove.Any())
               return;

            // Moves happen only when the node's XML declares status data and there is a second
            // communication to take the overflow.
            if (busNodeXmlData.ContainsStatusData && listPsc.Count > 1)
            {
               // The status and command count depends on whether the node is a JX3-COM-PND or
               // JX3-COM-EIPA; disabled status variables are subtracted below.
               int statusVarCount = HardwareNode.GetPubStatusAndCommandDataCount(ControllerID.JX3_COM_PND == busNodeCtrlID || ControllerID.JX3_COM_EIPA == busNodeCtrlID);
               PubSubCommunication firstPsc = listPsc[0];
               PubSubCommunication nextPsc = listPsc[1];
               statusVarCount -= firstPsc.BusNodePub.GetDisabledStatusVariablesCount();

               int varCount = firstPsc.BusNodePub.GetVariablesCount();
               // Moves exactly as many trailing variables as exceed the per-publication limit once
               // status variables are added. Example: 60 variables, 10 status variables and a
               // limit of 64 give moveCount 6 and keepCount 54; with 50 variables moveCount is -4
               // and nothing moves.
               int moveCount = varCount + statusVarCount - busNodeXmlData.MaxRegsInOnePub;
               int keepCount = varCount - moveCount;

               if (moveCount > 0)
               {
                  // Variables 54 to 59 in the example are removed from the first publication and
                  // inserted at the front of the next one, in their original order.
                  listPubVarsToMove.AddRange(firstPsc.BusNodePub.GetVariables().Skip(keepCount).Take(moveCount));
                  firstPsc.BusNodePub.RemoveVariables(keepCount, moveCount);
                  // The controller-side subscriber list is moved by the same indexes so that
                  // publisher and subscriber stay paired.
                  nextPsc.BusNodePub.InsertVariables(0, listPubVarsToMove);

                  listSubVarsToMove.AddRange(firstPsc.CtrlNodeSub.GetVariables().Skip(keepCount).Take(moveCount));
                  firstPsc.CtrlNodeSub.RemoveVariables(keepCount, moveCount);
                  nextPsc.CtrlNodeSub.InsertVariables(0, listSubVarsToMove);
               }
            }
         }

         /// <summary>
         /// Reverses MoveVars by appending the moved variables back to the first communication and
         /// removing the same number from the front of the next. When nothing was moved, both
         /// counts are 0 and the lists are unchanged.
         /// </summary>
         public void UndoMoveVars()
         {
            if (busNodeXmlData.ContainsStatusData && listPsc.Count > 1)
            {
               PubSubCommunication firstPsc = listPsc[0];
               PubSubCommunication nextPsc = listPsc[1];

               // Appending restores the original order because the moved variables were taken from
               // the end of the first list.
               firstPsc.BusNodePub.AddVariables(listPubVarsToMove);
               nextPsc.BusNodePub.RemoveVariables(0, listPubVarsToMove.Count);

               firstPsc.CtrlNodeSub.AddVariables(listSubVarsToMove);
               nextPsc.CtrlNodeSub.RemoveVariables(0, listSubVarsToMove.Count);

               // Clearing the lists resets the guard in MoveVars, so the helper can move variables
               // again.
               listPubVarsToMove.Clear();
               listSubVarsToMove.Clear();
            }
         }

         /// <summary>
         /// Shows the node name, its GNN and its IP, for example in the debugger.
         /// </summary>
         public override string ToString()
         {
            return string.Format("{0} - GNN {1} - IP {2}", busNode.CData.Name, busNode.BusNodeID, busNode.CData.EthernetIPAddress);
         }
      }
   }
}
