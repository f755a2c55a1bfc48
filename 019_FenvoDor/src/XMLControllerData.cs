/*
 * Reads a controller hardware description XML into scalar settings, IO ranges, ports, hardware
 * info entries and data-node rules. It then optionally loads a companion SetupData file from the
 * same folder, using a language-suffixed file name. Afterwards, IsChildNodeFixed and HasChildNode
 * check a child ID against the data-node entries by exact ID or numeric range. FindHWInfo looks up
 * hardware info by ID, and GetPublisherVariables collects published registers from the loaded
 * setup data. Any field whose element is absent keeps its constructor default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FenvoDor
{
    public class XMLControllerData
    {
        /// <summary>
        /// The -1 values remain when the matching element is absent, which keeps "not given" apart
        /// from a value read as zero. AutomaticCreation is the only flag that defaults to true;
        /// Publisher and Subscriber keep the bool default false. IOConfig and SetupData stay null
        /// unless the XML supplies them.
        /// </summary>
        public XMLControllerData()
        {
            m_arrPorts = new List<Port>();
            m_arrDataNodes = new List<Node>();
            m_hardwareInfo = new HardwareInfo();

            m_bInterpreterAvailable = false;
            m_nMaxChildCount = -1;
            m_bAxisHostNode = false;
            m_bHasAdditionalChildren = false;
            m_nAxisBoardNumber = -1;
            m_nAxisModuleNumber = -1;
            m_bEnumerateAxisModuleNumber = false;
            m_bSystembusAxesSort = false;
            m_bSlaveModule = false;
            m_bNoModuleCount = false;
            m_bCanOsci = false;
            m_nModuleCode = -1;
            m_bAutomaticCreation = true;
            // The three masks are created once here and afterwards only have their Mask text set,
            // so references obtained from the mask properties stay valid across ReadFromXML.
            m_registerNumberMask = new RegisterIOMask();
            m_ioNumberMask = new RegisterIOMask();
            m_subscriberMask = new RegisterIOMask();
        }

        /// <summary>
        /// Only direct children of the root element are dispatched by name, and unknown names are
        /// ignored. If the root is missing or has a different name, the element loop is skipped,
        /// but the setup-data step at the end still runs with whatever SetupDataFile already held.
        /// </summary>
        public void ReadFromXML(string strControllerXMLPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A missing file or malformed XML throws here, before any field has changed.
            xmlDoc.Load(strControllerXMLPath);

            XmlNode rootNode = xmlDoc.DocumentElement;
            if ((rootNode != null) && (rootNode.Name == "JetWeb-Hardware"))
            {
                XmlNodeList nodes = rootNode.ChildNodes;
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode xmlNode = nodes[i];
                    switch (xmlNode.Name)
                    {
                        // For scalar elements that appear more than once, the last occurrence
                        // wins, because each one overwrites the field.
                        case "VersionNr":
                            m_strVersionNr = xmlNode.InnerText;
                            break;
                        case "ID":
                            m_strID = xmlNode.InnerText;
                            break;
                        case "Name":
                            m_strName = xmlNode.InnerText;
                            break;
                        case "Description":
                            m_strDescription = xmlNode.InnerText;
                            break;
                        case "Category":
                            m_strCategory = xmlNode.InnerText;
                            break;
                        // Each IOConfig element replaces the previous IOConfig object, so values
                        // not given in this element are not carried over from an earlier one.
                        case "IOConfig":
                            m_ioConfig = new IOConfig();
                            foreach (XmlNode node in xmlNode.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    case "Inputs":
                                        foreach (XmlNode inputNode in node.ChildNodes)
                                        {
                                            switch (inputNode.Name)
                                            {
                                                case "Start":
                                                    // Convert.ToInt32 throws FormatException for text
                                                    // that is not an integer. This aborts the read
                                                    // partway through, and fields already assigned keep
                                                    // their new values.
                                                    m_ioConfig.InputStart = Convert.ToInt32(inputNode.InnerText);
                                                    break;
                                                case "End":
                                                    m_ioConfig.InputEnd = Convert.ToInt32(inputNode.InnerText);
                                                    break;
                                            }
                                        }

                                        break;

                                    case "Outputs":
                                        foreach (XmlNode outputNode in node.ChildNodes)
                                        {
                                            switch (outputNode.Name)
                                            {
                                                case "Start":
                                                    m_ioConfig.OutputStart = Convert.ToInt32(outputNode.InnerText);
                                                    break;
                                                case "End":
                                                    m_ioConfig.OutputEnd = Convert.ToInt32(outputNode.InnerText);
                                                    break;
                                            }
                                        }

                                        break;
                                }
                            }

                            break;
                        case "MDIWindowID":
                            m_strMDIWindowID = xmlNode.InnerText;
                            break;
                        // Convert.ToBoolean accepts only True or False (any case, surrounding
                        // white space allowed). Other text, such as 1 or yes, throws.
                        case "InterpreterAvailable":
                            m_bInterpreterAvailable = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "MaxChildCount":
                            m_nMaxChildCount = Convert.ToInt32(xmlNode.InnerText);
                            break;
                        case "AxisHostNode":
                            m_bAxisHostNode = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "AxisBoardNumber":
                            m_nAxisBoardNumber = Convert.ToInt32(xmlNode.InnerText);
                            break;
                        case "AxisModuleNumber":
                            m_nAxisModuleNumber = Convert.ToInt32(xmlNode.InnerText);
                            break;
                        case "EnumerateAxisModuleNumber":
                            m_bEnumerateAxisModuleNumber = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "Publisher":
                            m_bPublisher = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "Subscriber":
                            m_bSubscriber = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "AutomaticCreation":
                            m_bAutomaticCreation = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        // Only the raw mask text is handed over here; RegisterIOMask decides how
                        // it is used.
                        case "RegisterNumberMask":
                            m_registerNumberMask.Mask = xmlNode.InnerText;
                            break;
                        case "IONumberMask":
                            m_ioNumberMask.Mask = xmlNode.InnerText;
                            break;
                        case "SubscriberMask":
                            m_subscriberMask.Mask = xmlNode.InnerText;
                            break;
                        case "SystembusAxesSort":
                            m_bSystembusAxesSort = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "SlaveModule":
                            m_bSlaveModule = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "NoModuleCount":
                            m_bNoModuleCount = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "CanOsci":
                            m_bCanOsci = Convert.ToBoolean(xmlNode.InnerText);
                            break;
                        case "ModuleCode":
                            m_nModuleCode = Convert.ToInt32(xmlNode.InnerText);
                            break;
                        case "PictureNormal":
                            m_strPictureNormal = xmlNode.InnerText;
                            break;
                        case "PictureSmall":
                            m_strPictureSmall = xmlNode.InnerText;
                            break;
                        case "PictureLarge":
                            m_strPictureLarge = xmlNode.InnerText;
                            break;
                        // Only the file name is stored here. The file itself is resolved relative
                        // to this XML file's folder and loaded after the loop.
                        case "SetupData":
                            m_strSetupDataFile = xmlNode.InnerText;
                            break;
                        case "Ports":
                            {
                                XmlNodeList portNodes = xmlNode.ChildNodes;
                                // Every child node of Ports yields one Port, with no check on node
                                // type. Only an ID child sets anything, so a port without one has
                                // no ID assigned.
                                foreach (XmlNode portNode in portNodes)
                                {
                                    Port port = new Port();
                                    XmlNodeList portChildNodes = portNode.ChildNodes;
                                    foreach (XmlNode portChildNode in portChildNodes)
                                    {
                                        switch (portChildNode.Name)
                                        {
                                            case "ID":
                                                port.ID = portChildNode.InnerText;
                                                break;
                                        }
                                    }
                                    m_arrPorts.Add(port);
                                }
                                break;
                            }
                        case "HardwareInfo":
                            {
                                XmlNodeList hwInfoNodes = xmlNode.ChildNodes;
                                foreach (XmlNode hwInfoNode in hwInfoNodes)
                                {
                                    // Attributes is null for non-element nodes such as comments or
                                    // whitespace text, so such nodes inside HardwareInfo or DataNodes
                                    // are skipped.
                                    if (hwInfoNode.NodeType != XmlNodeType.Element)
                                        continue;
                                    HWInfoNode hwNode = new HWInfoNode();

                                    // ID and Mode are optional attributes. When one is absent, the
                                    // HWInfoNode keeps its own default for it.
                                    XmlNode idAttr = hwInfoNode.Attributes.GetNamedItem("ID");
                                    if (idAttr != null)
                                        hwNode.ID = idAttr.Value;

                                    XmlNode modeAttr = hwInfoNode.Attributes.GetNamedItem("Mode");
                                    if (modeAttr != null)
                                        hwNode.Mode = modeAttr.Value;

                                    // All values are stored as raw text without conversion, so a
                                    // non-numeric module index or mask is not detected while
                                    // reading.
                                    foreach (XmlNode node in hwInfoNode.ChildNodes)
                                    {
                                        switch (node.Name)
                                        {
                                            case "ModuleIndex":
                                                hwNode.ModuleIndex = node.InnerText;
                                                break;
                                            case "ModuleArray":
                                                hwNode.ModuleArray = node.InnerText;
                                                break;
                                            case "SlaveRegisterMask":
                                                hwNode.SlaveRegisterMask = node.InnerText;
                                                break;
                                            case "SlaveModuleOffset":
                                                hwNode.SlaveModuleOffset = node.InnerText;
                                                break;
                                            case "ModuleArrayFileName":
                                                hwNode.ModuleArrayFileName = node.InnerText;
                                                break;
                                            case "ModuleNumber":
                                                hwNode.ModuleNumber = node.InnerText;
                                                break;
                                            // Initializing carries its data in four optional
                                            // attributes rather than child elements, and each is
                                            // copied only when present.
                                            case "Initializing":
                                                XmlNode att1 = node.Attributes.GetNamedItem("Register");
                                                if (att1 != null)
                                                    hwNode.InitRegister = att1.Value;

                                                XmlNode att2 = node.Attributes.GetNamedItem("Command");
                                                if (att2 != null)
                                                    hwNode.InitCommand = att2.Value;

                                                XmlNode att3 = node.Attributes.GetNamedItem("Busy");
                                                if (att3 != null)
                                                    hwNode.InitBusy = att3.Value;

                                                XmlNode att4 = node.Attributes.GetNamedItem("InitReady");
                                                if (att4 != null)
                                                    hwNode.InitReady = att4.Value;
                                                break;
                                        }
                                    }

                                    // The entry is added only after all of its children have been
                                    // read, so it is complete when stored.
                                    m_hardwareInfo.AddHWInfoNode(hwNode);
                                }

                                break;
                            }
                        case "DataNodes":
                            {
                                // The flag is reset at the start of every DataNodes element. If
                                // several appear, only the last one decides the flag, while
                                // entries from all of them stay in m_arrDataNodes.
                                m_bHasAdditionalChildren = false;

                                XmlNodeList dataNodes = xmlNode.ChildNodes;
                                foreach (XmlNode dataNode in dataNodes)
                                {
                                    if (dataNode.NodeType != XmlNodeType.Element)
                                        continue;
                                    Node node = new Node();

                                    // Node.Fixed defaults to false, so an entry without a Fixed
                                    // attribute counts as non-fixed and sets
                                    // HasAdditionalChildren. Example: Fixed="True" leaves the flag
                                    // alone, while a missing attribute or Fixed="false" sets it.
                                    XmlNode fixedAttr = dataNode.Attributes.GetNamedItem("Fixed");
                                    if (fixedAttr != null)
                                        node.Fixed = Convert.ToBoolean(fixedAttr.Value);
                                    if (!node.Fixed)
                                        m_bHasAdditionalChildren = true;

                                    XmlNode controllerAttr = dataNode.Attributes.GetNamedItem("Controller");
                                    if (controllerAttr != null)
                                        node.Controller = Convert.ToBoolean(controllerAttr.Value);

                                    XmlNodeList childNodes = dataNode.ChildNodes;
                                    foreach (XmlNode childNode in childNodes)
                                    {
                                        switch (childNode.Name)
                                        {
                                            case "ID":
                                                node.ID = childNode.InnerText;
                                                break;
                                            case "IDEnd":
                                                node.IDEnd = childNode.InnerText;
                                                break;
                                            case "GroupID":
                                                // The GroupID element's text is kept in MGID.
                                                node.MGID = childNode.InnerText;
                                                break;
                                            case "SlaveNr":
                                                // SlaveNr stays -1 unless this element exists;
                                                // non-integer text throws.
                                                node.SlaveNr = Convert.ToInt32(childNode.InnerText);
                                                break;
                                        }
                                    }

                                    m_arrDataNodes.Add(node);
                                }

                                break;
                            }
                    }
                }
            }

            if (!string.IsNullOrEmpty(m_strSetupDataFile))
            {
                //Falls Setupdata als "Setupdata Forced Air.C512.xml" vorliegt, wird automatisch 
                //die Sprachspezifische Datei "Setupdata Forced Air.C512 DE.xml" geladen!?
                String strSetupDataFile = strControllerXMLPath;

                // Only a backslash counts as a folder separator. A path without one skips loading
                // setup data entirely and leaves m_setupData untouched.
                int nLastIndexSlash = strSetupDataFile.LastIndexOf("\\");
                if (nLastIndexSlash > -1)
                {
                    // Example: controller path C:\Hw\Ctrl.xml with SetupData text Setup.xml gives
                    // C:\Hw\Setup.xml.
                    strSetupDataFile = strSetupDataFile.Substring(0, nLastIndexSlash + 1) + m_strSetupDataFile;

                    int nLastIndexPoint = strSetupDataFile.LastIndexOf(".");
                    if (nLastIndexPoint > -1)
                    {
                        // If the Axes resource string reads exactly "Axes", " EN" is inserted
                        // before the last dot. Otherwise a space and the current thread culture's
                        // lowercase two-letter ISO language code are inserted. Example: under a
                        // German culture with other resource text, C:\Hw\Setup.xml becomes
                        // C:\Hw\Setup de.xml; with the "Axes" text it becomes C:\Hw\Setup EN.xml.
                        bool bResourcesIsEN = (Properties.Resources.Axes == "Axes") ? true : false;
                        strSetupDataFile = (!bResourcesIsEN) ? strSetupDataFile.Insert(nLastIndexPoint, " " + System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName) : strSetupDataFile.Insert(nLastIndexPoint, " EN");
                    }

                    // If the language-specific file does not exist, the method returns without
                    // trying the unsuffixed name. m_setupData keeps its previous value, which is
                    // null on a fresh object.
                    if (!System.IO.File.Exists(strSetupDataFile))
                        return;

                    // A new SetupData replaces any earlier one, so repeated reads do not pile
                    // groups into the same instance.
                    m_setupData = new SetupData();
                    m_setupData.ReadFromXML(strSetupDataFile);
                }
            }
        }

        /// <summary>
        /// The first matching entry decides, and no match returns false. Entries without IDEnd
        /// compare the IDs as exact strings. Range entries drop the first character of ID, IDEnd
        /// and the child ID and compare the rest as integers, so the prefix character itself is
        /// never compared. Example: ID M10, IDEnd M19 and child M15 give 10 &lt;= 15 &lt;= 19,
        /// which returns that entry's Fixed. A child ID whose remainder is not numeric throws once
        /// a range entry is reached.
        /// </summary>
        public bool IsChildNodeFixed(string strChildID)
        {
            bool bFixed = false;

            foreach (Node node in m_arrDataNodes)
            {
                if (string.IsNullOrEmpty(node.IDEnd))
                {
                    if (node.ID == strChildID)
                    {
                        bFixed = node.Fixed;
                        break;
                    }
                }
                else
                {
                    int nStart = Convert.ToInt32(node.ID.Substring(1));
                    int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                    int nChild = Convert.ToInt32(strChildID.Substring(1));

                    if ((nChild >= nStart) && (nChild <= nEnd))
                    {
                        bFixed = node.Fixed;
                        break;
                    }
                }
            }

            return bFixed;
        }

        /// <summary>
        /// A matching entry that is Fixed does not end the search, so the result is true if any
        /// matching entry is non-fixed. Ranges are matched by the integers after the first
        /// character, as in IsChildNodeFixed. Example: a fixed range M1..M4 plus a non-fixed single
        /// entry M3 makes M3 a child but not M2.
        /// </summary>
        public bool HasChildNode(string strChildID)
        {
            bool bChildNode = false;

            foreach (Node node in m_arrDataNodes)
            {
                if (string.IsNullOrEmpty(node.IDEnd))
                {
                    if ((node.ID == strChildID) && (!node.Fixed))
                    {
                        bChildNode = true;
                        break;
                    }
                }
                else
                {
                    int nStart = Convert.ToInt32(node.ID.Substring(1));
                    int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                    int nChild = Convert.ToInt32(strChildID.Substring(1));

                    if ((nChild >= nStart) && (nChild <= nEnd) && (!node.Fixed))
                    {
                        bChildNode = true;
                        break;
                    }
                }
            }

            return bChildNode;
        }

        /// <summary>
        /// Delegates the ID lookup to the HardwareInfo that ReadFromXML filled from the
        /// HardwareInfo elements.
        /// </summary>
        public HWInfoNode FindHWInfo(string strID)
        {
            return m_hardwareInfo.GetHWInfoNodeAt(strID);
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Only registers listed directly in
        /// top-level setup groups are scanned, not those in nested groups. A register qualifies
        /// when it names a bus node, a controller or both. Nothing is added when no setup data was
        /// loaded.
        /// </summary>
        public void GetPublisherVariables(List<Register> listPubVars)
        {
            if (m_setupData == null)
                return;

            foreach (Group group in m_setupData.Groups)
                listPubVars.AddRange(group.Registers.Where(reg => !string.IsNullOrEmpty(reg.PubVarBusNode) || !string.IsNullOrEmpty(reg.PubVarController)));
        }

        #region Properties
        public string VersionNr
        {
            get
            {
                return m_strVersionNr;
            }
            set
            {
                m_strVersionNr = value;
            }
        }

        public string ID
        {
            get
            {
                return m_strID;
            }
            set
            {
                m_strID = value;
            }
        }

        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        public string Description
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }

        public string Category
        {
            get
            {
                return m_strCategory;
            }
            set
            {
                m_strCategory = value;
            }
        }

        public string MDIWindowID
        {
            get
            {
                return m_strMDIWindowID;
            }
            set
            {
                m_strMDIWindowID = value;
            }
        }

        public bool InterpreterAvailable
        {
            get
            {
                return m_bInterpreterAvailable;
            }
            set
            {
                m_bInterpreterAvailable = value;
            }
        }

        public bool AxisHostNode
        {
            get
            {
                return m_bAxisHostNode;
            }
            set
            {
                m_bAxisHostNode = value;
            }
        }

        /// <summary>
        /// Stays -1 until a MaxChildCount element is read.
        /// </summary>
        public int MaxChildCount
        {
            get
            {
                return m_nMaxChildCount;
            }
            set
            {
                m_nMaxChildCount = value;
            }
        }

        /// <summary>
        /// Like AxisModuleNumber and ModuleCode, this stays -1 when its element is absent.
        /// </summary>
        public int AxisBoardNumber
        {
            get
            {
                return m_nAxisBoardNumber;
            }
            set
            {
                m_nAxisBoardNumber = value;
            }
        }

        public int AxisModuleNumber
        {
            get
            {
                return m_nAxisModuleNumber;
            }
            set
            {
                m_nAxisModuleNumber = value;
            }
        }

        public bool EnumerateAxisModuleNumber
        {
            get
            {
                return m_bEnumerateAxisModuleNumber;
            }
            set
            {
                m_bEnumerateAxisModuleNumber = value;
            }
        }

        public bool Subscriber
        {
            get
            {
                return m_bSubscriber;
            }
            set
            {
                m_bSubscriber = value;
            }
        }

        public bool Publisher
        {
            get
            {
                return m_bPublisher;
            }
            set
            {
                m_bPublisher = value;
            }
        }

        public bool AutomaticCreation
        {
            get
            {
                return m_bAutomaticCreation;
            }
            set
            {
                m_bAutomaticCreation = value;
            }
        }

        /// <summary>
        /// Getter only, like the other two masks: the object is fixed at construction, and
        /// ReadFromXML changes only its Mask text.
        /// </summary>
        public RegisterIOMask RegisterNumberMask
        {
            get
            {
                return m_registerNumberMask;
            }
        }

        public RegisterIOMask IONumberMask
        {
            get
            {
                return m_ioNumberMask;
            }
        }

        public RegisterIOMask SubscriberMask
        {
            get
            {
                return m_subscriberMask;
            }
        }

        public bool SystembusAxesSort
        {
            get
            {
                return m_bSystembusAxesSort;
            }
            set
            {
                m_bSystembusAxesSort = value;
            }
        }

        public bool SlaveModule
        {
            get
            {
                return m_bSlaveModule;
            }
            set
            {
                m_bSlaveModule = value;
            }
        }

        public bool NoModuleCount
        {
            get
            {
                return m_bNoModuleCount;
            }
            set
            {
                m_bNoModuleCount = value;
            }
        }

        public bool CanOsci
        {
            get
            {
                return m_bCanOsci;
            }
            set
            {
                m_bCanOsci = value;
            }
        }

        public int ModuleCode
        {
            get
            {
                return m_nModuleCode;
            }
            set
            {
                m_nModuleCode = value;
            }
        }

        public string PictureNormal
        {
            get
            {
                return m_strPictureNormal;
            }
            set
            {
                m_strPictureNormal = value;
            }
        }

        public string PictureSmall
        {
            get
            {
                return m_strPictureSmall;
            }
            set
            {
                m_strPictureSmall = value;
            }
        }

        public string PictureLarge
        {
            get
            {
                return m_strPictureLarge;
            }
            set
            {
                m_strPictureLarge = value;
            }
        }

        /// <summary>
        /// Holds the file name as written in the XML, not the resolved language-suffixed path that
        /// was actually loaded.
        /// </summary>
        public string SetupDataFile
        {
            get
            {
                return m_strSetupDataFile;
            }
            set
            {
                m_strSetupDataFile = value;
            }
        }

        /// <summary>
        /// Ports from every Ports element, in file order. Replacing the list through the setter
        /// discards them.
        /// </summary>
        public List<Port> ArrPorts
        {
            get
            {
                return m_arrPorts;
            }
            set
            {
                m_arrPorts = value;
            }
        }

        /// <summary>
        /// Entries from every DataNodes element, in file order. IsChildNodeFixed and HasChildNode
        /// scan this list front to back, so order decides which entry wins in IsChildNodeFixed.
        /// </summary>
        public List<Node> ArrDataNodes
        {
            get
            {
                return m_arrDataNodes;
            }
            set
            {
                m_arrDataNodes = value;
            }
        }

        /// <summary>
        /// True when the last DataNodes element read had at least one non-fixed entry. ReadFromXML
        /// overwrites it only when a DataNodes element is present.
        /// </summary>
        public bool HasAdditionalChildren
        {
            get
            {
                return m_bHasAdditionalChildren;
            }
            set
            {
                m_bHasAdditionalChildren = value;
            }
        }

        /// <summary>
        /// Null until ReadFromXML finds the companion file; GetPublisherVariables returns nothing
        /// while it is null.
        /// </summary>
        public SetupData SetupData
        {
            get
            {
                return m_setupData;
            }
            set
            {
                m_setupData = value;
            }
        }

        /// <summary>
        /// Null unless the XML contained an IOConfig element.
        /// </summary>
        public IOConfig IOConfig
        {
            get
            {
                return m_ioConfig;
            }
            set
            {
                m_ioConfig = value;
            }
        }
        #endregion

        #region Member Variables
        string m_strVersionNr;
        string m_strID;
        string m_strName;
        string m_strDescription;
        string m_strCategory;
        string m_strMDIWindowID;
        bool m_bInterpreterAvailable;
        int m_nMaxChildCount;
        bool m_bAxisHostNode;
        int m_nAxisBoardNumber;
        int m_nAxisModuleNumber;
        bool m_bEnumerateAxisModuleNumber;
        bool m_bSubscriber;
        bool m_bPublisher;
        bool m_bAutomaticCreation;
        readonly RegisterIOMask m_registerNumberMask;
        readonly RegisterIOMask m_ioNumberMask;
        readonly RegisterIOMask m_subscriberMask;
        bool m_bSystembusAxesSort;
        bool m_bSlaveModule;
        bool m_bNoModuleCount;
        bool m_bCanOsci;
        int m_nModuleCode;
        string m_strPictureNormal;
        string m_strPictureSmall;
        string m_strPictureLarge;
        string m_strSetupDataFile;
        List<Port> m_arrPorts;
        List<Node> m_arrDataNodes;
        bool m_bHasAdditionalChildren;
        SetupData m_setupData;
        IOConfig m_ioConfig;
        readonly HardwareInfo m_hardwareInfo;
        #endregion
    }

    /// <summary>
    /// One DataNodes entry. It is either a single child ID or, when IDEnd is set, an inclusive
    /// range of IDs whose numeric part follows a one-character prefix.
    /// </summary>
    public class Node
    {
        public Node()
        {
            Fixed = false;
            Controller = false;
            // -1 marks an entry without a SlaveNr element.
            SlaveNr = -1;
        }

        public string ID { get; set; }
        /// <summary>
        /// When null or empty, the entry matches its single ID as an exact string; otherwise ID
        /// through IDEnd is a numeric range.
        /// </summary>
        public string IDEnd { get; set; }
        public string MGID { get; set; }
        public bool Fixed { get; set; }
        public bool Controller { get; set; }
        public int SlaveNr { get; set; }
    }
}
