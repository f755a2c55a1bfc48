/*
 * Holds EtherCAT diagnosis data as bindable properties and raises PropertyChanged so views can
 * follow it. Each settable property writes through SetField, which raises the event only when the
 * new value differs under the default equality comparer. ErrorLogCount has no field of its own and
 * is computed from the log. AddToErrorLog and ClearErrorLog change the list in place and then
 * raise its notification by hand. SubDeviceViews is one collection kept for the object's lifetime,
 * so its changes reach listeners through the collection's own events rather than PropertyChanged.
 */
namespace FenvoDor.EtherCat.Diagnosis.Model
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;

    using RASClient.Contracts.Enums;
    using RASClient.Contracts.Model;

    public class EtherCatDiagnosisModel : IEtherCatDiagnosisModel, INotifyPropertyChanged
    {
        #region Fields

        #region StateOfMainDevice

        /// <summary>
        /// Starts as NonEtherCatDevice, so the main device reads as a non-EtherCAT device until a
        /// state is assigned.
        /// </summary>
        private StateOfEtherCat _stateOfMainDevice = StateOfEtherCat.NonEtherCatDevice;

        #endregion // StateOfMainDevice

        #region NumberOfSubDevicesInConfiguration

        /// <summary>
        /// Starts at -1 rather than 0, so an unset count differs from a reported count of zero.
        /// </summary>
        private int _numberOfSubDevicesInConfiguration = -1;

        #endregion // NumberOfSubDevicesInConfiguration

        #region NumberOfSubDevicesCurrentlyConnected

        /// <summary>
        /// Starts at -1 for the same reason, keeping "not yet set" apart from zero connected
        /// sub-devices.
        /// </summary>
        private int _numberOfSubDevicesCurrentlyConnected = -1;

        #endregion // NumberOfSubDevicesCurrentlyConnected

        #region AllSubDevicesInStatOperational

        private bool _allSubDevicesInStatOperational = false;

        #endregion // AllSubDevicesInStatOperational

        #region NumberOfTopologyChanges

        private int _NumberOfTopologyChanges = 0;

        #endregion // NumberOfTopologyChanges

        #region NumberOfTopologyChangesWithError

        private int _NumberOfTopologyChangesWithError = 0;

        #endregion // NumberOfTopologyChangesWithError

        #region ErrorLog

        /// <summary>
        /// Null until AddToErrorLog runs or a list is assigned; ErrorLogCount reads a null list as
        /// 0.
        /// </summary>
        private IList<string> _ErrorLog = null;

        #endregion // ErrorLog

        #endregion // Fields

        #region Properties

        #region StateOfMainDevice

        public StateOfEtherCat StateOfMainDevice
        {
            get => this._stateOfMainDevice;
            set => this.SetField(ref this._stateOfMainDevice, value);
        }

        #endregion // StateOfMainDevice

        #region SubDeviceViews

        /// <summary>
        /// Getter-only and initialized inline, so the instance can't be swapped; only its contents
        /// change, and binders see that through CollectionChanged.
        /// </summary>
        public ObservableCollection<IECatSubDeviceView> SubDeviceViews { get; }
            = new ObservableCollection<IECatSubDeviceView>();

        #endregion // SubDeviceViews

        #region NumberOfSubDevicesInConfiguration

        public int NumberOfSubDevicesInConfiguration
        {
            get => this._numberOfSubDevicesInConfiguration;
            set => this.SetField(ref this._numberOfSubDevicesInConfiguration, value);
        }

        #endregion // NumberOfSubDevicesInConfiguration

        #region NumberOfSubDevicesCurrentlyConnected

        public int NumberOfSubDevicesCurrentlyConnected
        {
            get => this._numberOfSubDevicesCurrentlyConnected;
            set => this.SetField(ref this._numberOfSubDevicesCurrentlyConnected, value);
        }

        #endregion // NumberOfSubDevicesCurrentlyConnected

        #region AllSubDevicesInStatOperational

        public bool AllSubDevicesInStatOperational
        {
            get => this._allSubDevicesInStatOperational;
            set => this.SetField(ref this._allSubDevicesInStatOperational, value);
        }

        #endregion // AllSubDevicesInStatOperational

        #region NumberOfTopologyChanges

        public int NumberOfTopologyChanges
        {
            get => this._NumberOfTopologyChanges;
            set => this.SetField(ref this._NumberOfTopologyChanges, value);
        }

        #endregion // NumberOfTopologyChanges

        #region NumberOfTopologyChangesWithError

        public int NumberOfTopologyChangesWithError
        {
            get => this._NumberOfTopologyChangesWithError;
            set => this.SetField(ref this._NumberOfTopologyChangesWithError, value);
        }

        #endregion // NumberOfTopologyChangesWithError

        #region ErrorLog

        public IList<string> ErrorLog
        {
            get => this._ErrorLog;
            // Assigning a list raises PropertyChanged for ErrorLog only; this setter sends no
            // notification for ErrorLogCount.
            set => this.SetField(ref this._ErrorLog, value);
        }

        #endregion // ErrorLog

        #region ErrorLogCount

        public int ErrorLogCount
        {
            // Recomputed on every read; with a null list the result is 0, and with three entries
            // it is 3.
            get => this._ErrorLog?.Count ?? 0;
        }

        #endregion // ErrorLogCount

        #endregion // Properties

        #region Methods

        /// <summary>
        /// The first call creates the list through the ErrorLog setter, which also raises
        /// PropertyChanged for ErrorLog; later calls reuse that list.
        /// </summary>
        public void AddToErrorLog(string msg)
        {
            if (this.ErrorLog == null)
            {
                this.ErrorLog = new List<string>();
            }

            // Each entry starts with the local time in the current culture's long time format,
            // then " - " and the message.
            this.ErrorLog.Add($"{DateTime.Now.ToLongTimeString()} - {msg}");

            // Adding to the list changes no property value, so the count notification has to be
            // raised explicitly here.
            this.OnPropertyChanged(nameof(ErrorLogCount));
        }

        public void ClearErrorLog()
        {
            // With a null list nothing is cleared, but the count notification is still raised and
            // ErrorLogCount reads 0.
            this.ErrorLog?.Clear();

            this.OnPropertyChanged(nameof(ErrorLogCount));
        }

        #endregion // Methods

        #region INotifyPropertyChanged

        /// <summary>
        /// Event gets raised when the value of a simple <see cref="INotifyPropertyChanged"/> has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When no name is passed, CallerMemberName fills in the calling member. Being public, it
        /// also lets callers raise notifications for computed properties such as ErrorLogCount.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Compares the current value and the new value of a <see cref="INotifyPropertyChanged"/> simple data type
        /// and if the two values are different it raises the event <see cref="PropertyChanged"/>
        /// </summary>
        /// <param name="field">The current fields value.</param>
        /// <param name="value">The to be compared value.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // For ErrorLog, assigning the same list instance again compares equal and raises
            // nothing.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            // The field is written before the event, so handlers that read the property back see
            // the new value.
            field = value;
            this.OnPropertyChanged(propertyName);
        }

        #endregion // INotifyPropertyChanged
    }
}
