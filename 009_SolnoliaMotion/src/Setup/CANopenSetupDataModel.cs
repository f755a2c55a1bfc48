/*
 * Specializes the setup model for a CANopen device. Its item list is the CANopenObjectInfo items
 * followed by the base list, and support, editability and units come from CANopenObjectInfo and
 * Units. Each item can get a CANopen RPC accessor plus an STX accessor. Data items come from the
 * config model when it has them, else from a nested DataItem type found by reflection, else from
 * the base factory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Motion.Data;

// ReSharper disable CheckNamespace
namespace Solnolia.Motion.Setup
// ReSharper restore CheckNamespace
{
  public class CANopenSetupDataModel : SetupDataModelBase
  {
    public CANopenSetupDataModel(IConfigDataModel configDataModel)
      : base(configDataModel)
    {
    }
    public void Configure(IJet32Connection newConnection, IJetModule jetModule, int deviceId)
    {
      // Stored before the base Configure runs, so the ID is already set when that call switches
      // the connection and raises its notifications.
      DeviceId = deviceId;
      Configure(newConnection, jetModule);
    }
    private int DeviceId { get; set; }

    public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
    {
      var itemList = CANopenObjectInfo.Items.ToList();
      itemList.AddRange(base.GetDataItemInfos());
      return itemList;
    }
    public override bool IsSupported(IJetDataItemInfo itemInfo)
    {
      var isAvailable = CANopenObjectInfo.IsAvailable(itemInfo.ID, JetModule);
      return isAvailable;
    }
    public override bool IsWriteable(IJetDataItemInfo itemInfo)
    {
      var isWriteable = CANopenObjectInfo.IsEditable(itemInfo, ConnectionState);
      return isWriteable;
    }
    public override string GetUnit(IJetDataItemInfo itemInfo)
    {
      return Units.GetUnit(JetModule, itemInfo);
    }
    public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
    {
      var list = new List<IJet32RemoteAccess>();
      // DeviceId stays 0 until the three-argument Configure sets it, so until then only the STX
      // accessor can be produced.
      if (DeviceId > 0 && CANopenObjectInfo.Exists(itemInfo.ID))
      {
        // The ID carries the object index as four hex digits from position 2 and the subindex as
        // two hex digits from position 6; digits 1A2B and 03 give index 6699 and subindex 3.
        int index = int.Parse(itemInfo.ID.Substring(2, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        int subIndex = int.Parse(itemInfo.ID.Substring(6, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        int type = CANopenObjectInfo.GetDataType(itemInfo);
        list.Add(new Jet32RemoteAccessRpcCANopen(Jet32Connection, DeviceId, index, subIndex, type, true));
      }
      var stxAccess = CreateStxAccessor(itemInfo);
      if (stxAccess != null)
      {
        list.Add(stxAccess);
      }
      return list;
    }

    protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
    {
      if (ConfigModel.Exists(itemInfo.ID))
      {
        return (JetDataItemManager.JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);
      }
      JetDataItemManager.JetDataItemBase item;
      var type = FindType(itemInfo.ID);
      if (type != null)
      {
        item = (JetDataItemManager.JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
      }
      else
      {
        item = base.CreateJetDataItem(itemInfo);
      }
      return item;
    }

    private Type FindType(string id)
    {
      // The nested type is named after the ID with dots turned into underscores, so ID P.1 gives
      // DataItemP_1. It is looked up only in the executing assembly and must take a setup context
      // and an item info in its constructor.
      var typeName = $"{GetType().FullName}+DataItem{id.Replace('.', '_')}";
      var type = Assembly.GetExecutingAssembly().GetType(typeName);
      return type;
    }

  }
}
