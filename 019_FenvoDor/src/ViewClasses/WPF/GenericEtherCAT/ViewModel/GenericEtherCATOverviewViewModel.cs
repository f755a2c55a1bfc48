/*
 * Exposes the device description held by an EtherCAT model to the overview view, and forwards a
 * command that loads an ESI file through the data service. Most properties read and write straight
 * through to the model: with a null model, the getters return null and writes are ignored. Change
 * notifications come mainly from the model: Init subscribes to its PropertyChanged and re-raises
 * each name, so the view follows model changes only after Init has been called. Name is validated
 * by the data service through IDataErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services;
using Solnolia.Common.Hardware.EtherCAT.Generic.ViewModel;
using DevExpress.Mvvm;
using Solnolia.Controls.WPF;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel
{
    public class GenericEtherCATOverviewViewModel : IGenericEtherCATOverviewViewModel, INotifyPropertyChanged, IDataErrorInfo
    {
        #region Properties
        private IGenericEtherCATModel Model { get; }
        private IGenericEtherCATDataService DataService { get; }

        /// <summary>
        /// A write reaches the model only when a model exists and the value differs; no
        /// notification is raised here, so the view updates only if the model raises
        /// PropertyChanged for Name, which Init forwards.
        /// </summary>
        public string Name
        {
            get => Model?.Name;
            set
            {
                if (Model is not null && Model.Name != value)
                {
                    Model.Name = value;
                }
            }
        }

        public string Vendor
        {
            get => Model?.Vendor;
            set
            {
                if (Model is not null && Model.Vendor != value)
                {
                    Model.Vendor = value;
                }
            }
        }

        public string Description
        {
            get => Model?.Description;
            set
            {
                if (Model is not null && Model.Description != value)
                {
                    Model.Description = value;
                }
            }
        }

        public string ProductCode
        {
            get => Model?.ProductCode;
            set
            {
                if (Model is not null && Model.ProductCode != value)
                {
                    Model.ProductCode = value;
                }
            }
        }
        public string Revision
        {
            get => Model?.Revision;
            set
            {
                if (Model is not null && Model.Revision != value)
                {
                    Model.Revision = value;
                }
            }
        }

        public string Filename
        {
            get => Model?.Filename;
            set
            {
                if (Model is not null && Model.Filename != value)
                {
                    Model.Filename = value;
                }
            }
        }

        public string Filesize
        {
            get => Model?.Filesize;
            set
            {
                if (Model is not null && Model.Filesize != value)
                {
                    Model.Filesize = value;
                }
            }
        }

        public string AssignedOn
        {
            get => Model?.AssignedOn;
            set
            {
                if (Model is not null && Model.AssignedOn != value)
                {
                    Model.AssignedOn = value;
                }
            }
        }

        public string StationAddress
        {
            get => Model?.StationAddress;
            set
            {
                if (Model is not null && Model.StationAddress != value)
                {
                    Model.StationAddress = value;
                }
            }
        }
        /// <summary>
        /// The list comparison uses references, so assigning a different list with the same
        /// contents still replaces the model's list.
        /// </summary>
        public List<string> StationAddressList
        {
            get => Model?.StationAddressList;
            set
            {
                if (Model is not null && Model.StationAddressList != value)
                {
                    Model.StationAddressList = value;
                }
            }
        }
        public string SubDevice1
        {
            get => Model?.SubDevice1;
            set
            {
                if (Model is not null && Model.SubDevice1 != value)
                {
                    Model.SubDevice1 = value;
                }
            }
        }

        public List<string> SubDevice1List
        {
            get => Model?.SubDevice1List;
            set
            {
                if (Model is not null && Model.SubDevice1List != value)
                {
                    Model.SubDevice1List = value;
                }
            }
        }
        public string SubDevice2
        {
            get => Model?.SubDevice2;
            set
            {
                if (Model is not null && Model.SubDevice2 != value)
                {
                    Model.SubDevice2 = value;
                }
            }
        }

        public List<string> SubDevice2List
        {
            get => Model?.SubDevice2List;
            set
            {
                if (Model is not null && Model.SubDevice2List != value)
                {
                    Model.SubDevice2List = value;
                }
            }
        }
        public string DeviceId
        {
            get => Model?.DeviceId;
            set
            {
                if (Model is not null && Model.DeviceId != value)
                {
                    Model.DeviceId = value;
                }
            }
        }

        public string PreviousAddress
        {
            get => Model?.PreviousAddress;
            set
            {
                if (Model is not null && Model.PreviousAddress != value)
                {
                    Model.PreviousAddress = value;
                }
            }
        }
        public List<string> PreviousAddressList
        {
            get => Model?.PreviousAddressList;
            set
            {
                if (Model is not null && Model.PreviousAddressList != value)
                {
                    Model.PreviousAddressList = value;
                }
            }
        }
        public string PreviousPort
        {
            get => Model?.PreviousPort;
            set
            {
                if (Model is not null && Model.PreviousPort != value)
                {
                    Model.PreviousPort = value;
                    // Unlike most setters here, this one raises its own notification; if the model
                    // also raises PreviousPort after Init, the view receives the change twice.
                    OnPropertyChanged(nameof(PreviousPort));
                }
            }
        }
        public List<string> PreviousPortList
        {
            get => Model?.PreviousPortList;
            set
            {
                if (Model is not null && Model.PreviousPortList != value)
                {
                    Model.PreviousPortList = value;
                    OnPropertyChanged(nameof(PreviousPortList));
                }
            }
        }

        public bool PreviousAddressEnabled
        {
            // This getter reads Model without a null check, so a null model makes it throw, while
            // the setter ignores writes in that case.
            get => Model.PreviousAddressEnabled;
            set
            {
                if (Model is not null && Model.PreviousAddressEnabled != value)
                {
                    Model.PreviousAddressEnabled = value;
                }
            }
        }
        /// <summary>
        /// Computed on every read from the model's SubDevicesAvailable and also needs a model; the
        /// view sees a change only if a notification named SubDevicesVisible is raised.
        /// </summary>
        public Visibility SubDevicesVisible => !Model.SubDevicesAvailable ? Visibility.Collapsed : Visibility.Visible;
        #endregion properties

        /// <summary>
        /// The model may be null and is stored without subscribing to it, so notifications start
        /// only after Init.
        /// </summary>
        public GenericEtherCATOverviewViewModel(IGenericEtherCATModel? model, IGenericEtherCATDataService dataService)
        {
            Model = model;
            DataService = dataService;
            LoadESIFileCommand = new DelegateCommand(ExecuteLoadESIFile);
        }
        /// <summary>
        /// Throws on a null model; each further call adds another handler, so every model change is
        /// then re-raised once per call.
        /// </summary>
        public void Init()
        {
            Model.PropertyChanged += Model_PropertyChanged;
        }

        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The name is forwarded unchanged, so a model property reaches the view as this view
            // model's property of the same name.
            OnPropertyChanged(e.PropertyName);
        }
        #region ICommands
        public DelegateCommand LoadESIFileCommand { get; }
        #endregion ICommands

        private void ExecuteLoadESIFile()
        {
            // Does nothing when no data service was given.
            DataService?.ExecuteLoadESIFile();
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler? PropertyChanged;

        public virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns and notifies only when the value differs by default equality, and returns
        /// whether the field changed.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion INotifyPropertyChanged

        #region IDataErrorInfo
        // IDataErrorInfo
        public string this[string columnName]
        {
            get
            {
                // A null result tells WPF validation that the column has no error.
                string validationError = null;

                // Only Name is validated, and only when a data service exists; the service
                // receives itself as the first argument together with the model's current Name.
                if (columnName == "Name" && DataService is not null)
                    if (DataService.Model_ValidateProperty(DataService, "Name", Name) is false)
                        validationError = "Invalid name.";

                return validationError;
            }
        }

        /// <summary>
        /// Get-only and never assigned in the constructor, so it stays null and errors are reported
        /// only per column through the indexer.
        /// </summary>
        public string Error { get; }
        #endregion IDataErrorInfo
    }
}
