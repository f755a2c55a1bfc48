/*
 * Holds the settings of one motion axis: identity strings, two paired flags (linear/rotatory and
 * normal/modulo) kept as opposites, bus and Ethernet addressing, simulation state, motion-control
 * object numbers and unit codes, and a list of receiving controller IPs. Most setters raise
 * PropertyChanged only when the value really changes, and several also raise the names of the
 * read-only properties that are derived from them. LoadFromXml feeds each child element through
 * the same setters, so their side effects and events apply while loading. Elements it does not
 * recognise go to the UnknownNodesHandler, which SaveToXml asks to write back after the known
 * elements. The copy constructor writes fields directly, so copying raises no events.
 */
using FenvoDor.Interfaces;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor
{
    /// <summary>
    /// The class is exposed to COM only through the interfaces it implements, because
    /// ClassInterfaceType.None suppresses the generated class interface. The Guid fixes its COM
    /// class identity, so changing it would give COM clients a different class ID.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DA609DE8-FC64-4f95-B9DF-02DB8C58EF30")]
    [ComVisible(true)]
    public class AxisData : IAxisData, IAxis, IJetModule, IExtensionInfo
    {
        /// <summary>
        /// Raised only through NotifyPropertyChanged. The name passed may be that of a derived
        /// property such as IsLinear, not only of the property that was set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private string _strName;
        /// <summary>
        /// Stored, loaded and saved like the other strings. SaveToXml omits the element when the
        /// value is null or empty.
        /// </summary>
        private string _strOldName;
        private string _strComment;
        private string _strAxisType;
        private string _strModule;
        private string _strVersion;
        /// <summary>
        /// These four flags form two pairs, linear/rotatory and normal/modulo. Every setter and the
        /// default constructor keep each flag equal to the negation of its partner.
        /// </summary>
        private bool _bLinear;
        private bool _bRotatory;
        private bool _bNormal;
        private bool _bModulo;
        private string _strDirection;
        /// <summary>
        /// Chooses which of the two offset calculations UpdateModuleCode uses. It is also what
        /// IsEthernetAxis reports.
        /// </summary>
        private bool _bEthernet;
        private int _nEthernetType;
        private string _strIPAddress;
        private bool _bSystembus;
        /// <summary>
        /// Defaults to 2000. LoadFromXml raises any smaller loaded value to 2000, but the Timeout
        /// setter itself accepts any value.
        /// </summary>
        private int _timeout;
        private int _nBoardNumber;
        private int _nModuleNumber;
        private int _nSlaveNumber;
        /// <summary>
        /// This field and _parentEnn are copied by the copy constructor, but they are neither
        /// loaded from nor saved to XML.
        /// </summary>
        private int _parentGnn;
        private int _parentEnn;
        /// <summary>
        /// This field and _bSlaveConnected are read together: SlaveConnected reports true whenever
        /// this flag is false, whatever _bSlaveConnected holds.
        /// </summary>
        private bool _bSimulation;
        private bool _bSlaveConnected;
        /// <summary>
        /// For Ethernet axes, UpdateModuleCode passes ObjectNumber to the offset formula when this
        /// is true, and -1 when it is false.
        /// </summary>
        private bool _bMotionControl;

        /// <summary>
        /// Assigned by user, but used only if used with MC.
        /// Object number is 0 for the MC axis, and subobjects (belonging to the MC axis)
        /// are numbered as 1, 2, ... in the order of insertion. 
        /// Normal (non-MC) axes don't have an object number.
        /// </summary>
        private int _nObjectNumber;

        /// <summary>
        /// Assigned by user, but used only if used with MC.
        /// The object number of the axis object used for position scaling.
        /// If equal to <see cref="_nObjectNumber"/>, no reference handled.
        /// </summary>
        private int _nReferencedObjectNumber;

        /// <summary>
        /// These six unit codes start at -1. They become 1 when the axis type is an MC type, either
        /// in the type constructor or when AxisType changes from a non-MC type to an MC type.
        /// </summary>
        private int _nUnitPosition;
        private int _nUnitSpeed;
        private int _nUnitAcceleration;
        private int _nUnitJerk;
        private int _nUnitSpeedSpecifiedIn;
        private int _nUnitAccelerationSpecifiedIn;
        /// <summary>
        /// The fields from here to _nForcedSlaveNumber back properties marked XmlIgnore.
        /// LoadFromXml and SaveToXml never touch them, but the copy constructor copies them.
        /// </summary>
        private bool _bBusNodeAxis;
        private bool _bAutomaticBoardNumber;
        private bool _bAutomaticModuleNumber;
        private bool _bAutomaticSlaveNumber;
        private int _nForcedSlaveNumber;

        /// <summary>
        /// Indicates an axis that's created by a bus node implementation for slave modules,
        /// drives, encoders or similar.
        /// </summary>
        private bool _bGeneratedAxis;

        private bool _bUseEncoder2AsExternalAxis;
        /// <summary>
        /// Set only through CpuExtension, which raises no change event. It is not part of the XML.
        /// </summary>
        private bool _bCpuExtension;

        /// <summary>
        /// Readonly, so only its contents ever change. LoadFromXml and AddReceivingControllerIP
        /// append to it, and ClearReceivingControllerIPs empties it.
        /// </summary>
        private readonly List<IPAddress> _receivingControllerIPs;

        /// <summary>
        /// Not part of the XML. The copy constructor always sets it to unspecified instead of
        /// taking the source value.
        /// </summary>
        private Solnolia.Common.Hardware.ExtensionInterfaceType _interface;

        /// <summary>
        /// Sets the defaults that LoadFromXml then overrides, element by element. Any element
        /// missing from the file keeps the value set here.
        /// </summary>
        public AxisData()
        {
            // Deriving each partner with ! makes the pair complementary from the start, which the
            // paired setters rely on.
            _bLinear = true;
            _bRotatory = !_bLinear;

            _bNormal = true;
            _bModulo = !_bNormal;

            _bEthernet = false;
            _nEthernetType = 44;

            _bSystembus = true;
            // Uses the same 2000 that LoadFromXml applies as its lower bound.
            _timeout = 2000;
            _nBoardNumber = -1;
            _nModuleNumber = -1;
            _nSlaveNumber = -1;
            _parentGnn = -1;
            _parentEnn = -1;

            _bSimulation = false;
            _bSlaveConnected = false;
            _bMotionControl = false;

            _nObjectNumber = -1;
            // Keeping -1 here means SaveToXml skips the ReferencedObjectNumber element until a
            // real value is assigned.
            _nReferencedObjectNumber = -1;

            _nUnitPosition = -1;
            _nUnitSpeed = -1;
            _nUnitAcceleration = -1;
            _nUnitJerk = -1;
            _nUnitSpeedSpecifiedIn = -1;
            _nUnitAccelerationSpecifiedIn = -1;

            _bBusNodeAxis = false;
            _bAutomaticBoardNumber = false;
            _bAutomaticModuleNumber = false;
            _bAutomaticSlaveNumber = false;
            _nForcedSlaveNumber = -1;

            _bGeneratedAxis = false;
            _bUseEncoder2AsExternalAxis = false;

            _bCpuExtension = false;

            _receivingControllerIPs = new List<IPAddress>();
        }

        /// <summary>
        /// Chains to the default constructor first, then assigns the field directly, so the
        /// AxisType setter's logic does not run here. That logic is repeated below instead. Because
        /// no handler can be attached before the constructor returns, the events raised by Rotatory
        /// and Modulo reach nobody. Example: new AxisData("MC-ReceiverAxis") ends up with Rotatory
        /// and Modulo true and with Linear and Normal false.
        /// </summary>
        public AxisData(string axisType) : this()
        {
            _strAxisType = axisType;
            // All six unit codes move from -1 to 1 only for types that
            // HardwareConfigurationUtilities classifies as MC.
            if (HardwareConfigurationUtilities.IsMC(axisType))
            {
                _nUnitPosition = 1;
                _nUnitSpeed = 1;
                _nUnitAcceleration = 1;
                _nUnitJerk = 1;
                _nUnitSpeedSpecifiedIn = 1;
                _nUnitAccelerationSpecifiedIn = 1;
            }

            if (Equals(axisType, "MC-ReceiverAxis"))
            {
                Rotatory = true;
                Modulo = true;
            }
        }

        /// <summary>
        /// Does not chain to the default constructor, so every field not assigned here keeps its
        /// CLR default (for example _bCpuExtension stays false). sourceAxisData must not be null.
        /// Most values are read through the source's public getters and the rest straight from its
        /// private fields. Reading SlaveConnected through its getter matters: a non-simulation
        /// source whose field is false still yields true here, because the getter returns
        /// !_bSimulation || _bSlaveConnected.
        /// </summary>
        public AxisData(AxisData sourceAxisData)
        {
            //variable instead of property: do not trigger NotifyPropertyChanged
            _strName = sourceAxisData.Name;

            _strOldName = sourceAxisData.OldName;
            _strComment = sourceAxisData.Comment;
            _strAxisType = sourceAxisData.AxisType;
            _strModule = sourceAxisData.Module;
            _strVersion = sourceAxisData.Version;

            //variable instead of property: do not trigger NotifyPropertyChanged
            _bLinear = sourceAxisData.Linear;

            //variable instead of property: do not trigger NotifyPropertyChanged
            _bRotatory = sourceAxisData.Rotatory;

            //variable instead of property: do not trigger NotifyPropertyChanged
            _bNormal = sourceAxisData.Normal;

            //variable instead of property: do not trigger NotifyPropertyChanged
            _bModulo = sourceAxisData.Modulo;

            _strDirection = sourceAxisData.Direction;

            //variable instead of property: do not trigger NotifyPropertyChanged
            this._bEthernet = sourceAxisData.Ethernet;
            _nEthernetType = sourceAxisData.EthernetType;
            _strIPAddress = sourceAxisData.IPAddress;
            _bSystembus = sourceAxisData.Systembus;
            _timeout = sourceAxisData.Timeout;
            _nBoardNumber = sourceAxisData.BoardNumber;
            _nModuleNumber = sourceAxisData.ModuleNumber;
            _nSlaveNumber = sourceAxisData.SlaveNumber;
            _parentGnn = sourceAxisData.ParentGnn;
            _parentEnn = sourceAxisData.ParentEnn;
            _bSimulation = sourceAxisData.Simulation;
            _bSlaveConnected = sourceAxisData.SlaveConnected;
            _bMotionControl = sourceAxisData.MotionControl;

            _nObjectNumber = sourceAxisData.ObjectNumber;

            // Private fields of another instance are reachable because they belong to the same
            // class. This block copies values that have no public getter, or whose getter is
            // marked XmlIgnore.
            _nUnitPosition = sourceAxisData._nUnitPosition;
            _nUnitSpeed = sourceAxisData._nUnitSpeed;
            _nUnitAcceleration = sourceAxisData._nUnitAcceleration;
            _nUnitJerk = sourceAxisData._nUnitJerk;
            _nUnitSpeedSpecifiedIn = sourceAxisData._nUnitSpeedSpecifiedIn;
            _nUnitAccelerationSpecifiedIn = sourceAxisData._nUnitAccelerationSpecifiedIn;
            _bBusNodeAxis = sourceAxisData._bBusNodeAxis;
            _bAutomaticBoardNumber = sourceAxisData._bAutomaticBoardNumber;
            _bAutomaticModuleNumber = sourceAxisData._bAutomaticModuleNumber;
            _bAutomaticSlaveNumber = sourceAxisData._bAutomaticSlaveNumber;
            _nForcedSlaveNumber = sourceAxisData._nForcedSlaveNumber;
            _bGeneratedAxis = sourceAxisData._bGeneratedAxis;
            _nReferencedObjectNumber = sourceAxisData._nReferencedObjectNumber;
            _bUseEncoder2AsExternalAxis = sourceAxisData._bUseEncoder2AsExternalAxis;

            _interface = ExtensionInterfaceType.unspecified;

            // A new list holding the same IPAddress references. Adding to or clearing one axis's
            // list afterwards does not affect the other's.
            _receivingControllerIPs = new List<IPAddress>(sourceAxisData._receivingControllerIPs);
        }

        #region NotifyPropertyChanged

        /// <summary>
        /// With no subscribers, the null-conditional call makes this a no-op. That is why the
        /// setters can call it while the constructors run.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        /// <summary>
        /// Example: Name "X1" and AxisType "MC-ReceiverAxis" give "X1 - MC-ReceiverAxis - rotatory
        /// modulo". string.Format renders a null Name or AxisType as an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1} - {2} {3}", Name, AxisType, IsLinear ? "linear" : "rotatory",
                IsModulo ? "modulo" : "normal");
        }

        /// <summary>
        /// Visits child nodes in document order and assigns each one through its property setter.
        /// Later elements can therefore overwrite the side effects of earlier ones. Because
        /// SaveToXml writes AxisType before the flags and unit codes, the saved flags and units win
        /// over the defaults the AxisType setter applies. Text that fails to parse leaves the
        /// current value untouched. Any node whose name matches no case, including non-element
        /// nodes, is passed to the handler.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {

                switch (childNode.Name)
                {
                    case "Name":
                        Name = childNode.InnerText;
                        break;

                    case "OldName":
                        OldName = childNode.InnerText;
                        break;

                    case "Comment":
                        Comment = childNode.InnerText;
                        break;

                    case "AxisType":
                        AxisType = childNode.InnerText;
                        break;

                    case "Module":
                        Module = childNode.InnerText;
                        break;

                    case "Version":
                        Version = childNode.InnerText;
                        break;

                    // Linear and Rotatory each rewrite the other, so when both are present the
                    // later one decides. Example: Linear "true" followed by Rotatory "true" leaves
                    // Linear false. Normal and Modulo behave the same way.
                    case "Linear":
                        bool bLinear;
                        if (bool.TryParse(childNode.InnerText, out bLinear))
                        {
                            Linear = bLinear;
                        }
                        break;

                    case "Rotatory":
                        bool bRotatory;
                        if (bool.TryParse(childNode.InnerText, out bRotatory))
                        {
                            Rotatory = bRotatory;
                        }
                        break;

                    case "Normal":
                        bool bNormal;
                        if (bool.TryParse(childNode.InnerText, out bNormal))
                        {
                            Normal = bNormal;
                        }
                        break;

                    case "Modulo":
                        bool bModulo;
                        if (bool.TryParse(childNode.InnerText, out bModulo))
                        {
                            Modulo = bModulo;
                        }
                        break;

                    case "Direction":
                        Direction = childNode.InnerText;
                        break;

                    case "Ethernet":
                        bool bEthernet;
                        if (bool.TryParse(childNode.InnerText, out bEthernet))
                        {
                            Ethernet = bEthernet;
                        }
                        break;

                    case "EthernetType":
                        int nEthernetType;
                        if (int.TryParse(childNode.InnerText, out nEthernetType))
                        {
                            EthernetType = nEthernetType;
                        }
                        break;

                    case "IPAddress":
                        IPAddress = childNode.InnerText;
                        break;

                    case "Systembus":
                        bool bSystembus;
                        if (bool.TryParse(childNode.InnerText, out bSystembus))
                        {
                            Systembus = bSystembus;
                        }
                        break;

                    // The clamp runs after the setter, so a loaded 500 first sets 500 and then
                    // 2000, and raises Timeout twice. An unparsable value leaves the current
                    // timeout unchanged.
                    case "Timeout":
                        int iTimeout;
                        if (int.TryParse(childNode.InnerText, out iTimeout))
                        {
                            Timeout = iTimeout;
                            if (Timeout < 2000)
                                Timeout = 2000;
                        }
                        break;

                    case "BoardNumber":
                        int nBoardNumber;
                        if (int.TryParse(childNode.InnerText, out nBoardNumber))
                        {
                            BoardNumber = nBoardNumber;
                        }
                        break;

                    case "ModuleNumber":
                        int nModuleNumber;
                        if (int.TryParse(childNode.InnerText, out nModuleNumber))
                        {
                            ModuleNumber = nModuleNumber;
                        }
                        break;

                    case "SlaveNumber":
                        int nSlaveNumber;
                        if (int.TryParse(childNode.InnerText, out nSlaveNumber))
                        {
                            SlaveNumber = nSlaveNumber;
                        }
                        break;

                    // The Simulation setter may force the stored connected flag to true. A
                    // SlaveConnected element that follows is then applied while Simulation already
                    // holds its loaded value. If SlaveConnected came first while Simulation was
                    // still false, its setter would store false whatever the file said.
                    case "Simulation":
                        bool bSimulation;
                        if (bool.TryParse(childNode.InnerText, out bSimulation))
                        {
                            Simulation = bSimulation;
                        }
                        break;

                    case "SlaveConnected":
                        bool bSlaveConnected;
                        if (bool.TryParse(childNode.InnerText, out bSlaveConnected))
                        {
                            SlaveConnected = bSlaveConnected;
                        }
                        break;

                    case "MotionControl":
                        bool bMotionControl;
                        if (bool.TryParse(childNode.InnerText, out bMotionControl))
                        {
                            MotionControl = bMotionControl;
                        }
                        break;

                    case "ObjectNumber":
                        int objectNumber;
                        if (int.TryParse(childNode.InnerText, out objectNumber))
                        {
                            ObjectNumber = objectNumber;
                        }
                        break;

                    // When this element is absent, the value stays at the constructor's -1, which
                    // matches SaveToXml skipping it for -1.
                    case "ReferencedObjectNumber":
                        int referencedObjectNumber;
                        if (int.TryParse(childNode.InnerText, out referencedObjectNumber))
                        {
                            ReferencedObjectNumber = referencedObjectNumber;
                        }
                        break;

                    case "UnitPosition":
                        int nUnitPosition;
                        if (int.TryParse(childNode.InnerText, out nUnitPosition))
                        {
                            UnitPosition = nUnitPosition;
                        }
                        break;

                    case "UnitSpeed":
                        int nUnitSpeed;
                        if (int.TryParse(childNode.InnerText, out nUnitSpeed))
                        {
                            UnitSpeed = nUnitSpeed;
                        }
                        break;

                    case "UnitAcceleration":
                        int nUnitAcceleration;
                        if (int.TryParse(childNode.InnerText, out nUnitAcceleration))
                        {
                            UnitAcceleration = nUnitAcceleration;
                        }
                        break;

                    case "UnitJerk":
                        int nUnitJerk;
                        if (int.TryParse(childNode.InnerText, out nUnitJerk))
                        {
                            UnitJerk = nUnitJerk;
                        }
                        break;

                    case "UnitSpeedSpecifiedIn":
                        int nUnitSpeedSpecifiedIn;
                        if (int.TryParse(childNode.InnerText, out nUnitSpeedSpecifiedIn))
                        {
                            UnitSpeedSpecifiedIn = nUnitSpeedSpecifiedIn;
                        }
                        break;

                    case "UnitAccelerationSpecifiedIn":
                        int nUnitAccelerationSpecifiedIn;
                        if (int.TryParse(childNode.InnerText, out nUnitAccelerationSpecifiedIn))
                        {
                            UnitAccelerationSpecifiedIn = nUnitAccelerationSpecifiedIn;
                        }
                        break;

                    case "UseEncoder2AsExternalAxis":
                        bool useEncoder2AsExternalAxis;
                        if (bool.TryParse(childNode.InnerText, out useEncoder2AsExternalAxis))
                        {
                            UseEncoder2AsExternalAxis = useEncoder2AsExternalAxis;
                        }
                        break;

                    // The addresses are appended to whatever the list already holds, so loading
                    // the same node twice duplicates them. Only direct IPAddress children are
                    // read, and text that IPAddress.TryParse rejects is skipped.
                    case "ReceivingControllers":
                        var ipAddresses = childNode.SelectNodes("./IPAddress");
                        if (ipAddresses != null)
                        {
                            foreach (XmlNode ip in ipAddresses)
                            {
                                IPAddress ipAddress;
                                if (System.Net.IPAddress.TryParse(ip.InnerText, out ipAddress))
                                {
                                    _receivingControllerIPs.Add(ipAddress);
                                }
                            }
                        }
                        break;

                    // The handler stores the node against this instance, so SaveToXml can write it
                    // back through AddUnknownNodesToXmlNode.
                    default:
                        unknownNodesHandler.AddNode(this, childNode);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes child elements only. The caller must have opened the enclosing element and must
        /// close it. The element order fixes the order in which LoadFromXml later applies setters.
        /// Properties marked XmlIgnore, ParentGnn, ParentEnn and Interface are not written.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteElementString("Name", Name);

            if (!string.IsNullOrEmpty(OldName))
                xmlTextWriter.WriteElementString("OldName", OldName);

            if (!string.IsNullOrEmpty(Comment))
                xmlTextWriter.WriteElementString("Comment", Comment);

            xmlTextWriter.WriteElementString("AxisType", AxisType);
            xmlTextWriter.WriteElementString("Module", Module);
            xmlTextWriter.WriteElementString("Version", Version);

            // WriteValue(bool) writes true or false in XML form, and bool.TryParse in LoadFromXml
            // accepts this text regardless of case.
            xmlTextWriter.WriteStartElement("Linear");
            xmlTextWriter.WriteValue(Linear);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Rotatory");
            xmlTextWriter.WriteValue(Rotatory);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Normal");
            xmlTextWriter.WriteValue(Normal);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Modulo");
            xmlTextWriter.WriteValue(Modulo);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteElementString("Direction", Direction);

            xmlTextWriter.WriteStartElement("Ethernet");
            xmlTextWriter.WriteValue(Ethernet);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("EthernetType");
            xmlTextWriter.WriteValue(EthernetType);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteElementString("IPAddress", IPAddress);

            xmlTextWriter.WriteStartElement("Systembus");
            xmlTextWriter.WriteValue(Systembus);
            xmlTextWriter.WriteEndElement();

            // Written as stored, so a timeout below 2000 that was set in code comes back as 2000
            // on the next load.
            xmlTextWriter.WriteStartElement("Timeout");
            xmlTextWriter.WriteValue(Timeout);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("BoardNumber");
            xmlTextWriter.WriteValue(BoardNumber);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("ModuleNumber");
            xmlTextWriter.WriteValue(ModuleNumber);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("SlaveNumber");
            xmlTextWriter.WriteValue(SlaveNumber);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("Simulation");
            xmlTextWriter.WriteValue(Simulation);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("SlaveConnected");
            xmlTextWriter.WriteValue(SlaveConnected);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("MotionControl");
            xmlTextWriter.WriteValue(MotionControl);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("ObjectNumber");
            xmlTextWriter.WriteValue(ObjectNumber);
            xmlTextWriter.WriteEndElement();

            // -1 is the unassigned value from the constructors, so an unreferenced axis produces
            // no element and reloads as -1.
            if (ReferencedObjectNumber != -1)
            {
                xmlTextWriter.WriteStartElement("ReferencedObjectNumber");
                xmlTextWriter.WriteValue(ReferencedObjectNumber);
                xmlTextWriter.WriteEndElement();
            }

            xmlTextWriter.WriteStartElement("UnitPosition");
            xmlTextWriter.WriteValue(UnitPosition);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UnitSpeed");
            xmlTextWriter.WriteValue(UnitSpeed);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UnitAcceleration");
            xmlTextWriter.WriteValue(UnitAcceleration);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UnitJerk");
            xmlTextWriter.WriteValue(UnitJerk);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UnitSpeedSpecifiedIn");
            xmlTextWriter.WriteValue(UnitSpeedSpecifiedIn);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UnitAccelerationSpecifiedIn");
            xmlTextWriter.WriteValue(UnitAccelerationSpecifiedIn);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("UseEncoder2AsExternalAxis");
            xmlTextWriter.WriteValue(UseEncoder2AsExternalAxis);
            xmlTextWriter.WriteEndElement();

            // Info does a fresh lookup by AxisType. When it is null or not a sender axis, the
            // element is left out and any addresses in the list are not saved.
            var info = Info;
            if (info != null && info.IsSenderAxis)
            {
                xmlTextWriter.WriteStartElement("ReceivingControllers");
                foreach (var ipAddress in ReceivingControllerIPs)
                {
                    xmlTextWriter.WriteStartElement("IPAddress");
                    xmlTextWriter.WriteValue(ipAddress.ToString());
                    xmlTextWriter.WriteEndElement();
                }
                xmlTextWriter.WriteEndElement();
            }

            // Unknown nodes collected during LoadFromXml are written last, after every known
            // element.
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Gets the name of the axis.
        /// </summary>
        public string Name
        {
            // The static Equals compares the strings by value and accepts null on either side, so
            // assigning an equal string raises no event.
            get { return _strName; }
            set
            {
                if (!Equals(_strName, value))
                {
                    _strName = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public string OldName
        {
            get { return _strOldName; }
            set
            {
                if (!Equals(_strOldName, value))
                {
                    _strOldName = value;
                    NotifyPropertyChanged("OldName");
                }
            }
        }

        public string Comment
        {
            get { return _strComment; }
            set
            {
                if (!Equals(_strComment, value))
                {
                    _strComment = value;
                    NotifyPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Changing the type can reset the unit codes and the flags. The notifications for Info,
        /// ModuleType and ModuleFamily are needed because all three are computed from AxisType on
        /// every read.
        /// </summary>
        public string AxisType
        {
            get { return _strAxisType; }
            set
            {
                if (!Equals(_strAxisType, value))
                {

                    // The MC test on the old type must run before the field is overwritten.
                    // Otherwise the two sides of the later check would always agree.
                    bool isMC = HardwareConfigurationUtilities.IsMC(_strAxisType);

                    _strAxisType = value;

                    NotifyPropertyChanged("AxisType");
                    NotifyPropertyChanged("Info");
                    NotifyPropertyChanged("ModuleType");
                    NotifyPropertyChanged("ModuleFamily");

                    // The non-short-circuit & evaluates both sides but gives the same result as
                    // &&. Units reset only on a change from non-MC to MC. Example: non-MC to MC
                    // sets all six to 1, MC to another MC keeps the user's units, and MC to non-MC
                    // leaves them unchanged.
                    if (HardwareConfigurationUtilities.IsMC(_strAxisType) & !isMC)
                    {
                        UnitPosition = 1;
                        UnitSpeed = 1;
                        UnitAcceleration = 1;
                        UnitJerk = 1;
                        UnitSpeedSpecifiedIn = 1;
                        UnitAccelerationSpecifiedIn = 1;
                    }

                    // Applied on every change to this type, so the receiver axis always ends up
                    // rotatory and modulo until a later setter call changes them.
                    if (Equals(_strAxisType, "MC-ReceiverAxis"))
                    {
                        Rotatory = true;
                        Modulo = true;
                    }
                }
            }
        }

        public string Module
        {
            get { return _strModule; }
            set
            {
                if (!Equals(_strModule, value))
                {
                    _strModule = value;
                    NotifyPropertyChanged("Module");
                }
            }
        }

        /// <summary>
        /// mainController must expose a non-null Motion.Formula. The offset is written into Module
        /// as invariant-culture digits, so Module raises its change event only when the code
        /// differs from the stored string.
        /// </summary>
        public void UpdateModuleCode(ControllerType mainController)
        {
            int ModuleCode;

            if (IsEthernetAxis)
            {
                bool mapEthernetAxesAsSimulation = SpecialOptions.DebugX.AxisAddressCheck;

                // For Ethernet axes the offset is computed from fixed arguments plus, when
                // MotionControl is set, the object number. Board, module and slave numbers are not
                // used in this case.
                ModuleCode = mainController.Motion.Formula.AxisHwToOffset(
                    -1, -1, 2, MotionControl ? ObjectNumber : -1);
            }
            else
            {
                // For other axes the whole object is passed as IAxis, so the formula reads its
                // addressing from this instance.
                ModuleCode = mainController.Motion.Formula.AxisHwToOffset((IAxis)this);
            }

            this.Module = ModuleCode.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string Version
        {
            get { return _strVersion; }
            set
            {
                if (!Equals(_strVersion, value))
                {
                    _strVersion = value; NotifyPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Setting Linear also updates Rotatory and raises all four names. Example: Linear = false
        /// makes Rotatory and IsRotatory true, and raises Linear, Rotatory, IsLinear and
        /// IsRotatory.
        /// </summary>
        public bool Linear
        {
            get { return _bLinear; }
            set
            {
                if (_bLinear != value)
                {
                    _bLinear = value;
                    _bRotatory = !_bLinear;

                    NotifyPropertyChanged("Linear");
                    NotifyPropertyChanged("Rotatory");

                    NotifyPropertyChanged("IsLinear");
                    NotifyPropertyChanged("IsRotatory");
                }
            }
        }

        /// <summary>
        /// Mirror of Linear: Rotatory = true stores Linear as false. Setting a value equal to the
        /// current one raises nothing.
        /// </summary>
        public bool Rotatory
        {
            get { return _bRotatory; }
            set
            {
                if (_bRotatory != value)
                {
                    _bRotatory = value;
                    _bLinear = !_bRotatory;

                    NotifyPropertyChanged("Linear");
                    NotifyPropertyChanged("Rotatory");

                    NotifyPropertyChanged("IsLinear");
                    NotifyPropertyChanged("IsRotatory");
                }
            }
        }

        /// <summary>
        /// Same pattern for the normal/modulo pair: Normal = false makes Modulo true and raises all
        /// four related names.
        /// </summary>
        public bool Normal
        {
            get { return _bNormal; }
            set
            {
                if (_bNormal != value)
                {
                    _bNormal = value;
                    _bModulo = !_bNormal;

                    NotifyPropertyChanged("Normal");
                    NotifyPropertyChanged("Modulo");

                    NotifyPropertyChanged("IsNormal");
                    NotifyPropertyChanged("IsModulo");
                }
            }
        }

        /// <summary>
        /// Modulo = true stores Normal as false. This is how the AxisType setter and the type
        /// constructor switch a receiver axis to modulo.
        /// </summary>
        public bool Modulo
        {
            get { return _bModulo; }
            set
            {
                if (_bModulo != value)
                {
                    _bModulo = value;
                    _bNormal = !_bModulo;

                    NotifyPropertyChanged("Normal");
                    NotifyPropertyChanged("Modulo");

                    NotifyPropertyChanged("IsNormal");
                    NotifyPropertyChanged("IsModulo");
                }
            }
        }

        public string Direction
        {
            get { return _strDirection; }
            set
            {
                if (!Equals(_strDirection, value))
                {
                    _strDirection = value;
                    NotifyPropertyChanged("Direction");
                }
            }
        }

        /// <summary>
        /// IsEthernetAxis only mirrors this value, so it is notified alongside it.
        /// </summary>
        public bool Ethernet
        {
            get { return _bEthernet; }
            set
            {
                if (_bEthernet != value)
                {
                    _bEthernet = value;
                    NotifyPropertyChanged("Ethernet");
                    NotifyPropertyChanged("IsEthernetAxis");
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this one assigns without comparing and raises no event, so
        /// bound views do not see changes.
        /// </summary>
        [XmlIgnore]
        public bool CpuExtension
        {
            get { return _bCpuExtension; }
            set { _bCpuExtension = value; }
        }

        public int EthernetType
        {
            get { return _nEthernetType; }
            set
            {
                if (_nEthernetType != value)
                {
                    _nEthernetType = value;
                    NotifyPropertyChanged("EthernetType");
                }
            }
        }

        public string IPAddress
        {
            get { return _strIPAddress; }
            set
            {
                if (!Equals(_strIPAddress, value))
                {
                    _strIPAddress = value;
                    NotifyPropertyChanged("IPAddress");
                }
            }
        }

        /// <summary>
        /// A constant with no backing field. It is not loaded or saved.
        /// </summary>
        [XmlIgnore]
        public int Port { get { return 50000; } }

        public bool Systembus
        {
            get { return _bSystembus; }
            set
            {
                if (_bSystembus != value)
                {
                    _bSystembus = value;
                    NotifyPropertyChanged("Systembus");
                }
            }
        }

        /// <summary>
        /// No lower bound is enforced here. The 2000 minimum applies only when loading from XML.
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set
            {
                if (_timeout != value)
                {
                    _timeout = value;
                    NotifyPropertyChanged("Timeout");
                }
            }
        }

        public int BoardNumber
        {
            get { return _nBoardNumber; }
            set
            {
                if (_nBoardNumber != value)
                {
                    _nBoardNumber = value;
                    NotifyPropertyChanged("BoardNumber");
                }
            }
        }

        public int ModuleNumber
        {
            get { return _nModuleNumber; }
            set
            {
                if (_nModuleNumber != value)
                {
                    _nModuleNumber = value;
                    NotifyPropertyChanged("ModuleNumber");
                }
            }
        }

        public int SlaveNumber
        {
            get { return _nSlaveNumber; }
            set
            {
                if (_nSlaveNumber != value)
                {
                    _nSlaveNumber = value;
                    NotifyPropertyChanged("SlaveNumber");
                }
            }
        }

        public int ParentGnn
        {
            get { return _parentGnn; }
            set
            {
                if (_parentGnn != value)
                {
                    _parentGnn = value;
                    NotifyPropertyChanged("ParentGnn");
                }
            }
        }

        public int ParentEnn
        {
            get { return _parentEnn; }
            set
            {
                if (_parentEnn != value)
                {
                    _parentEnn = value;
                    NotifyPropertyChanged("ParentEnn");
                }
            }
        }

        public ExtensionInterfaceType Interface
        {
            get { return _interface; }
            set
            {
                if (_interface != value)
                {
                    _interface = value;
                    NotifyPropertyChanged("Interface");
                }
            }
        }

        /// <summary>
        /// Before anything else runs, a non-simulation axis whose stored connected flag is false
        /// gets it set to true, even when value equals the current state. Example: with simulation
        /// off and the stored flag false, Simulation = true leaves SlaveConnected true. After
        /// SlaveConnected = false, Simulation = false and then Simulation = true again,
        /// SlaveConnected reads true once more. SlaveConnected and IsPhysicallyConnected are
        /// notified because both are computed from _bSimulation.
        /// </summary>
        public bool Simulation
        {
            get { return _bSimulation; }
            set
            {
                if (!_bSimulation && !_bSlaveConnected)
                {
                    // Connected state will be lost once Simulation is set to false.
                    _bSlaveConnected = true;
                }

                if (_bSimulation != value)
                {
                    _bSimulation = value;
                    NotifyPropertyChanged("Simulation");
                    NotifyPropertyChanged("SlaveConnected");
                    NotifyPropertyChanged("IsSimulationAxis");
                    NotifyPropertyChanged("IsPhysicallyConnected");
                }
            }
        }

        /// <summary>
        /// Stored false is only kept while simulating. Example: with Simulation false,
        /// SlaveConnected = false stores false and raises nothing new, yet the getter still returns
        /// true.
        /// </summary>
        public bool SlaveConnected
        {
            // Unconnected non-simulation axis is not possible.
            // Pretend this state never exists.
            get { return !_bSimulation || _bSlaveConnected; }
            set
            {
                // Ignores true unless the axis is simulating, so a non-simulation axis never
                // stores a connected flag through this setter.
                bool val = _bSimulation && value;
                if (_bSlaveConnected != val)
                {
                    _bSlaveConnected = val;
                    NotifyPropertyChanged("SlaveConnected");
                    NotifyPropertyChanged("IsPhysicallyConnected");
                }
            }
        }

        public bool MotionControl
        {
            get { return _bMotionControl; }
            set
            {
                if (_bMotionControl != value)
                {
                    _bMotionControl = value;
                    NotifyPropertyChanged("MotionControl");
                }
            }
        }

        public int ObjectNumber
        {
            get { return _nObjectNumber; }
            set
            {
                if (_nObjectNumber != value)
                {
                    _nObjectNumber = value;
                    NotifyPropertyChanged("ObjectNumber");
                }
            }
        }

        /// <summary>
        /// Read by SaveToXml, which skips -1. The copy constructor reads it from the source field
        /// directly.
        /// </summary>
        public int ReferencedObjectNumber
        {
            get { return _nReferencedObjectNumber; }
            set
            {
                if (_nReferencedObjectNumber != value)
                {
                    _nReferencedObjectNumber = value;
                    NotifyPropertyChanged("ReferencedObjectNumber");
                }
            }
        }

        public int UnitPosition
        {
            get { return _nUnitPosition; }
            set
            {
                if (_nUnitPosition != value)
                {
                    _nUnitPosition = value;
                    NotifyPropertyChanged("UnitPosition");
                }
            }
        }

        public int UnitSpeed
        {
            get { return _nUnitSpeed; }
            set
            {
                if (_nUnitSpeed != value)
                {
                    _nUnitSpeed = value;
                    NotifyPropertyChanged("UnitSpeed");
                }
            }
        }

        public int UnitAcceleration
        {
            get { return _nUnitAcceleration; }
            set
            {
                if (_nUnitAcceleration != value)
                {
                    _nUnitAcceleration = value;
                    NotifyPropertyChanged("UnitAcceleration");
                }
            }
        }

        public int UnitJerk
        {
            get { return _nUnitJerk; }
            set
            {
                if (_nUnitJerk != value)
                {
                    _nUnitJerk = value;
                    NotifyPropertyChanged("UnitJerk");
                }
            }
        }

        public int UnitSpeedSpecifiedIn
        {
            get { return _nUnitSpeedSpecifiedIn; }
            set
            {
                if (_nUnitSpeedSpecifiedIn != value)
                {
                    _nUnitSpeedSpecifiedIn = value;
                    NotifyPropertyChanged("UnitSpeedSpecifiedIn");
                }
            }
        }

        public int UnitAccelerationSpecifiedIn
        {
            get { return _nUnitAccelerationSpecifiedIn; }
            set
            {
                if (_nUnitAccelerationSpecifiedIn != value)
                {
                    _nUnitAccelerationSpecifiedIn = value;
                    NotifyPropertyChanged("UnitAccelerationSpecifiedIn");
                }
            }
        }

        /// <summary>
        /// The properties marked XmlIgnore from here to GeneratedAxis raise events as usual, but
        /// they are only kept in memory and passed on by the copy constructor.
        /// </summary>
        [XmlIgnore]
        public bool BusNodeAxis
        {
            get { return _bBusNodeAxis; }
            set
            {
                if (_bBusNodeAxis != value)
                {
                    _bBusNodeAxis = value;
                    NotifyPropertyChanged("BusNodeAxis");
                }
            }
        }


        [XmlIgnore]
        public bool AutomaticBoardNumber
        {
            get { return _bAutomaticBoardNumber; }
            set
            {
                if (_bAutomaticBoardNumber != value)
                {
                    _bAutomaticBoardNumber = value;
                    NotifyPropertyChanged("AutomaticBoardNumber");
                }
            }
        }

        [XmlIgnore]
        public bool AutomaticModuleNumber
        {
            get { return _bAutomaticModuleNumber; }
            set
            {
                if (_bAutomaticModuleNumber != value)
                {
                    _bAutomaticModuleNumber = value;
                    NotifyPropertyChanged("AutomaticModuleNumber");
                }
            }
        }

        [XmlIgnore]
        public bool AutomaticSlaveNumber
        {
            get { return _bAutomaticSlaveNumber; }
            set
            {
                if (_bAutomaticSlaveNumber != value)
                {
                    _bAutomaticSlaveNumber = value;
                    NotifyPropertyChanged("AutomaticSlaveNumber");
                }
            }
        }

        [XmlIgnore]
        public int ForcedSlaveNumber
        {
            get { return _nForcedSlaveNumber; }
            set
            {
                if (_nForcedSlaveNumber != value)
                {
                    _nForcedSlaveNumber = value;
                    NotifyPropertyChanged("ForcedSlaveNumber");
                }
            }
        }

        [XmlIgnore]
        public bool GeneratedAxis
        {
            get { return _bGeneratedAxis; }
            set
            {
                if (_bGeneratedAxis != value)
                {
                    _bGeneratedAxis = value;
                    NotifyPropertyChanged("GeneratedAxis");
                }
            }
        }

        /// <summary>
        /// CanUseEncoder2AsExternalAxis returns this same field, so it is notified here too.
        /// </summary>
        public bool UseEncoder2AsExternalAxis
        {
            get { return _bUseEncoder2AsExternalAxis; }
            set
            {
                if (_bUseEncoder2AsExternalAxis != value)
                {
                    _bUseEncoder2AsExternalAxis = value;
                    NotifyPropertyChanged("UseEncoder2AsExternalAxis");
                    NotifyPropertyChanged("CanUseEncoder2AsExternalAxis");
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a snapshot. An Add or Clear during an enumeration makes
        /// List's enumerator throw.
        /// </summary>
        public IEnumerable<IPAddress> ReceivingControllerIPs { get { return _receivingControllerIPs; } }

        /// <summary>
        /// Appends without checking for existing entries. The list order is the order SaveToXml
        /// writes the addresses in.
        /// </summary>
        public void AddReceivingControllerIP(IPAddress ip)
        {
            _receivingControllerIPs.Add(ip);
        }

        /// <summary>
        /// Nothing in this class clears the list except this method. LoadFromXml only adds to it.
        /// </summary>
        public void ClearReceivingControllerIPs()
        {
            _receivingControllerIPs.Clear();
        }

        #endregion

        #region Additional Public Properties

        [XmlIgnore]
        public bool IsEthernetAxis
        {
            get { return Ethernet; }
        }

        [XmlIgnore]
        public bool IsSimulationAxis
        {
            get { return Simulation; }
        }

        [XmlIgnore]
        public bool IsCpuExtension
        {
            get { return CpuExtension; }
        }

        /// <summary>
        /// SlaveConnected already returns !Simulation || stored flag, so this is true for every
        /// non-simulation axis and otherwise follows the stored flag.
        /// </summary>
        [XmlIgnore]
        public bool IsPhysicallyConnected
        {
            get { return !Simulation || SlaveConnected; }
        }

        [XmlIgnore]
        public bool IsLinear
        {
            get { return _bLinear; }
        }

        [XmlIgnore]
        public bool IsRotatory
        {
            get { return _bRotatory; }
        }

        [XmlIgnore]
        public bool IsNormal
        {
            get { return _bNormal; }
        }

        [XmlIgnore]
        public bool IsModulo
        {
            get { return _bModulo; }
        }

        [XmlIgnore]
        public string ModuleType
        {
            get { return AxisType; }
        }

        /// <summary>
        /// Casting to object forces a reference null check, which bypasses any == overload on the
        /// AxisType class. Example: a type name that Info does not resolve, such as "Foo", gives "*
        /// Foo".
        /// </summary>
        [XmlIgnore]
        public string ModuleFamily
        {
            get { var info = Info; return (object)info == null ? "* " + AxisType : info.ModuleFamily; }
        }

        /// <summary>
        /// Looked up anew on every read, which keeps it in step with AxisType but repeats the
        /// lookup each time it is read.
        /// </summary>
        [XmlIgnore]
        public Solnolia.Common.Hardware.AxisType Info
        {
            get { return Solnolia.Common.Hardware.AxisType.GetByName(AxisType); }
        }

        [XmlIgnore]
        public bool CanUseEncoder2AsExternalAxis
        {
            get { return _bUseEncoder2AsExternalAxis; }
        }

        /// <summary>
        /// Passes the controller's ID and this instance as IJetModule. The path itself is built by
        /// ParameterFile.
        /// </summary>
        public string GetRemoteFilePath(ControllerType controllerType)
        {
            return ParameterFile.GetRemoteFilePath(controllerType.ID, (IJetModule)this);
        }

        #endregion

        #region Navigation node

        [XmlIgnore]
        public bool Verified
        {
            // With no navigation node, the null-conditional gives null and the axis counts as
            // verified. Otherwise it is verified only when the node's error text is null or empty.
            get { return string.IsNullOrEmpty(NavNode?.ErrorText); }
        }

        [XmlIgnore]
        public HardwareNode NavNode { get; set; }

        /// <summary>
        /// Returns -1 while no navigation node is attached.
        /// </summary>
        [XmlIgnore]
        public int Uid { get { return NavNode?.UID ?? -1; } }
        #endregion
    }
}
