using System.ComponentModel;
using RASClient.Contracts.Enums;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service
{
    /// <summary>
    /// Connection to the CU for the GenericEtherCAT configuration view. It raises property changes,
    /// for example of the device state.
    /// </summary>
    public interface ICommDataService : INotifyPropertyChanged
    {
        /// <summary>
        /// Ruft die Daten von der CU ab
        /// </summary>
        void Init();
        /// <summary>
        /// Verlassen des GenericEtherCAT-Config Mode => Disconnect von der CU
        /// </summary>
        void Exit();

        /// <summary>
        /// Switches the CU data into or out of setup mode.
        /// </summary>
        void SetSetupMode(bool setupMode);

        void SetEnabled(bool isEnabled);

        /// <summary>
        /// Current EtherCAT state of the generic device, as reported through the service.
        /// </summary>
        StateOfEtherCat GenericEtherCatDeviceState { get; }
    }
}
