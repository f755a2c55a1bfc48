/*
 * Loads the hardware description catalogue and provides one record per hardware XML file. The
 * internal constructor builds the catalogue. It fills a static ID-to-module-code table from the
 * module code files. It then reads the root file's controller and module entries and the
 * controller-change file into per-instance lists, which the lookup methods search. The protected
 * constructor reads a single hardware file into the properties and private lists of one record,
 * and ReadFromXML returns either a record the catalogue already holds or a newly loaded one.
 * Because the catalogue lists belong to each instance, the lookups and module filters return
 * results only on the instance built by the internal constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Serves both as the catalogue of known controllers and modules and as the record type for one
    /// hardware file. The catalogue's controller and module entries are assignable to this type,
    /// which lets ReadFromXML and GetHardwareDataByID return either kind.
    /// </summary>
    public class XmlHardwareData
    {
        /// <summary>
        /// Limits for connection timeouts. DEFAULT_CONNECTION_TIMEOUT, 2*1000 = 2000, is the value
        /// DefaultTimeout takes when a hardware file has no DefaultTimeout element.
        /// </summary>
        public const int MIN_CONNECTION_TIMEOUT = 500;
        public const int MAX_CONNECTION_TIMEOUT = 30000;
        public const int DEFAULT_CONNECTION_TIMEOUT = 2*1000;

        /// <summary>
        /// These readonly lists are set once by the per-file constructor. Their properties return
        /// either ToArray copies or AsReadOnly wrappers, so callers cannot change a record's data.
        /// If the file has no root element, the constructor returns before reaching them and they
        /// stay null.
        /// </summary>
        private readonly List<int> _listBusCarrierModuleNumbers;
        private readonly List<string> _listDataTypes;
        private readonly List<RegisterRange> _listFastProcessData;
        /// <summary>
        /// Parsed from hex text in the ModuleGroup element. It is 0 when the element is missing or
        /// cannot be parsed.
        /// </summary>
        private readonly uint _nModuleGroup;
        private readonly List<Node> _arrDataNodes;
        private readonly List<Node> _arrMotionControlNodes;
        private readonly List<Node> _arrExcludingNodes;
        private readonly HardwareInfo _hardwareInfo;
        private readonly List<RegisterValueInfo> _listRestartInfo;
        private readonly List<RegisterValueInfo> _listResetInfo;
        private readonly bool _bResetInfoWarningResetIPAddress;
        private readonly List<RegisterValueInfo> _listFormatFlashDiskInfo;
        private readonly string _strXmlTemplateConfigENI;
        private readonly List<int> _listEncoders;
        private readonly List<int> _listChildEncoders;
        private readonly string _strXmlTemplateFSOEConfig;

        #region Bus

        /// <summary>
        /// Maps a bus type to the fixed string used for it. Any value without a case, BusType.None
        /// for instance, gives string.Empty.
        /// </summary>
        public static string BusTypeToString(BusType busType)
        {
            switch (busType)
            {
                case BusType.JX2:
                    return "Jx2Systembus";
                case BusType.JetEth:
                    return "SolnoliaEthernetSystembus";
                case BusType.JX3:
                    return "Jx3Systembus";
                case BusType.EtherCAT:
                    return "EtherCat";
                case BusType.CANopen:
                    return "CANopen";
                case BusType.JX6:
                    return "Jx6Modulebus";
                case BusType.PCI:
                    return "PciBus";
                case BusType.JXH:
                    return "JxhBus";
                default:
                    return string.Empty;
            }
        }

        #endregion


        public string UnsupportedModuleM604 { get { return "M604"; } }

        /// <summary>
        /// An ID that is absent from BetaHardware counts as supported. A listed ID is supported
        /// only when its value is true. With the map empty as initialized, every non-null ID
        /// passes, while a null id throws from ContainsKey.
        /// </summary>
        public bool IsHardwareSupported(string id)
        {
            return !BetaHardware.ContainsKey(id) || BetaHardware[id];
        }

        /// <summary>
        /// True only for the single accepted vendor ID combined with a product code from the fixed
        /// list below. RevisionNo is never consulted, so every revision of a listed product
        /// qualifies.
        /// </summary>
        public static bool IsEoESupported(uint VendorId, uint ProductCode, uint RevisionNo)
        {
            if (VendorId != 0xB3)
                return false;

            switch (ProductCode)
            {
                case 0x00006:
                case 0x20006:
                case 0x2000A:
                case 0x2000B:
                case 0x2000C:
                case 0x20010:
                case 0x20011:
                case 0x20012:
                case 0x50006:
                    return true;
                default:
                    return false;
            }
        }        
        /// <summary>
        /// Recognises the junction device by an exact pair of vendor ID and product code. The
        /// non-short-circuit &amp; evaluates both comparisons, which gives the same result as
        /// &amp;&amp;.
        /// </summary>
        public static bool IsJunctionDevice(uint VendorId, uint ProductCode)
        {
            return VendorId == 2 & ProductCode == 0x4685432;
        }

        /// <summary>
        /// A sub-device counts as child n of a junction when the junction's station address and its
        /// revision number both exceed the sub-device's by exactly n, for n from 1 to the
        /// junction's maximum child count. Example with the maximum of 2 and a junction at station
        /// 10, revision 5: a sub-device at station 9, revision 4 matches n = 1, and one at station
        /// 8, revision 3 matches n = 2. A sub-device at station 9, revision 3 matches no n and
        /// returns false.
        /// </summary>
        public static bool IsJunctionChildDevice(uint VendorId, uint ProductCode, int junctionStationAddress, uint junctionRevisonNo, int subDeviceStationAddress, uint subDeviceRevisionNo)
        {
            if (!IsJunctionDevice(VendorId, ProductCode))
                return false;

            int nChildJunctionDevices = GetJunctionMaxChildDevices(VendorId, ProductCode);
            for (int nChild = 1; nChild < (nChildJunctionDevices + 1); nChild++)
            {
                if (junctionStationAddress == subDeviceStationAddress + nChild && junctionRevisonNo == subDeviceRevisionNo + nChild)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gives 2 for the junction identity and 0 for any other device, in which case the loop in
        /// IsJunctionChildDevice runs zero times.
        /// </summary>
        public static int GetJunctionMaxChildDevices(uint VendorId, uint ProductCode)
        {
            if (VendorId == 2 & ProductCode == 0x4685432)
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// Resolves a controller's display name through ControllerType. The JetSymIndex element
        /// picks the type; when it is absent (-1), the controller's ID element is looked up in
        /// idToIndex instead. Without a JetSymModel value, the type's own display name is used.
        /// With one, the matching model's name is used, or an empty string if no model has that
        /// index. Any exception, such as several models sharing the index under SingleOrDefault, is
        /// swallowed and the method returns null.
        /// </summary>
        private string GetDisplayName(XmlElement ctrlNode)
        {
            string retName = null;
            try
            {
                int jetsymIndex = XmlUtilities.GetValue(ctrlNode, "JetSymIndex", -1);
                int jetsymModel = XmlUtilities.GetValue(ctrlNode, "JetSymModel", -1);
                ControllerType controllerXml;
                if (-1 == jetsymIndex)
                {
                    string ctrlID = XmlUtilities.GetValue<string>(ctrlNode, "ID");
                    // Throws KeyNotFoundException for an ID that is not in idToIndex, and a null
                    // ID throws as well. The catch turns either into a null result. The enum value
                    // is then used as the numeric index.
                    jetsymIndex = (int)idToIndex[ctrlID];
                }
                CtrlrIds.CheckContained((ControllerID)jetsymIndex);
                controllerXml = ControllerType.Get(jetsymIndex);
                if (null != controllerXml)
                {
                    if (-1 == jetsymModel)
                        retName = controllerXml.DisplayName;
                    else
                    {
                        ControllerType.Model controllerXmlModel = controllerXml.Models.SingleOrDefault(m => m.ModelIndex == jetsymModel);
                        retName = (null == controllerXmlModel) ? String.Empty : controllerXmlModel.Name;
                    }
                }
            }
            catch (Exception)
            {
            }
            return retName;
        }

        /// <summary>
        /// Fills the static idToModuleCode table from each module code file in the application
        /// hardware directory. A Module element is taken only when its ID attribute is non-empty
        /// and its Code attribute is 0 or more. The first file and element to name an ID win; later
        /// duplicates are ignored. Since the table is static, entries persist across catalogue
        /// instances. An error in one file, including a missing directory, abandons the rest of
        /// that file and the loop continues with the next one.
        /// </summary>
        private void LoadModuleCodes()
        {
            foreach (var file in BrandlabelDefines.ModuleCodeFiles)
            {
                var path = Path.Combine(ApplicationInfo.HardwareDir.FullName, file);
                try
                {
                    var doc = new XmlDocument();
                    doc.Load(path);
                    var nodes = doc.SelectNodes("//Module");
                    if (nodes != null)
                    {
                        foreach (XmlElement node in nodes)
                        {
                            var id = XmlUtilities.GetValue(node, "@ID", string.Empty);
                            var code = XmlUtilities.GetValue(node, "@Code", -1);
                            if (!string.IsNullOrEmpty(id) && !idToModuleCode.ContainsKey(id) && code >= 0)
                            {
                                idToModuleCode.Add(id, code);
                            }
                        }
                    }
                }
                catch (DirectoryNotFoundException)
                {
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Per-instance catalogue lists. Only the internal constructor fills controllers, modules
        /// and currentControllers, and ReadFromXML appends to others. On a record built by the
        /// per-file constructor they stay empty, so lookups made through such a record find
        /// nothing.
        /// </summary>
        readonly List<XmlControllerData> controllers = new List<XmlControllerData>();
        readonly List<XmlModuleData> modules = new List<XmlModuleData>();
        readonly List<XmlHardwareData> others = new List<XmlHardwareData>();
        readonly List<XmlCurrentControllerData> currentControllers = new List<XmlCurrentControllerData>();
        /// <summary>
        /// Used by GetDisplayName for controller entries that have no JetSymIndex element. It maps
        /// those controller IDs to a ControllerID, and several IDs share a value. An ID not listed
        /// here makes GetDisplayName return null.
        /// </summary>
        readonly Dictionary<string, ControllerID> idToIndex = new Dictionary<string, ControllerID> { { "C36", ControllerID.JC_24x_STX }, { "C37", ControllerID.JC_24x_STX }, { "C38", ControllerID.JC_24x_STX }, { "C45", ControllerID.JM_D203_JC_24x_STX }, { "C46", ControllerID.JM_D203_JC_24x_STX } };
         /// <summary>
         /// Keyed by module ID, with codes of 0 or more. The shown code only ever adds entries, and
         /// keeps the first code seen for an ID.
         /// </summary>
         static readonly Dictionary<string, int> idToModuleCode = new Dictionary<string, int>();
        
        /// <summary>
        /// Maps an ID to whether that hardware is offered, as read by IsHardwareSupported. Left
        /// empty, it filters out no module.
        /// </summary>
        readonly Dictionary<string, bool> BetaHardware = new Dictionary<string, bool>
        {
         };

        /// <summary>
        /// reads JetHardwareRoot.xml and the data contained within.
        /// </summary>
        internal XmlHardwareData(DirectoryInfo dir)
        {
            // There are two levels of catch. The outer one covers loading the two XML files; a
            // failure there leaves both ControllerData and ModuleData null. The inner one covers
            // parsing entries; an exception there stops all remaining entries but keeps those
            // already added.
            try
            {
                // Runs before any controller or module entry is read, so the static code table is
                // already filled when records are built below.
                LoadModuleCodes();

                Trace.TraceInformation("Reading Hardware Configuration Data");
                XmlDocument xmlDoc = XmlUtilities.LoadXmlWithoutComments(dir, "JetHardwareRoot.xml");

                Trace.TraceInformation("Reading Controller change data");
                XmlDocument ccDoc = XmlUtilities.LoadXmlWithoutComments(dir, "ControllerChange.xml");

                try
                {
                    foreach (XmlElement xmlNode in XmlUtilities.SelectNodes(xmlDoc, "/JetWeb-Hardware/Controllers/Controller"))
                    {
                        // May be null when the name cannot be resolved; the controller entry is
                        // still added.
                        string displayName = GetDisplayName(xmlNode);
                        // The subdirectory comes from the parent Controllers element, so every
                        // controller in the file shares it. Paths are rooted at the application
                        // hardware directory, not at dir.
                        string controllerSubDir = XmlUtilities.GetValue(xmlNode.ParentNode, "@ControllerSubDir", string.Empty);
                        string fileName = XmlUtilities.GetValue<string>(xmlNode, "Filename");
                        string filePath = Path.Combine(ApplicationInfo.HardwareDir.FullName, controllerSubDir, fileName);

                        IEnumerable<string> compatibleTypesEnumerable = XmlUtilities.GetValues<string>(xmlNode, "CompatibleType");
                        // The as-cast gives null when GetValues returns something other than a
                        // List<string>, and that null is passed on to the controller record.
                        List<string> compatibleTypes = compatibleTypesEnumerable as List<string>;
                        var controllerData = new XmlControllerData(xmlNode, displayName, filePath, compatibleTypes);
                        controllers.Add(controllerData);
                    }
                    // Assigned only after every controller entry has been read. An exception in
                    // the loop leaves ControllerData null even though controllers may already hold
                    // some entries.
                    ControllerData = controllers.AsReadOnly();

                    foreach (XmlElement xmlNode in XmlUtilities.SelectNodes(xmlDoc, "/JetWeb-Hardware/Modules/ModuleGroup/Module"))
                    {
                        string name = XmlUtilities.GetValue(xmlNode, "Name", "???");
                        if (xmlNode.ParentNode != null)
                        {
                            // A module path joins the grandparent Modules element's ModulesSubDir
                            // with the ModuleGroup's ModuleGroupSubDir. For example, 'A' and 'B'
                            // give HardwareDir\A\B\file. A missing attribute becomes an empty
                            // string, which Path.Combine skips.
                            string modulesSubDir = XmlUtilities.GetValue(xmlNode.ParentNode.ParentNode, "@ModulesSubDir", string.Empty);
                            string moduleGroupSubDir = XmlUtilities.GetValue(xmlNode.ParentNode, "@ModuleGroupSubDir", string.Empty);
                            string fileName = XmlUtilities.GetValue<string>(xmlNode, "Filename");
                            string filePath = Path.Combine(ApplicationInfo.HardwareDir.FullName, modulesSubDir, moduleGroupSubDir, fileName);
                            var moduleData = new XmlModuleData(xmlNode, name, filePath);

                            // Modules rejected by IsHardwareSupported are dropped; controllers are
                            // not filtered this way.
                            if (IsHardwareSupported(moduleData.ID))
                                modules.Add(moduleData);
                        }
                    }

                    // Reads the change entries that GetPreferredControllerChanges and
                    // GetAllowedControllerChanges search. The cast requires each selected node to
                    // be an element.
                    foreach (XmlNode xn in XmlUtilities.SelectNodes(ccDoc, "/ControllerChange/CurrentControllers/Controller"))
                    {
                        var changeData = new XmlCurrentControllerData((XmlElement)xn);
                        currentControllers.Add(changeData);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Failure when reading controller xml data, {0}", ex.Message);
                }
                // Set after the inner catch, so ModuleData holds whatever modules were added
                // before a parsing failure.
                ModuleData = modules.AsReadOnly();
            }
            catch (Exception ex)
            {
                Trace.TraceError("Failed to load 'JetHardwareRoot.xml'. {0}", ex.Message);
            }
        }

        /// <summary>
        /// Returns the catalogue ID of the controller found by GetControllerByPcomID, or
        /// string.Empty when there is none.
        /// </summary>
        public string ControllerIdToInternalId(ControllerID ctrlId)
        {
            XmlControllerData controller = GetControllerByPcomID((int)ctrlId);
            if (controller != null)
                return controller.ID;

            return string.Empty;
        }

        /// <summary>
        /// Two special controller IDs map to fixed catalogue IDs instead of a PcomHardwareID
        /// search. The main OEM ID chooses between two entries according to oemAsMainController,
        /// and OEM_B maps to a third. Any other value returns the first controller with that
        /// PcomHardwareID, and a negative pcomID never matches. In the special cases
        /// SingleOrDefault gives null when the ID is absent and throws InvalidOperationException
        /// when the ID appears twice.
        /// </summary>
        public XmlControllerData GetControllerByPcomID(int pcomID, bool oemAsMainController = false)
        {
            switch (pcomID)
            {
                case (int) ControllerID.SolnoliaOEM:
                    return oemAsMainController
                        ? controllers.SingleOrDefault(c => Equals(c.ID, "C30"))
                        : controllers.SingleOrDefault(c => Equals(c.ID, "C10"));
                case (int)ControllerID.OEM_B:
                        return controllers.SingleOrDefault(c => Equals(c.ID, "C53"));
                default:
                    return controllers.FirstOrDefault(c => pcomID >= 0 && c.PcomHardwareID == pcomID);
            }
        }

        /// <summary>
        /// Dispatches on the first character of the ID, case-sensitively: 'C' searches controllers
        /// and 'M' searches modules. Null, empty or any other prefix, including a lowercase 'c',
        /// gives null.
        /// </summary>
        public XmlHardwareData GetHardwareDataByID(string id)
        {
            switch (string.IsNullOrEmpty(id) ? string.Empty : id.Substring(0, 1))
            {
                case "":
                    return null;
                case "C":
                    return GetControllerByID(id);
                case "M":
                    return GetModuleByID(id);
                default:
                    return null;
            }
        }

        /// <summary>
        /// SingleOrDefault gives null for an unknown ID and throws InvalidOperationException if two
        /// catalogue entries share the ID; GetModuleByID behaves the same way.
        /// </summary>
        public XmlControllerData GetControllerByID(string id)
        {
            return controllers.SingleOrDefault(c => Equals(c.ID, id));
        }

        public XmlModuleData GetModuleByID(string id)
        {
            return modules.SingleOrDefault(m => Equals(m.ID, id));
        }

        /// <summary>
        /// Compares codes with boxed Equals. Passing -1 matches every module left without a code,
        /// and SingleOrDefault throws if there is more than one.
        /// </summary>
        public XmlModuleData GetModuleByCode(int code)
        {
            return modules.SingleOrDefault(m => Equals(m.ModuleCode, code));
        }

        /// <summary>
        /// Fixed ID sets, compared with ordinal, case-sensitive string equality.
        /// </summary>
        public bool IsOldOem(string id)
        {
            return id == "C10" || id == "C30";
        }

        public bool IsNewOem(string id)
        {
            return id == "C62" || id == "C52";
        }

        /// <summary>
        /// Read-only views over the catalogue lists, set by the internal constructor. They stay
        /// null on per-file records and when loading failed early.
        /// </summary>
        public IEnumerable<XmlControllerData> ControllerData { get; private set; }
        public IEnumerable<XmlModuleData> ModuleData { get; private set; }

        /// <summary>
        /// Looks for an existing catalogue record by exact XmlFilePath string, case-sensitive and
        /// without path normalisation, checking controllers first and then modules. If none is
        /// found, it loads the file as a new record, appends it to others and returns it. Any
        /// exception while loading is logged as a missing file and gives null.
        /// </summary>
        public XmlHardwareData ReadFromXML(string xmlFilePath)
        {
            XmlHardwareData xhd = controllers.SingleOrDefault(c => Equals(c.XmlFilePath, xmlFilePath));
            if (xhd == null)
            {
                xhd = modules.SingleOrDefault(c => Equals(c.XmlFilePath, xmlFilePath));
            }

            if (xhd != null)
                return xhd;

            // Locking the others list itself serialises concurrent loads and appends to it.
            lock (others)
            {
                try
                {
                    Trace.WriteLine("Loading hardware configuration file: " + xmlFilePath);
                    // With a null name argument, Name stays null unless the file has a Name
                    // element, and DisplayName follows Name.
                    xhd = new XmlHardwareData(null, xmlFilePath);
                    others.Add(xhd);
                    return xhd;
                }
                catch (Exception)
                {
                    Trace.TraceError("ERROR - File not found: " + xmlFilePath);
                    return null;
                }
            }
        }

        /// <summary>
        /// True only when the ID exists in the catalogue and the ControllerType for its
        /// PcomHardwareID reports IsEnabled.
        /// </summary>
        public bool IsControllerEnabled(string id)
        {
            XmlControllerData ct = GetControllerByID(id);
            return ct != null && ControllerType.Get(ct.PcomHardwareID).IsEnabled;
        }

        /// <summary>
        /// Uses the first change entry whose ID matches; an unknown ID gives an empty list. Targets
        /// are kept in file order when the target controller is enabled, or when the target is
        /// ALL_MOBILE or ALL_CONTROLLERS, which pass by name without the enabled check.
        /// </summary>
        public List<string> GetPreferredControllerChanges(string id)
        {
            var preferredControllerChanges = new List<string>();

            var cc = currentControllers.FirstOrDefault(c => c.ID == id);
            if (cc != null)
            {
                cc.PreferredChanges.ForEach(pc =>
                {
                    if (IsControllerEnabled(pc.ID) || pc.ID == "ALL_MOBILE" || pc.ID == "ALL_CONTROLLERS")
                        preferredControllerChanges.Add(pc.ID);
                });
            }

            return preferredControllerChanges;
        }
        /// <summary>
        /// Applies the same filtering as GetPreferredControllerChanges to the allowed list instead.
        /// </summary>
        public List<string> GetAllowedControllerChanges(string id)
        {
            var allowedControllerChanges = new List<string>();

            var cc = currentControllers.FirstOrDefault(c => c.ID == id);
            if (cc != null)
            {
                cc.AllowedChanges.ForEach(pc =>
                {
                    if (IsControllerEnabled(pc.ID) || pc.ID == "ALL_MOBILE" || pc.ID == "ALL_CONTROLLERS")
                        allowedControllerChanges.Add(pc.ID);
                });
            }

            return allowedControllerChanges;
        }

        /// <summary>
        /// Reads one hardware file into this record. XmlFilePath is assigned first, so it is the
        /// only member set when the document has no root element. An absent element takes the
        /// fallback given in its GetValue call. Some fallbacks depend on earlier reads, so the
        /// order matters: DisplayName falls back to Name, which falls back to the name argument.
        /// </summary>
        protected XmlHardwareData(string name, string strControllerXMLPath)
        {
            XmlFilePath = strControllerXMLPath;

            XmlNode xmlNode = (XmlUtilities.LoadXmlWithoutComments(strControllerXMLPath)).DocumentElement;
            if (xmlNode == null)
                return;

            VersionNr = XmlUtilities.GetValue<string>(xmlNode, "VersionNr");
            // ID is the key for the ModuleCode fallback at the end of the constructor.
            ID = XmlUtilities.GetValue<string>(xmlNode, "ID");
            ConfigId = XmlUtilities.GetValue(xmlNode, "ConfigId", -1);
            Name = XmlUtilities.GetValue(xmlNode, "Name", name);
            DisplayName = XmlUtilities.GetValue(xmlNode, "DisplayName", Name);
            Description = XmlUtilities.GetValue<string>(xmlNode, "Description");
            Category = XmlUtilities.GetValue<string>(xmlNode, "Category");
            MDIWindowID = XmlUtilities.GetValue<string>(xmlNode, "MDIWindowID");
            InterpreterAvailable = XmlUtilities.GetValue(xmlNode, "InterpreterAvailable", false);
            MaxChildCount = XmlUtilities.GetValue(xmlNode, "MaxChildCount", -1);
            AxisHostNode = XmlUtilities.GetValue(xmlNode, "AxisHostNode", false);
            AxisBoardNumber = XmlUtilities.GetValue(xmlNode, "AxisBoardNumber", -1);
            AxisModuleNumber = XmlUtilities.GetValue(xmlNode, "AxisModuleNumber", -1);
            EnumerateAxisModuleNumber = XmlUtilities.GetValue(xmlNode, "EnumerateAxisModuleNumber", false);
            BusCarrierNumber = XmlUtilities.GetValue(xmlNode, "BusCarrierNumber", -1);
            // The value is a comma-separated list, for example '1,2,5' gives [1, 2, 5]. An empty
            // or missing value gives an empty list. A non-numeric or empty item throws
            // FormatException out of the constructor.
            _listBusCarrierModuleNumbers = ParseCSL<int>(XmlUtilities.GetValue(xmlNode, "BusCarrierModuleNumbers", string.Empty)).ToList();
            Publisher = XmlUtilities.GetValue(xmlNode, "Publisher", false);
            Subscriber = XmlUtilities.GetValue(xmlNode, "Subscriber", false);
            PubSubAutomaticMode = XmlUtilities.GetValue(xmlNode, "PubSubAutomaticMode", false);
            PubSubCheck = XmlUtilities.GetValue(xmlNode, "PubSubCheck", false);
            PubStartRegisterModule = XmlUtilities.GetValue(xmlNode, "PubStartRegisterModule", -1);
            PubRegisterNameModule = XmlUtilities.GetValue<string>(xmlNode, "PubRegisterNameModule");
            SubStartRegisterModule = XmlUtilities.GetValue(xmlNode, "SubStartRegisterModule", -1);
            SubRegisterNameModule = XmlUtilities.GetValue<string>(xmlNode, "SubRegisterNameModule");
            PubRegisterNameController = XmlUtilities.GetValue<string>(xmlNode, "PubRegisterNameController");
            SubRegisterNameController = XmlUtilities.GetValue<string>(xmlNode, "SubRegisterNameController");
            PubSubUseRegFloat = XmlUtilities.GetValue(xmlNode, "PubSubUseRegFloat", false);
            ModConfig = XmlUtilities.GetValue(xmlNode, "ModConfig", false);
            NetConsistency = XmlUtilities.GetValue(xmlNode, "NetConsistency", false);
            MotionControlAtCPU = XmlUtilities.GetValue(xmlNode, "MotionControlAtCPU", false);
            CopyVirtualAxes = XmlUtilities.GetValue(xmlNode, "CopyVirtualAxes", false);
            OPCUAServer = XmlUtilities.GetValue(xmlNode, "OPCUAServer", false);
            HasEnn = XmlUtilities.GetValue(xmlNode, "ENN", false);
            LicenseManager = XmlUtilities.GetValue(xmlNode, "LicenseManager", false);
            LicensePrefix = XmlUtilities.GetValue(xmlNode, "LicensePrefix", string.Empty);
            AutomaticCreation = XmlUtilities.GetValue(xmlNode, "AutomaticCreation", true);
            AdvancedConfiguration = XmlUtilities.GetValue(xmlNode, "AdvancedConfiguration", false);
            UseModuleNames = XmlUtilities.GetValue(xmlNode, "UseModuleNames", false);
            CreateModuleVariables = XmlUtilities.GetValue(xmlNode, "CreateModuleVariables", false);
            MinAddressValue = XmlUtilities.GetValue(xmlNode, "MinAddressValue", -1);
            MaxAddressValue = XmlUtilities.GetValue(xmlNode, "MaxAddressValue", -1);
            MaxRegsInAllPubs = XmlUtilities.GetValue(xmlNode, "MaxRegsInAllPubs", -1);
            MaxRegsInAllSubs = XmlUtilities.GetValue(xmlNode, "MaxRegsInAllSubs", -1);
            MaxRegsInOnePub = XmlUtilities.GetValue(xmlNode, "MaxRegsInOnePub", -1);
            MaxRegsInOneSub = XmlUtilities.GetValue(xmlNode, "MaxRegsInOneSub", -1);
            EthernetIPAdapterConfig = XmlUtilities.GetValue(xmlNode, "EthernetIPAdapterConfig", false);
            ProfinetDeviceConfig = XmlUtilities.GetValue(xmlNode, "ProfinetDeviceConfig", false);
            ContainsStatusData = XmlUtilities.GetValue(xmlNode, "ContainsStatusData", true);
            RegisterModuleOffset = XmlUtilities.GetValue(xmlNode, "RegisterModuleOffset", 0);
            SystembusAxesSort = XmlUtilities.GetValue(xmlNode, "SystembusAxesSort", false);
            DefaultTimeout = XmlUtilities.GetValue(xmlNode, "DefaultTimeout", DEFAULT_CONNECTION_TIMEOUT);
            SlaveModule = XmlUtilities.GetValue(xmlNode, "SlaveModule", false);
            NoModuleCount = XmlUtilities.GetValue(xmlNode, "NoModuleCount", false);
            CanOsci = XmlUtilities.GetValue(xmlNode, "CanOsci", false);
            UserName = XmlUtilities.GetValue(xmlNode, "UserName", false);
            UserNamePrefix = XmlUtilities.GetValue<string>(xmlNode, "UserNamePrefix");
            UserNameIdFormat = XmlUtilities.GetValue(xmlNode, "UserNameIdFormat", "0");
            ModuleCode = XmlUtilities.GetValue(xmlNode, "ModuleCode", -1);
            MultipleModuleCode = XmlUtilities.GetValue(xmlNode, "MultipleModuleCode", -1);
            // The value is hex text, and every '0x' is removed before parsing; for example
            // '0x0010' gives 16. An uppercase '0X' prefix or other invalid text makes TryParse
            // fail, which leaves 0. The return value of TryParse is not checked.
            uint.TryParse((XmlUtilities.GetValue(xmlNode, "ModuleGroup", "0x0000").Replace("0x", "")), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _nModuleGroup);
            LEDPage = XmlUtilities.GetValue<string>(xmlNode, "LEDPage");
            SetupDataFile = XmlUtilities.GetValue(xmlNode, "SetupData", (string)null);
            STXSupportClass = XmlUtilities.GetValue(xmlNode, "STXSupportClass", (string)null);
            OemSetupDataFile = XmlUtilities.GetValue(xmlNode, "OEMSetupData", (string)null);
            ModuleSetup = XmlUtilities.GetValue(xmlNode, "ModuleSetup", false);
            ModuleSetupButtons = XmlUtilities.GetValue(xmlNode, "ModuleSetupButtons", true);
            ModuleSetupInterfaceParent = XmlUtilities.GetValue(xmlNode, "ModuleSetupInterfaceParent", false);
            OSUpdate = XmlUtilities.GetValue(xmlNode, "OSUpdate", true);
            BusSlave = XmlUtilities.GetValue(xmlNode, "BusSlave", BusType.None);
            BusMaster = XmlUtilities.GetValue(xmlNode, "BusMaster", BusType.None);
            BusIndex = XmlUtilities.GetValue(xmlNode, "BusIndex", -1);
            Sector = XmlUtilities.GetValue(xmlNode, "Sector", Sector.Unknown);
            GenerateBusNodeName = XmlUtilities.GetValue(xmlNode, "GenerateBusNodeName", false);
            _strXmlTemplateConfigENI = XmlUtilities.GetValue<string>(xmlNode, "ConfigENI");
            DeviceType = XmlUtilities.GetValue(xmlNode, "Device", string.Empty);
            SafetyAxes = XmlUtilities.GetValue(xmlNode, "SafetyAxes", false);
            SafetySlave = XmlUtilities.GetValue(xmlNode, "SafetySlave", false);
            IsCombiDevice = XmlUtilities.GetValue(xmlNode, "CombiDevice", false);

            // Both flags come from a nested Parameters element and default to true when absent.
            ShowParameterOffset = XmlUtilities.GetValue(xmlNode, "Parameters/Offset", true);
            ShowParameterOnDemand = XmlUtilities.GetValue(xmlNode, "Parameters/OnDemand", true);

            // Each mask is built even when its element is missing, in which case null is passed to
            // RegisterIOMask.
            RegisterNumberMask = new RegisterIOMask(XmlUtilities.GetValue(xmlNode, "RegisterNumberMask", (string)null));
            IONumberMask = new RegisterIOMask(XmlUtilities.GetValue(xmlNode, "IONumberMask", (string)null));
            SubscriberMask = new RegisterIOMask(XmlUtilities.GetValue(xmlNode, "SubscriberMask", (string)null));

            MulticastGroupMinValue = XmlUtilities.GetValue(xmlNode, "MulticastGroupMinValue", 0);
            CycleTimeMinValue = XmlUtilities.GetValue(xmlNode, "CycleTimeMinValue", 0);
            EthernetAxisMode = XmlUtilities.GetValue(xmlNode, "EthernetAxis", 0);

            XmlNode hardwareInfoNode = xmlNode.SelectSingleNode("HardwareInfo");
            // HardwareInfo is built even when the node is missing, in which case it receives null.
            // FindHWInfo delegates to it.
            _hardwareInfo = new HardwareInfo(hardwareInfoNode);

            ProcessDataPage = XmlUtilities.GetValue(xmlNode, "ProcessDataPage", (string)null);
            CreatePubSub = XmlUtilities.GetValue(xmlNode, "CreatePubSub", 0);

            _listDataTypes = XmlUtilities.GetValues<string>(xmlNode, "DataTypes/DataType").ToList();
            // The fast ranges read here are what IsRegisterSlow and IsPubSubVarInRange test
            // against.
            _listFastProcessData = XmlUtilities.GetValues<RegisterRange>(xmlNode, "FastProcessData/RegisterRange", n => new RegisterRange(n)).ToList();

            DateTimeInfo = new DateTimeInfoRegister(xmlNode.SelectSingleNode("DateTimeInfo"));
            DateTimeInfoUTC = new DateTimeInfoRegister(xmlNode.SelectSingleNode("DateTimeInfoUTC"));

            _listRestartInfo = XmlUtilities.GetValues<RegisterValueInfo>(xmlNode, "RestartInfo/Register", n => new RegisterValueInfo(n)).ToList();
            _listResetInfo = XmlUtilities.GetValues<RegisterValueInfo>(xmlNode, "ResetInfo/Register", n => new RegisterValueInfo(n)).ToList();
            // An attribute on the ResetInfo/Warnings element, returned by
            // GetResetInfoWarningResetIPAdddress.
            _bResetInfoWarningResetIPAddress = XmlUtilities.GetValue(xmlNode, "ResetInfo/Warnings/@ResetIPAddress", false);
            _listFormatFlashDiskInfo = XmlUtilities.GetValues<RegisterValueInfo>(xmlNode, "FormatFlashDiskInfo/Register", n => new RegisterValueInfo(n)).ToList();

            // Only the first IOConfig element is used; the value is null when there is none.
            IOConfig = XmlUtilities.GetValues<IOConfig>(xmlNode, "IOConfig", n => new IOConfig(n)).FirstOrDefault();

            // Excluding nodes hold just the text of each ID element, which IsNodeExcluded
            // compares.
            _arrExcludingNodes = XmlUtilities.GetValues<Node>(xmlNode, "ExcludingSubNodes/Node/ID", n => new Node(n.InnerText)).ToList();
            // IsValidNode accepts every node, so all DataNodes entries are kept in file order. The
            // child-node lookups depend on this order because the first match wins.
            _arrDataNodes = XmlUtilities.GetValues<Node>(xmlNode, "DataNodes/Node", n => new Node(n)).Where(IsValidNode).ToList();
            DeviceMode = XmlUtilities.GetValue(xmlNode, "DataNodes/@DeviceMode", false);
            _arrMotionControlNodes = XmlUtilities.GetValues<Node>(xmlNode, "MotionControlNodes/Node", n => new Node(n)).ToList();
            // Must follow the data node read. True when at least one data node is not fixed.
            HasAdditionalChildren = _arrDataNodes.Any(n => n.Fixed == false);
            // Setup files are looked up next to this hardware file; GetSetupData holds the naming
            // rule.
            SetupData = GetSetupData(strControllerXMLPath, SetupDataFile);
            OemSetupData = GetSetupData(strControllerXMLPath, OemSetupDataFile);
            IconName = XmlUtilities.GetValue<string>(xmlNode, "Icon");

            _listEncoders = ParseCSL<int>(XmlUtilities.GetValue(xmlNode, "Encoders", string.Empty)).ToList();
            _listChildEncoders = ParseCSL<int>(XmlUtilities.GetValue(xmlNode, "ChildEncoders", string.Empty)).ToList();
            OSVersionIPFormat = XmlUtilities.GetValue(xmlNode, "OSVersionIPFormat", 0);
            InputBytes = XmlUtilities.GetValue(xmlNode, "InputBytes", 0);
            OutputBytes = XmlUtilities.GetValue(xmlNode, "OutputBytes", 0);
            Jx3CurrentConsumption5V = XmlUtilities.GetValue(xmlNode, "CurrentConsumption5V", 0);
            Jx3CurrentConsumption24V = XmlUtilities.GetValue(xmlNode, "CurrentConsumption24V", 0);
            SlotBaseAddressMask = new RegisterIOMask(XmlUtilities.GetValue(xmlNode, "SlotBaseAddress", (string)null));
            HWID = XmlUtilities.GetValue(xmlNode, "HWID", -1);
            VirtualSetupEnabled = XmlUtilities.GetValue(xmlNode, "VirtualSetupEnabled", false);
            // Defaults to 16777216 (2^24) when absent.
            MaxDataSize = XmlUtilities.GetValue(xmlNode, "MaxDataSize", 16777216);

            _strXmlTemplateFSOEConfig = XmlUtilities.GetValue<string>(xmlNode, "FSOEConfig");

            ESIFile = XmlUtilities.GetValue<string>(xmlNode, "ESIFile");
            // A relative ESI name is resolved against the hardware file's directory. Path.Combine
            // leaves an absolute name unchanged, and a path without a directory part keeps the
            // name as written.
            if (!String.IsNullOrEmpty(ESIFile))
            {
                var directory = Path.GetDirectoryName(strControllerXMLPath);
                if (!String.IsNullOrEmpty(directory))
                    ESIFile = Path.Combine(directory, ESIFile);
            }

            #region Beckhoff EtherCAT

            // The EtherCAT identity is read only when a VendorId element has text. A parse failure
            // in any of the three numbers is swallowed and leaves EtherCATInfo null, so callers
            // must treat null as having no identity.
            if (!string.IsNullOrEmpty(XmlUtilities.GetValue<string>(xmlNode, "EtherCAT/VendorId")))
            {
                string strVendorId = XmlUtilities.GetValue(xmlNode, "EtherCAT/VendorId", string.Empty);
                string strProductCode = XmlUtilities.GetValue(xmlNode, "EtherCAT/ProductCode", string.Empty);
                string strRevisionNo = XmlUtilities.GetValue(xmlNode, "EtherCAT/RevisionNo", string.Empty);
                List<SubDevice> subdevices = XmlUtilities.GetValues(xmlNode, "EtherCAT/SubDevice", sd => new SubDevice(sd)).ToList();

                try
                {
                    uint nVendorId = NumberUtilities.ParseUInt(strVendorId);
                    uint nProductCode = NumberUtilities.ParseUInt(strProductCode);
                    uint nRevisionNo = NumberUtilities.ParseUInt(strRevisionNo);

                    EtherCATInfo = new EtherCATDeviceInfo(nVendorId, nProductCode, nRevisionNo, subdevices);
                }
                catch (Exception)
                {
                }
            }

            // ModuleIdent follows the same pattern: on a parse failure EtherCATModuleIdent keeps
            // its default of 0.
            if (!string.IsNullOrEmpty(XmlUtilities.GetValue<string>(xmlNode, "EtherCAT/ModuleIdent")))
            {
                string strEtherCATModuleIdent = XmlUtilities.GetValue(xmlNode, "EtherCAT/ModuleIdent", string.Empty);
                try
                {
                    EtherCATModuleIdent = NumberUtilities.ParseUInt(strEtherCATModuleIdent);
                }
                catch (Exception)
                {
                }
            }

            #endregion

            // Runs last so that an explicit ModuleCode element in the file always wins. The code
            // table is only used when the file leaves ModuleCode at its default of -1. The table
            // is shared by all instances and filled by the catalogue constructor, so this fallback
            // only fills a code once the catalogue has loaded it.
            if (ModuleCode < 0 && ID != null && idToModuleCode.ContainsKey(ID))
                ModuleCode = idToModuleCode[ID];
        }

        /// <summary>
        /// Looks up the ID in this instance's catalogue lists by its 'C' or 'M' prefix, using a
        /// culture-sensitive StartsWith, and checks whether that entry names a device type. The
        /// non-short-circuit | always evaluates the global option; when the option is set, the
        /// result is true for any ID, even an unknown one. A null hwID throws before that point.
        /// </summary>
        public bool RequiresDeviceId(string hwID)
        {
            XmlHardwareData xhd = null;
            if (hwID.StartsWith("C"))
                xhd = GetControllerByID(hwID);
            else if (hwID.StartsWith("M"))
                xhd = GetModuleByID(hwID);
            return ((xhd != null && xhd.IsDevice) | SpecialOptions.Eval.SysConfigAllHardware);
        }

        /// <summary>
        /// The filter applied to DataNodes in the per-file constructor; it accepts every node.
        /// </summary>
        private static bool IsValidNode(Node node)
        {
            return true;
        }

        /// <summary>
        /// Uses the runtime type name, giving for example 'XmlModuleData: Name (M10)'.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name + ": " + Name + " (" + ID + ")";
        }

        #region Properties

        /// <summary>
        ///   Path to hardware XML file
        /// </summary>
        public string XmlFilePath { get; private set; }

        public string VersionNr { get; private set; }

        /// <summary>
        ///   Controller / module ID
        /// </summary>
        public string ID { get; private set; }

        public int ConfigId { get; private set; }

        /// <summary>
        ///   Controller / module name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///   Controller / module display name
        /// </summary>
        public string DisplayName { get; private set; }

        public string Description { get; private set; }

        public string Category { get; private set; }

        public string MDIWindowID { get; private set; }

        /// <summary>
        ///   Matching interpreter configuration available
        /// </summary>
        public bool InterpreterAvailable { get; private set; }

        public bool AxisHostNode { get; private set; }

        public int MaxChildCount { get; private set; }

        public int AxisBoardNumber { get; private set; }

        public int AxisModuleNumber { get; private set; }

        public bool EnumerateAxisModuleNumber { get; private set; }

        public int BusCarrierNumber { get; private set; }

        /// <summary>
        /// Returns a new array on each call, so changing it does not affect the record.
        /// </summary>
        public int[] BusCarrierModuleNumbers { get { return _listBusCarrierModuleNumbers.ToArray(); } }

        public bool Subscriber { get; private set; }
        public bool Publisher { get; private set; }
        public bool PubSubAutomaticMode { get; private set; }
        public bool PubSubCheck { get; private set; }

        public int PubStartRegisterModule { get; private set; }
        public string PubRegisterNameModule { get; private set; }
        public int SubStartRegisterModule { get; private set; }
        public string SubRegisterNameModule { get; private set; }

        public string PubRegisterNameController { get; private set; }
        public string SubRegisterNameController { get; private set; }

        public bool PubSubUseRegFloat { get; private set; }
        public bool ModConfig { get; private set; }
        public bool NetConsistency { get; private set; }
        public bool MotionControlAtCPU { get; private set; }

        /// <summary>
        ///   Copy virtual axes to pubsub registers
        /// </summary>
        public bool CopyVirtualAxes { get; private set; }

        public bool OPCUAServer { get; private set; }

        /// <summary>
        ///   Module has ENN protocol
        /// </summary>
        public bool HasEnn { get; private set; }

        /// <summary>
        ///   Module has licence manager
        /// </summary>
        public bool LicenseManager { get; private set; }

        /// <summary>
        ///   Prefix for license control values
        /// </summary>
        public string LicensePrefix { get; private set; }

        /// <summary>
        ///   Automatic creation of a module in Jetsym?
        /// </summary>
        public bool AutomaticCreation { get; private set; }

        /// <summary>
        ///   Use advanced configuration in fieldbus configuration dialog?
        /// </summary>
        public bool AdvancedConfiguration { get; private set; }

        /// <summary>
        ///   Is it possible to change the module name in JetSym?
        /// </summary>
        public bool UseModuleNames { get; private set; }

        /// <summary>
        ///   Create in JetSym a variable on this module?
        /// </summary>
        public bool CreateModuleVariables { get; private set; }

        /// <summary>
        ///   Minimum value for address dialog (JX3 modules etc.)
        /// </summary>
        public int MinAddressValue { get; private set; }

        /// <summary>
        ///   Maximum value for address dialog (JX3 modules etc.)
        /// </summary>
        public int MaxAddressValue { get; private set; }

        /// <summary>
        ///   Specifies valid data types are used for PubSub
        /// </summary>
        public IEnumerable<string> DataTypes { get { return _listDataTypes.AsReadOnly(); } }

        /// <summary>
        ///   Max. number of registers in all publishers
        /// </summary>
        public int MaxRegsInAllPubs { get; private set; }

        /// <summary>
        ///   Max. number of registers in all subscribers
        /// </summary>
        public int MaxRegsInAllSubs { get; private set; }

        /// <summary>
        ///   Max. number of registers in one publisher
        /// </summary>
        public int MaxRegsInOnePub { get; private set; }

        /// <summary>
        ///   Max. number of registers in one subscriber
        /// </summary>
        public int MaxRegsInOneSub { get; private set; }

        public bool EthernetIPAdapterConfig { get; private set; }
        public bool ProfinetDeviceConfig { get; private set; }

        public bool ShowParameterOffset { get; private set; }
        public bool ShowParameterOnDemand { get; private set; }

        public IEnumerable<RegisterRange> FastProcessData { get { return _listFastProcessData.AsReadOnly(); } }

        public bool ContainsStatusData { get; private set; }


        public RegisterIOMask RegisterNumberMask { get; private set; }

        public int RegisterModuleOffset { get; private set; }

        public RegisterIOMask IONumberMask { get; private set; }

        public RegisterIOMask SubscriberMask { get; private set; }

        public int EthernetAxisMode { get; private set; }

        /// <summary>
        ///   Systembus: Sort axes (drag&drop) - default: disabled
        /// </summary>
        public bool SystembusAxesSort { get; private set; }

        /// <summary>
        ///   Default connection timeout.
        /// </summary>
        public int DefaultTimeout { get; private set; }

        /// <summary>
        ///   Mark module as Systembus slave (RDM006 only)
        /// </summary>
        public bool SlaveModule { get; private set; }

        /// <summary>
        ///   Suppress the module number on the Sys.Status I/O Check dialog
        /// </summary>
        public bool NoModuleCount { get; private set; }

        /// <summary>
        ///   Is oscilloscope available?
        /// </summary>
        public bool CanOsci { get; private set; }

        /// <summary>
        ///   Allow user defined names?
        /// </summary>
        public bool UserName { get; private set; }

        public string UserNamePrefix { get; private set; }
        public string UserNameIdFormat { get; private set; }

        /// <summary>
        ///   Module group (ID for JX modules)
        /// </summary>
        public uint ModuleGroup { get { return _nModuleGroup; } }

        /// <summary>
        ///   Specifies the JX module code
        /// </summary>
        public int ModuleCode { get; private set; }

        /// <summary>
        ///   Specifies another JX module code
        /// </summary>
        public int MultipleModuleCode { get; private set; }

        public string LEDPage { get; private set; }

        public string SetupDataFile { get; private set; }

        public string STXSupportClass { get; private set; }

        public string OemSetupDataFile { get; private set; }

        public bool ModuleSetup { get; private set; }

        public bool ModuleSetupButtons { get; private set; }

        public bool ModuleSetupInterfaceParent { get; private set; }

        /// <summary>
        /// Both node arrays are copied anew on each access. Loops over ArrDataNodes therefore
        /// iterate a snapshot.
        /// </summary>
        public Node[] ArrDataNodes { get { return _arrDataNodes.ToArray(); } }

        public bool DeviceMode { get; private set; }

        public Node[] ArrMotionControlNodes { get { return _arrMotionControlNodes.ToArray(); } }

        /// <summary>
        ///   CarrierBoards for JX2 modules
        /// </summary>
        public List<XmlModuleData> CarrierBoards { get { return modules.Where(m => m.Description.ToLower().Contains("carrier board")).ToList(); } }

        /// <summary>
        ///   SBIs for JX6 modules
        /// </summary>
        public List<XmlModuleData> SBIs {
            // These filters are recomputed on every access from this instance's modules list,
            // using lowercase substring matches. On a per-file record, whose modules list is
            // empty, they always return empty lists.
            get { return modules.Where(m => m.Name.ToLower().Contains("jx6-sb-i")).ToList(); }
        }

        public List<XmlModuleData> Jx3Modules {
            // Compares ModuleGroup for an exact value; ModuleGroup itself was parsed from hex text
            // in the file.
            get { return modules.Where(m => m.ModuleGroup == 22579).ToList(); }
        }

        public IEnumerable<Node> ExcludingNodes { get { return _arrExcludingNodes.AsReadOnly(); } }

        public bool HasAdditionalChildren { get; private set; }

        public SetupData SetupData { get; private set; }

        public SetupData OemSetupData { get; private set; }

        public IOConfig IOConfig { get; private set; }

        public DateTimeInfoRegister DateTimeInfo { get; private set; }
        public DateTimeInfoRegister DateTimeInfoUTC { get; private set; }

        public IEnumerable<RegisterValueInfo> RestartInfo { get { return _listRestartInfo.AsReadOnly(); } }

        public IEnumerable<RegisterValueInfo> ResetInfo { get { return _listResetInfo.AsReadOnly(); } }
        public IEnumerable<RegisterValueInfo> FormatFlashDiskInfo { get { return _listFormatFlashDiskInfo.AsReadOnly(); } }

        /// <summary>
        ///   OS update for JX6 modules yes or no? (default - yes)
        /// </summary>
        public bool OSUpdate { get; private set; }

        public string DeviceType { get; private set; }

        /// <summary>
        /// A record counts as a device when its Device element is non-empty, which RequiresDeviceId
        /// relies on.
        /// </summary>
        public bool IsDevice { get { return (!string.IsNullOrEmpty(DeviceType)); } }

        public bool IsCombiDevice { get; private set; }

        /// <summary>
        ///   Specifies bus slave type
        /// </summary>
        public BusType BusSlave { get; private set; }

        /// <summary>
        ///   Specifies bus master type
        /// </summary>
        public BusType BusMaster { get; private set; }

        /// <summary>
        ///   Index in connector list array if more than one connector (JX6-NT-EC1 - index 2)
        /// </summary>
        public int BusIndex { get; private set; }

        /// <summary>
        ///   Slot/Sector types
        /// </summary>
        public Sector Sector { get; private set; }

        /// <summary>
        ///   Generate a master node name? (default - no)
        /// </summary>
        public bool GenerateBusNodeName { get; private set; }

        /// <summary>
        ///   Path to 'ConfigENI' template file
        ///   Null if file is not available
        /// </summary>
        public string TemplateConfigENI {
            // Resolves the template name against the directory of XmlFilePath, for example
            // C:\Hw\M10.xml with Eni.xml gives C:\Hw\Eni.xml. Returns null when XmlFilePath has no
            // directory part or the ConfigENI element is missing.
            get {
                var directory = Path.GetDirectoryName(XmlFilePath);
                if (directory == null || _strXmlTemplateConfigENI == null)
                    return null;
                return Path.Combine(directory, _strXmlTemplateConfigENI);
            }
        }

        /// <summary>
        /// Path to 'FSOEConfig' template file
        /// Null if file is not available
        /// </summary>
        public string TemplateFSOEConfig
        {
            // Resolves the FSOEConfig name in the same way as TemplateConfigENI.
            get
            {
                var directory = Path.GetDirectoryName(XmlFilePath);
                if (directory == null || _strXmlTemplateFSOEConfig == null)
                    return null;
                return Path.Combine(directory, _strXmlTemplateFSOEConfig);
            }
        }

        /// <summary>
        ///   Icon name
        /// </summary>
        public string IconName { get; private set; }

        /// <summary>
        ///   Encoders for JX systembus
        /// </summary>
        public int[] Encoders { get { return _listEncoders.ToArray(); } }

        /// <summary>
        ///   Encoders for child modules
        /// </summary>
        public IEnumerable<int> ChildEncoders { get { return _listChildEncoders.AsReadOnly(); } }

        /// <summary>
        ///   Process data ID for JetNet datagram (p029 and later)
        /// </summary>
        public string ProcessDataPage { get; private set; }

        /// <summary>
        ///   Specifies what pub/sub registers will be created. (default - all)
        /// </summary>
        public int CreatePubSub { get; private set; }

        public int MulticastGroupMinValue { get; private set; }

        public int CycleTimeMinValue { get; private set; }

        /// <summary>
        ///   Define different OS version formats (0/1)
        /// </summary>
        public int OSVersionIPFormat { get; private set; }

        public int InputBytes { get; private set; }

        public int OutputBytes { get; private set; }

        public int Jx3CurrentConsumption5V { get; private set; }

        public int Jx3CurrentConsumption24V { get; private set; }

        public RegisterIOMask SlotBaseAddressMask { get; private set; }

        /// <summary>
        ///   Specifies the HWID (for Ethernet devices)
        /// </summary>
        public int HWID { get; private set; }

        public EtherCATDeviceInfo EtherCATInfo { get; private set; }

        public uint EtherCATModuleIdent { get; private set; }

        public bool VirtualSetupEnabled { get; private set; }

        public int MaxDataSize { get; private set; }

        public bool SafetyAxes { get; private set; }

        public bool SafetySlave { get; private set; }

        /// <summary>
        /// Parses a channel count from MDIWindowID: the text after the first 'DO', up to the next
        /// ';'. With 'DI16;DO8' this takes '8' and returns 8. A missing marker, an empty ID or
        /// non-numeric text gives 0, because TryParse sets number to 0 on failure.
        /// </summary>
        public int NoOutputs {
            get {
                // The length of the two-letter marker that is skipped before the number.
                int diLength = 2;

                if (String.IsNullOrEmpty(MDIWindowID))
                    return 0;

                int diPos = MDIWindowID.IndexOf("DO", StringComparison.Ordinal);
                if (diPos != -1)
                {
                    string strChannels = MDIWindowID.Substring(diPos + diLength);
                    int semicolonPos = strChannels.IndexOf(";", StringComparison.Ordinal);
                    if (semicolonPos != -1)
                        strChannels = strChannels.Remove(semicolonPos);

                    int number;
                    Int32.TryParse(strChannels, out number);
                    return number;
                }
                return 0;
            }
        }

        /// <summary>
        /// Applies the same parse with the 'DI' marker. With 'DI16;DO8' the text after 'DI' is
        /// '16;DO8', which is cut at ';' to '16' and gives 16.
        /// </summary>
        public int NoInputs {
            get {
                int diLength = 2;

                if (String.IsNullOrEmpty(MDIWindowID))
                    return 0;

                int diPos = MDIWindowID.IndexOf("DI", StringComparison.Ordinal);
                if (diPos != -1)
                {
                    string strChannels = MDIWindowID.Substring(diPos + diLength);
                    int semicolonPos = strChannels.IndexOf(";", StringComparison.Ordinal);
                    if (semicolonPos != -1)
                        strChannels = strChannels.Remove(semicolonPos);

                    int number;
                    Int32.TryParse(strChannels, out number);
                    return number;
                }
                return 0;
            }
        }
        
        public string ESIFile { get; private set; }

        #endregion

        /// <summary>
        /// Splits on commas and converts each piece with Convert.ChangeType; null or empty input
        /// gives an empty list. For T = int, an empty piece, as in '1,,2', or a non-numeric one
        /// throws FormatException to the caller.
        /// </summary>
        private static IEnumerable<T> ParseCSL<T>(string csl)
        {
            var resultList = new List<T>();
            if (!string.IsNullOrEmpty(csl))
                resultList.AddRange(csl.Split(',').Select(s => (T)Convert.ChangeType(s, typeof(T))));
            return resultList;
        }

        /// <summary>
        /// Builds the setup path from the hardware file path cut after its last backslash, then
        /// appends the setup name with ' EN' inserted before the last '.'. For example,
        /// C:\Hw\M10.xml and Setup.xml give C:\Hw\Setup EN.xml. Returns null when no setup name is
        /// given, when the path contains no backslash, or when the resulting file does not exist.
        /// </summary>
        private static SetupData GetSetupData(string strControllerXMLPath, string strSetupDataFile)
        {
            if (string.IsNullOrEmpty(strSetupDataFile))
                return null;

            string strFilePath = strControllerXMLPath;
            int nIndex = strFilePath.LastIndexOf(@"\", StringComparison.Ordinal);
            if (nIndex <= -1)
                return null;
            strFilePath = strFilePath.Substring(0, nIndex + 1) + strSetupDataFile;

            nIndex = strFilePath.LastIndexOf(".", StringComparison.Ordinal);
            if (nIndex > -1)
            {
                strFilePath = strFilePath.Insert(nIndex, " EN");
            }

            SetupData setupData = null;
            if (File.Exists(strFilePath))
            {
                setupData = new SetupData(strFilePath);
            }
            return setupData;
        }

        /// <summary>
        /// Returns the Fixed flag of the first data node that covers the child ID, or false when
        /// none does. A node without IDEnd matches only the exact ID. A node with IDEnd is a range
        /// compared on the number after the first character, so the letter is ignored: 'M10'..'M20'
        /// covers 'M15' and also 'C15'.
        /// </summary>
        public bool IsChildNodeFixed(string strChildID)
        {
            foreach (var node in _arrDataNodes)
            {
                if (string.IsNullOrEmpty(node.IDEnd))
                {
                    if (node.ID == strChildID)
                        return node.Fixed;
                }
                else
                {
                    // Substring(1) drops the letter. A child ID of one character or with a
                    // non-numeric remainder makes Convert.ToInt32 throw FormatException once a
                    // range node is reached.
                    int nStart = Convert.ToInt32(node.ID.Substring(1));
                    int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                    int nValue = Convert.ToInt32(strChildID.Substring(1));
                    if (nStart <= nValue && nValue <= nEnd)
                        return node.Fixed;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same matching as IsChildNodeFixed. The second item tells whether the matched
        /// node has a ProductID, and nothing matching gives (false, false).
        /// </summary>
        public Tuple<bool, bool> IsChildNodeFixedEx(string strChildID)
        {
            foreach (var node in _arrDataNodes)
            {
                if (string.IsNullOrEmpty(node.IDEnd))
                {
                    if (node.ID == strChildID)
                        return new Tuple<bool, bool>(node.Fixed, !string.IsNullOrEmpty(node.ProductID));
                }
                else
                {
                    int nStart = Convert.ToInt32(node.ID.Substring(1));
                    int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                    int nValue = Convert.ToInt32(strChildID.Substring(1));
                    if (nStart <= nValue && nValue <= nEnd)
                    {
                        return new Tuple<bool, bool>(node.Fixed, !string.IsNullOrEmpty(node.ProductID));                        
                    }
                        
                }
            }
            return new Tuple<bool, bool>(false, false);
        }

        /// <summary>
        /// Unlike the neighbouring lookups, a match on a fixed node does not end the search. The
        /// result is true only when some non-fixed node covers the ID, under the same single-ID and
        /// range rules.
        /// </summary>
        public bool HasChildNode(string strChildID)
        {
            foreach (var node in _arrDataNodes)
            {
                if (string.IsNullOrEmpty(node.IDEnd))
                {
                    if (node.ID == strChildID && node.Fixed == false)
                        return true;
                }
                else
                {
                    int nStart = Convert.ToInt32(node.ID.Substring(1));
                    int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                    int nValue = Convert.ToInt32(strChildID.Substring(1));
                    if (nStart <= nValue && nValue <= nEnd && node.Fixed == false)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first data node that covers the ID under the same rules, or null.
        /// </summary>
        public Node GetChildNode(string strChildID)
        {
            foreach (var node in _arrDataNodes)
            {
                if (string.IsNullOrEmpty(node.IDEnd))
                {
                    if (node.ID == strChildID)
                        return node;
                }
                else
                {
                    int nStart = Convert.ToInt32(node.ID.Substring(1));
                    int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                    int nValue = Convert.ToInt32(strChildID.Substring(1));
                    if (nStart <= nValue && nValue <= nEnd)
                        return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends this record's data-node IDs to three lists without clearing them. A fixed node
        /// goes to listFixedModules when it has no ProductID and to listFixedModulesWithProductID
        /// when it has one, and only its own ID is added even if it has an IDEnd. A non-fixed range
        /// is expanded, for example 'M3'..'M5' adds M3, M4 and M5.
        /// </summary>
        public void FillAdditionalModules(List<string> listModules, List<string> listFixedModules, List<string> listFixedModulesWithProductID)
        {
            foreach (var node in ArrDataNodes)
            {
                if (node.Fixed)
                {
                    if (string.IsNullOrEmpty(node.ProductID))
                        listFixedModules.Add(node.ID);
                    else
                        listFixedModulesWithProductID.Add(node.ID);
                }
                else
                {
                    if (string.IsNullOrEmpty(node.IDEnd))
                    {
                        listModules.Add(node.ID);
                    }
                    else
                    {
                        int nStart = Convert.ToInt32(node.ID.Substring(1));
                        int nEnd = Convert.ToInt32(node.IDEnd.Substring(1));
                        // The bounds are inclusive, and the 'M' prefix is used whatever letter the
                        // range has. If the end number is smaller than the start, nothing is
                        // added.
                        for (int i = nStart; i <= nEnd; ++i)
                        {
                            listModules.Add("M" + i.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first data node covering the child ID under the usual rules and checks its
        /// registry condition. No matching node, an empty RegKey or a RegKey without a backslash
        /// all give true. Otherwise RegKey is split at its first backslash into key and value name,
        /// so 'Options\Enable' gives key 'Options' and value 'Enable'. The check passes only when
        /// the value equals 'yes', case-sensitive, with 'no' passed as the default.
        /// </summary>
        public bool ChildNodeRegKeyCheck(string strChildID)
        {
            Node node = null;
            foreach (var n in _arrDataNodes)
            {
                if (string.IsNullOrEmpty(n.IDEnd))
                {
                    if (n.ID == strChildID)
                    {
                        node = n;
                        break;
                    }
                }
                else
                {
                    int nStart = Convert.ToInt32(n.ID.Substring(1));
                    int nEnd = Convert.ToInt32(n.IDEnd.Substring(1));
                    int nValue = Convert.ToInt32(strChildID.Substring(1));
                    if (nStart <= nValue && nValue <= nEnd)
                    {
                        node = n;
                        break;
                    }
                }
            }

            if (node == null)
                return true;


            bool bFind = true;
            if (!string.IsNullOrEmpty(node.RegKey))
            {
                int nIndex = node.RegKey.IndexOf(@"\", StringComparison.Ordinal);
                if (nIndex > -1)
                {
                    string keyName = node.RegKey.Substring(0, nIndex);
                    string valueName = node.RegKey.Substring(nIndex + 1);
                    bFind = RegistryHelper.GetValue(keyName, valueName, "no").Equals("yes");
                }
            }
            return bFind;
        }

        /// <summary>
        /// Exact, case-sensitive match against the IDs read from ExcludingSubNodes.
        /// </summary>
        public bool IsNodeExcluded(string strID)
        {
            return _arrExcludingNodes.Any(node => node.ID == strID);
        }

        public HWInfoNode FindHWInfo(string strID)
        {
            return _hardwareInfo.GetHWInfoNodeAt(strID);
        }

        /// <summary>
        /// Appends to the caller's list every register, in every setup group, that names a publish
        /// variable for either a bus node or a controller. It does nothing when no setup data file
        /// was found.
        /// </summary>
        public void GetPublisherVariables(List<Register> listPubVars)
        {
            if (SetupData == null)
                return;

            foreach (var setupGroup in SetupData.Groups)
            {
                listPubVars.AddRange(setupGroup.Registers.Where(reg => (!string.IsNullOrEmpty(reg.PubVarBusNode) || (!string.IsNullOrEmpty(reg.PubVarController)))));
            }

        }

        /// <summary>
        /// A register is slow when it lies outside every fast range, bounds inclusive. With one
        /// range 100..199, 150 is fast (false) and 200 is slow (true). With no ranges, All on an
        /// empty list makes every register slow.
        /// </summary>
        public bool IsRegisterSlow(int nReg)
        {
            return _listFastProcessData.All(regRange => nReg < regRange.Start || nReg > regRange.End);
        }

        /// <summary>
        /// Only ranges named exactly 'Publisher' (when bPub is true) or 'Subscriber' (otherwise)
        /// are checked, bounds inclusive. The register must lie inside each of them, so the first
        /// one that excludes it ends the loop with false. With no such range the result is true.
        /// </summary>
        public bool IsPubSubVarInRange(bool bPub, int nReg)
        {
            bool bInRange = true;
            foreach (var regRange in _listFastProcessData)
            {
                if (bPub && regRange.Name == "Publisher")
                {
                    if (nReg < regRange.Start || nReg > regRange.End)
                    {
                        bInRange = false;
                        break;
                    }
                }
                else
                {
                    if (!bPub && regRange.Name == "Subscriber")
                    {
                        if (nReg < regRange.Start || nReg > regRange.End)
                        {
                            bInRange = false;
                            break;
                        }
                    }
                }
            }
            return bInRange;
        }

        /// <summary>
        /// Text with a lowercase '0x' prefix is parsed as hex, so '0x1F' gives 31. Anything else is
        /// parsed as decimal: '31' also gives 31, while '1F' and '0X1F' throw FormatException. Null
        /// input throws NullReferenceException.
        /// </summary>
        public uint ConvertHexToUInt32(string strValue)
        {
            if (strValue.Length >= 2)
            {
                if (strValue.Substring(0, 2) == "0x")
                {
                    strValue = strValue.Substring(2);

                    return uint.Parse(strValue, NumberStyles.HexNumber);
                }
            }
            return uint.Parse(strValue);
        }

        /// <summary>
        /// Splits RestartInfo by the AvailableVersion flag: this method returns the flagged entries
        /// and GetRegisterInfos returns the rest. Together they cover each entry exactly once.
        /// </summary>
        public IEnumerable<RegisterValueInfo> GetRestartInfoAvailableVersion()
        {
            return _listRestartInfo.Where(restartInfoReg => restartInfoReg.AvailableVersion);
        }

        public IEnumerable<RegisterValueInfo> GetRegisterInfos()
        {
            return _listRestartInfo.Where(restartInfoReg => restartInfoReg.AvailableVersion == false);
        }

        /// <summary>
        /// Splits ResetInfo in the same way: flagged entries here, the rest from GetResetInfos.
        /// </summary>
        public IEnumerable<RegisterValueInfo> GetResetInfoAvailableVersion()
        {
            return _listResetInfo.Where(resetInfoReg => resetInfoReg.AvailableVersion);
        }

        public IEnumerable<RegisterValueInfo> GetResetInfos()
        {
            return _listResetInfo.Where(resetInfoReg => resetInfoReg.AvailableVersion == false);
        }

        public bool GetResetInfoWarningResetIPAdddress()
        {
            return _bResetInfoWarningResetIPAddress;
        }

        /// <summary>
        /// The first of three views of the format-flash-disk registers: entries with
        /// BootloaderCheck. The second view holds entries whose three read values are all other
        /// than -1. The third holds entries with no bootloader check and all three read values -1.
        /// An entry can appear in the first two views at once, and one with only some read values
        /// set appears in none.
        /// </summary>
        public IEnumerable<RegisterValueInfo> GetFormatFlashDiskBootloaderCheck()
        {
            return _listFormatFlashDiskInfo.Where(formatFlashDiskInfoReg => formatFlashDiskInfoReg.BootloaderCheck);
        }
        public IEnumerable<RegisterValueInfo> GetFormatFlashDiskReadStatusValues()
        {
            return _listFormatFlashDiskInfo.Where(formatFlashDiskInfoReg => (formatFlashDiskInfoReg.ReadValueBusy != -1) && (formatFlashDiskInfoReg.ReadValueSuccess != -1) && (formatFlashDiskInfoReg.ReadValueError != -1));
        }
        public IEnumerable<RegisterValueInfo> GetFormatFlashDiskInfos()
        {
            return _listFormatFlashDiskInfo.Where(formatFlashDiskInfoReg => (formatFlashDiskInfoReg.BootloaderCheck == false) && (formatFlashDiskInfoReg.ReadValueBusy == -1) && (formatFlashDiskInfoReg.ReadValueSuccess == -1) && (formatFlashDiskInfoReg.ReadValueError == -1)); ;
        }
    }

}
