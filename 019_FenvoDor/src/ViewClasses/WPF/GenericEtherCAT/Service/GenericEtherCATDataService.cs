/*
 * Wraps an IGenericEtherCATModel and routes its activity to assignable delegates. Init runs
 * OnInit, then subscribes to the model's PropertyChanged. After that, each property change,
 * including those made by the Set methods, calls OnSaveProperty with the property name. Validation
 * goes to OnValidateProperty and accepts every value when that delegate is null. The Set methods
 * write straight to model properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solnolia.Common.Hardware.EtherCAT.Generic.Model;
using Solnolia.Common.Hardware.EtherCAT.Generic.Services;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Service
{
  public class GenericEtherCATDataService : IGenericEtherCATDataService
  {
    public IGenericEtherCATModel Model { get; private set; }
    public GenericEtherCATDataService(IGenericEtherCATModel model)
    {
      Model = model;
    }

    #region IGenericEtherCATDataService Member

    public Action<IGenericEtherCATDataService> OnInit { get; set; }
    public Action<IGenericEtherCATDataService, string> OnSaveProperty { get; set; }
    public Action<IGenericEtherCATDataService> OnExecuteLoadESIFile { get; set; }
    public Func<IGenericEtherCATDataService, string, object, bool> OnValidateProperty { get; set; }
    /// <summary>
    /// The model must implement INotifyPropertyChanged, or the cast throws InvalidCastException.
    /// OnInit runs before the subscription, so model changes made inside OnInit do not reach
    /// OnSaveProperty. Each call adds another subscription, so calling Init twice gives two
    /// OnSaveProperty calls per change.
    /// </summary>
    public void Init()
    {
      OnInit?.Invoke(this);
      ((INotifyPropertyChanged)Model).PropertyChanged += Model_PropertyChanged;
    }

    public void ExecuteLoadESIFile()
    {
      OnExecuteLoadESIFile?.Invoke(this);
    }

    /// <summary>
    /// Forwards only the property name; the new value must be read from Model by the handler.
    /// </summary>
    public void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnSaveProperty?.Invoke(this, e.PropertyName);
    }

    /// <summary>
    /// True when no validator is assigned; otherwise the validator's answer is returned unchanged.
    /// </summary>
    public bool Model_ValidateProperty(object sender, string name, object value)
    {
      if (OnValidateProperty == null) return true;
      return OnValidateProperty(this, name, value);
    }

    /// <summary>
    /// Each setter reaches OnSaveProperty only after Init has subscribed, and only if the model
    /// raises PropertyChanged for that assignment.
    /// </summary>
    public void SetName(string name)
    {
      Model.Name = name;
    }
    public void SetVendor(string vendor)
    {
      Model.Vendor = vendor;
    }
    public void SetDescription(string description)
    {
      Model.Description = description;
    }
    public void SetProductCode(string productcode)
    {
      Model.ProductCode = productcode;
    }
    public void SetRevision(string revision)
    {
      Model.Revision = revision;
    }
    public void SetFilename(string filename)
    {
      Model.Filename = filename;
    }
    public void SetFilesize(string filesize)
    {
      Model.Filesize = filesize;
    }
    public void SetAssignedOn(string assignedOn)
    {
      Model.AssignedOn = assignedOn;
    }
    public void SetStationAddress(string stationAddress)
    {
      Model.StationAddress = stationAddress;
    }
    /// <summary>
    /// Assigns the given list reference to the model property.
    /// </summary>
    public void SetStationAddressList(List<string> stationAddressList)
    {
      Model.StationAddressList = stationAddressList;
    }
    public void SetSubDevice1(string subdevice1)
    {
      Model.SubDevice1 = subdevice1;
    }
    public void SetSubDevice1List(List<string> subdevice1List)
    {
      Model.SubDevice1List = subdevice1List;
    }
    public void SetSubDevice2(string subdevice2)
    {
      Model.SubDevice2 = subdevice2;
    }
    public void SetSubDevice2List(List<string> subdevice2List)
    {
      Model.SubDevice2List = subdevice2List;
    }
    /// <summary>
    /// Boolean flags go through the same model-property path as the string setters.
    /// </summary>
    public void SetSubDevicesAvailable(bool bSubDevicesAvailable)
    {
      Model.SubDevicesAvailable = bSubDevicesAvailable;
    }
    public void SetDeviceID(string deviceid)
    {
      Model.DeviceId = deviceid;
    }
    public void SetPreviousAddr(string previousAddr)
    {
      Model.PreviousAddress = previousAddr;
    }
    public void SetPreviousAddrList(List<string> previousAddrList)
    {
      Model.PreviousAddressList = previousAddrList;
    }
    public void SetPreviousPort(string previousPort)
    {
      Model.PreviousPort = previousPort;
    }
    public void SetPreviousPortList(List<string> previousPortList)
    {
      Model.PreviousPortList = previousPortList;
    }
    public void SetPreviousAddressEnabled(bool bPreviousAddressEnabled)
    {
      Model.PreviousAddressEnabled = bPreviousAddressEnabled;
    }

    #endregion //IGenericEtherCATDataService Member
  }
}
