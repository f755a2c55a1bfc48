/*
 * Reads the modules detected on the bus into the master model and passes on setup mode changes.
 * The constructor subscribes to the data service's SetupModeChanged and re-raises each event with
 * this service as sender. GetDetectedModules reads a module count over SDO, then one module type
 * per entry, and stores the resulting module IDs in FoundSlaves.
 */
using System;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Hardware.EtherCAT.JX4;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Services;
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;

namespace FenvoDor.EtherCatJX4.Master.Model.Services
{
    public class RuntimeDataService : IRuntimeDataService
    {
        private IJX4DataService _jx4DataService;
        private readonly IJX4MasterModel _masterModel;
        private readonly IJX4MasterFactories _masterFactories;

        public event EventHandler<bool> SetupModeChanged;

        public RuntimeDataService(IJX4DataService jx4DataService, IJX4MasterModel masterModel, IJX4MasterFactories masterFactories)
        {
            _jx4DataService = jx4DataService;
            _masterModel = masterModel;
            _masterFactories = masterFactories;

            _jx4DataService.SetupModeChanged += OnSetupModeChanged;
        }

        private void OnSetupModeChanged(object sender, bool e)
        {
            SetupModeChanged?.Invoke(this, e);

        }

        public void GetDetectedModules()
        {


            // FoundSlaves is emptied first, so each call rebuilds it from scratch.
            _masterModel.FoundSlaves.Clear();
            //Get detected modules

            var Ecc_DetectedModuleCounter = _jx4DataService.SdoPdoDataService.ReadSdoValue<int>(
                    0xF050,
                    0u,
                    EtherCatDataType.UNSIGNED16,
                    _masterModel.CommDeviceId);
            // Subindex 0 holds the count and entries start at subindex 1. A count of 3 reads
            // subindices 1, 2 and 3, and a count of 0 or less adds nothing.
            for (int counter = 0; counter < Ecc_DetectedModuleCounter; counter++)
            {
                var moduleType = _jx4DataService.SdoPdoDataService.ReadSdoValue<int>(
                    0xF050,
                    (uint)(1 + counter),
                    EtherCatDataType.UNSIGNED32,
                    _masterModel.CommDeviceId);

                // Each raw module type read as UNSIGNED32 is mapped to its module info, and only
                // its ModulId is kept.
                IEtherCatModulInfo modulInfo = EtherCatModulInfoProvider.GetModulInfo(moduleType);
                _masterModel.FoundSlaves.Add(modulInfo.ModulId);
            }
        }
    }
}
