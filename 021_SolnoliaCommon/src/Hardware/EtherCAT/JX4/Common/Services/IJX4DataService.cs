/*
 * Data service for a JX4 module. Init and Exit bracket its use; in between, cyclic update groups
 * are added or removed, setup mode and enabled state are switched, and SDO and PDO access goes
 * through SdoPdoDataService. Online is read-only, while the sub-device state is settable.
 */
namespace Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services
{
    using System;
    using System.ComponentModel;

    using Solnolia.Common.Jet32;

    using RASClient.Contracts.EthercatRasClient;
    using RASClient.Contracts.Enums;

    public interface IJX4DataService : INotifyPropertyChanged
    {
        #region Events

        event EventHandler<bool> SetupModeChanged;

        event EventHandler<EcRasNotificationArgs> ErrorNotification;

        #endregion

        #region Properties

        ISdoPdoDataService SdoPdoDataService { get; }

        bool Online { get; }

        StateOfEtherCat Jx4EtherCatSubDeviceState { get; set; }

        #endregion

        #region Methods

        void Init();

        void Exit();

        /// <summary>
        /// Because of params, callers can pass zero, one or many groups, and passing zero gives an
        /// empty array.
        /// </summary>
        void AddCyclicUpdateGroups(params IJetUpdateGroup[] groups);

        void RemoveCyclicUpdateGroups(params IJetUpdateGroup[] groups);

        void SetSetupMode(bool setupMode);

        void SetEnabled(bool isEnabled);

        #endregion
    }
}
