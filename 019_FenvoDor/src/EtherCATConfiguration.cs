/*
 * Holds the EtherCAT device description for one hardware node: identity, ESI file data, ports,
 * sub-devices, slots, PDO selections, I/O mappings and an optional nested EoE network
 * configuration. LoadFromXml first calls ResetToDefaults and then fills the object from one XML
 * element, passing unrecognised child elements to an UnknownNodesHandler. SaveToXml writes those
 * same elements back and then asks the handler to re-emit what it stored for this object, so
 * foreign data survives a load/save round trip. The nested EoEConfiguration follows the same
 * reset/load/save pattern, and its data is exposed or written only when the device identity is
 * reported as EoE-capable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml;

using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;

namespace FenvoDor
{
  /// <summary>
  /// Can be built empty, copied from another instance, or filled from XML. The list-valued members
  /// are the state shared by the PDO, port and serialization methods below.
  /// </summary>
  [Serializable]
  public class EtherCATConfiguration : IEtherCATConfiguration
  {
    /// <summary>
    /// Loaded from and saved to its own "IOMappings" element. It is written only when it holds at
    /// least one mapping.
    /// </summary>
    public EtherCATIOMappings IOMappings { get; set; } = new EtherCATIOMappings();
    /// <summary>
    /// PDO entry selections, each keyed by PDO name, PDO index, entry name and address. They are
    /// queried and changed through IsPdoEntryActive, AddActivePdoEntry and RemoveActivePdoEntry.
    /// </summary>
    public List<ActivePDOEntry> ActivePdoEntries = new List<ActivePDOEntry>();
    /// <summary>
    /// Each sub-device takes one station address after the parent's own address; ConvertLabelToPort
    /// relies on this order.
    /// </summary>
    public List<EtherCATSubDevice> SubDevices { get; set; } = new List<EtherCATSubDevice>();
    public List<Port> Ports { get; set; } = new List<Port>();
    public bool SyncMode { get; set; } = true;

    /// <summary>
    /// Get-only, so the copy constructor and ResetToDefaults must fill or clear this list in place
    /// rather than replace it.
    /// </summary>
    public List<IEtherCATSlot> Slots { get; } = new List<IEtherCATSlot>();
    public List<IEtherCATPDO> RxPdo { get; set; } = new List<IEtherCATPDO>();
    public List<IEtherCATPDO> TxPdo { get; set; } = new List<IEtherCATPDO>();

    public List<uint> ActiveRxPDOs = new List<uint>();
    public List<uint> ActiveTxPDOs = new List<uint>();

    public List<ISdoEntity> Sdo { get; set; } = new List<ISdoEntity>();

    public const int StationAddressOffset = 999;
    /// <summary>
    /// Never null, because both constructors create it before anything else uses it. Outside this
    /// class it is reachable only through EoE, and only for EoE-capable devices.
    /// </summary>
    internal readonly EoEConfiguration _eoeConfig;

    //-----------------------------------------------------------------------------------------------
    public EtherCATConfiguration()
    {
      // This must run before ResetToDefaults, which calls _eoeConfig.ResetToDefaults and would
      // otherwise dereference null.
      _eoeConfig = new EoEConfiguration();
      ResetToDefaults();
    }
    //-----------------------------------------------------------------------------------------------
    public EtherCATConfiguration(EtherCATConfiguration source)
    {
      // A null source gives the same state as the parameterless constructor.
      if (source == null)
      {
        _eoeConfig = new EoEConfiguration();
        ResetToDefaults();
        return;
      }
      VendorID = source.VendorID;
      ProductCode = source.ProductCode;
      RevisionNo = source.RevisionNo;
      VendorName = source.VendorName;
      VendorLogo = source.VendorLogo;
      Description = source.Description;
      ESIFilename = source.ESIFilename;
      ESIFilesize = source.ESIFilesize;
      ESIAssignmentDate = source.ESIAssignmentDate;
      IsGenericDevice = source.IsGenericDevice;
      IsGenericModule = source.IsGenericModule;
      HasSlots = source.HasSlots;
      SlotPdoIncrement = source.SlotPdoIncrement;
      SlotIndexIncrement = source.SlotIndexIncrement;
      SlotGroupPdoIncrement = source.SlotGroupPdoIncrement;
      SlotGroupIndexIncrement = source.SlotGroupIndexIncrement;
      ModuleIdent = source.ModuleIdent;
      SyncMode = source.SyncMode;
      // Only the lists are new; the element objects (slots, PDOs, ports, sub-devices) are the same
      // references the source holds.
      Slots.AddRange(source.Slots);
      IOMappings.IOMappings.AddRange(source.IOMappings.IOMappings);
      RxPdo = new List<IEtherCATPDO>(source.RxPdo);
      TxPdo = new List<IEtherCATPDO>(source.TxPdo);
      ActiveRxPDOs.AddRange(source.ActiveRxPDOs);
      ActiveTxPDOs.AddRange(source.ActiveTxPDOs);
      // The lists are copied, so clearing them here does not affect the source.
      ActivePdoEntries = new List<ActivePDOEntry>(source.ActivePdoEntries);
      SubDevices = new List<EtherCATSubDevice>(source.SubDevices);

      PreviousPortHardwareNodeUid = source.PreviousPortHardwareNodeUid;
      PreviousPortStationAddr = source.PreviousPortStationAddr;
      PreviousPortStationAddrOffset = source.PreviousPortStationAddrOffset;
      PreviousPort = source.PreviousPort;
      Ports = new List<Port>(source.Ports);
      // The EoE settings get their own instance, so changing Enable or the IP fields on the copy
      // leaves the source unchanged.
      _eoeConfig = new EoEConfiguration(source._eoeConfig);
    }
    //-----------------------------------------------------------------------------------------------
    public void ResetToDefaults()
    {
      // Runs from the constructors and at the start of LoadFromXml, so a reload starts from an
      // empty object instead of appending to old entries.
      VendorID = 0;
      ProductCode = 0;
      RevisionNo = 0;
      VendorName = string.Empty;
      VendorLogo = string.Empty;
      Description = string.Empty;
      ESIFilename = string.Empty;
      ESIFilesize = 0;
      ESIAssignmentDate = 0;
      IsGenericDevice = false;
      IsGenericModule = false;
      HasSlots = false;
      Slots.Clear();
      SlotPdoIncrement = 0;
      SlotIndexIncrement = 0;
      SlotGroupPdoIncrement = 0;
      SlotGroupIndexIncrement = 0;
      ModuleIdent = 0;

      ActivePdoEntries.Clear();

      SubDevices.Clear();

      PreviousPortHardwareNodeUid = 0;
      // -1 means "no previous port address". SaveToXml omits the element for this value, and
      // LoadFromXml uses it as the default.
      PreviousPortStationAddr = -1;
      PreviousPort = string.Empty;
      Ports.Clear();

      RxPdo.Clear();
      TxPdo.Clear();
      ActiveRxPDOs.Clear();
      ActiveTxPDOs.Clear();

      _eoeConfig.ResetToDefaults();
    }

    //-----------------------------------------------------------------------------------------------
    public bool IsValid()
    {
      // Only the vendor ID decides validity; a configuration with product code and ports but
      // VendorID 0 is reported invalid.
      if (VendorID != 0)
        return true;
      return false;
    }
    //-----------------------------------------------------------------------------------------------
    public bool IsPdoEntryActive(string strPdoName, uint pdoIndex, string strPdoEntry, string strAddress)
    {
      // All three string comparisons ignore case. A stored PDOIndex of 0 matches any requested
      // index, and a null strAddress matches any stored address. Example: a stored entry
      // ("Outputs", 0, "Out1", "0x7000") matches a query ("outputs", 0x1600, "OUT1", null).
      foreach (ActivePDOEntry activePdoEntry in ActivePdoEntries)
      {
        if (string.Compare(activePdoEntry.PDOName, strPdoName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          if (activePdoEntry.PDOIndex == pdoIndex || activePdoEntry.PDOIndex == 0)
          {
            if (string.Compare(activePdoEntry.PDOEntry, strPdoEntry, StringComparison.OrdinalIgnoreCase) == 0)
            {
              // Address is checked last, so callers can ask about an entry without knowing its
              // address by passing null.
              if (strAddress == null || string.Compare(activePdoEntry.Address, strAddress, StringComparison.OrdinalIgnoreCase) == 0)
                return true;
            }
          }
        }
      }
      return false;
    }
    //-----------------------------------------------------------------------------------------------
    public bool RemoveActivePdoEntry(string strPdoName, uint pdoIndex, string strPdoEntry, string strAddress)
    {
      foreach (ActivePDOEntry activePdoEntry in ActivePdoEntries)
      {
        if (string.Compare(activePdoEntry.PDOName, strPdoName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          if (activePdoEntry.PDOIndex == pdoIndex || activePdoEntry.PDOIndex == 0)
          {
            // Unlike IsPdoEntryActive, the address must always match. With string.Compare a null
            // strAddress only equals a stored null Address, so null is not a wildcard here.
            if (string.Compare(activePdoEntry.PDOEntry, strPdoEntry, StringComparison.OrdinalIgnoreCase) == 0 &&
                string.Compare(activePdoEntry.Address, strAddress, StringComparison.OrdinalIgnoreCase) == 0)
            {
              // The method returns right after Remove, which ends the foreach before the modified
              // list is enumerated again. Only the first matching entry is removed.
              ActivePdoEntries.Remove(activePdoEntry);
              return true;
            }
          }
        }
      }
      return false;
    }
    //-----------------------------------------------------------------------------------------------
    public bool AddActivePdoEntry(string strPdoName, uint pdoIndex, string strPdoEntry, string strAddress)
    {

      // Duplicate check uses the lenient IsPdoEntryActive rules. An existing entry with PDOIndex
      // 0, or a null strAddress, can therefore block the add. The method returns true whether or
      // not an entry was added.
      if (!IsPdoEntryActive(strPdoName, pdoIndex, strPdoEntry, strAddress))
      {
        ActivePDOEntry newEntry = new ActivePDOEntry
        {
          PDOName = strPdoName,
          PDOIndex = pdoIndex,
          PDOEntry = strPdoEntry,
          Address = strAddress
        };
        ActivePdoEntries.Add(newEntry);
      }
      return true;
    }

    //-----------------------------------------------------------------------------------------------
    public string ConvertLabelToPort(HardwareNode hwParentNode, int nPrevPortAddr, string strPortLabel)
    {
      int nPort = 0;
      // Port letters are assigned by position in the port list: the first port is "A", the second
      // "B", and so on.
      List<string> listPort = new List<string> { "A", "B", "C", "D" };

      int nSubDevice = -1;
      HardwareNode hwNodeFound = null;
      // Each child covers a block of station addresses: its own SlaveModuleNr for its main ports,
      // plus one address per sub-device. The first child whose block contains nPrevPortAddr wins.
      foreach (HardwareNode hwTmp in hwParentNode.ArrChildNodes)
      {
        //Is HwNode within Range?
        if (nPrevPortAddr >= hwTmp.SlaveModuleNr &&
            nPrevPortAddr <= hwTmp.SlaveModuleNr + hwTmp.EtherCATConfig.SubDevices.Count)
        {
          hwNodeFound = hwTmp;
          if (nPrevPortAddr > hwTmp.SlaveModuleNr)
          {
            // Example: SlaveModuleNr 5 with two sub-devices covers addresses 5 to 7. Address 5
            // leaves nSubDevice at -1 (main ports), 6 gives SubDevices[0] and 7 gives
            // SubDevices[1].
            nSubDevice = nPrevPortAddr - hwTmp.SlaveModuleNr - 1;
          }
          break;
        }
      }
      if (hwNodeFound != null)
      {
        //master port is selected
        if (nSubDevice == -1)
        {
          foreach (Port port in hwNodeFound.EtherCATConfig.Ports)
          {
            // Labels are compared with ==, so the match is case-sensitive.
            if (strPortLabel == port.Label)
            {
              return listPort[nPort];
            }
            nPort++;
          }
        }
        else //(SubDevice)
        {
          foreach (Port port in hwNodeFound.EtherCATConfig.SubDevices[nSubDevice].Ports)
          {
            if (strPortLabel == port.Label)
            {
              return listPort[nPort];
            }
            nPort++;
          }
        }
      }
      // Returned when no child covers the address or no port carries the label.
      return string.Empty;
    }

    const uint ObdenorAutomation_VendorId = 0xB3;
    const uint JX4BNEC_ProductCode = 0x5601;
    /// <summary>
    /// True only for one specific vendor ID and product code pair; the revision is not checked.
    /// </summary>
    public bool IsJX4Device { get { return ((VendorID == ObdenorAutomation_VendorId) && (ProductCode == JX4BNEC_ProductCode)); } }
    //-----------------------------------------------------------------------------------------------
    public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
    {
      // Clears all lists and scalar values first, so any element missing from the XML ends up at
      // its default.
      ResetToDefaults();

      VendorID = xmlNode.GetValue("VendorID", 0U);
      ProductCode = xmlNode.GetValue("ProductCode", 0U);
      RevisionNo = xmlNode.GetValue("RevisionNo", 0U);
      VendorName = xmlNode.GetValue("VendorName", string.Empty);
      Description = xmlNode.GetValue("Description", string.Empty);
      ESIFilename = xmlNode.GetValue("ESIFilename", string.Empty);
      ESIFilesize = xmlNode.GetValue("ESIFilesize", 0L);
      ESIAssignmentDate = xmlNode.GetValue("ESIAssignmentDate", 0L);
      IsGenericDevice = xmlNode.GetValue("IsGenericDevice", false);
      IsGenericModule = xmlNode.GetValue("IsGenericModule", false);
      VendorLogo = xmlNode.GetValue("VendorLogo", string.Empty);
      HasSlots = xmlNode.GetValue("HasSlots", false);
      string strModuleIdent = xmlNode.GetValue("ModuleIdent", string.Empty);
      // An absent or empty "ModuleIdent" gives 0. SaveToXml writes it in "#x" hex form and skips
      // it when it is 0.
      ModuleIdent = !string.IsNullOrEmpty(strModuleIdent) ? NumberUtilities.ParseUInt(strModuleIdent) : 0;
      // The XML element "PreviousPortAddr" feeds PreviousPortStationAddr; -1 when absent.
      PreviousPortStationAddr = xmlNode.GetValue("PreviousPortAddr", -1);
      PreviousPort = xmlNode.GetValue("PreviousPort", string.Empty);
      SyncMode = xmlNode.GetValue("SyncMode", true);

      foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
      {
        switch (xmlChildNode.Name)
        {
          // The EoE block is read whenever it is present, even though SaveToXml writes it only for
          // EoE-capable devices.
          case "EoE":
            _eoeConfig.LoadFromXml(xmlChildNode, unknownNodesHandler);
            break;
          case "VendorID":
            break;
          case "ProductCode":
            break;
          case "RevisionNo":
            break;
          case "VendorName":
            break;
          case "Description":
            break;
          case "ESIFilename":
            break;
          case "ESIFilesize":
            break;
          case "ESIAssignmentDate":
            break;
          case "IsGenericDevice":
            break;
          case "IsGenericModule":
            break;
          case "VendorLogo":
            break;
          case "HasSlots":
            break;
          case "ModuleIdent":
            break;
          case "Modules":
            break;
          case "SyncMode":
            break;
          case "PreviousPortAddr":
            break;
          case "PreviousPort":
            break;
          case "IOMappings":
            IOMappings.LoadFromXml(xmlChildNode, unknownNodesHandler);
            break;
          case "ActivePdoEntries":
            // Only children named "ActivePdoEntry" are read; other children of this element are
            // ignored and not passed to the unknown-node handler.
            foreach (XmlNode xnActEntry in xmlChildNode)
            {
              if (xnActEntry.Name == "ActivePdoEntry")
              {
                ActivePDOEntry activePdoEntry = new ActivePDOEntry()
                {
                  PDOName = xnActEntry.GetValue("PDOName", string.Empty),
                  PDOIndex = xnActEntry.GetValue("PDOIndex", 0U),
                  PDOEntry = xnActEntry.GetValue("PDOEntry", string.Empty),
                  Address = xnActEntry.GetValue("Address", string.Empty)
                };
                ActivePdoEntries.Add(activePdoEntry);
              }
            }

            break;
          case "ActiveRxPDOs":
            foreach (XmlNode xnTmp in xmlChildNode)
            {
              uint index;
              String strTmp = xnTmp.GetValue("Index", string.Empty);
              // Children whose Index is empty or not a decimal uint are skipped without error.
              if (UInt32.TryParse(strTmp, out index))
                ActiveRxPDOs.Add(index);
            }

            break;
          case "ActiveTxPDOs":
            foreach (XmlNode xnTmp in xmlChildNode)
            {
              uint index;
              String strTmp = xnTmp.GetValue("Index", string.Empty);
              if (UInt32.TryParse(strTmp, out index))
                ActiveTxPDOs.Add(index);
            }
            break;
          case "SubDevices":
            foreach (XmlNode xnSubDevice in xmlChildNode)
            {
              if (xnSubDevice.Name == "SubDevice")
              {
                // ProductCode and RevisionNo come from attributes; each "Ports/Port" child is
                // turned into a Port through its XmlNode constructor.
                EtherCATSubDevice subDev = new EtherCATSubDevice
                {
                  ProductCode = xnSubDevice.GetValue("@ProductCode", 0U),
                  RevisionNo = xnSubDevice.GetValue("@RevisionNo", 0U),
                  Ports = XmlUtilities.GetValues(xnSubDevice, "Ports/Port", (p) => new Port(p)).ToList()
                };
                SubDevices.Add(subDev);
              }
            }
            break;
          case "Ports":
            // Replaces the whole list, so several "Ports" elements would leave only the last one.
            Ports = XmlUtilities.GetValues(xmlChildNode, "Port", (p) => new Port(p)).ToList();
            break;
          case "Slots":
            foreach (XmlNode xnSlot in xmlChildNode.ChildNodes)
            {
              // Attributes missing from a slot default to an empty name and zero counts; a Default
              // of 0 means no default module.
              Slot slot = new Slot
              {
                Name = xnSlot.GetValue("@Name", string.Empty),
                MinInstances = xnSlot.GetValue("@MinInstances", 0U),
                MaxInstances = xnSlot.GetValue("@MaxInstances", 0U),
                ModuleIdentDefault = xnSlot.GetValue("@Default", 0U)
              };
              Slots.Add(slot);
            }
            break;

          default:
            // Foreign elements are kept by the handler so SaveToXml can write them back for this
            // same object.
            unknownNodesHandler.AddNode(this, xmlChildNode);
            break;
        }
      }
    }
    //-----------------------------------------------------------------------------------------------
    public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
    {
      // Nothing is written, not even the stored unknown nodes, unless the device has a vendor ID
      // or is marked as generic.
      if (VendorID > 0 || IsGenericDevice || IsGenericModule)
      {
        xmlTextWriter.WriteStartElement("VendorID");
        xmlTextWriter.WriteValue(Convert.ToString(VendorID));
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("ProductCode");
        xmlTextWriter.WriteValue(Convert.ToString(ProductCode));
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("RevisionNo");
        xmlTextWriter.WriteValue(Convert.ToString(RevisionNo));
        xmlTextWriter.WriteEndElement();

        // The EoE element is written only when the device supports EoE. It includes Enable, so a
        // disabled configuration stays disabled after a reload.
        if (IsEoESupported)
        {
          xmlTextWriter.WriteStartElement("EoE");
          _eoeConfig.SaveToXml(xmlTextWriter, unknownNodesHandler);
          xmlTextWriter.WriteEndElement();
        }

        xmlTextWriter.WriteStartElement("VendorName");
        xmlTextWriter.WriteValue(VendorName);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("Description");
        xmlTextWriter.WriteValue(Description);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("ESIFilename");
        xmlTextWriter.WriteValue(ESIFilename);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("ESIFilesize");
        xmlTextWriter.WriteValue(ESIFilesize);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("ESIAssignmentDate");
        xmlTextWriter.WriteValue(ESIAssignmentDate);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("IsGenericDevice");
        xmlTextWriter.WriteValue(IsGenericDevice);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("IsGenericModule");
        xmlTextWriter.WriteValue(IsGenericModule);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("VendorLogo");
        xmlTextWriter.WriteValue(VendorLogo);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("HasSlots");
        xmlTextWriter.WriteValue(HasSlots);
        xmlTextWriter.WriteEndElement();

        // Example: ModuleIdent 418 (0x1A2) is written as "#x1a2".
        if (ModuleIdent > 0)
        {
          xmlTextWriter.WriteStartElement("ModuleIdent");
          xmlTextWriter.WriteValue(string.Format("#x{0:x}", ModuleIdent));
          xmlTextWriter.WriteEndElement();
        }

        if (SubDevices.Count > 0)
        {
          xmlTextWriter.WriteStartElement("SubDevices");
          foreach (EtherCATSubDevice subDevice in SubDevices)
          {
            xmlTextWriter.WriteStartElement("SubDevice");
            // Sub-device identity is written as attributes, matching the "@ProductCode" and
            // "@RevisionNo" paths LoadFromXml reads.
            xmlTextWriter.WriteAttributeString("ProductCode", subDevice.ProductCode.ToString());
            xmlTextWriter.WriteAttributeString("RevisionNo", subDevice.RevisionNo.ToString());
            if (subDevice.Ports.Count > 0)
            {
              xmlTextWriter.WriteStartElement("Ports");
              foreach (Port port in subDevice.Ports)
              {
                xmlTextWriter.WriteStartElement("Port");
                xmlTextWriter.WriteAttributeString("Type", port.Type);
                xmlTextWriter.WriteAttributeString("Label", port.Label);
                xmlTextWriter.WriteEndElement();
              }
              xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
          }
          xmlTextWriter.WriteEndElement();
        }

        if (Ports.Count > 0)
        {
          xmlTextWriter.WriteStartElement("Ports");
          foreach (Port port in Ports)
          {
            xmlTextWriter.WriteStartElement("Port");
            xmlTextWriter.WriteAttributeString("Type", port.Type);
            xmlTextWriter.WriteAttributeString("Label", port.Label);
            xmlTextWriter.WriteEndElement();
          }
          xmlTextWriter.WriteEndElement();
        }

        if (Slots.Count > 0)
        {
          xmlTextWriter.WriteStartElement("Slots");
          foreach (IEtherCATSlot slot in Slots)
          {
            xmlTextWriter.WriteStartElement("Slot");
            xmlTextWriter.WriteAttributeString("Name", slot.Name);
            xmlTextWriter.WriteAttributeString("MinInstances", slot.MinInstances.ToString());
            xmlTextWriter.WriteAttributeString("MaxInstances", slot.MaxInstances.ToString());
            // Omitting Default when it is 0 round-trips, because LoadFromXml uses 0 when the
            // attribute is absent.
            if (slot.ModuleIdentDefault != 0)
              xmlTextWriter.WriteAttributeString("Default", slot.ModuleIdentDefault.ToString());
            xmlTextWriter.WriteEndElement();
          }
          xmlTextWriter.WriteEndElement();
        }

        // The -1 "none" value set by ResetToDefaults is not persisted.
        if (PreviousPortStationAddr > -1)
        {
          xmlTextWriter.WriteStartElement("PreviousPortAddr");
          xmlTextWriter.WriteValue(PreviousPortStationAddr);
          xmlTextWriter.WriteEndElement();
        }

        if (!string.IsNullOrEmpty(PreviousPort))
        {
          xmlTextWriter.WriteStartElement("PreviousPort");
          xmlTextWriter.WriteValue(PreviousPort);
          xmlTextWriter.WriteEndElement();
        }

        xmlTextWriter.WriteStartElement("SyncMode");
        xmlTextWriter.WriteValue(SyncMode);
        xmlTextWriter.WriteEndElement();

        if (IOMappings.IOMappings.Count > 0)
          IOMappings.SaveToXml(xmlTextWriter, unknownNodesHandler);

        if (ActivePdoEntries.Count > 0)
        {
          xmlTextWriter.WriteStartElement("ActivePdoEntries");
          foreach (ActivePDOEntry activePdoEntry in ActivePdoEntries)
          {
            xmlTextWriter.WriteStartElement("ActivePdoEntry");
            // Null fields are written as empty strings.
            xmlTextWriter.WriteElementString("PDOName", activePdoEntry.PDOName ?? string.Empty);
            xmlTextWriter.WriteElementString("PDOIndex", activePdoEntry.PDOIndex.ToString());
            xmlTextWriter.WriteElementString("PDOEntry", activePdoEntry.PDOEntry ?? string.Empty);
            xmlTextWriter.WriteElementString("Address", activePdoEntry.Address ?? string.Empty);
            xmlTextWriter.WriteEndElement();
          }
          xmlTextWriter.WriteEndElement();
        }

        // The element is always written, possibly empty. Its content comes from the Active flag of
        // each RxPdo object, so the active set saved here is read back into ActiveRxPDOs rather
        // than into RxPdo.
        xmlTextWriter.WriteStartElement("ActiveRxPDOs");
        foreach (IEtherCATPDO pdo in RxPdo)
        {
          if (pdo.Active)
          {
            xmlTextWriter.WriteStartElement("RxPDO");
            xmlTextWriter.WriteStartElement("Index");
            xmlTextWriter.WriteValue(pdo.Index.ToString());
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndElement();
          }
        }
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("ActiveTxPDOs");
        foreach (IEtherCATPDO pdo in TxPdo)
        {
          if (pdo.Active)
          {
            xmlTextWriter.WriteStartElement("TxPDO");
            xmlTextWriter.WriteStartElement("Index");
            xmlTextWriter.WriteValue(pdo.Index.ToString());
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndElement();
          }
        }
        xmlTextWriter.WriteEndElement();

        // Foreign elements collected during LoadFromXml are appended after all known elements.
        unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
      }
    }

    //-----------------------------------------------------------------------------------------------
    public bool SelectPreviousPorts()
    {
      // Counts ports of Type "MII" on the device itself and on every sub-device. The result is
      // true when at least one such port exists; nothing is changed or selected.
      int nPreviousPortCount = 0;
      foreach (Port port in Ports)
      {
        if (port.Type == "MII")
          nPreviousPortCount++;
      }
      foreach (EtherCATSubDevice subDevice in SubDevices)
      {
        {
          foreach (Port port in subDevice.Ports)
          {
            if (port.Type == "MII")
              nPreviousPortCount++;
          }
        }
      }
      return nPreviousPortCount > 0;
    }

    public uint VendorID { get; set; }

    public uint ProductCode { get; set; }

    public uint RevisionNo { get; set; }

    /// <summary>
    /// Support is decided by XmlHardwareData from the vendor, product and revision triple, so it
    /// can change whenever these three properties change.
    /// </summary>
    internal bool IsEoESupported => XmlHardwareData.IsEoESupported(VendorID, ProductCode, RevisionNo);

    /// <summary>
    /// Null for devices without EoE support, so callers must check for null before reading
    /// settings. The settings are still kept internally while support is off.
    /// </summary>
    public IEoEConfiguration EoE => IsEoESupported ? _eoeConfig : null;

    public string VendorName { get; set; }

    public string VendorLogo { get; set; }

    public string Description { get; set; }

    public string ESIFilename { get; set; }

    public long ESIFilesize { get; set; }

    public long ESIAssignmentDate { get; set; }

    public bool IsGenericDevice { get; set; }

    public bool IsGenericModule { get; set; }

    public bool HasSlots { get; set; }

    public uint SlotPdoIncrement { get; set; }

    public uint SlotIndexIncrement { get; set; }

    public uint SlotGroupPdoIncrement { get; set; }

    public uint SlotGroupIndexIncrement { get; set; }

    public uint ModuleIdent { get; set; }

    /// <summary>
    /// ToList builds a new list on every access, so adding to or removing from the returned list
    /// does not change SubDevices.
    /// </summary>
    public IList<IEtherCATSubDevice> ECSubDevices => SubDevices.Cast<IEtherCATSubDevice>().ToList();

    public int PreviousPortHardwareNodeUid { get; set; }

    public int PreviousPortStationAddrOffset { get; set; }

    /// <summary>
    /// The station address of the previous port, or -1 when there is none.
    /// </summary>
    public int PreviousPortStationAddr { get; set; }

    public string PreviousPort { get; set; }

    /// <summary>
    /// Like ECSubDevices, this is a fresh list on every read; changes to it are not reflected in
    /// Ports.
    /// </summary>
    public IList<IPort> ECPorts => Ports.Cast<IPort>().ToList();

    [Serializable]
    public class EoEConfiguration : IEoEConfiguration
    {
      /// <summary>
      /// Read once, when the type is initialised. When false, VirtualMacAddress and PortMode are
      /// forced to their defaults on load and are left out of the saved XML.
      /// </summary>
      internal static bool ExtendedSettings = SpecialOptions.Eval.ExtendedEoESettings;

      #region Default-values
      /// <summary>
      /// These defaults are public mutable statics. ResetToDefaults and LoadFromXml read their
      /// current values, so changing one affects every configuration reset or loaded afterwards. A
      /// null MAC address is saved as "Auto".
      /// </summary>
      public static PhysicalAddress DefaultVirtualMacAddress = null;
      public static bool DefaultTimeStampRequested = true;
      public static bool DefaultPortMode = true;
      public static bool DefaultOverwriteIpSettings = false;

      /// <summary>
      /// Fallbacks for the IP settings, used both on reset and when an element is missing or
      /// unparsable.
      /// </summary>
      public static IPAddress DefaultIpAddress = IPAddress.Parse("192.168.222.0");
      public static IPAddress DefaultSubnetMask = IPAddress.Parse("255.255.255.0");
      public static IPAddress DefaultIpGateway = IPAddress.Parse("192.168.222.200");
      public static IPAddress DefaultIpDnsServer = IPAddress.Parse("0.0.0.0");
      public static string DefaultDnsServerName = string.Empty;
      #endregion

      #region Properties
      public bool Enable { get; set; }
      public PhysicalAddress VirtualMacAddress { get; set; }
      public bool TimeStampRequested { get; set; }
      public bool PortMode { get; set; }
      public bool OverwriteIpSettings { get; set; }
      public IPAddress IpAddress { get; set; }
      public IPAddress SubnetMask { get; set; }
      public IPAddress DefaultGateway { get; set;  }
      public IPAddress DnsServer { get; set; }
      public string DnsName { get; set; }
      #endregion

      /// <summary>
      /// The constructor only delegates to ResetToDefaults, so a new instance starts enabled with
      /// all default values.
      /// </summary>
      public EoEConfiguration() => TestInit();

      private void TestInit() => ResetToDefaults();

      #region Copy Constructor
      /// <summary>
      /// The source must not be null; every property is read from it directly.
      /// </summary>
      public EoEConfiguration(EoEConfiguration source)
      {
        Enable = source.Enable;
        VirtualMacAddress = source.VirtualMacAddress;
        TimeStampRequested = source.TimeStampRequested;
        PortMode = source.PortMode;
        OverwriteIpSettings = source.OverwriteIpSettings;
        IpAddress = source.IpAddress;
        SubnetMask = source.SubnetMask;
        DefaultGateway = source.DefaultGateway;
        DnsServer = source.DnsServer;
        DnsName = source.DnsName;
      }
      #endregion

      #region void ResetToDefaults()
      internal void ResetToDefaults()
      {
        // A reset leaves EoE enabled, but LoadFromXml treats a missing Enable element as false.
        Enable = true;
        VirtualMacAddress = DefaultVirtualMacAddress;
        TimeStampRequested = DefaultTimeStampRequested;
        PortMode = DefaultPortMode;
        OverwriteIpSettings = DefaultOverwriteIpSettings;
        IpAddress = DefaultIpAddress;
        SubnetMask = DefaultSubnetMask;
        DefaultGateway = DefaultIpGateway;
        DnsServer = DefaultIpDnsServer;
        DnsName = DefaultDnsServerName;
      }
      #endregion

      #region private PhysicalAddress GetPhysicalAddress(XmlNode xmlNode, string xpath, PhysicalAddress defaultValue)
      private PhysicalAddress GetPhysicalAddress(XmlNode xmlNode, string xpath, PhysicalAddress defaultValue)
      {
        PhysicalAddress result = null;
        // The value is read as text so that "Auto" and an empty value can be told apart from a
        // real address.
        string value = xmlNode.GetValue(xpath, (string)null);

        try
        {
          // "Auto" and empty both give null, which SaveToXml writes back as "Auto". A value
          // PhysicalAddress.Parse rejects is logged to Trace and also gives null.
          if (!string.IsNullOrEmpty(value) && value != "Auto")
            result = PhysicalAddress.Parse(value);
        }
        catch (Exception ex)
        {
          Trace.WriteLine(ex.ToString());
        }

        return result;
      }
      #endregion
      #region private IPAddress GetIpAddress(XmlNode xmlNode, string xpath, IPAddress defaultValue)
      private IPAddress GetIpAddress(XmlNode xmlNode, string xpath, IPAddress defaultValue)
      {
        IPAddress result = defaultValue;
        string value = xmlNode.GetValue(xpath, (string)null);
        if (!string.IsNullOrEmpty(value))
        {
          // TryParse overwrites result when it fails, so the fallback has to be assigned again. An
          // empty or malformed value therefore yields defaultValue.
          if (!IPAddress.TryParse(value, out result))
            result = defaultValue;
        }
        return result;
      }
      #endregion

      #region public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
      public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
      {
        // Resets first so any element missing from the XML keeps its default; Enable is the
        // exception and becomes false when absent.
        ResetToDefaults();
        Enable = xmlNode.GetValue("Enable", false);
        VirtualMacAddress = GetPhysicalAddress(xmlNode, "VirtualMacAddress", DefaultVirtualMacAddress);
        TimeStampRequested = xmlNode.GetValue("TimeStampRequested", DefaultTimeStampRequested);
        PortMode = xmlNode.GetValue("PortMode", DefaultPortMode);
        OverwriteIpSettings = xmlNode.GetValue("OverwriteIpSettings", DefaultOverwriteIpSettings);
        IpAddress = GetIpAddress(xmlNode, "IpAddress", DefaultIpAddress);
        SubnetMask = GetIpAddress(xmlNode, "SubnetMask", DefaultSubnetMask);
        DefaultGateway = GetIpAddress(xmlNode, "DefaultGateway", DefaultIpGateway);
        DnsServer = GetIpAddress(xmlNode, "DnsServer", DefaultIpDnsServer);
        DnsName = xmlNode.GetValue("DnsName", DefaultDnsServerName);

        // This runs after the values are read, so MAC and port mode taken from the file are
        // discarded when extended settings are off.
        if (!ExtendedSettings)
        {
          VirtualMacAddress = DefaultVirtualMacAddress;
          PortMode = DefaultPortMode;
        }

        if (xmlNode.ChildNodes.Count > 0)
        {
          foreach (XmlNode xmlSubNode in xmlNode.ChildNodes)
          {
            // Known names are listed only to keep them away from the unknown-node handler; their
            // values were already read above.
            switch (xmlSubNode.Name)
            {
              case "Enable":
                break;
              case "VirtualMacAddress":
                break;
              case "TimeStampRequested":
                break;
              case "PortMode":
                break;
              case "OverwriteIpSettings":
                break;
              case "IpAddress":
                break;
              case "DnsServer":
                break;
              case "SubnetMask":
                break;
              case "DefaultGateway":
                break;
              case "DnsName":
                break;

              default:
                unknownNodesHandler.AddNode(this, xmlSubNode);
                break;
            }
          }
        }
      }
      #endregion

      #region public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
      public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
      {
        // Enable is always written, so a disabled configuration reloads as disabled rather than
        // falling back to a default.
        xmlTextWriter.WriteStartElement("Enable");
        xmlTextWriter.WriteValue(Enable);
        xmlTextWriter.WriteEndElement();

        // The MAC address and PortMode are written only with extended settings on, mirroring how
        // LoadFromXml ignores them otherwise.
        if (ExtendedSettings)
        {
          xmlTextWriter.WriteStartElement("VirtualMacAddress");
          xmlTextWriter.WriteValue(VirtualMacAddress == null ? "Auto" : VirtualMacAddress.ToString());
          xmlTextWriter.WriteEndElement();
        }

        xmlTextWriter.WriteStartElement("TimeStampRequested");
        xmlTextWriter.WriteValue(TimeStampRequested);
        xmlTextWriter.WriteEndElement();

        if (ExtendedSettings)
        {
          xmlTextWriter.WriteStartElement("PortMode");
          xmlTextWriter.WriteValue(PortMode);
          xmlTextWriter.WriteEndElement();
        }

        xmlTextWriter.WriteStartElement("OverwriteIpSettings");
        xmlTextWriter.WriteValue(OverwriteIpSettings);
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("IpAddress");
        // Each address is written in its ToString text form, which GetIpAddress parses back with
        // IPAddress.TryParse on load.
        xmlTextWriter.WriteValue(IpAddress.ToString());
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("SubnetMask");
        xmlTextWriter.WriteValue(SubnetMask.ToString());
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("DefaultGateway");
        xmlTextWriter.WriteValue(DefaultGateway.ToString());
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("DnsServer");
        xmlTextWriter.WriteValue(DnsServer.ToString());
        xmlTextWriter.WriteEndElement();

        xmlTextWriter.WriteStartElement("DnsName");
        xmlTextWriter.WriteValue(DnsName);
        xmlTextWriter.WriteEndElement();

        // Unknown child elements stored for this EoE object during LoadFromXml are written last.
        unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
      }
      #endregion
    }
  }
}
