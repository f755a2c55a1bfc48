/*
 * Holds the stored settings of one controller: which communication interfaces are enabled, the
 * parameters for each interface, time synchronisation, the OS version and the loop-control values.
 * LoadFromXml and SaveToXml move these values to and from a flat list of child elements, and
 * CopyData clones them into another instance. Setting CtrlType re-checks Version against that
 * type's version list and then fits the cycle time and multicast number to what the type's motion
 * control supports. ConnectionParam turns the first enabled interface into a connection parameter
 * object, and PropertyChanged is raised only for the six loop-control properties.
 */
namespace FenvoDor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;

    using Solnolia.Common.Hardware;
    using Solnolia.Common.Jet32;

    using FenvoDor.Interfaces;
    using FenvoDor.Properties;

    /// <summary>
    /// COM clients reach this class only through the interfaces it implements, because
    /// ClassInterfaceType.None generates no class interface; the fixed Guid keeps the COM class
    /// identity the same across builds.
    /// </summary>
    [Guid("5038E51C-C7E5-466e-B141-846C3A5F945E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    public class ControllerData : IControllerData, IControllerTimingSettings, IController, IBusNode, IJetModule, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for CtrlType; in this class only the CtrlType setter writes it, so every
        /// change goes through the version re-check and CPU adjustment.
        /// </summary>
        private int _ctrlType;
        /// <summary>
        /// Backing field for Version; the Version setter writes it after validation, and the
        /// CtrlType setter briefly puts a placeholder here to force that validation again.
        /// </summary>
        private string _osVersion;
        /// <summary>
        /// The loop-control backing fields below are written directly by the constructors, CopyData
        /// and LoadFromXml, bypassing SetField, so those paths raise no PropertyChanged; only the
        /// property setters notify.
        /// </summary>
        private int _nCycleTime;
        private int _nMulticastNumber;
        private int _nMulticastMotion1;
        private int _nMulticastMotion2;
        private bool _bIsSyncTimeMaster;
        private int _nMulticastBootDelay;

        /// <summary>
        /// CtrlType is assigned first on purpose: _ctrlType starts at 0, so assigning -1 always
        /// runs the setter, which validates Version and calls UpdateCpuSpecificSettings before the
        /// remaining defaults are written.
        /// </summary>
        public ControllerData()
        {
            this.CtrlType           = -1;
            this.AxisGroups         = false;
            this.Autorun            = false;
            this.Autoflash          = false;
            this.CanAutoflash       = false;
            this.OnlineVersionDetection = false;
            this.Serial             = false;
            this.CanSerial          = false;
            this.Ethernet           = false;
            this.CanEthernet        = false;
            this.Jetway             = false;
            this.CanJetway          = false;
            this.PCPPLC             = false;
            this.CanPCPPLC          = false;
            this.TryTCP             = false;
            this.CanTCP             = false;
            this.OldProtocol        = false;
            this.CanOldProtocol     = false;
            this.CAN                = false;
            this.CanCAN             = false;
            this.RemoteMaintenance  = false;

            // These numeric settings start at -1; LoadFromXml keeps that value when an element is
            // missing or unparsable, and SaveToXml writes it back unchanged, so -1 survives a save
            // and reload.
            this.EthernetTimeout    = -1;
            this.SerialCOMPort      = -1;
            this.SerialTimeout      = -1;
            this.SerialBaudrate     = -1;
            this.SerialBaudrateUD   = -1;
            this.PortnumberUseDefaults = true;
            this.JetwayNumber       = -1;
            this.JetwayTimeout      = -1;
            this.JetwayBaudrate     = -1;
            this.PCPPLCNumber       = -1;
            this.PCPPLCTimeout      = -1;
            this.PCPPLCBaudrate     = -1;
            this.CANNodeId          = -1;
            this.CANHardwareId      = -1;
            this.CANBaudrate        = -1;
            this.CANTimeout         = -1;
            this.CANIOPort          = -1;
            this.CANInterrupt       = -1;
            this.CANDeviceIdx       = -1;
            this.CANInterfaceIdx    = -1;

            this.EthernetAxes       = false;
            this.BigEndian          = false;

            this.NTPSync            = false;
            this.NTPTimeout = 1;
            this.NTPTimeOffsetHours = 1;
            this.NTPAutoSyncAtControllerStart = true;

            // These direct field writes run after the CtrlType setter, so they replace whatever
            // UpdateCpuSpecificSettings chose; moving them above the CtrlType assignment would let
            // that method override them.
            _nCycleTime           = 4000;
            _nMulticastNumber     = 0;
            _nMulticastMotion1    = 0;
            _nMulticastMotion2    = 0;
            _bIsSyncTimeMaster    = true;
            _nMulticastBootDelay  = 0;
        }

        /// <summary>
        /// Raised only through NotifyPropertyChanged, which only SetField calls, and SetField is
        /// used only by the six loop-control setters; the auto-properties never raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The new instance starts with _ctrlType 0 and a null version before CopyData runs;
        /// PropertyChanged subscribers of the source are not carried over because CopyData never
        /// touches the event.
        /// </summary>
        public ControllerData(ControllerData sourceCData)
        {
            this.CopyData(sourceCData);
        }

        /// <summary>
        /// copy objects data, used for dirty value comparison
        /// </summary>
        /// <param name="sourceCData">object which data is copied</param>
        public void CopyData(ControllerData sourceCData)
        {
            // CtrlType is copied first so that its setter validates the version and adjusts the
            // loop settings for the new type; the later lines then overwrite those adjusted values
            // with the source's. If the source type is 0, which is the starting value of a new
            // copy, the setter returns early and does neither.
            this.CtrlType                   =     sourceCData.CtrlType;
            this.Name                       =     sourceCData.Name;
            // Arrays are assigned by reference, so the copy and the source share the same array
            // instances; changing an element through one is visible through the other.
            this.ArrControllerEntries       =     sourceCData.ArrControllerEntries;
            this.ProductID                  =     sourceCData.ProductID;
            this.ProductName                =     sourceCData.ProductName;
            this.AxisGroups                 =     sourceCData.AxisGroups;
            // Assigned after CtrlType so the value is checked against the copied type's version
            // list; a version not in that list becomes the list's first, newest entry.
            this.Version                    =     sourceCData.Version;
            this.Autorun                    =     sourceCData.Autorun;
            this.Autoflash                  =     sourceCData.Autoflash;
            this.CanAutoflash               =     sourceCData.CanAutoflash;
            this.OnlineVersionDetection     =     sourceCData.OnlineVersionDetection;
            this.Serial                     =     sourceCData.Serial;
            this.CanSerial                  =     sourceCData.CanSerial;
            this.Ethernet                   =     sourceCData.Ethernet;
            this.CanEthernet                =     sourceCData.CanEthernet;
            this.Jetway                     =     sourceCData.Jetway;
            this.CanJetway                  =     sourceCData.CanJetway;
            this.PCPPLC                     =     sourceCData.PCPPLC;
            this.CanPCPPLC                  =     sourceCData.CanPCPPLC;
            this.TryTCP                     =     sourceCData.TryTCP;
            this.CanTCP                     =     sourceCData.CanTCP;
            this.OldProtocol                =     sourceCData.OldProtocol;
            this.CanOldProtocol             =     sourceCData.CanOldProtocol;
            this.CAN                        =     sourceCData.CAN;
            this.CanCAN                     =     sourceCData.CanCAN;
            this.RemoteMaintenance          =     sourceCData.RemoteMaintenance;
        
            this.EthernetIPAddress          =     sourceCData.EthernetIPAddress;
            this.EthernetTimeout            =     sourceCData.EthernetTimeout;
            this.EthernetPortnumber         =     sourceCData.EthernetPortnumber;
            this.ArrEthernetPortnumberEntries = sourceCData.ArrEthernetPortnumberEntries;
            this.EthernetPortnumberPCOM     =     sourceCData.EthernetPortnumberPCOM;
            this.ArrEthernetPortnumberPCOMEntries = sourceCData.ArrEthernetPortnumberPCOMEntries;

            this.PortnumberUseDefaults      =     sourceCData.PortnumberUseDefaults;
            this.SerialCOMPort              =     sourceCData.SerialCOMPort;
            this.SerialTimeout              =     sourceCData.SerialTimeout;
            this.SerialBaudrate             =     sourceCData.SerialBaudrate;
            this.ArrSerialBaudrateEntries   =     sourceCData.ArrSerialBaudrateEntries;
            this.SerialBaudrateUD           =     sourceCData.SerialBaudrateUD;
            this.ArrSerialBaudrateUDEntries =     sourceCData.ArrSerialBaudrateUDEntries;
            this.SerialPortnumber           =     sourceCData.SerialPortnumber;
            this.ArrSerialPortnumberEntries =     sourceCData.ArrSerialPortnumberEntries;
            this.JetwayNumber               =     sourceCData.JetwayNumber;
            this.JetwayTimeout              =     sourceCData.JetwayTimeout;
            this.JetwayBaudrate             =     sourceCData.JetwayBaudrate;
            this.ArrJetwayBaudrateEntries   =     sourceCData.ArrJetwayBaudrateEntries;
            this.JetwayPortnumber           =     sourceCData.JetwayPortnumber;
            this.ArrJetwayPortnumberEntries =     sourceCData.ArrJetwayPortnumberEntries;
            this.PCPPLCNumber               =     sourceCData.PCPPLCNumber;
            this.PCPPLCTimeout              =     sourceCData.PCPPLCTimeout;
            this.PCPPLCBaudrate             =     sourceCData.PCPPLCBaudrate;
            this.ArrPCPPLCBaudrateEntries   =     sourceCData.ArrPCPPLCBaudrateEntries;
            this.PCPPLCPortnumber           =     sourceCData.PCPPLCPortnumber;
            this.ArrPCPPLCPortnumberEntries =     sourceCData.ArrPCPPLCPortnumberEntries;
            this.CANNodeId                  =     sourceCData.CANNodeId;
            this.CANHardwareId              =     sourceCData.CANHardwareId;
            this.CANBaudrate                =     sourceCData.CANBaudrate;
            this.ArrCANBaudrateEntries      =     sourceCData.ArrCANBaudrateEntries;
            this.CANTimeout                 =     sourceCData.CANTimeout;
            this.CANIOPort                  =     sourceCData.CANIOPort;
            this.CANInterrupt               =     sourceCData.CANInterrupt;
            this.CANDeviceIdx               =     sourceCData.CANDeviceIdx;
            this.CANInterfaceIdx            =     sourceCData.CANInterfaceIdx;

            this.EthernetAxes               =     sourceCData.EthernetAxes;
            this.BigEndian                  =     sourceCData.BigEndian;

            this.NTPSync                    =     sourceCData.NTPSync;
            this.NTPServerName              =     sourceCData.NTPServerName;
            this.NTPTimeout                 =     sourceCData.NTPTimeout;
            this.NTPTimeOffsetHours         =     sourceCData.NTPTimeOffsetHours;
            this.NTPTimeOffsetMinutes       =     sourceCData.NTPTimeOffsetMinutes;
            this.NTPAutoSyncAtControllerStart = sourceCData.NTPAutoSyncAtControllerStart;
            
            // Values are read through the source's properties but written straight into the
            // fields, so the copy raises no PropertyChanged and keeps the source values even where
            // UpdateCpuSpecificSettings changed them while CtrlType was being set.
            _nCycleTime                     =     sourceCData.CycleTime;
            _nMulticastNumber               =     sourceCData.MulticastNumber;
            _nMulticastMotion1              =     sourceCData.MulticastMotion1;
            _nMulticastMotion2              =     sourceCData.MulticastMotion2;
            _bIsSyncTimeMaster              =     sourceCData.IsSyncTimeMaster;
            _nMulticastBootDelay            =     sourceCData.MulticastBootDelay;
        }

        /// <summary>
        /// Data from xml file is read
        /// </summary>
        /// <param name="xmlNode">xml node with controller data</param>
        /// <param name="unknownNodesHandler">handler for unknown nodes</param>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            // Child elements are applied in document order. An element that fails to parse, or is
            // absent, leaves the current value in place, which after the default constructor is
            // the constructor default.
            foreach (XmlNode item in xmlNode.ChildNodes)
            {
                switch (item.Name)
                {
                    case "Type":
                        // Type must come before Version in the file, as SaveToXml writes it; if
                        // Version came first it would be validated against the previous type's
                        // list and could be replaced before the real type is known.
                        if (int.TryParse(item.InnerText, out var typeId))
                        {
                            this.CtrlType = typeId;
                        }
                        break; 
                    case "Name":
                        this.Name = item.InnerText;
                        break;
                    case "ProductID":
                        this.ProductID = item.InnerText;
                        break;
                    case "ProductName":
                        this.ProductName = item.InnerText;
                        break;
                    case "AxisGroups":
                        if (bool.TryParse(item.InnerText, out var axisGroups))
                        {
                            this.AxisGroups = axisGroups;
                        }

                        break;
                    case "Version":
                        // The Version setter may not keep this text: with a version list of "2.10"
                        // and "1.05", a stored "1.99" becomes "2.10", and with an empty list it
                        // becomes an empty string.
                        this.Version = item.InnerText;
                        break;
                    case "Autorun":
                        if (bool.TryParse(item.InnerText, out var autorun))
                        {
                            this.Autorun = autorun;
                        }
                        break;
                    case "Autoflash":
                        if (bool.TryParse(item.InnerText, out var autoflash))
                        {
                            this.Autoflash = autoflash;
                        }
                        break;
                    case "OnlineVersionDetection":
                        if (bool.TryParse(item.InnerText, out var onlineVersionDetection))
                        {
                            this.OnlineVersionDetection = onlineVersionDetection;
                        }
                        break;
                    case "Serial":
                        if (bool.TryParse(item.InnerText, out var serial))
                        {
                            this.Serial = serial;
                        }
                        break;
                    case "Ethernet":
                        if (bool.TryParse(item.InnerText, out var eth))
                        {
                            this.Ethernet = eth;
                        }
                        break;
                    case "Jetway":
                        if (bool.TryParse(item.InnerText, out var jetway))
                        {
                            this.Jetway = jetway;
                        }
                        break;
                    case "PCPPLC":
                        if (bool.TryParse(item.InnerText, out var pcpplc))
                        {
                            this.PCPPLC = pcpplc;
                        }
                        break;
                    case "TryTCP":
                        if (bool.TryParse(item.InnerText, out var triedTcp))
                        {
                            this.TryTCP = triedTcp;
                        }
                        break;
                    case "OldProtocol":
                        if (bool.TryParse(item.InnerText, out var oldProto))
                        {
                            this.OldProtocol = oldProto;
                        }
                        break;
                    case "RemoteMaintenance":
                        if (bool.TryParse(item.InnerText, out var remoteMaint))
                        {
                            this.RemoteMaintenance = remoteMaint;
                        }
                        break;
                    case "CAN":
                        if (bool.TryParse(item.InnerText, out var can))
                        {
                            this.CAN = can;
                        }
                        break;                
                    case "EthernetIPAddress":
                        this.EthernetIPAddress = item.InnerText;
                        break;
                    case "EthernetTimeout":
                        // The lower bound below is applied only when parsing succeeds, so
                        // unreadable text leaves the current timeout untouched. A stored 1000
                        // loads as 2000, and 3000 loads unchanged.
                        if (int.TryParse(item.InnerText, out var ethTimeout))
                        {
                            this.EthernetTimeout = ethTimeout;

                            // Before 1000 was the minimum. No corrected it to 2000.
                            // This simple correction is done here for loading the CMF.
                            if (this.EthernetTimeout < 2000)
                            {
                                this.EthernetTimeout = 2000;
                            }
                        }
                        break;
                    case "EthernetPortnumber":
                        this.EthernetPortnumber = item.InnerText;
                        break;
                    case "EthernetPortnumberPCOM":
                        this.EthernetPortnumberPCOM = item.InnerText;
                        // An empty element is stored as "default", which ParsePortString turns
                        // into port 0, the same result as an empty string; the substitution makes
                        // the saved value explicit.
                        if (string.IsNullOrEmpty(this.EthernetPortnumberPCOM))
                        {
                            this.EthernetPortnumberPCOM = "default";
                        }
                        break;
                    case "PortnumberUseDefaults":
                        if (bool.TryParse(item.InnerText, out var useDefaults))
                        {
                            this.PortnumberUseDefaults = useDefaults;
                        }
                        break;
                    case "SerialCOMPort":
                        if (int.TryParse(item.InnerText, out var serCOMPort))
                        {
                            this.SerialCOMPort = serCOMPort;
                        }
                        break;
                    case "SerialTimeout":
                        if (int.TryParse(item.InnerText, out var serTimeout))
                        {
                            this.SerialTimeout = serTimeout;
                        }
                        break;
                    case "SerialBaudrate":
                        if (int.TryParse(item.InnerText, out var serBaudrate))
                        {
                            this.SerialBaudrate = serBaudrate;
                        }
                        break;
                    case "SerialBaudrateUD":
                        if (int.TryParse(item.InnerText, out var userDefinedSerBaudrate))
                        {
                            this.SerialBaudrateUD = userDefinedSerBaudrate;
                        }
                        break;
                    case "SerialPortnumber":
                        this.SerialPortnumber = item.InnerText;
                        break;
                    case "JetwayNumber":
                        if (int.TryParse(item.InnerText, out var jetwayNumber))
                        {
                            this.JetwayNumber = jetwayNumber;
                        }
                        break;
                    case "JetwayTimeout":
                        if (int.TryParse(item.InnerText, out var jetwayTimeout))
                        {
                            this.JetwayTimeout = jetwayTimeout;
                        }
                        break;
                    case "JetwayBaudrate":
                        if (int.TryParse(item.InnerText, out var jetwayBaudrate))
                        {
                            this.JetwayBaudrate = jetwayBaudrate;
                        }
                        break;
                    case "JetwayPortnumber":
                        this.JetwayPortnumber = item.InnerText;
                        break;
                    case "PCPPLCNumber":
                        if (int.TryParse(item.InnerText, out var pcpPlcNumber))
                        {
                            this.PCPPLCNumber = pcpPlcNumber;
                        }
                        break;
                    case "PCPPLCTimeout":
                        if (int.TryParse(item.InnerText, out var pcpPlcTimeout))
                        {
                            this.PCPPLCTimeout = pcpPlcTimeout;
                        }
                        break;
                    case "PCPPLCBaudrate":
                        if (int.TryParse(item.InnerText, out var pcpPlcBaudrate))
                        {
                            this.PCPPLCBaudrate = pcpPlcBaudrate;
                        }
                        break;
                    case "PCPPLCPortnumber":
                        this.PCPPLCPortnumber = item.InnerText;
                        break;
                    case "CANNodeId":
                        if (int.TryParse(item.InnerText, out var canNodeId))
                        {
                            this.CANNodeId = canNodeId;
                        }
                        break;
                    case "CANBaudrate":
                        if (int.TryParse(item.InnerText, out var canBaudrate))
                        {
                            this.CANBaudrate = canBaudrate;
                        }
                        break;
                    case "CANTimeout":
                        if (int.TryParse(item.InnerText, out var canTimeout))
                        {
                            this.CANTimeout = canTimeout;
                        }
                        break;
                    case "CANHardwareId":
                        if (int.TryParse(item.InnerText, out var canHardwareId))
                        {
                            this.CANHardwareId = canHardwareId;
                        }
                        break;
                    case "CANIOPort":
                        if (int.TryParse(item.InnerText, out var canIoPort))
                        {
                            this.CANIOPort = canIoPort;
                        }
                        break;
                    case "CANInterrupt":
                        if (int.TryParse(item.InnerText, out var canInterrupt))
                        {
                            this.CANInterrupt = canInterrupt;
                        }
                        break;
                    case "CANDeviceIdx":
                        if (int.TryParse(item.InnerText, out var canDeviceId))
                        {
                            this.CANDeviceIdx = canDeviceId;
                        }
                        break;
                    case "CANInterfaceIdx":
                        if (int.TryParse(item.InnerText, out var canInterfaceId))
                        {
                            this.CANInterfaceIdx = canInterfaceId;
                        }
                        break;
                    case "NTPSync":
                        if (bool.TryParse(item.InnerText, out var ntpSync))
                        {
                            this.NTPSync = ntpSync;
                        }
                        break;
                    case "NTPServerName":
                        this.NTPServerName = item.InnerText;
                        break;
                    case "NTPTimeout":
                        if (int.TryParse(item.InnerText, out var ntpTimeout))
                        {
                            this.NTPTimeout = ntpTimeout;
                        }
                        break;
                    case "NTPTimeOffsetHours":
                        if (int.TryParse(item.InnerText, out var ntpTimeOffsetHours))
                        {
                            this.NTPTimeOffsetHours = ntpTimeOffsetHours;
                        }
                        break;
                    case "NTPTimeOffsetMinutes":
                        if (int.TryParse(item.InnerText, out var ntpTimeOffsetMinutes))
                        {
                            this.NTPTimeOffsetMinutes = ntpTimeOffsetMinutes;
                        }
                        break;
                    case "NTPAutoSyncAtControllerStart":
                        if (bool.TryParse(item.InnerText, out var ntpAutoSyncAtControllerStart))
                        {
                            this.NTPAutoSyncAtControllerStart = ntpAutoSyncAtControllerStart;
                        }
                        break;
                    // Loaded after Type has been applied, so the stored cycle time replaces any
                    // default that UpdateCpuSpecificSettings picked while the type was being set;
                    // no PropertyChanged is raised.
                    case "CycleTime":
                        if (int.TryParse(item.InnerText, out var cycleTime))
                        {
                            _nCycleTime = cycleTime;
                        }
                        break;
                    case "MulticastNumber":
                        if (int.TryParse(item.InnerText, out var multicastNumber))
                        {
                            _nMulticastNumber = multicastNumber;
                        }
                        break;
                    case "MulticastMotion1":
                        if (int.TryParse(item.InnerText, out var multicastMotion1))
                        {
                            _nMulticastMotion1 = multicastMotion1;
                        }
                        break;
                    case "MulticastMotion2":
                        if (int.TryParse(item.InnerText, out var multicastMotion2))
                        {
                            _nMulticastMotion2 = multicastMotion2;
                        }
                        break;
                    case "SyncTimeMaster":
                        if (bool.TryParse(item.InnerText, out var syncTimeMaster))
                        {
                            _bIsSyncTimeMaster = syncTimeMaster;
                        }
                        break;
                    case "MulticastBootDelay":
                        if (int.TryParse(item.InnerText, out var multicastBootDelay))
                        {
                            _nMulticastBootDelay = multicastBootDelay;
                        }
                        break;
                    default:
                        // Elements not matched above are handed to the handler together with this
                        // object; SaveToXml later asks the same handler to write the nodes it
                        // holds for this object, after all known elements.
                        unknownNodesHandler.AddNode(this, item);
                        break;
                }
            }
        }

        /// <summary>
        /// Data from controller is written to xmlDocument 
        /// </summary>
        /// <param name="xmlTextWriter">container with controller data</param>
        /// <param name="unknownNodesHandler">handler for unknown nodes</param>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            // Writes a flat sequence of child elements into whatever element the caller has
            // already opened; this method neither opens nor closes a parent. Type is written first
            // so that on reload CtrlType is set before Version is checked. Booleans written with
            // WriteValue appear as "true" or "false", which bool.TryParse in LoadFromXml accepts.
            xmlTextWriter.WriteStartElement("Type");
                xmlTextWriter.WriteValue(this.CtrlType);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("Name", this.Name);
            xmlTextWriter.WriteElementString("ProductID", this.ProductID);
            xmlTextWriter.WriteElementString("ProductName", this.ProductName);
            xmlTextWriter.WriteStartElement("AxisGroups");
                xmlTextWriter.WriteValue(this.AxisGroups);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("Version", this.Version);
            xmlTextWriter.WriteStartElement("Autorun");
                xmlTextWriter.WriteValue(this.Autorun);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Autoflash");
                xmlTextWriter.WriteValue(this.Autoflash);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("OnlineVersionDetection");
                xmlTextWriter.WriteValue(this.OnlineVersionDetection);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Serial");
                xmlTextWriter.WriteValue(this.Serial);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Ethernet");
                xmlTextWriter.WriteValue(this.Ethernet);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("Jetway");
                xmlTextWriter.WriteValue(this.Jetway);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("PCPPLC");
                xmlTextWriter.WriteValue(this.PCPPLC);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("TryTCP");
                xmlTextWriter.WriteValue(this.TryTCP);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("OldProtocol");
                xmlTextWriter.WriteValue(this.OldProtocol);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CAN");
                xmlTextWriter.WriteValue(this.CAN);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("EthernetIPAddress", this.EthernetIPAddress);
            xmlTextWriter.WriteStartElement("EthernetTimeout");
                xmlTextWriter.WriteValue(this.EthernetTimeout);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("EthernetPortnumber");
                xmlTextWriter.WriteValue(this.EthernetPortnumber);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("EthernetPortnumberPCOM");
                xmlTextWriter.WriteValue(this.EthernetPortnumberPCOM);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("PortnumberUseDefaults");
                xmlTextWriter.WriteValue(this.PortnumberUseDefaults);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("SerialCOMPort");
                xmlTextWriter.WriteValue(this.SerialCOMPort);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("SerialTimeout");
                xmlTextWriter.WriteValue(this.SerialTimeout);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("SerialBaudrate");
                xmlTextWriter.WriteValue(this.SerialBaudrate);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("SerialBaudrateUD");
                xmlTextWriter.WriteValue(this.SerialBaudrateUD);
            xmlTextWriter.WriteEndElement();
            // SerialPortnumber is omitted when null or empty, so on reload the property keeps its
            // current value instead of reading an empty string.
            if (!string.IsNullOrEmpty(this.SerialPortnumber))
            {
                xmlTextWriter.WriteElementString("SerialPortnumber", this.SerialPortnumber);
            }

            xmlTextWriter.WriteStartElement("JetwayNumber");
                xmlTextWriter.WriteValue(this.JetwayNumber);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("JetwayTimeout");
                xmlTextWriter.WriteValue(this.JetwayTimeout);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("JetwayBaudrate");
                xmlTextWriter.WriteValue(this.JetwayBaudrate);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("JetwayPortnumber", this.JetwayPortnumber);
            xmlTextWriter.WriteStartElement("PCPPLCNumber");
                xmlTextWriter.WriteValue(this.PCPPLCNumber);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("PCPPLCTimeout");
                xmlTextWriter.WriteValue(this.PCPPLCTimeout);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("PCPPLCBaudrate");
                xmlTextWriter.WriteValue(this.PCPPLCBaudrate);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteElementString("PCPPLCPortnumber", this.PCPPLCPortnumber);
            xmlTextWriter.WriteStartElement("CANNodeId");
                xmlTextWriter.WriteValue(this.CANNodeId);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANBaudrate");
                xmlTextWriter.WriteValue(this.CANBaudrate);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANTimeout");
                xmlTextWriter.WriteValue(this.CANTimeout);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANHardwareId");
                xmlTextWriter.WriteValue(this.CANHardwareId);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANIOPort");
                xmlTextWriter.WriteValue(this.CANIOPort);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANInterrupt");
                xmlTextWriter.WriteValue(this.CANInterrupt);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANDeviceIdx");
                xmlTextWriter.WriteValue(this.CANDeviceIdx);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CANInterfaceIdx");
                xmlTextWriter.WriteValue(this.CANInterfaceIdx);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("NTPSync");
                xmlTextWriter.WriteValue(this.NTPSync);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("NTPServerName");
                xmlTextWriter.WriteValue(this.NTPServerName);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("NTPTimeout");
                xmlTextWriter.WriteValue(this.NTPTimeout);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("NTPTimeOffsetHours");
                xmlTextWriter.WriteValue(this.NTPTimeOffsetHours);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("NTPTimeOffsetMinutes");
                xmlTextWriter.WriteValue(this.NTPTimeOffsetMinutes);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("NTPAutoSyncAtControllerStart");
                xmlTextWriter.WriteValue(this.NTPAutoSyncAtControllerStart);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("RemoteMaintenance");
                xmlTextWriter.WriteValue(this.RemoteMaintenance);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("CycleTime");
                xmlTextWriter.WriteValue(this.CycleTime);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("MulticastNumber");
                xmlTextWriter.WriteValue(this.MulticastNumber);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("MulticastMotion1");
                xmlTextWriter.WriteValue(this.MulticastMotion1);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("MulticastMotion2");
                xmlTextWriter.WriteValue(this.MulticastMotion2);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("SyncTimeMaster");
                xmlTextWriter.WriteValue(this.IsSyncTimeMaster);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("MulticastBootDelay");
                xmlTextWriter.WriteValue(this.MulticastBootDelay);
            xmlTextWriter.WriteEndElement();

            // Unknown nodes go last, after every known element, so element order for the known
            // settings is unaffected.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        /// <summary>
        /// returns the supported system versions for the controller
        /// </summary>
        /// <param name="ctrlId">controller id of the requested version list</param>
        /// <returns>the version list</returns>
        public static string[] GetVersionList(int ctrlId)
        {
            // An id with no known controller type yields an empty array, which makes the Version
            // setter fall back to an empty string.
            var type = ControllerType.Get(ctrlId);

            if (type == null)
            {
                return new string[0];
            }

            // A type counts as old when its highest project type ID is below 3; for example, IDs 1
            // and 2 give a maximum of 2, so the type is old.
            var isOldController = type.ProjectTypes.Max(p => p.ID) < 3;

            // Sorted newest first so that the Version setter's fallback, the first entry, is the
            // newest OS version; Major 2 and Minor 5 format as "2.05".
            var versions = type.OSVersions.OrderByDescending(v => v).Select(v => $"{v.Major}.{v.Minor:00}").ToList();

            // Old controllers get an additional entry to ignore the version.
            if (isOldController)
            {
                // Added after sorting so it always sits last and becomes the first entry only when
                // the type lists no OS versions at all.
                versions.Add(Resources.VersionIgnore);
            }

            return versions.ToArray();
        }

        /// <summary>
        /// Tries to convert the version combobox entry into TC version short entry like "1.02"
        /// </summary>
        /// <param name="ctrlId">controller id of the requested version list</param>
        /// <param name="osVersion">the selected OS version from the VersionCombobox</param>
        /// <returns>the mcx short version string</returns>
        public static string GetMCXVersion(int ctrlId, int osVersion)
        {
            // An unknown controller id yields an empty string instead of a version.
            var type = ControllerType.Get(ctrlId);

            if (type == null)
            {
                return string.Empty;
            }

            // the VersionPoints does define which OS/MC and RT versions are compatible to each other
            foreach (var versionPoint in type.VersionPoints)
            {
                // The first version point whose OS equals osVersion decides the result, and any
                // later point with the same OS is ignored; a matching point without an MC value
                // also gives an empty string.
                if (versionPoint.OS == osVersion)
                {
                    return versionPoint.MC != null ? versionPoint.MC.ToString(2) : string.Empty;
                }
            }

            // Reached when no version point matches osVersion, including when the type lists none.
            return string.Empty;
        }

        /// <summary>
        /// controller type
        /// </summary>
        public int CtrlType
        {
            get
            {
                return _ctrlType;
            }

            set
            {
                // Assigning the current type returns here, so neither the version re-check nor the
                // CPU adjustment runs.
                if (_ctrlType == value)
                {
                    return;
                }

                _ctrlType = value;

                // Forces the version property re-check for the new controller type
                var previousVersion = this._osVersion;
                // Without the placeholder, assigning the same version string back would hit the
                // equality shortcut in the Version setter and never be validated against the new
                // type's list.
                this._osVersion = "???";
                this.Version = previousVersion;

                // Runs after the version check; it writes through the loop-control properties, so
                // any change here raises PropertyChanged.
                UpdateCpuSpecificSettings();
            }
        }

        /// <summary>
        /// Fits CycleTime and MulticastNumber to the current controller type's motion control; it
        /// works through the properties, so subscribers are notified of each change.
        /// </summary>
        private void UpdateCpuSpecificSettings()
        {
            var ctrlType = this.ControllerType;

            // With no controller type for the id, every loop-control value is left as it is.
            if (ctrlType == null)
            {
                return;
            }

            var mc = ctrlType.Motion.MC;

            // When motion control is not supported, fixed values are assigned to cycle time,
            // multicast number and both motion multicasts; IsSyncTimeMaster and MulticastBootDelay
            // are left untouched.
            if (!mc.IsSupported)
            {
                // No MC supported! Set invalid values.
                this.CycleTime = 4000;
                this.MulticastNumber = 0;
                this.MulticastMotion1 = 0;
                this.MulticastMotion2 = 0;

                return;
            }

            var sg = mc.Globals;

            // A value outside the supported set is replaced by the type's default; for example,
            // with supported cycle times 1000 and 2000, a current 4000 becomes DefaultCycleTime.
            // MulticastMotion1 and MulticastMotion2 are not checked in this branch.
            if (!sg.SupportedCycleTimes.Contains(this.CycleTime))
            {
                this.CycleTime = sg.DefaultCycleTime;
            }

            if (!sg.SupportedMulticastNumbers.Contains(this.MulticastNumber))
            {
                this.MulticastNumber = sg.DefaultMulticastNumber;
            }
        }

        /// <summary>
        /// system version
        /// </summary>
        public string Version
        {
            get
            {
                return _osVersion;
            }

            set
            {
                // Assigning the same value returns immediately, which is why the CtrlType setter
                // first puts a placeholder into the field.
                if (object.Equals(_osVersion, value))
                {
                    return;
                }

                // The list is built from the _ctrlType field, so the result depends on the type
                // set at the time of assignment.
                var versionList = GetVersionList(this._ctrlType);

                // A value in the list is kept as given; otherwise the newest version is used, or
                // an empty string when the type has no list.
                if (versionList.Contains(value))
                {
                    _osVersion = value;
                }
                else if (versionList.Any())
                {
                    _osVersion = versionList.First();
                }
                else
                {
                    _osVersion = string.Empty;
                }
            }
        }

        public string Name { get; set; }

        /// <summary>
        /// Excluded from XML serialization and not written by SaveToXml; it reaches another
        /// instance only through CopyData.
        /// </summary>
        [XmlIgnore]
        public ControllerComboboxEntry[] ArrControllerEntries { get; set; }

        public string ProductID { get; set; }

        public string ProductName { get; set; }

        public bool AxisGroups { get; set; }

        [XmlIgnore]
        public bool IsBusNode { get; set; }

        public bool Autorun { get; set; }

        public bool Autoflash { get; set; }

        /// <summary>
        /// Autoflash and OnlineVersionDetection are loaded and saved, while CanAutoflash below is
        /// only copied, never read from or written to the file.
        /// </summary>
        public bool OnlineVersionDetection { get; set; }

        /// <summary>
        /// True if autorun and OnlineVersionDetection flags are enabled and 
        /// the current controller is discovered online.
        /// </summary>
        [XmlIgnore]
        public bool CanAutoflash { get; set; }

        /// <summary>
        /// Serial and the other interface flags below are loaded and saved; each paired Can flag is
        /// XmlIgnore, is skipped by LoadFromXml and SaveToXml, and is carried over only by
        /// CopyData.
        /// </summary>
        public bool Serial { get; set; }

        [XmlIgnore]
        public bool CanSerial { get; set; }

        public bool Ethernet { get; set; }

        [XmlIgnore]
        public bool CanEthernet { get; set; }

        public bool Jetway { get; set; }

        [XmlIgnore]
        public bool CanJetway { get; set; }

        public bool PCPPLC { get; set; }

        [XmlIgnore]
        public bool CanPCPPLC { get; set; }

        public bool TryTCP { get; set; }

        [XmlIgnore]
        public bool CanTCP { get; set; }

        public bool OldProtocol { get; set; }

        [XmlIgnore]
        public bool CanOldProtocol { get; set; }

        public bool CAN { get; set; }

        [XmlIgnore]
        public bool CanCAN { get; set; }

        public string EthernetIPAddress { get; set; }

        /// <summary>
        /// The 2000 lower bound is applied only by LoadFromXml; the setter stores whatever is
        /// assigned.
        /// </summary>
        public int EthernetTimeout { get; set; }

        /// <summary>
        /// Port strings are read by ParsePortString as "default", a decimal number or a "0x" hex
        /// number, and anything else becomes port 0.
        /// </summary>
        public string EthernetPortnumber { get; set; }

        public string EthernetPortnumberPCOM { get; set; }

        public bool PortnumberUseDefaults { get; set; }

        [XmlIgnore]
        public string[] ArrEthernetPortnumberEntries { get; set; }

        [XmlIgnore]
        public string[] ArrEthernetPortnumberPCOMEntries { get; set; }

        /// <summary>
        /// SerialCOMPort is passed as a number, next to the parsed SerialPortnumber, when the
        /// serial connection parameter is built.
        /// </summary>
        public int SerialCOMPort { get; set; }

        public int SerialTimeout { get; set; }

        public int SerialBaudrate { get; set; }

        [XmlIgnore]
        public string[] ArrSerialBaudrateEntries { get; set; }

        public int SerialBaudrateUD { get; set; }    // userdefined baudrate

        [XmlIgnore]
        public string[] ArrSerialBaudrateUDEntries { get; set; }

        public string SerialPortnumber { get; set; }

        [XmlIgnore]
        public string[] ArrSerialPortnumberEntries { get; set; }

        public int JetwayNumber { get; set; }

        public int JetwayTimeout { get; set; }

        public int JetwayBaudrate { get; set; }

        [XmlIgnore]
        public string[] ArrJetwayBaudrateEntries { get; set; }

        public string JetwayPortnumber { get; set; }

        [XmlIgnore]
        public string[] ArrJetwayPortnumberEntries { get; set; }

        public int PCPPLCNumber { get; set; }

        public int PCPPLCTimeout { get; set; }

        public int PCPPLCBaudrate { get; set; }

        [XmlIgnore]
        public string[] ArrPCPPLCBaudrateEntries { get; set; }

        public string PCPPLCPortnumber { get; set; }

        [XmlIgnore]
        public string[] ArrPCPPLCPortnumberEntries { get; set; }

        public int CANNodeId { get; set; }

        public int CANBaudrate { get; set; }

        [XmlIgnore]
        public string[] ArrCANBaudrateEntries { get; set; }

        public int CANTimeout { get; set; }

        public int CANHardwareId { get; set; }

        public int CANIOPort { get; set; }

        public int CANInterrupt { get; set; }

        public int CANDeviceIdx { get; set; }

        public int CANInterfaceIdx { get; set; }

        /// <summary>
        /// EthernetAxes and BigEndian are not part of LoadFromXml or SaveToXml; they keep the
        /// constructor value unless CopyData or other code sets them.
        /// </summary>
        [XmlIgnore]
        public bool EthernetAxes { get; set; }

        [XmlIgnore]
        public bool BigEndian { get; set; }

        public bool NTPSync { get; set; }

        public string NTPServerName { get; set; }

        public int NTPTimeout { get; set; }

        public int NTPTimeOffsetHours { get; set; }

        public int NTPTimeOffsetMinutes { get; set; }

        public bool NTPAutoSyncAtControllerStart { get; set; }

        /// <summary>
        /// Loaded and saved like the interface flags, but written near the end of SaveToXml after
        /// the time synchronisation settings.
        /// </summary>
        public bool RemoteMaintenance { get; set; }

        /// <summary>
        /// Alias of CtrlType, used as the controller id in every connection parameter built below.
        /// </summary>
        [XmlIgnore]
        public int ControllerID => CtrlType;

        /// <summary>
        /// A controller always reports bus node ID 0.
        /// </summary>
        [XmlIgnore]
        public int BusNodeID => (0);

        /// <summary>
        /// ModuleType and ModuleFamily both return the type name, and each access looks up the
        /// controller type again.
        /// </summary>
        [XmlIgnore]
        public string ModuleType => ControllerType.Name;

        [XmlIgnore]
        public string ModuleFamily => ControllerType.Name;

        /// <summary>
        /// Looked up on every access rather than stored, so it always matches the current CtrlType
        /// and can be null for an unknown id, a case UpdateCpuSpecificSettings checks for.
        /// </summary>
        [XmlIgnore]
        public ControllerType ControllerType => ControllerType.Get(this.ControllerID);
     
        [XmlIgnore]
        public HardwareNode NavNode { get; set; }

        /// <summary>
        /// Requires NavNode to be assigned first, because the value is read from it.
        /// </summary>
        [XmlIgnore]
        public int Uid => this.NavNode.UID;
             
        [XmlIgnore]
        public JetConnectionParam ConnectionParam
        {
            // The interfaces are tried in a fixed order: Ethernet, Serial, CAN, Jetway, then
            // PCPPLC, and the first enabled flag decides the result, so enabling several flags
            // still produces a single parameter.
            get
            {
                if (this.Ethernet)
                {
                    // ipAddress
                    IPAddress address;
                    // When the text is not a valid IP address, TryParse leaves address null and
                    // that null is passed on.
                    IPAddress.TryParse(this.EthernetIPAddress, out address);

                    // portnumber
                    var port = ParsePortString(this.EthernetPortnumber);

                    // Multiple portnumbers are supported only
                    // for Solnolia C-line controller with language middleware interpreter
                    var hasMultiplePortnumbers = this.ControllerType.InterpreterLanguage == InterpreterLanguage.Language;

                    // Secondary language. E.g. .NET
                    if (!hasMultiplePortnumbers)
                    {
                        // Without the multiple-port interpreter, the PCOM port replaces the one
                        // parsed above; for example, EthernetPortnumberPCOM "default" gives port
                        // 0.
                        port = ParsePortString(this.EthernetPortnumberPCOM);
                    }

                    // The Ethernet timeout is passed as stored; the 2000 lower bound was applied
                    // only when it was loaded from XML.
                    return new JetConnectionParam.Ethernet(
                        this.ControllerID, 
                        address, 
                        port, 
                        this.EthernetTimeout, 
                        this.TryTCP, 
                        hasMultiplePortnumbers,
                        this.OldProtocol) 
                            { SelectedInterface = InterfaceFlagType.Ethernet };
                }

                if (this.Serial)
                {
                    // Parsed from the port string with the same rules as the Ethernet ports; an
                    // empty string gives 0.
                    var comPort = ParsePortString(this.SerialPortnumber);

                    return new JetConnectionParam.Serial(
                        this.ControllerID, 
                        this.SerialCOMPort, 
                        comPort, 
                        this.SerialBaudrate, 
                        this.SerialTimeout, 
                        this.OldProtocol) 
                            { SelectedInterface = InterfaceFlagType.Serial };
                }
                
                if (this.CAN)
                {
                    // Computed the same way as for Ethernet, but here only passed on; CAN has no
                    // port string to choose between.
                    var hasMultiplePortnumbers = this.ControllerType.InterpreterLanguage == InterpreterLanguage.Language;

                    return new JetConnectionParam.JetCAN(
                        this.ControllerID, 
                        this.CANNodeId, 
                        this.CANHardwareId,             
                        this.CANBaudrate, 
                        this.CANTimeout, 
                        this.CANIOPort, 
                        this.CANInterrupt, 
                        this.CANDeviceIdx, 
                        this.CANInterfaceIdx, 
                        hasMultiplePortnumbers, 
                        this.OldProtocol) 
                            { SelectedInterface = InterfaceFlagType.CAN };
                }

                // Jetway and PCPPLC below follow the same pattern: the port comes from
                // ParsePortString, and the baud rate, timeout and number are passed as stored.
                if (this.Jetway)
                {
                    // portnumber
                    var port = ParsePortString(this.JetwayPortnumber);

                    return new JetConnectionParam.Jetway(
                        this.ControllerID, 
                        this.JetwayBaudrate, 
                        this.JetwayTimeout, 
                        this.JetwayNumber, 
                        port, 
                        this.OldProtocol) 
                            { SelectedInterface = InterfaceFlagType.JetWay };
                }

                if (this.PCPPLC)
                {
                    // portnumber
                    var port = ParsePortString(this.PCPPLCPortnumber);

                    return new JetConnectionParam.PCPPLC(
                        this.ControllerID, 
                        this.PCPPLCBaudrate, 
                        this.PCPPLCTimeout, 
                        this.PCPPLCNumber, 
                        port,
                        this.OldProtocol) 
                            { SelectedInterface = InterfaceFlagType.PCPPLC };
                }
                
                // No interface flag is set, so there is nothing to connect with.
                return null;
            }
        }

        /// <summary>
        /// Returns 0 for null, empty, "default" or unparsable text. For example, "502" gives 502, "
        /// 0X1F " gives 31 and "abc" gives 0.
        /// </summary>
        private static int ParsePortString(string strPort)
        {
            var intPort = 0;

            if (!string.IsNullOrEmpty(strPort))
            {
                // Lowercasing before the checks lets "DEFAULT" and an upper-case "0X" prefix match
                // as well.
                strPort = strPort.ToLowerInvariant().Trim();

                if (!strPort.Equals("default"))
                {
                    if (strPort.StartsWith("0x"))
                    {
                        // TryParse sets the result to 0 when it fails, so a malformed hex string
                        // such as "0xZZ" gives port 0.
                        int.TryParse(strPort.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out intPort);
                    }
                    else
                    {
                        int.TryParse(strPort, NumberStyles.Integer, CultureInfo.InvariantCulture, out intPort);
                    }
                }
            }

            return intPort;
        }

        // C4 + LOOP CONTROL

        /// <summary>
        /// Gets or sets the cycle time value.
        /// </summary>
        [DefaultValue(4000)]
        public int CycleTime
        {
            get
            {
                return _nCycleTime;
            }

            set
            {
                // SetField raises PropertyChanged named "CycleTime" only when the value actually
                // changes; the same holds for the setters below, each under its own property name.
                this.SetField(ref _nCycleTime, value);
            }
        }

        /// <summary>
        /// Gets or sets the multicast number value.
        /// </summary>
        [DefaultValue(-1)]
        public int MulticastNumber
        {
            get
            {
                return _nMulticastNumber;
            }

            set
            {
                this.SetField(ref _nMulticastNumber, value);
            }
        }

        /// <summary>
        /// Gets or sets the multicast motion1 value.
        /// </summary>
        [DefaultValue(-1)]
        public int MulticastMotion1
        {
            get
            {
                return _nMulticastMotion1;
            }

            set
            {
                this.SetField(ref _nMulticastMotion1, value);
            }
        }

        /// <summary>
        /// Gets or sets the multicast motion2 value.
        /// </summary>
        [DefaultValue(-1)]
        public int MulticastMotion2
        {
            get
            {
                return _nMulticastMotion2;
            }

            set
            {
                this.SetField(ref _nMulticastMotion2, value);
            }
        }

        /// <summary>
        /// Gets or sets the synchronization time master value.
        /// </summary>
        [DefaultValue(true)]
        public bool IsSyncTimeMaster
        {
            get
            {
                return _bIsSyncTimeMaster;
            }

            set
            {
                // For a bool the comparison is plain equality, so assigning the current flag
                // raises nothing.
                this.SetField(ref _bIsSyncTimeMaster, value);
            }
        }

        /// <summary>
        /// Gets or sets the multicast boot delay value.
        /// </summary>
        [DefaultValue(0)]
        public int MulticastBootDelay
        {
            get
            {
                return _nMulticastBootDelay;
            }

            set
            {
                this.SetField(ref _nMulticastBootDelay, value);
            }
        }

        /// <summary>
        /// Set a backing field for a property and notify change, if any. This will only change if necessary.
        /// </summary>
        /// <typeparam name="T">Field and value type</typeparam>
        /// <param name="field">Backing field reference</param>
        /// <param name="value">New value</param>
        /// <param name="propertyName">Property name. If ommitted, property who calls will be assumed</param>
        /// <returns>True if property has changed, false if nothing has changed</returns>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Uses the type's default equality, so assigning an equal value neither writes the
            // field nor raises PropertyChanged.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            // The field is updated before notification so that handlers reading the property see
            // the new value.
            field = value;

            // propertyName is filled in by the compiler with the calling property's name, for
            // example "MulticastNumber" when called from that setter.
            NotifyPropertyChanged(propertyName);

            return true;
        }

        /// <summary>
        /// Notifies that a property value has changed. If omitted, property who calls this will be assumed be changed
        /// </summary>
        /// <param name="propertyName">Property to notify</param>
        protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the event is null and nothing is raised; a derived class can
            // override this method to change or extend notification.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
