/*
 * Holds setup data: named rows, register defaults, network and station settings, axis parameters,
 * I/O mappings and ports, each read from and written to XML by hand with XmlNode and
 * XmlTextWriter. Each persistent class pairs a LoadFromXml that walks the child elements of the
 * node it is given with a SaveToXml that writes elements into whatever element the caller has
 * open, so the caller owns the enclosing tags. Most loaders pass elements they do not recognise to
 * the shared UnknownNodesHandler along with the object itself. The matching saver hands that same
 * object back to the handler after writing its known elements. Several classes also have copy
 * constructors that copy property by property.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
    /// <summary>
    /// Four optional text fields. Only non-empty values reach the XML, so an empty string that is
    /// saved and loaded back returns as null.
    /// </summary>
    [Serializable]
    public class SetupRow
    {
        public SetupRow() { }

        /// <summary>
        /// Copies the four strings; strings are immutable, so the copy shares no mutable state with
        /// sourceRow.
        /// </summary>
        public SetupRow(SetupRow sourceRow)
        {
            Name1 = sourceRow.Name1;
            Name2 = sourceRow.Name2;
            Name3 = sourceRow.Name3;
            Name4 = sourceRow.Name4;
        }

        #region Serialization
        /// <summary>
        /// Reads each child element by name, and a repeated element overwrites the earlier value,
        /// so the last one wins. Any other element is handed to unknownNodesHandler together with
        /// this instance so that SaveToXml can write it back later.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Name1":
                        Name1 = node.InnerText;
                        break;
                    case "Name2":
                        Name2 = node.InnerText;
                        break;
                    case "Name3":
                        Name3 = node.InnerText;
                        break;
                    case "Name4":
                        Name4 = node.InnerText;
                        break;

                    default:
                        unknownNodesHandler.AddNode(this, node);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the fields as sibling elements, skipping null or empty ones. It then lets the
        /// handler append the unknown elements it holds for this instance, so those always come
        /// after the known ones.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            if (!string.IsNullOrEmpty(Name1))
            {
                xmlTextWriter.WriteElementString("Name1", Name1);
            }
            if (!string.IsNullOrEmpty(Name2))
            {
                xmlTextWriter.WriteElementString("Name2", Name2);
            }
            if (!string.IsNullOrEmpty(Name3))
            {
                xmlTextWriter.WriteElementString("Name3", Name3);
            }
            if (!string.IsNullOrEmpty(Name4))
            {
                xmlTextWriter.WriteElementString("Name4", Name4);
            }
            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }
        #endregion

        #region Properties
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }
        public string Name4 { get; set; }
        #endregion
    }

    /// <summary>
    /// A BindingList, so additions raise list-changed notifications for bound views. Rows without a
    /// Name are dropped both when loading and when saving, so nameless rows never reach the file.
    /// </summary>
    [Serializable]
    public class UserDefinedSetupRows : BindingList<UserDefinedSetupRow>
    {
        /// <summary>
        /// Appends to the existing list rather than replacing it, so clear the list first when
        /// reloading or rows will be duplicated. Only UserDefinedSetupRow children are read; other
        /// children are skipped and are not passed to the handler.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.Name == "UserDefinedSetupRow")
                {
                    UserDefinedSetupRow row = new UserDefinedSetupRow();
                    row.LoadFromXml(node, unknownNodesHandler);
                    if (!string.IsNullOrEmpty(row.Name))
                    {
                        this.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// Each row gets its wrapper element here, because the row's own SaveToXml writes only its
        /// inner elements.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (UserDefinedSetupRow row in this)
            {
                if (!string.IsNullOrEmpty(row.Name))
                {
                    xmlTextWriter.WriteStartElement("UserDefinedSetupRow");
                    row.SaveToXml(xmlTextWriter, unknownNodesHandler);
                    xmlTextWriter.WriteEndElement();
                }
            }
        }
    }

    /// <summary>
    /// Name, Type, Comment, CellType and CommentRow are persisted. Number and Content are
    /// runtime-only values that neither the methods below nor XmlSerializer write.
    /// </summary>
    [Serializable]
    public class UserDefinedSetupRow
    {
        /// <summary>
        /// Selects how a cell value is shown. It is saved by member name, for example Hexadecimal,
        /// not by number.
        /// </summary>
        public enum DisplayCellType
        {
            Decimal,
            Hexadecimal,
            Binary,
            IPAddress
        }

        public UserDefinedSetupRow() { }

        /// <summary>
        /// Copies all seven properties, including the runtime-only Number and Content, which a save
        /// and load round trip would lose.
        /// </summary>
        public UserDefinedSetupRow(UserDefinedSetupRow sourceRow)
        {
            Name = sourceRow.Name;
            Number = sourceRow.Number;
            Content = sourceRow.Content;
            Type = sourceRow.Type;
            Comment = sourceRow.Comment;
            CellType = sourceRow.CellType;
            CommentRow = sourceRow.CommentRow;
        }

        #region Serialization
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "Name":
                            Name = node.InnerText;
                            break;
                        case "Type":
                            Type = node.InnerText;
                            break;
                        case "Comment":
                            Comment = node.InnerText;
                            break;
                        // Enum.TryParse accepts a member name or its numeric text, so both Binary
                        // and 2 give Binary. Any other text leaves CellType unchanged, which by
                        // default is Decimal.
                        case "CellType":
                            DisplayCellType eType;
                            if (Enum.TryParse(node.InnerText, out eType))
                                CellType = eType;
                            break;
                        case "CommentRow":
                            // Convert.ToBoolean accepts true or false in any letter case. Any
                            // other text throws FormatException, which aborts the rest of this
                            // load.
                            CommentRow = Convert.ToBoolean(node.InnerText);
                            break;
                        default:
                            unknownNodesHandler.AddNode(this, node);
                            break;
                    }
                }
        }

        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            // Name and Type are written unconditionally, unlike Comment and CommentRow, which
            // appear only when they carry information.
            xmlTextWriter.WriteElementString("Name", Name);
            xmlTextWriter.WriteElementString("Type", Type);

            if (!string.IsNullOrEmpty(Comment))
            {
                xmlTextWriter.WriteElementString("Comment", Comment);
            }

            // Convert.ToString on an enum yields its member name, and the Enum.TryParse in
            // LoadFromXml turns that back into the same value.
            xmlTextWriter.WriteElementString("CellType", Convert.ToString(CellType));

            // A false CommentRow is omitted. On load the missing element leaves the default false,
            // so the value still round-trips.
            if (CommentRow == true)
            {
                xmlTextWriter.WriteStartElement("CommentRow");
                xmlTextWriter.WriteValue(CommentRow);
                xmlTextWriter.WriteEndElement();
            }

            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }
        #endregion

        #region Properties
        public string Name { get; set; }

        /// <summary>
        /// XmlIgnore only affects XmlSerializer; the hand-written methods above leave this property
        /// out on their own.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Number { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string Content { get; set; }

        public string Type { get; set; }

        public string Comment { get; set; }

        public DisplayCellType CellType { get; set; }

        public bool CommentRow { get; set; }

        #endregion
    }

    /// <summary>
    /// Maps a register number to its default value. It offers set, remove and lookup helpers and is
    /// stored in XML as one key/value element pair per entry.
    /// </summary>
    [Serializable]
    public class RegisterDefaults
    {
        public RegisterDefaults()
        {
            MapRegisterDefaults = new Dictionary<uint, int>();
        }

        /// <summary>
        /// Builds a new dictionary from the source entries, so later changes to either map do not
        /// affect the other.
        /// </summary>
        public RegisterDefaults(RegisterDefaults sourceDef)
        {
            MapRegisterDefaults = new Dictionary<uint, int>(sourceDef.MapRegisterDefaults);
        }

        /// <summary>
        /// Following Dictionary.TryGetValue, this returns false and sets nDefault to 0 when the
        /// register has no default.
        /// </summary>
        public bool FindRegister(uint nRegister, out int nDefault)
        {
            return MapRegisterDefaults.TryGetValue(nRegister, out nDefault);
        }

        /// <summary>
        /// Removing first makes this insert-or-replace. Setting register 4 to 10 and then to 20
        /// leaves a single entry, 4 to 20, where a bare Add would throw ArgumentException on the
        /// second call.
        /// </summary>
        public void SetRegisterDefault(uint nRegister, int nDefault)
        {
            if (MapRegisterDefaults.ContainsKey(nRegister))
            {
                MapRegisterDefaults.Remove(nRegister);
            }

            MapRegisterDefaults.Add(nRegister, nDefault);

        }

        /// <summary>
        /// Removing a register that has no entry does nothing.
        /// </summary>
        public void RemoveRegisterDefault(uint nRegister)
        {
            if (MapRegisterDefaults.ContainsKey(nRegister))
            {
                MapRegisterDefaults.Remove(nRegister);
            }
        }

        public int GetCount()
        {
            return MapRegisterDefaults.Count;
        }

        public void Clear()
        {
            MapRegisterDefaults.Clear();
        }

        #region Serialization

        /// <summary>
        /// Only the first child element is examined, and only if it is named
        /// MapRegisterDefaultsProxy; any other layout loads nothing. Entries are added to the
        /// current map without clearing it, so a key that is already present makes Add throw
        /// ArgumentException.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            if (xmlNode.ChildNodes.Count > 0)
            {
                XmlNode proxyNode = xmlNode.ChildNodes[0];
                if (proxyNode.Name == "MapRegisterDefaultsProxy")
                {
                    foreach (XmlNode node in proxyNode.ChildNodes)
                    {
                        if (node.Name == "KVC")
                        {
                            // The starting key marks a KVC that has no Key element, and such
                            // entries are skipped. uint.TryParse sets nKey to 0 when the text does
                            // not parse, so a malformed Key is stored under register 0 rather than
                            // skipped.
                            uint nKey = 0xfffffffe;
                            int nValue = 0;

                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                switch (node2.Name)
                                {
                                    case "Key":
                                        uint.TryParse(node2.InnerText, out nKey);
                                        break;

                                    case "Value":
                                        // A missing or unparsable Value leaves nValue at 0.
                                        int.TryParse(node2.InnerText, out nValue);
                                        break;
                                }
                            }

                            if (nKey != 0xfffffffe)
                            {
                                MapRegisterDefaults.Add(nKey, nValue);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Writes its own wrapper element, which is what LoadFromXml expects as the first child.
        /// For example, register 5 with default -1 becomes a KVC containing Key 5 and Value -1.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("MapRegisterDefaultsProxy");
            foreach (KeyValuePair<uint, int> kvp in MapRegisterDefaults)
            {
                xmlTextWriter.WriteStartElement("KVC");
                    xmlTextWriter.WriteStartElement("Key");
                    xmlTextWriter.WriteValue(kvp.Key);
                    xmlTextWriter.WriteEndElement();
                    xmlTextWriter.WriteStartElement("Value");
                    xmlTextWriter.WriteValue(kvp.Value);
                    xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
        }

        #endregion

        #region properties
        public Dictionary<uint, int> MapRegisterDefaults { get; set; }
        #endregion
    }



    /// <summary>
    /// Network settings with defaults set in the constructor; the three enums are stored in XML by
    /// their numeric value.
    /// </summary>
    [Serializable]
    public class EthernetIPAdapterConfiguration
    {
        public enum NetworkConfigurationEnum
        {
            FixedValues,
            DHCP,
            BOOTP
        }

        public enum SpeedSelectionEnum
        {
            MBit10,
            MBit100
        }

        public enum DuplexOperationEnum
        {
            Half,
            Full
        }


        /// <summary>
        /// Defaults are fixed addressing with a preset address and mask, auto-negotiation on, and
        /// 100 Mbit full duplex. Loading only overwrites fields whose elements are present, so
        /// these defaults remain for any missing element.
        /// </summary>
        public EthernetIPAdapterConfiguration()
        {
            NetworkConfig = NetworkConfigurationEnum.FixedValues;
            FixedIPAddress = "192.168.1.1";
            NetworkMask = "255.255.255.0";
            AutoNegotiation = true;
            SpeedSelection = SpeedSelectionEnum.MBit100;
            DuplexOperation = DuplexOperationEnum.Full;
        }

        public EthernetIPAdapterConfiguration(EthernetIPAdapterConfiguration source)
        {
            NetworkConfig = source.NetworkConfig;
            FixedIPAddress = source.FixedIPAddress;
            NetworkMask = source.NetworkMask;
            AutoNegotiation = source.AutoNegotiation;
            SpeedSelection = source.SpeedSelection;
            DuplexOperation = source.DuplexOperation;
        }

        /// <summary>
        /// The three enum fields are cast from integers without a range check, so an unlisted
        /// number yields a value with no named member. Non-numeric text makes Convert.ToInt32 throw
        /// FormatException. The IPAddress element fills FixedIPAddress.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            if (xmlNode.ChildNodes.Count > 0)
            {
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "NetworkConfig":
                            NetworkConfig = (NetworkConfigurationEnum)Convert.ToInt32(node.InnerText);
                            break;
                        case "IPAddress":
                            FixedIPAddress = node.InnerText;
                            break;
                        case "NetworkMask":
                            NetworkMask = node.InnerText;
                            break;
                        case "AutoNegotiation":
                            AutoNegotiation = Convert.ToBoolean(node.InnerText);
                            break;
                        case "SpeedSelection":
                            SpeedSelection = (SpeedSelectionEnum)Convert.ToInt32(node.InnerText);
                            break;
                        case "DuplexOperation":
                            DuplexOperation = (DuplexOperationEnum)Convert.ToInt32(node.InnerText);
                            break;
                        default:
                            unknownNodesHandler.AddNode(this, node);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// All six elements are always written. Enums go out as integers, for example DHCP as 1 and
        /// MBit100 as 1, which the casts in LoadFromXml read back.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("NetworkConfig");
            xmlTextWriter.WriteValue((int)NetworkConfig);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("IPAddress");
            xmlTextWriter.WriteValue(FixedIPAddress);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("NetworkMask");
            xmlTextWriter.WriteValue(NetworkMask);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("AutoNegotiation");
            xmlTextWriter.WriteValue(AutoNegotiation);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("SpeedSelection");
            xmlTextWriter.WriteValue((int)SpeedSelection);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("DuplexOperation");
            xmlTextWriter.WriteValue((int)DuplexOperation);
            xmlTextWriter.WriteEndElement();

            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #region Properties
        public NetworkConfigurationEnum NetworkConfig { get; set; }

        public string FixedIPAddress { get; set; }

        public string NetworkMask { get; set; }

        public bool AutoNegotiation { get; set; }

        public SpeedSelectionEnum SpeedSelection { get; set; }

        public DuplexOperationEnum DuplexOperation { get; set; }
        #endregion
    }

    /// <summary>
    /// Station settings whose NameOfStation is normally derived from UniqueAddress.
    /// </summary>
    [Serializable]
    public class ProfinetDeviceConfiguration
    {
        /// <summary>
        /// Backing field for UniqueAddress. Setting the property also rewrites NameOfStation.
        /// </summary>
        private int _nUniqueAddress;

        /// <summary>
        /// NameOfStation is assigned first, but the UniqueAddress assignment that follows replaces
        /// it with the prefix followed by -1.
        /// </summary>
        public ProfinetDeviceConfiguration()
        {
            NameOfStation = "compnd";
            UniqueAddress = -1;
            ConfiguationByController = false;
        }

        /// <summary>
        /// Order matters here: UniqueAddress is assigned last, so the resulting NameOfStation is
        /// the prefix plus the source's address, not necessarily the source's own name.
        /// </summary>
        public ProfinetDeviceConfiguration(ProfinetDeviceConfiguration source)
        {
            NameOfStation = source.NameOfStation;
            UniqueAddress = source.UniqueAddress;
        }

        /// <summary>
        /// Reads NameOfStation directly, so a loaded name can differ from the prefix-plus-address
        /// form. UniqueAddress is neither read here nor written by SaveToXml, so it keeps whatever
        /// value it had.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            if (xmlNode.ChildNodes.Count > 0)
            {
                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "NameOfStation":
                            NameOfStation = node.InnerText;
                            break;
                        case "ConfigurationByController":
                            ConfiguationByController = Convert.ToBoolean(node.InnerText);
                            break;
                        default:
                            unknownNodesHandler.AddNode(this, node);
                            break;
                    }
                }
            }
        }

        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("NameOfStation");
            xmlTextWriter.WriteValue(NameOfStation);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteStartElement("ConfigurationByController");
            xmlTextWriter.WriteValue(ConfiguationByController);
            xmlTextWriter.WriteEndElement();

            unknownNodesHandler.AddUnknownNodesToXmlNode(this, xmlTextWriter);
        }

        #region Properties
        public string NameOfStation { get; set; }

        /// <summary>
        /// Setting this always overwrites NameOfStation: an address of 3 gives the prefix followed
        /// by 3. To keep a custom name, set NameOfStation after UniqueAddress.
        /// </summary>
        public int UniqueAddress
        {
            get { return _nUniqueAddress; }

            set { _nUniqueAddress = value; NameOfStation = "compnd" + _nUniqueAddress.ToString(); }
        }

        public bool ConfiguationByController { get; set; }
        #endregion
    }


    /// <summary>
    /// Axis description that raises PropertyChanged for bound views. Simulation and SlaveConnected
    /// are coupled, so the slave counts as connected whenever simulation is off.
    /// </summary>
    [Serializable]
    public class MultipleAxisParameters : INotifyPropertyChanged
    {
        #region INotifypropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event with the property name only when at least one handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Declaration
        string _strAxisType;
        string _strVersion;
        bool _bSimulation;
        bool _bSlaveConnected;
        #endregion

        #region Construction
        public MultipleAxisParameters()
        {
        }

        /// <summary>
        /// Reads the source through its properties, so a source that is not in simulation gives a
        /// stored SlaveConnected of true even if its field held false. No events are raised because
        /// the fields are set directly.
        /// </summary>
        internal MultipleAxisParameters(MultipleAxisParameters source)
        {
            _strAxisType = source.AxisType;
            _strVersion = source.Version;
            _bSimulation = source.Simulation;
            _bSlaveConnected = source.SlaveConnected;
        }
        #endregion


        #region Properties
        public string AxisType
        {
            get { return _strAxisType; }
            set
            {
                // object.Equals handles null on either side, so the event fires only on a real
                // change.
                if (!object.Equals(_strAxisType, value))
                {
                    _strAxisType = value;
                    NotifyPropertyChanged("AxisType");
                }
            }
        }

        public string Version
        {
            get { return _strVersion; }
            set
            {
                if (!object.Equals(_strVersion, value))
                {
                    _strVersion = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        public bool Simulation
        {
            get { return _bSimulation; }
            set
            {
                if (_bSimulation != value)
                {
                    _bSimulation = value;
                    NotifyPropertyChanged("Simulation");

                    // Leaving simulation forces the stored flag to true. A later switch back into
                    // simulation therefore starts as connected until SlaveConnected is set.
                    if (!_bSimulation)
                    {
                        _bSlaveConnected = true;
                        NotifyPropertyChanged("SlaveConnected");
                    }
                }
            }
        }

        public bool SlaveConnected
        {
            // Outside simulation the getter reports true whatever the field holds. For example,
            // with Simulation true and SlaveConnected set to false this reads false; after setting
            // Simulation to false it reads true.
            get { return (!_bSimulation || _bSlaveConnected); }
            set
            {
                // Outside simulation any assigned value is stored as false, which the getter
                // hides. Only in simulation does the assigned value take effect.
                bool bValue = _bSimulation ? value : false;
                if (_bSlaveConnected != bValue)
                {
                    _bSlaveConnected = bValue;
                    NotifyPropertyChanged("SlaveConnected");
                }
            }
        }
        #endregion

        /// <summary>
        /// True only when both AxisType and Version are non-null and non-empty.
        /// </summary>
        public bool HasValues()
        {
            return (!String.IsNullOrEmpty(AxisType) && !string.IsNullOrEmpty(Version));
        }

        #region Serialization
        /// <summary>
        /// Goes through the property setters, so PropertyChanged fires during loading and the
        /// Simulation coupling applies. Elements are applied in document order, and SlaveConnected
        /// keeps its value only if Simulation true was read before it, which is the order SaveToXml
        /// writes. Unparsable booleans and other element names are skipped.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "AxisType":
                        AxisType = node.InnerText;
                        break;
                    case "Version":
                        Version = node.InnerText;
                        break;
                    case "Simulation":
                        bool bValue;
                        if (bool.TryParse(node.InnerText, out bValue))
                            Simulation = bValue;
                        break;
                    case "SlaveConnected":
                        bool slaveConnected;
                        if (bool.TryParse(node.InnerText, out slaveConnected))
                            SlaveConnected = slaveConnected;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the getter values, so outside simulation SlaveConnected is saved as true.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteElementString("AxisType", AxisType);
            xmlTextWriter.WriteElementString("Version", Version);
            xmlTextWriter.WriteStartElement("Simulation");
            xmlTextWriter.WriteValue(Simulation);
            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteStartElement("SlaveConnected");
            xmlTextWriter.WriteValue(SlaveConnected);
            xmlTextWriter.WriteEndElement();
        }
        #endregion
    }


    [Serializable]
    public class IOMapping
    {
        public string STXVariable { get; set; }
        public string PDOEntry { get; set; }
    }

    /// <summary>
    /// Unlike the other classes, LoadFromXml here is given the IOMappings element itself rather
    /// than its parent.
    /// </summary>
    [Serializable]
    public class EtherCATIOMappings
    {
        public List<IOMapping> IOMappings { get; set; } = new List<IOMapping>();

        /// <summary>
        /// A node with another name is passed whole to the handler and the list is left untouched.
        /// Otherwise the list is cleared first, so reloading replaces rather than appends. Missing
        /// STXVariable or PDOEntry children are read with an empty-string default.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode, UnknownNodesHandler unknownNodesHandler)
        {
            if (xmlNode.Name == "IOMappings")
            {
                IOMappings.Clear();

                foreach (XmlNode node in xmlNode.ChildNodes)
                {
                    if (node.Name == "IOMapping")
                    {
                        IOMapping mapping = new IOMapping();
                        mapping.STXVariable = XmlUtilities.GetValue<string>(node, "STXVariable", string.Empty);
                        mapping.PDOEntry = XmlUtilities.GetValue<string>(node, "PDOEntry", string.Empty);

                        IOMappings.Add(mapping);
                    }
                    else
                    {
                        unknownNodesHandler.AddNode(this, node);
                    }
                }
            }
            else
            {
                unknownNodesHandler.AddNode(this, xmlNode);
            }
        }

        /// <summary>
        /// Writes the IOMappings wrapper even for an empty list, which LoadFromXml reads back as an
        /// empty list.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlTextWriter, UnknownNodesHandler unknownNodesHandler)
        {
            xmlTextWriter.WriteStartElement("IOMappings");
            foreach (IOMapping mapping in IOMappings)
            {
                xmlTextWriter.WriteStartElement("IOMapping");
                xmlTextWriter.WriteStartElement("STXVariable");
                xmlTextWriter.WriteValue(mapping.STXVariable);
                xmlTextWriter.WriteEndElement();

                xmlTextWriter.WriteStartElement("PDOEntry");
                xmlTextWriter.WriteValue(mapping.PDOEntry);
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
            }
            xmlTextWriter.WriteEndElement();
        }
    }

    [Serializable]
    public class Port : IPort
    {
        public Port()
        {
        }

        /// <summary>
        /// Reads Type and Label by passing @-prefixed names to XmlUtilities.GetValue, with an empty
        /// string as the default.
        /// </summary>
        internal Port(XmlNode xmlPortNode)
        {
            this.Type = XmlUtilities.GetValue<string>(xmlPortNode, "@Type", string.Empty);
            this.Label = XmlUtilities.GetValue<string>(xmlPortNode, "@Label", string.Empty);
        }

        public string Type { get; set; }
        public string Label { get; set; }
    }
}
