/*
 * Service behind the EtherCAT diagnosis view. Init and Exit bracket its life, and the Do methods
 * request state changes for the main device or for a list of sub-devices. Three events report
 * setup mode changes, notifications and configuration mismatches, and the status log has both an
 * action and a matching check.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using RASClient.Contracts.EthercatRasClient;
    using RASClient.Contracts.Enums;
    using RASClient.Contracts.Model;

    public interface IEtherCatDiagnosisDataService : INotifyPropertyChanged
    {
        #region Events

        event EventHandler<bool> SetupModeChanged;

        event EventHandler<EcRasNotificationArgs> EcRasNotification;

        event EventHandler<bool> ConfigurationMismatchDetected;

        #endregion

        #region Properties

        bool HasVisibleObserver { get; set; }

        #endregion

        #region Methods

        void Init();

        void Exit();

        void DoMainDeviceStatusChange(StateOfEtherCat newStatus);

        /// <summary>
        /// One target state applies to every item in the list.
        /// </summary>
        void DoSubDevicesStatusChange(IList<IECatSubDeviceView> itemsToChange, StateOfEtherCat newStatus);

        void SetSetupMode(bool setupMode);

        void CreateAndShowStatusLog();

        bool CanCreateAndShowStatusLog();

        void SetMainStateChangedByUI(bool val);

        #endregion
    }
}
