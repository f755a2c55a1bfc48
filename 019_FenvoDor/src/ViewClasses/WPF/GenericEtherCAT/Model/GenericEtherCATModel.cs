/*
 * Holds the device fields in plain backing fields behind properties whose setters all go through
 * Set. Set stores the value and then raises PropertyChanged with the property's own name, so bound
 * controls refresh after each assignment. The model does no checking or conversion and keeps no
 * link between properties: setting StationAddress leaves StationAddressList untouched, and the
 * same holds for each string and its list counterpart. Whoever fills the model decides the order
 * of assignments, and bindings see each assignment separately.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Model
{
    /// <summary>
    /// The data of a generic EtherCAT device or module that the PDO mapping page shows in its overview (filled by its data
    /// service from the ESI file and the node); every change is announced for the bindings.
    /// </summary>
    public class GenericEtherCATModel : IGenericEtherCATModel
    {
        private string _name;
        private string _vendor;
        private string _description;
        private string _productCode;
        private string _revision;
        private string _filename;
        private string _filesize;
        private string _assignedOn;
        private string _stationAddress;
        private List<string> _stationAddressList;
        private string _subDevice1;
        private List<string> _subDevice1List;
        private string _subDevice2;
        private List<string> _subDevice2List;
        private bool _subDevicesAvailable;
        private string _deviceId;
        private string _previousAddress;
        private List<string> _previousAddressList;
        private string _previousPort;
        private List<string> _previousPortList;
        private bool _previousAddressEnabled;

        /// <summary>
        /// Raised once per property assignment, after the new value is stored; with no subscribers
        /// the null-conditional call skips it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get => _name; set => Set(ref _name, value); }

        public string Vendor { get => _vendor; set => Set(ref _vendor, value); }

        public string Description { get => _description; set => Set(ref _description, value); }

        public string ProductCode { get => _productCode; set => Set(ref _productCode, value); }

        public string Revision { get => _revision; set => Set(ref _revision, value); }

        public string Filename { get => _filename; set => Set(ref _filename, value); }

        public string Filesize { get => _filesize; set => Set(ref _filesize, value); }

        public string AssignedOn { get => _assignedOn; set => Set(ref _assignedOn, value); }

        public string StationAddress { get => _stationAddress; set => Set(ref _stationAddress, value); }

        /// <summary>
        /// Replacing the list raises PropertyChanged, but adding to or removing from the list
        /// already assigned raises nothing, so a binding keeps showing the old items until a new
        /// list is set.
        /// </summary>
        public List<string> StationAddressList { get => _stationAddressList; set => Set(ref _stationAddressList, value); }

        public string SubDevice1 { get => _subDevice1; set => Set(ref _subDevice1, value); }

        public List<string> SubDevice1List { get => _subDevice1List; set => Set(ref _subDevice1List, value); }

        public string SubDevice2 { get => _subDevice2; set => Set(ref _subDevice2, value); }

        public List<string> SubDevice2List { get => _subDevice2List; set => Set(ref _subDevice2List, value); }

        public bool SubDevicesAvailable { get => _subDevicesAvailable; set => Set(ref _subDevicesAvailable, value); }

        public string DeviceId { get => _deviceId; set => Set(ref _deviceId, value); }

        public string PreviousAddress { get => _previousAddress; set => Set(ref _previousAddress, value); }

        public List<string> PreviousAddressList { get => _previousAddressList; set => Set(ref _previousAddressList, value); }

        public string PreviousPort { get => _previousPort; set => Set(ref _previousPort, value); }

        public List<string> PreviousPortList { get => _previousPortList; set => Set(ref _previousPortList, value); }

        public bool PreviousAddressEnabled { get => _previousAddressEnabled; set => Set(ref _previousAddressEnabled, value); }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property, e.g. "Vendor" when the
        /// Vendor setter runs, so the setters pass no name. No equality check is made: assigning
        /// the same value again still raises the event.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
