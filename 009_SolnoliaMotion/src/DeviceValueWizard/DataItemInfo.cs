/*
 * Pairs a data item definition with the access type and symbolic name it is used under, because
 * the definition itself carries no access type. Create picks the lookup table from the ID prefix
 * and returns null when no definition is found. Three shared instances stand in for user-defined
 * items, one for each of three access types.
 */
using System.Collections.Generic;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.DeviceValueWizard
{
  public class DataItemInfo
  {
    /// <summary>
    /// These placeholders use fixed IDs and the symbolic name "UserDefined", and each is marked
    /// IsUserDefined.
    /// </summary>
    internal static readonly DataItemInfo UserDefCANopen = new DataItemInfo(
      new UserDefItemInfo("CO000000"), AccessType.CANopen, "UserDefined");
    internal static readonly DataItemInfo UserDefProperty = new DataItemInfo(
      new UserDefItemInfo("DP000000"), AccessType.Property, "UserDefined");
    internal static readonly DataItemInfo UserDefOsciSignal = new DataItemInfo(
      new UserDefItemInfo("OS000000"), AccessType.OsciSignal, "UserDefined");

    /// <summary>
    /// id must not be null. The prefixes do not overlap, so the order of the tests does not matter;
    /// for example, "CO1000" is looked up in CANopenObjectInfo. An unknown prefix, or an ID missing
    /// from its table, returns null.
    /// </summary>
    internal static DataItemInfo Create(string id, AccessType accessType, string symbolicName)
    {
      IJetDataItemInfo itemInfo = null;
      if (id.StartsWith("DR"))
      {
        itemInfo = JM2xxRegisterInfo.GetItem(id);
      }
      else if (id.StartsWith("MC"))
      {
        itemInfo = MCDataItemInfo.GetItem(id);
      }
      else if (id.StartsWith("DM"))
      {
        itemInfo = DevicePropertyInfo.GetItem(id);
      }
      else if (id.StartsWith("CO"))
      {
        itemInfo = CANopenObjectInfo.GetItem(id);
      }
      else if (id.StartsWith("JX3"))
      {
        itemInfo = JX3RegisterInfo.GetItem(id);
      }
      else if (id.StartsWith("PR"))
      {
        itemInfo = PseudoRegisterInfo.GetItem(id);
      }
      if (itemInfo != null)
      {
        return new DataItemInfo(itemInfo, accessType, symbolicName);
      }
      return null;
    }

    /// <summary>
    /// A null itemInfo gives empty ID and Name and null Bits, although Create and the placeholders
    /// always pass a definition.
    /// </summary>
    private DataItemInfo(IJetDataItemInfo itemInfo, AccessType accessType, string symbolicName)
    {
      Info = itemInfo;
      AccessType = accessType;
      SymbolicName = symbolicName;
      ID = itemInfo != null ? itemInfo.ID : "";
      Name = itemInfo != null ? itemInfo.Name : "";
      Bits = itemInfo != null ? itemInfo.BitItemInfos : null;
      // True only when the definition has a ValueInfo whose EnumItem is set; user-defined items
      // have no ValueInfo, so they are never enums.
      IsEnum = Info?.ValueInfo != null && Info?.ValueInfo.EnumItem != null;
      IsUserDefined = itemInfo is UserDefItemInfo;
    }

    public string ID { get; private set; }
    public string SymbolicName { get; private set; }
    public string Name { get; private set; }
    public IJetDataItemInfo Info { get; private set; }
    public bool IsEnum { get; private set; }
    public IEnumerable<IJetBitItemInfo> Bits { get; private set; }

    // Unfortunately the .xml resources used up until now do not make an "access type"
    // difference (they are used as well by StartAtCursor, by ReferenceVariableInspector,
    // by DynamicInspector, by ...); an extra info is therefore required during the
    // initialization of an item.
    public AccessType AccessType { get; private set; }
    public bool IsUserDefined { get; private set; }

    /// <summary>
    /// A writable float item with no unit, flagged for oscilloscope use. Its name and group are
    /// localized strings read from the DeviceValueWizardInfo resources, and the resource manager is
    /// looked up once for the type.
    /// </summary>
    private class UserDefItemInfo : IJetDataItemInfo
    {
      private static readonly IJetResourceManager resxMgr = 
        MotionResources.GetResourceManager(typeof(DeviceValueWizardInfo));
      public UserDefItemInfo(string id)
      {
        ID = id;
        Type = "float";
        Unit = string.Empty;
        Name = resxMgr.GetString("ValueItem_UserDefined");
        SymbolicName = string.Empty;
        IsReadOnly = false;
        Osci = true;
        Group = resxMgr.GetString("ValueGroup_ExpertMode");
        ValueInfo = null;
        // Empty lists rather than null, so the Bits of user-defined items can be enumerated
        // directly.
        DependentUpon = new List<string>();
        BitItemInfos = new List<IJetBitItemInfo>();
      }

      public string ID { get; private set; }
      public string Type { get; private set; }
      public string Unit { get; private set; }
      public string Name { get; private set; }
      public string SymbolicName { get; private set; }
      public bool IsReadOnly { get; private set; }
      public bool Osci { get; private set; }
      public string Group { get; private set; }
      public IValueInfo ValueInfo { get; private set; }
      public IEnumerable<string> DependentUpon { get; private set; }
      public IEnumerable<IJetBitItemInfo> BitItemInfos { get; private set; }
    }
  }
}
