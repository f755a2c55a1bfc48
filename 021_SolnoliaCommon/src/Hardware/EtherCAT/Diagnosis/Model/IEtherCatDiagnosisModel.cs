/*
 * Observable state of an EtherCAT diagnosis view holds the main device's state, a live collection
 * of sub-device views, and counters for configured and connected sub-devices and topology changes.
 * Every property except SubDeviceViews is settable, so writers push values in and listeners learn
 * of them through PropertyChanged.
 */
namespace Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using RASClient.Contracts.Enums;
    using RASClient.Contracts.Model;

    public interface IEtherCatDiagnosisModel : INotifyPropertyChanged
    {
        #region Public Properties

        StateOfEtherCat StateOfMainDevice { get; set; }

        ObservableCollection<IECatSubDeviceView> SubDeviceViews { get; }

        #region Statistic Data

        int NumberOfSubDevicesInConfiguration { get; set; }

        int NumberOfSubDevicesCurrentlyConnected { get; set; }

        bool AllSubDevicesInStatOperational { get; set; }

        int NumberOfTopologyChanges { get; set; }

        int NumberOfTopologyChangesWithError { get; set; }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// CallerMemberName fills propertyName, so a setter that calls this with no argument
        /// reports its own property name.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string propertyName = null);

        #endregion
    }
}
