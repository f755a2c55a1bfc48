/*
 * Service over one generic EtherCAT model. Model fields are written through one Set method per
 * property. Behaviour is plugged in through four delegate properties, each of which receives the
 * service itself, so a handler can reach Model and the setters without capturing them.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Solnolia.Common.Hardware.EtherCAT.Generic.Services
{
    using System;

    using Solnolia.Common.Hardware.EtherCAT.Generic.Model;

    public interface IGenericEtherCATDataService
    {
        #region Public Properties

        IGenericEtherCATModel Model { get; }

        Action<IGenericEtherCATDataService> OnInit { get; set; }

        /// <summary>
        /// The handler gets the service plus the name of the property to save.
        /// </summary>
        Action<IGenericEtherCATDataService, string> OnSaveProperty { get; set; }

        Action<IGenericEtherCATDataService> OnExecuteLoadESIFile { get; set; }

        /// <summary>
        /// Returns true or false for a property name and a proposed value; Model_ValidateProperty
        /// has the same shape, with a sender in place of the service.
        /// </summary>
        Func<IGenericEtherCATDataService, string, object, bool> OnValidateProperty { get; set; }

        #endregion

        #region Public Methods and Operators

        void Init();

        void ExecuteLoadESIFile();

        /// <summary>
        /// Matches the PropertyChangedEventHandler signature, so it can be subscribed directly to
        /// the model's PropertyChanged event.
        /// </summary>
        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e);

        bool Model_ValidateProperty(object sender, string name, object value);

        void SetName(string name);

        void SetVendor(string vendor);

        void SetDescription(string description);

        void SetProductCode(string productcode);

        void SetRevision(string revision);

        void SetFilename(string filename);

        void SetFilesize(string filesize);

        void SetAssignedOn(string assignedOn);

        void SetStationAddress(string stationAddress);

        void SetStationAddressList(List<string> stationAddressList);

        void SetSubDevice1(string subdevice1);

        void SetSubDevice1List(List<string> subdevice1List);

        void SetSubDevice2(string subdevice2);

        void SetSubDevice2List(List<string> subdevice2List);

        void SetSubDevicesAvailable(bool bSubDevicesAvailable);

        void SetDeviceID(string deviceid);

        void SetPreviousAddr(string previousAddr);

        void SetPreviousAddrList(List<string> previousAddrList);

        void SetPreviousPort(string previousPort);

        void SetPreviousPortList(List<string> previousPortList);

        void SetPreviousAddressEnabled(bool bPreviousAddressEnabled);

        #endregion
    }
}
