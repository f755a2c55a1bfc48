/*
 * Works out which licenses a hardware configuration needs. The configured controller's data is
 * looked up through the hardware service, and only if that data flags license management are MC
 * axes and axis groups counted into per-type requests. EtherCAT master and OPC UA server requests
 * are then added from the controller ID and flag, and zero counts are dropped.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32.LicenseManager;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Controls.LicenseManager
{
    public class LicenseManagerModel
    {
        IHardwareConfiguration _hardwareConfiguration = null;

        public LicenseManagerModel(IHardwareConfiguration hardwareConfiguration)
        {
            _hardwareConfiguration = hardwareConfiguration;
        }
        /// <summary>
        /// Returns an empty sequence when no configuration was given or the controller data lacks
        /// the license-manager flag; the result is a lazy filter over the built list.
        /// </summary>
        public IEnumerable<LicenseRequest> GetRequiredLicenses()
        {
            List<LicenseRequest> requests = new List<LicenseRequest>();
            if (_hardwareConfiguration == null)
                return requests;

            // Controllers can be identified by PcomID only
            int[] ctrlEtherCAT = new[] { 48, 49, 52, 57 };
            // Decides the EtherCAT master request: for example, ID 52 gives true and ID 50 gives
            // false.
            Predicate<int> PredCtrlEtherCAT = (id) => ctrlEtherCAT.Contains(id);
            if (_hardwareConfiguration != null)
            {
                ControllerType ctrlType = _hardwareConfiguration.Controller.ControllerType;
                // A null lookup result skips every request below.
                XmlControllerData controllerData= ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(ctrlType.ID);
                if(controllerData != null && controllerData.LicenseManager)
                {
                    // Counts axes whose info is flagged MC, while axis groups are counted
                    // separately for techno and path, enumerating the group list twice.
                    int MC_SetCount = _hardwareConfiguration.GetAxisList().Count(ax => ax.Info.IsMC);
                    int MC_Techno_SetCount = _hardwareConfiguration.GetAxisGroupList().Count(HardwareConfigurationUtilities.IsMCTechno);
                    int MC_Geo_SetCount = _hardwareConfiguration.GetAxisGroupList().Count(HardwareConfigurationUtilities.IsMCGeo);
                    bool IsEtherCat = PredCtrlEtherCAT(ctrlType.ID);
                    bool IsOPCUA = controllerData.OPCUAServer;

                    LicenseRequest r;
                    r = new LicenseRequest((int)LicenseType.JCFx_M_AX, MC_SetCount);
                    requests.Add(r);
                    // PTP is requested once whenever license management applies, so the result
                    // then holds at least this entry.
                    r = new LicenseRequest((int)LicenseType.JCFx_M_PTP, 1);
                    requests.Add(r);
                    r = new LicenseRequest((int)LicenseType.JCFx_M_TECHNO, MC_Techno_SetCount);
                    requests.Add(r);
                    r = new LicenseRequest((int)LicenseType.JCFx_M_PATH, MC_Geo_SetCount);
                    requests.Add(r);

                    if(IsEtherCat)
                    {
                        r = new LicenseRequest((int)LicenseType.JCFx_C_ETHERCAT_MASTER, 1);
                        requests.Add(r);
                    }
                    if(IsOPCUA)
                    {
                        r = new LicenseRequest((int)LicenseType.JCFx_C_OPCUA_SERVER, 1);
                        requests.Add(r);

                    }
                   
                }
            }
            // Drops zero counts: with no MC axes and no matching groups, only PTP plus any
            // EtherCAT or OPC UA entries remain.
            return requests.Where(r => r.Count > 0);
        }
    }
}
