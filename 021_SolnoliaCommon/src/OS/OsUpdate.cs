/*
 * Finds which configured modules can take a given OS file, and flashes an OS into a connected
 * module through Jet32Adapter. FindCompatibleModules reads the OS file header and picks matching
 * module and controller entries from the hardware service data. It then expands those entries into
 * configured modules, sorts them and removes duplicate Uids. DoOsUpdate lets the user pick a file,
 * checks it with FindCompatibleModules, then calls UpdateOs and restarts the main controller.
 * UpdateOs and DetermineOsVersionOnline first ask DetectNewOsUpdate about the controller's feature
 * bit and, when it is absent, rewrite the module's extension info in place before using it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Jet64DotNet.Jet32;
using System.IO;
using Solnolia.Common.Jet32;
using Solnolia.Common.Properties;

namespace Solnolia.Common.OS
{
    using Resources = Solnolia.Common.Properties.Resources;
    public class OsUpdate
    {
        /// <summary>
        /// Source of connected modules and controller data for the instance methods;
        /// FindCompatibleModules is static and takes its configuration as a parameter instead.
        /// </summary>
        private readonly IHardwareConfiguration _hardwareConfiguration;

        public OsUpdate(IHardwareConfiguration hardwareConfiguration)
        {
            _hardwareConfiguration = hardwareConfiguration;
        }

        /// <summary>
        /// Filter  suitable resp. compatible modules to given OS file
        /// </summary>
        /// <param name="hardwareConfiguration"></param>
        /// <param name="pathOs"></param>
        /// <returns>List of matching modules</returns>
        public static List<IModuleEx> FindCompatibleModules(IHardwareConfiguration hardwareConfiguration,
            string pathOs)
        {
            // Collects the configured modules that could take the OS; the same module can be added
            // more than once until Distinct runs at the end.
            var cmCandidates = new List<IModuleEx>();

            // The header fields PcomModuleId and IdOpt drive the matching below; the file name is
            // checked only in the special cases.
            var osHeader = OsHelper.OsHeaderFromOsFile(pathOs);

            // only JX6-SB 1.8, SB 3.13 and SB 3.30 which need a different update due to missing u-boot
            // i.e. JM1, JMD1
            var isSpecialJx6Jm1 = osHeader.PcomModuleId == 20054;

            //JX6-SB 2.1, SB 2.20, SB 2.21, SB 2.20_PLC are missing u-boot
            var isSpecialJx6WithPcomId17479 = osHeader.PcomModuleId == 17479 &&
                                              !Path.GetFileName(pathOs).Contains("JX6-SB_2.1") &&
                                              !Path.GetFileName(pathOs).Contains("JX6-SB_2.20") &&
                                              !Path.GetFileName(pathOs).Contains("JX6-SB_2.21");

            // This flag only sets the last argument passed to GetModulesById; it does not change
            // which module or controller data entries are chosen.
            var isSpecialMFK454JXMFC = osHeader.IdOpt == 54861;

            // Starts with the module data whose ModuleGroup equals PcomModuleId; the first special
            // branch narrows this list, the second replaces it, and the default branch narrows it
            // by IdOpt.
            var modulesData = ServiceProvider.Get<IHardwareService>().HardwareData.ModuleData.Where(md =>
                md.ModuleGroup == osHeader.PcomModuleId).ToList();
            // Controllers start unfiltered and only the default branch narrows them by ConfigId,
            // so in the 20054 branch, for a file name holding neither JM2 nor JMD2, every
            // controller in the hardware data is added below.
            var controllerData = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerData;

            if (isSpecialJx6Jm1)
            {
                var fileName = Path.GetFileName(pathOs);
                // The checks run in the order JM2, JMD2, JM1 with a case-sensitive Contains; none
                // of the three names is a substring of another.
                if (fileName != null && fileName.Contains("JM2"))
                {
                    modulesData = modulesData.Where(md => md.ModuleCode == 135).ToList(); // 87Hex 	//Modulname: "JM2"
                }
                else if (fileName != null && fileName.Contains("JMD2"))
                {
                    modulesData = modulesData.Where(md => md.ModuleCode == 137).ToList(); // 89Hex 	//Modulname: "JMD2"
                }
                else if (fileName != null && fileName.Contains("JM1"))
                {
                    modulesData = modulesData.Where(md => md.ModuleCode == 138).ToList(); // 8AHex 	//Modulname: "JM1"
                }
                else
                {
                    // A 20054 file whose name holds none of the three names keeps no module
                    // entries, though controllers can still be added below.
                    modulesData.Clear();
                }
            }
            else if (isSpecialJx6WithPcomId17479)
            {
                // Queries the full module data again, so the ModuleGroup filter from above does
                // not apply in this branch.
                modulesData = ServiceProvider.Get<IHardwareService>().HardwareData.ModuleData
                    .Where(md => md.ModuleCode == 73).ToList(); // 49Hex 	//Modulname: "JM4"
            }
            else
            {
                // A module entry matches when either its ModuleCode or its MultipleModuleCode
                // equals IdOpt; e.g. IdOpt 200 keeps an entry with ModuleCode 200 and also one
                // with MultipleModuleCode 200.
                modulesData = modulesData
                    .Where(md => md.ModuleCode == osHeader.IdOpt || md.MultipleModuleCode == osHeader.IdOpt).ToList();
                controllerData = controllerData.Where(c => c.ConfigId == osHeader.IdOpt).ToList();
            }

            // add modules
            foreach (var module in modulesData)
            {
                // Module data IDs go through ControllerIdFromCpuId before the lookup, whereas
                // controller entries below pass their ID directly.
                cmCandidates.AddRange(hardwareConfiguration.GetModulesById(
                    hardwareConfiguration.ControllerIdFromCpuId(module.ID), true, isSpecialMFK454JXMFC));
            }

            // Read again here because the earlier file name variable exists only inside the 20054
            // branch.
            var fileNameNew = Path.GetFileName(pathOs);

            // add controller
            if (!isSpecialJx6WithPcomId17479 && (fileNameNew == null || !fileNameNew.Contains("JM2")) &&
                (fileNameNew == null || !fileNameNew.Contains("JMD2")))
            {
                // Controllers are skipped for the 17479 case and for any file whose name contains
                // JM2 or JMD2, whichever branch ran above.
                foreach (var controller in controllerData)
                {
                    cmCandidates.AddRange(hardwareConfiguration.GetModulesById(controller.ID, true,
                        isSpecialMFK454JXMFC));
                }
            }

            // sort modules
            cmCandidates.Sort((a, b) =>
            {
                // When both modules have names, they are ordered by an ordinal, case-sensitive
                // comparison, so "B" sorts before "a".
                if (a.UserName != null && b.UserName != null)
                {
                    return string.Compare(a.UserName, b.UserName, StringComparison.Ordinal);
                }
                // Bus nodes without two names are ordered by StationAddress, lower first; e.g. 3
                // against 7 gives -4.
                if (a.IsBusNode && b.IsBusNode)
                {
                    return a.StationAddress - b.StationAddress;
                }
                // Any other pair counts as equal; List.Sort is not stable, so such pairs may end
                // up in any order.
                return 0;
            });

            // remove duplicates
            return cmCandidates.Distinct(new ModuleComparer()).ToList();
        }

        /// <summary>
        /// Flashes the OS file into the module with the given uid. If no connected module is found,
        /// the method returns without doing anything or reporting it.
        /// </summary>
        public void UpdateOs(string pathOs, int uid, bool showDialog = false, Jet32TransferCallbackProc callbackProc = null)
        {
            var connectedModule = _hardwareConfiguration.GetConnectiveModuleByUid(uid, true);

            if (connectedModule != null)
            {
                // Used only in the trace message; it does not change the arguments passed to
                // Jet32Adapter.UpdateOs.
                var isNewOsUpdate = true;
                // When the feature bit is absent or detection fails, a PCI module only has its
                // interface changed to JX2. A JX2 module moves ModuleNumber into BoardNumber and
                // sets module and slave to -1; e.g. board 0, module 2, slave 1 becomes board 2,
                // module -1, slave -1. The change is made on the ExtensionInfo object returned by
                // GetConnectiveModuleByUid.
                if (!DetectNewOsUpdate(connectedModule.ConnectionParam) && connectedModule.ExtensionInfo != null)
                {
                    isNewOsUpdate = false;

                    if (connectedModule.ExtensionInfo.Interface == ExtensionInterfaceType.PCI)
                    {
                        connectedModule.ExtensionInfo.Interface = ExtensionInterfaceType.JX2;
                    }
                    else if (connectedModule.ExtensionInfo.Interface == ExtensionInterfaceType.JX2)
                    {
                        connectedModule.ExtensionInfo.BoardNumber = connectedModule.ExtensionInfo.ModuleNumber;
                        connectedModule.ExtensionInfo.ModuleNumber = -1;
                        connectedModule.ExtensionInfo.SlaveNumber = -1;
                    }
                }

                var extensionInfo = new EXTENSIONINFODotNet();
                // dwStructSize carries the marshalled size of the struct; when ExtensionInfo is
                // null, the other fields keep their default values.
                extensionInfo.dwStructSize = (uint) Marshal.SizeOf(extensionInfo);
                if (connectedModule.ExtensionInfo != null)
                {
                    extensionInfo.nSlotNumber = connectedModule.ExtensionInfo.BoardNumber;
                    extensionInfo.nModuleNumber = connectedModule.ExtensionInfo.ModuleNumber;
                    extensionInfo.nSlaveNumber = connectedModule.ExtensionInfo.SlaveNumber;
                    extensionInfo.nInterface = (int) connectedModule.ExtensionInfo.Interface;
                }

                // Only Ethernet connections yield an address, and it is used only in the trace
                // line.
                var ipAddress = string.Empty;
                if (connectedModule.ConnectionParam is JetConnectionParam.Ethernet ethernet)
                {
                    ipAddress = ethernet.IP.ToString();
                }

                // The placeholders are out of order: {3} is the interface name, while {0} to {2}
                // are slot, module and slave.
                Trace.TraceInformation("Calling UpdateOs with extension: interface={3} slot={0} module={1} slave={2} isNewOsUpdate={4} OS file=\"{5}\" IP address={6}", 
                    extensionInfo.nSlotNumber, extensionInfo.nModuleNumber, extensionInfo.nSlaveNumber, ((ExtensionInterfaceType)extensionInfo.nInterface).ToString(), isNewOsUpdate, pathOs, ipAddress);

                // Exceptions from the adapter are not caught here, so callers such as DoOsUpdate
                // must handle them.
                Jet32Adapter.UpdateOs(connectedModule.ConnectionParam, extensionInfo, new FileInfo(pathOs), showDialog, false, callbackProc);
            }
        }

        /// <summary>
        /// Returns true when bit 0 of the controller's FeatureByte is set; e.g. 0x03 gives true and
        /// 0x02 gives false. Any exception during detection yields false, so a controller that
        /// cannot be reached leads the callers into the extension-info rewrite.
        /// </summary>
        private bool DetectNewOsUpdate(JetConnectionParam connectionParam)
        {
            try
            {
                var controllerType = Jet32Adapter.DetectController(connectionParam, true);
                return (controllerType.FeatureByte & (1 << 0)) != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the OS version of the module with the given uid, or returns "-.-.-.--" when no
        /// connected module is found; when isOem is set, null replaces the extension info passed to
        /// OsHelper.GetOsVersion.
        /// </summary>
        public string DetermineOsVersionOnline(int uid, bool isOem)
        {
            var connectedModule = _hardwareConfiguration.GetConnectiveModuleByUid(uid, false);
            if (connectedModule == null)
            {
                return "-.-.-.--";
            }

            // Same rewrite as in UpdateOs; it runs before the register is computed, so the
            // rewritten numbers feed the JX2 register lookup below.
            if (!DetectNewOsUpdate(connectedModule.ConnectionParam) && connectedModule.ExtensionInfo != null)
            {
                if (connectedModule.ExtensionInfo.Interface == ExtensionInterfaceType.PCI)
                {
                    connectedModule.ExtensionInfo.Interface = ExtensionInterfaceType.JX2;
                }
                else if (connectedModule.ExtensionInfo.Interface == ExtensionInterfaceType.JX2)
                {
                    connectedModule.ExtensionInfo.BoardNumber = connectedModule.ExtensionInfo.ModuleNumber;
                    connectedModule.ExtensionInfo.ModuleNumber = -1;
                    connectedModule.ExtensionInfo.SlaveNumber = -1;
                }
            }

            // These defaults are passed on when no branch below sets them.
            var deviceId = -1;
            uint registerOsVersion = 0;

            if (connectedModule.ExtensionInfo != null)
            {
                if (connectedModule.Axis != null)
                {
                    if (!connectedModule.Axis.Info.CompatibilityEtherCAT &&
                        !connectedModule.Axis.Info.CompatibilityCANopen)
                    {
                        // After a JX2 rewrite SlaveNumber is -1, so the register stays 0 for such
                        // modules.
                        if (connectedModule.ExtensionInfo.SlaveNumber != -1)
                        {
                            // For example, GetRegister returning 1000 gives register 1997.
                            registerOsVersion = (uint) (997 + _hardwareConfiguration.Controller.ControllerType.Motion
                                                            .JX2.GetRegister(
                                                                connectedModule.ExtensionInfo.BoardNumber,
                                                                connectedModule.ExtensionInfo.ModuleNumber,
                                                                connectedModule.ExtensionInfo.SlaveNumber));
                        }
                    }
                    else
                    {
                        // For an axis compatible with EtherCAT or CANopen, the module's DeviceId
                        // is passed on and the register stays 0.
                        deviceId = connectedModule.Module.DeviceId;
                    }
                }
                else if (connectedModule.Module != null && (connectedModule.Module.BusType == BusType.EtherCAT ||
                                                            connectedModule.Module.BusType == BusType.CANopen))
                {
                    deviceId = connectedModule.Module.DeviceId;
                }
            }
            else
            {
                // Without extension info, the controller's OSVersionIPFormat is passed as the
                // register, or 0 when no controller data exists for uid.
                var controllerData = _hardwareConfiguration.GetControllerDataByUid(uid);
                if (controllerData != null)
                {
                    registerOsVersion = (uint) controllerData.OSVersionIPFormat;
                }
            }

            return OsHelper.GetOsVersion(connectedModule.ConnectionParam, connectedModule.Axis, connectedModule.Module.BusType,
                isOem ? null : connectedModule.ExtensionInfo, registerOsVersion, deviceId);
        }

        /// <summary>
        /// Shows a file dialog repeatedly until the user cancels or picks a file that
        /// FindCompatibleModules lists for hwUid. It then attempts the flash once and stops,
        /// whether that attempt succeeded or failed.
        /// </summary>
        public void DoOsUpdate(int hwUid)
        {
            var connectedModule = _hardwareConfiguration.GetConnectiveModuleByUid(hwUid, true);

            if (!DetectNewOsUpdate(connectedModule.ConnectionParam) && connectedModule.ExtensionInfo != null)
            {
                if (connectedModule.ExtensionInfo.Interface == ExtensionInterfaceType.PCI)
                {
                    connectedModule.ExtensionInfo.Interface = ExtensionInterfaceType.JX2;
                }
                else if (connectedModule.ExtensionInfo.Interface == ExtensionInterfaceType.JX2)
                {
                    connectedModule.ExtensionInfo.BoardNumber = connectedModule.ExtensionInfo.ModuleNumber;
                    connectedModule.ExtensionInfo.ModuleNumber = -1;
                    connectedModule.ExtensionInfo.SlaveNumber = -1;
                }
            }

            // The folder of the last compatible OS file is kept in the registry and reused as the
            // dialog's start folder; it is empty when never saved.
            var lastOSDirectory = RegistryHelper.GetTypedValue<string>("General", "LastOSDirectory", "");

            var dlgOpen = new OpenFileDialog
            {
                Title = Resources.OsSelectFile,
                Filter = Resources.OsFileFilters,
                InitialDirectory = lastOSDirectory,
            };

            while (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                // check if OS file matches module
                var candidates = FindCompatibleModules(_hardwareConfiguration, dlgOpen.FileName);
                // For an incompatible file, the user is told and the dialog reopens instead of the
                // method ending.
                if (candidates.FirstOrDefault(cm => cm.Uid == hwUid) == null)
                {
                    MessageBox.Show(
                        string.Format(Resources.OsNotCompatible, dlgOpen.FileName, connectedModule.Module.ProductName),
                        ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    continue;
                }

                // Only a compatible choice updates the stored folder.
                RegistryHelper.SetValue("General", "LastOSDirectory", Path.GetDirectoryName(dlgOpen.FileName));

                try
                {
                    UpdateOs(dlgOpen.FileName, hwUid, true);
                    // The restart runs only after UpdateOs returned without an exception, and only
                    // when a main controller exists.
                    _hardwareConfiguration.MainController?.Restart(true);
                }
                catch (Exception ex)
                {
                    // Errors from the update or the restart are shown to the user and not
                    // rethrown.
                    MessageBox.Show(ex.Message, ApplicationInfo.ApplicationName);
                }

                // Leaves the loop after one update attempt.
                break;
            }
        }

        /// <summary>
        /// Treats two modules as equal exactly when their Uid values are equal. GetHashCode uses
        /// the same Uid, so Distinct groups them consistently and keeps the first module of each
        /// Uid in sorted order.
        /// </summary>
        internal class ModuleComparer : IEqualityComparer<IModuleEx>
        {
            public bool Equals(IModuleEx x, IModuleEx y)
            {
                //Check whether the compared objects reference the same data.
                if (x.Uid == y.Uid)
                {
                    return true;
                }

                return false;
            }

            public int GetHashCode(IModuleEx obj)
            {
                return obj.Uid.GetHashCode();
            }
        }
    }
}
