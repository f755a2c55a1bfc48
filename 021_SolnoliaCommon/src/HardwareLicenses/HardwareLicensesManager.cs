/*
 * Works out which licences a hardware configuration needs, and passes licence checks and installs
 * on to a LicenseManager bound to the main controller's connection parameters. GetRequiredLicenses
 * builds LicenseRequest entries from the configuration alone. It counts qualifying motion axes,
 * axis groups, EtherCAT masters with connected slaves and OPC UA use. A caller can pass that
 * result to CheckLicenseRequirements to compare it with what the controller holds. The
 * configuration given to the constructor is shared by every member, and InstallLicense and Reboot
 * act on the controller itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.HardwareLicenses
{
    using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
    public class HardwareLicensesManager
    {
        /// <summary>
        /// Held for the object's lifetime; the axis, group and bus-master lists are read from it
        /// again on every GetRequiredLicenses call.
        /// </summary>
        private readonly IHardwareConfiguration _hardwareConfiguration;
        /// <summary>
        /// Created once in the constructor, and every check and install goes through this instance.
        /// </summary>
        private readonly LicenseManager _licenseManager;

        public HardwareLicensesManager(IHardwareConfiguration hardwareConfiguration)
        {
            _hardwareConfiguration = hardwareConfiguration;
            // The connection parameters come from MainController, so the configuration is
            // dereferenced as soon as the object is built.
            _licenseManager = new LicenseManager(_hardwareConfiguration.MainController.ConnectionParam);
        }

        internal IController MainController => _hardwareConfiguration.Controller;

        public IEnumerable<LicenseComparisonInfo> CheckLicenseRequirements(
            IEnumerable<LicenseRequest> requiredLicenses)
        {
            // Forwards the request unchanged; the comparison result comes from the LicenseManager,
            // not from this class.
            return _licenseManager.CheckLicenseRequirements(requiredLicenses);
        }

        public void InstallLicense(FileInfo licenseFile)
        {
            _licenseManager.InstallLicense(licenseFile);
        }

        /// <summary>
        /// The method does NOT contact the controller!
        /// </summary>
        /// <returns>A list of all required licenses</returns>
        public IEnumerable<LicenseRequest> GetRequiredLicenses()
        {
            var licenseRequests = new List<LicenseRequest>();

            if (_hardwareConfiguration == null)
            {
                return licenseRequests;
            }

            if (_hardwareConfiguration != null)
            {
                var controllerType = _hardwareConfiguration.Controller.ControllerType;
                var controllerConfig =
                    ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(controllerType.ID, false);
                    
                // Requests are built only when the hardware data knows this controller type and
                // sets its LicenseManager flag; otherwise the returned list is empty.
                if (controllerConfig != null && controllerConfig.LicenseManager)
                {
                    // An axis counts only if it is an MC axis and physically connected, and is
                    // none of virtual, external, external JX2, shadow or system-bus dummy.
                    var axFilter = new Predicate<IAxis>(ax => ax.Info.IsMC && ax.IsPhysicallyConnected && !ax.Info.IsVirtualAxis && !ax.Info.IsExternalAxis && !ax.Info.IsExternalAxisJX2 && !ax.Info.IsShadowAxis && !ax.Info.IsSystembusDummy);
                    var countAxis = _hardwareConfiguration.GetAxisList().Count(ax => axFilter(ax));
                    var countAxisGroupsTechno = _hardwareConfiguration.GetAxisGroupList().Count(HardwareConfigurationUtilities.IsMCTechno);
                    var countAxisGroupsGeo = _hardwareConfiguration.GetAxisGroupList().Count(HardwareConfigurationUtilities.IsMCGeo);
                    var countBusMasters = GetRequiredEtherCatMasterLicenses(_hardwareConfiguration.MainController);
                    // Both OPC UA requests also need the controller's OPCUAServer capability, so a
                    // client in use on a controller without it requests nothing.
                    var opcServerUsed = controllerConfig.OPCUAServer && _hardwareConfiguration.IsOpcuaServerInUse;
                    var opcClientUsed = controllerConfig.OPCUAServer && _hardwareConfiguration.IsOpcuaClientInUse;

                    licenseRequests.Add(new LicenseRequest(1, countAxis));
                    // Group counts collapse to 0 or 1, so three matching groups still give a
                    // request count of 1.
                    licenseRequests.Add(new LicenseRequest(3, countAxisGroupsTechno > 0 ? 1 : 0));
                    licenseRequests.Add(new LicenseRequest(4, countAxisGroupsGeo > 0 ? 1 : 0));
                    licenseRequests.Add(new LicenseRequest(5, countBusMasters));
                    licenseRequests.Add(new LicenseRequest(8, opcServerUsed ? 1 : 0));
                    licenseRequests.Add(new LicenseRequest(7, opcClientUsed ? 1 : 0));
                }
            }

            // Zero-count entries are dropped. For example, 2 qualifying axes, 1 geo group, no
            // techno groups, 1 EtherCAT master and the OPC UA server alone give codes 1:2, 4:1,
            // 5:1 and 8:1.
            licenseRequests = licenseRequests.Where(r => r.Count > 0).ToList();

            return licenseRequests;
        }

        private static int GetRequiredEtherCatMasterLicenses(IMainController mainController)
        {
            // A master qualifies only if at least one of its slaves is an IEtherCATModule that is
            // physically connected, so a master without such a slave adds nothing.
            Predicate<IBusMaster> hasConnectedSlaves = bm => bm.Slaves.OfType<IEtherCATModule>().Any(s => s.IsPhysicallyConnected);
            var countBusMasters = mainController.BusMasters.Where(bm => bm.Type == BusType.EtherCAT && hasConnectedSlaves(bm)).ToList().Count;
            return countBusMasters;
        }

        public void Reboot()
        {
            // Sends the reboot command at once; no state held by this class is reset.
            BusNodeCommand.Reboot.Execute(_hardwareConfiguration.Controller);
        }
    }
}
