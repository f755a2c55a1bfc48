/*
 * Builds a process-wide catalogue of controller types from XML data the first time the class is
 * touched, and answers lookups from it. The static constructor walks every controller entry of the
 * controller list and pairs it by index with its entry in the motion catalogue. It builds an
 * instance from each pair, filters by interpreter language, project type and a few fixed IDs, and
 * stores the accepted ones in a dictionary keyed by ID. All static lookups and the OEM and
 * bus-node lists read that dictionary. Each instance copies general settings, project types, OS
 * versions and version points, and builds a MotionInfo that splits motion capability per bus or
 * axis family. FormulaInfo evaluates space-separated formulas that map axis hardware positions to
 * register offsets and back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using Solnolia.Common.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
    using Resources = Solnolia.Common.Properties.Resources;
    /// <summary>
    /// Instances are created only by the static constructor through the private constructor, so
    /// every ControllerType reachable from outside was accepted into the dictionary.
    /// </summary>
    public class ControllerType
    {
        #region Variables
        // Controller codes (JetConnectionParam.ControllerType) the JM2xx setup reads the OEM version for.
        public const int JC3 = 3, JCE_10000 = 100, JCG_10000 = 101;
        /// <summary>
        /// Filled once in the static constructor; the first accepted entry for an Index wins, and
        /// Get returns null for any ID that is absent, discontinued, rejected or a later duplicate.
        /// </summary>
        static readonly Dictionary<int, ControllerType> map;
        /// <summary>
        /// Built after the dictionary is complete, in the fixed order OEM, JC_310_JM, JM_200_ETH;
        /// IDs that were not accepted are left out rather than added as null.
        /// </summary>
        static readonly List<ControllerInfo> oemControllerList;
        /// <summary>
        /// Same construction as the OEM list but with three more IDs appended; the order of the
        /// array in the static constructor is the order callers see.
        /// </summary>
        static readonly List<ControllerInfo> busNodeList;

        /// <summary>
        /// Reads every *.xml file in the platforms directory, top level only, and parses each one
        /// fully; a file that fails to load throws out of the static field initializer, which makes
        /// the whole type unusable through a TypeInitializationException.
        /// </summary>
        static XmlDocument[] LoadPlatformXmlDocuments()
        {
            string[] files = System.IO.Directory.GetFiles(ApplicationInfo.PlatformsDir.FullName, "*.xml");
            XmlDocument[] m_platformXmlCache = new XmlDocument[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                m_platformXmlCache[i] = new XmlDocument();
                m_platformXmlCache[i].Load(files[i]);
            }
            return m_platformXmlCache;
        }
        /// <summary>
        /// Static field initializers run before the static constructor body, so this cache is
        /// already filled when the constructor calls GetVersionPoints through the instance
        /// constructor; moving this load into the constructor after the controller loop would leave
        /// it null at that point.
        /// </summary>
        static readonly XmlDocument[] _platformXmlCache = LoadPlatformXmlDocuments();

        /// <summary>
        /// Checked by Index before any instance is built, so these entries never reach the
        /// dictionary or any lookup.
        /// </summary>
        static int[] discontinuedControllers = new int[]
        {
            33  // PC-LT
        };
        #endregion

        #region Construction
        /// <summary>
        /// The two catalogue loads are outside the per-controller try block, so a missing or broken
        /// file fails type initialization. Any exception while building or filtering a single
        /// controller is swallowed, and that controller is simply absent from every lookup.
        /// </summary>
        static ControllerType()
        {
            map = new Dictionary<int, ControllerType>();
            oemControllerList = new List<ControllerInfo>();
            busNodeList = new List<ControllerInfo>();

            XmlDocument jet32ControllersXml = XmlUtilities.LoadXmlWithoutComments(ApplicationInfo.Jet32ControllersXmlDir,
                                                                          "Jet32Controllers.xml");
            XmlDocument motionXml = XmlUtilities.LoadXmlWithoutComments(ApplicationInfo.HardwareDir, "Motion.xml");

            // Every Controller element under a Controllers element anywhere in the document is
            // visited, in document order, which decides which entry wins for a duplicated Index.
            XmlNodeList ctrlNodes = jet32ControllersXml.SelectNodes("//Controllers/Controller");
            foreach (XmlNode ctrlNode in ctrlNodes)
            {
                try
                {
                    // A missing Index yields -1, which is still processed as an ordinary key.
                    int id = XmlUtilities.GetValue(ctrlNode, "Index", -1);
                    if (discontinuedControllers.Contains(id))
                    {
                        // ignore controller
                        continue;
                    }
                    // The motion catalogue is matched on the same Index value; when it has no such
                    // entry motionCtrlNode is null, and the motion section constructors guard
                    // their own SelectNodes calls against a null node.
                    string strMotionCtrlXpath = $"//Controllers/Controller[Index = '{id}']";
                    var motionCtrlNode = motionXml.SelectSingleNode(strMotionCtrlXpath);
                    // The instance is fully built before the duplicate check, so a duplicate still
                    // runs all XML reads and can still throw, but it is then discarded.
                    var ctrlType = new ControllerType(ctrlNode, motionCtrlNode);
                    // Duplicates are logged and skipped, never replacing the earlier entry.
                    if (map.ContainsKey(id))
                    {
                        Trace.TraceError(string.Format("ControllerType with same ID '{0}' already exists.", id));
                        continue;
                    }

                    // Acceptance rule: an STX controller is taken directly; an ST controller only
                    // if it has a project type with ID 4; otherwise only the three OEM IDs are
                    // taken. For example, an ST controller whose project types are IDs 1 and 2 and
                    // whose ID is not one of the three is dropped.
                    bool bIsAccepted = ctrlType.InterpreterLanguage == InterpreterLanguage.STX;
                    if (!bIsAccepted)
                    {
                        var prjTypeStx = ctrlType.ProjectTypes.FirstOrDefault(prjType => prjType.ID == 4);
                        if (prjTypeStx != null)
                        {
                            bIsAccepted = true;
                        }
                    }

                    if (!bIsAccepted)
                    {
                        // ctrlType.ID was read from the same Index node, so it equals id here.
                        if (new List<ControllerID>() { ControllerID.OEM, ControllerID.JC_310_JM, ControllerID.JM_200_ETH }.Contains((ControllerID)ctrlType.ID))
                        {
                            bIsAccepted = true;
                        }
                    }

                    // Rejected controllers are not logged; they just do not appear in the
                    // dictionary.
                    if (bIsAccepted)
                    {
                        map.Add(id, ctrlType);
                    }
                }
                catch (Exception)
                { }
            }

            foreach (ControllerID id in new ControllerID[]
            { 
                ControllerID.OEM,
                ControllerID.JC_310_JM, 
                ControllerID.JM_200_ETH 
            })
            {
                // Get can be used here because the dictionary is complete at this point; running
                // these loops before the controller loop would leave both lists empty.
                ControllerType controller = Get((int) id);
                if (controller != null)
                {
                    oemControllerList.Add(new ControllerInfo(controller));
                }
            }

            foreach (ControllerID id in new ControllerID[]
            {
                ControllerID.OEM,
                ControllerID.JC_310_JM,
                ControllerID.JM_200_ETH,
                ControllerID.JX3_BN_ETH,
                ControllerID.JX3_COM_EIPA,
                ControllerID.JX3_COM_PND
            })
            {
                ControllerType controller = Get((int) id);
                if (controller != null)
                {
                    busNodeList.Add(new ControllerInfo(controller));
                }
            }
            
            // The method carries Conditional("DEBUG"), so this call is removed entirely from
            // release builds.
            CheckConsistency();
        }

        /// <summary>
        /// A model entry of a controller, read from its Models/Model nodes.
        /// </summary>
        public class Model
        {
            /// <summary>
            /// A missing Index gives -1, and a missing Name gives a placeholder built from that
            /// index, e.g. "* ID 5 *".
            /// </summary>
            protected internal Model(XmlNode modelNode)
            {
                ModelIndex = XmlUtilities.GetValue(modelNode, "Index", -1);
                Name = XmlUtilities.GetValue(modelNode, "Name", $"* ID {ModelIndex} *");
            }

            public int ModelIndex { get; private set; }
            public string Name { get; private set; }
        }

        public class ProjectType
        {
            /// <summary>
            /// Fallback project type with ID 1 and Version 100, used when a controller lists no
            /// ProjectType nodes.
            /// </summary>
            public static ProjectType CreateJetSymProjectType()
            {
                return new ProjectType() {ID = 1, Version = 100};
            }

            /// <summary>
            /// Leaves ID and Version at 0 and Motion false unless an object initializer sets them,
            /// as CreateJetSymProjectType does.
            /// </summary>
            public ProjectType()
            {
            }

            /// <summary>
            /// Only the first character of the ID text is parsed, so "4" and "42" both give 4,
            /// while an empty text or a non-digit first character leaves ID at 0; a missing ID
            /// element defaults to "4". Version defaults to the controller's FirstVersion, and
            /// Motion is true for any nonzero value, defaulting to true.
            /// </summary>
            protected internal ProjectType(XmlNode prjTypeNode, int nFirstVersion)
            {
                var id = XmlUtilities.GetValue(prjTypeNode, "ID", "4");
                if (!string.IsNullOrEmpty(id))
                {
                    if (int.TryParse(id.Substring(0, 1), out int nId))
                    {
                        ID = nId;
                    }
                }

                Version = XmlUtilities.GetValue(prjTypeNode, "Version", nFirstVersion);

                var nMotion = XmlUtilities.GetValue(prjTypeNode, "Motion", 1);
                Motion = nMotion != 0;
            }

            public int ID { get; private set; }
            public int Version { get; private set; }
            public bool Motion { get; private set; }
        }

        /// <summary>
        /// Collects, for every MC-capable controller, the OS versions of its version points that
        /// carry no MC version, in a "- name: v3.5, ..." form. It exists only in DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        static void CheckConsistency()
        {
            var warnings = new List<string>();
            foreach (var ctrl in map.Values)
            {
                if (ctrl.Motion.MC.IsSupported)
                {
                    var missingMCVersions = new List<string>();
                    foreach (VersionPoint vp in ctrl.VersionPoints)
                    {
                        if (vp.MC == null)
                        {
                            // OS is stored as major*100+minor, so 305 gives version 3 and revision
                            // 5, written "v3.5" without zero padding.
                            int version = vp.OS / 100;
                            int revision = vp.OS % 100;
                            missingMCVersions.Add($"v{version}.{revision}");
                        }
                    }

                    if (missingMCVersions.Any())
                    {
                        warnings.Add($"- {ctrl.Name}:    " + string.Join(", ", missingMCVersions) + "\n");
                    }
                }
            }

            // for debugging only - MC OS without MCX version
            if (warnings.Any())
            {
                if (!SpecialOptions.Eval.SilenceMCXBarking)
                {
                }
            }
        }

        #endregion

        #region Internal
        /// <summary>
        /// Forwards validation to the motion sections; nothing here checks the general controller
        /// settings.
        /// </summary>
        internal void Validate()
        {
            Motion.Validate();
        }
        #endregion

        #region Properties

        /// <summary>First OS version of this controller type</summary>
        public int FirstVersion { get; private set; }

        /// <summary>Eprom extension to support the very old compiler with no support for the newer compiler variable CPUSUBTYPE</summary>
        public string EpromExt { get; }


        /// <summary>
        /// Gets the subclasses of the controller
        /// (each sublclass is holding a name, a ID and a flag, wether it is congurable or not and a list of configurable ID's
        /// </summary>
        public IEnumerable<Model> Models { get; private set; }

        /// <summary>
        /// Gets all projecttypes of thecontroller
        /// </summary>
        public IEnumerable<ProjectType> ProjectTypes { get; private set; }

        /// <summary>Pcom ID</summary>
        public int ID { get; private set; }

        /// <summary>Original name</summary>
        public string Name { get; private set; }

        /// <summary>Name translated/designed for being shown to the user</summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// False when the Disabled element is nonzero, and also for IDs 18 and 76 when the matching
        /// eval option is off.
        /// </summary>
        public bool IsEnabled { get; private set; }

        /// <summary>ST or STX</summary>
        public InterpreterLanguage InterpreterLanguage { get; private set; }

        /// <summary>
        ///  PCOM-device identifier of the module, needed to determine the friendly/displayable name of the module, and to
        ///  provide the OS (and BIOS) update file used in update process of the module.
        /// </summary>
        public ushort PcomModuleId { get; private set; }

        /// <summary>
        ///  PCOM-device identifier of the module type, needed to provide the OS (and BIOS) update file used in update
        ///  process of the module.
        /// </summary>
        public ushort PcomTypeId { get; private set; }

        /// <summary>list of all available os versions</summary>
        public IEnumerable<Version> OSVersions { get; private set; }

        /// <summary>
        /// Built once in the constructor from the platform cache; the list is mutable and handed
        /// out as is.
        /// </summary>
        public List<VersionPoint> VersionPoints { get; }

        /// <summary>Solnolia Ethernet axis supported</summary>
        public bool EthernetAxisAvailable { get; private set; }

        /// <summary>Flags of all available interface types</summary>
        public InterfaceFlagType InterfaceTypes { get; private set; }

        /// <summary>preferred interface type</summary>
        public InterfaceType DefaultInterfaceType { get; private set; }

        /// <summary>
        /// HasFlag requires every bit of the argument to be set, so passing a combined flag asks
        /// for all of its interfaces at once.
        /// </summary>
        public bool HasInterfaceType(InterfaceFlagType iType)
        {
            return InterfaceTypes.HasFlag(iType);
        }

        /// <summary>
        /// Converts the single interface type to its flag first, then applies the same every-bit
        /// test.
        /// </summary>
        public bool HasInterfaceType(InterfaceType iType)
        {
            return InterfaceTypes.HasFlag(JetInterface.ToFlag(iType));
        }

        public bool BigEndian { get; private set; }
        public bool Autoflash { get; private set; }
        public bool OldProtocol { get; private set; }
        public bool NewProtocol { get; private set; }
        /// <summary>
        /// Read through Parse, so the XML may give decimal or 0x-prefixed hex; a value that does
        /// not fit a ushort or does not parse yields 0.
        /// </summary>
        public int BaudratesSerial { get; private set; }
        public int BaudratesSerialHigh { get; private set; }
        public int TCPIPMode { get; private set; }

        /// <summary>
        /// Returns OS versions newest first as "major.minor" with a two-digit minor, e.g.
        /// Version(3,5) becomes "3.05". When every project type ID is below 3 an extra ignore entry
        /// is appended last. Max needs a non-empty sequence, which the constructor guarantees by
        /// adding a fallback project type.
        /// </summary>
        public string[] GetVersionList()
        {
            bool bAddIgnore = ProjectTypes.Max(p => p.ID) < 3;
            List<string> versions = OSVersions
                .OrderByDescending(v => v)
                .Select(v => $"{v.Major}.{v.Minor:00}")
                .ToList();
            if (bAddIgnore)
            {
                versions.Add(Resources.VersionIgnore);
            }
            return versions.ToArray();
        }

        /// <summary>
        /// Depends only on JM_200_ETH: true when that ID was accepted into the dictionary and is
        /// enabled.
        /// </summary>
        public static bool IsOemChoiceAvailable
        {
            get
            {
                ControllerType oemController = Get((int)ControllerID.JM_200_ETH);
                return oemController != null && oemController.IsEnabled;
            }
        }
        

        /// <summary>
        /// Accepts decimal or hex with a 0x prefix in any case after trimming, e.g. " 0x1A " gives
        /// 26 and "42" gives 42. Null, empty, unparsable or out-of-range text (above 65535) yields
        /// 0, because TryParse sets its out value to 0 on failure.
        /// </summary>
        static ushort Parse(string s)
        {
            ushort value = 0;
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim().ToLowerInvariant();
                if (s.StartsWith("0x"))
                {
                    s = s.Substring(2);
                    ushort.TryParse(s, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value);
                }
                else
                {
                    ushort.TryParse(s, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value);
                }
            }
            return value;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Step order matters: FirstVersion is read before project types because each ProjectType
        /// defaults its Version to it, and InterpreterLanguage and the project types must both
        /// exist before the OS version source is chosen. Any exception escaping here is caught by
        /// the static constructor, which then drops this controller.
        /// </summary>
        private ControllerType(XmlNode ctrlNode, XmlNode motionXml)
        {
            ID = XmlUtilities.GetValue(ctrlNode, "Index", -1);
            Name = XmlUtilities.GetValue(ctrlNode, "Name", $"* ID {ID} *");
            DisplayName = XmlUtilities.GetValue(ctrlNode, "DisplayName", Name);
            // A missing Disabled element reads as 0, so controllers are enabled by default.
            IsEnabled = XmlUtilities.GetValue(ctrlNode, "Disabled", 0) == 0;
            FirstVersion = XmlUtilities.GetValue(ctrlNode, "General/FirstVersion", 100);
            EpromExt = XmlUtilities.GetValue(ctrlNode, "General/EpromExt", string.Empty);
            PcomModuleId = Parse(XmlUtilities.GetValue<string>(ctrlNode, "UpdateOS/PPLCIdentifier", null));
            PcomTypeId = Parse(XmlUtilities.GetValue<string>(ctrlNode, "UpdateOS/PPLCIdentifierOption", null));

            InterpreterLanguage = (XmlUtilities.GetValue(ctrlNode, "General/IsSTXController", 0) == 1) ? InterpreterLanguage.STX : InterpreterLanguage.ST;
            // The project types are taken as a list so the later Any and FirstOrDefault calls do
            // not enumerate the source twice.
            ProjectTypes = XmlUtilities.GetValues(ctrlNode,"./Compiler/ProjectTypes/ProjectType", xmlNode => new ProjectType(xmlNode, FirstVersion));
            IList<ProjectType> lstProjectTypes = ProjectTypes as IList<ProjectType> ?? ProjectTypes.ToList();
            // This fallback keeps ProjectTypes non-empty for every instance, which GetVersionList
            // and the acceptance check rely on.
            if (!lstProjectTypes.Any())
            {
                var prjTypeJetSym = ProjectType.CreateJetSymProjectType();
                ProjectTypes = new List<ProjectType>() { prjTypeJetSym };
                // The as-cast cannot give null here because the value was just set to a List.
                lstProjectTypes = ProjectTypes as IList<ProjectType>;
            }

            // only visible if inside eval mode
            if (this.ID == 18 && !SpecialOptions.Eval.IsJetStxSoftEnabled)
            {
                IsEnabled = false;
            }
            if (this.ID == 76 && !SpecialOptions.Eval.IsJetStxExtEnabled)
            {
                IsEnabled = false;
            }

            // An ST controller that also has project type 4 takes its OS versions from the
            // platform files like an STX controller; otherwise an ST controller reads them from
            // its own controller entry.
            bool bIncludeSTxVersion = false;
            if ((InterpreterLanguage == InterpreterLanguage.ST))
            {
                var prjTypeStx = lstProjectTypes.FirstOrDefault(prjType => prjType.ID == 4);
                if (prjTypeStx != null)
                {
                    bIncludeSTxVersion = true;
                }
            }
            // GetVersionPoints builds a new list on every call, so the list behind OSVersions and
            // the VersionPoints list below are separate copies of the same data.
            OSVersions = InterpreterLanguage == InterpreterLanguage.STX || bIncludeSTxVersion ? GetOSVersionsSTX(ID) : GetOSVersionsST(ctrlNode.OwnerDocument, ID);

            VersionPoints = GetVersionPoints(ID);

            // Only the exact text "Yes" counts here, while JX3EthInfo compares the same element
            // without regard to case.
            EthernetAxisAvailable = XmlUtilities.GetValue<string>(motionXml, "Hardware/Ethernet/Available") == "Yes";
            // The flag text goes through Parse and back to a decimal string so that Enum.Parse
            // gets a number, e.g. "0x0C" becomes 12, which Enum.Parse accepts even when 12 is a
            // combination of flags rather than a named member; a missing element gives 0.
            var flags = Parse(XmlUtilities.GetValue<string>(ctrlNode, "General/InterfaceTypes"));
            InterfaceTypes = (InterfaceFlagType)System.Enum.Parse(typeof(InterfaceFlagType), Convert.ToString(flags));
            DefaultInterfaceType = XmlUtilities.GetValue(ctrlNode, "General/DefaultInterfaceType", InterfaceType.None);
            // Only the value 1 counts as true for these integer switches; 0, 2 or any other value
            // is false.
            BigEndian = XmlUtilities.GetValue<int>(ctrlNode, "General/BigEndian") == 1;
            Autoflash = XmlUtilities.GetValue<int>(ctrlNode, "General/Autoflash") == 1;
            OldProtocol = XmlUtilities.GetValue<int>(ctrlNode, "General/OldProtocol") == 1;
            // Unlike OldProtocol, NewProtocol defaults to 1, so it is on unless the XML sets it to
            // something else.
            NewProtocol = XmlUtilities.GetValue(ctrlNode, "General/NewProtocol", 1) == 1;
            BaudratesSerial = Parse(XmlUtilities.GetValue<string>(ctrlNode, "General/BaudratesSerial"));
            BaudratesSerialHigh = Parse(XmlUtilities.GetValue<string>(ctrlNode, "General/BaudratesSerialHigh"));
            // -1 marks a missing TCP/IP mode.
            TCPIPMode = XmlUtilities.GetValue(ctrlNode, "General/TCPIPMode", -1);

            // Built from the matched motion node, which may be null when the motion catalogue has
            // no entry for this Index.
            Motion = new MotionInfo(motionXml, ctrlNode);

            // Models are read last and do not feed into any other property.
            Models = XmlUtilities.GetValues(ctrlNode, "./Models/Model", xmlNode => new Model(xmlNode));
        }
        #endregion

        #region FilterMethods

        /// <summary>
        /// Any exception while evaluating a feature, such as from the hardware service lookup for
        /// PubSub, is logged as a warning and the feature reports false. Logic is true for any
        /// interpreter language other than NONE, OSUpdate is always true, and an unknown feature is
        /// false.
        /// </summary>
        public bool IsSupported(ControllerFeature feature)
        {
            bool isSupported = false;
            try
            {
                switch (feature)
                {
                    case ControllerFeature.ST:
                        isSupported = InterpreterLanguage == InterpreterLanguage.ST;
                        break;
                    case ControllerFeature.STX:
                        isSupported = InterpreterLanguage == InterpreterLanguage.STX;
                        break;
                    case ControllerFeature.Motion:
                        isSupported = Motion.IsSupported;
                        break;
                    case ControllerFeature.MC:
                        isSupported = Motion.MC.IsSupported;
                        break;
                    case ControllerFeature.Logic:
                        isSupported = InterpreterLanguage != InterpreterLanguage.NONE;
                        break;
                    case ControllerFeature.PubSub:
                        // This queries the hardware service on every call rather than using data
                        // cached at construction; a controller the service does not know reports
                        // false.
                        var ctrlInfo = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(ID, false);
                        isSupported = (ctrlInfo != null) && (ctrlInfo.Publisher || ctrlInfo.Subscriber);
                        break;
                    case ControllerFeature.GnnRegister:
                        // Membership is by raw ID against a fixed list, which also holds two plain
                        // numbers with no enum name.
                        isSupported = new int[]
                        {
                            (int)ControllerID.JM_100_IPC, 
                            (int)ControllerID.JM_200_IPC,     
                            (int)ControllerID.JM_280_IPC, 
                            (int)ControllerID.JM_380_IPC, 
                            (int)ControllerID.JM_520_IPC, 
                            (int)ControllerID.JM_340_JC, 
                            (int)ControllerID.JM_320_SOFT, 
                            (int)ControllerID.JM_ES, 
                            (int)ControllerID.PC_200_RT, 
                            (int)ControllerID.JM_ES_Advanced, 
                            (int)ControllerID.PC_200_RT_pn, 
                            (int)ControllerID.JC_440, 
                            (int)ControllerID.JC_300_PC_PL, 
                            (int)ControllerID.JC_410_JM, 
                            (int)ControllerID.JC_460, 
                            (int)ControllerID.JC_430_JM, 
                            (int)ControllerID.JM211_MC, 
                            (int)ControllerID.iRTU, 
                            (int)ControllerID.JC_320_JM, 
                            (int)ControllerID.JM_100_IPC_Bank_2nd_Gen, 
                            (int)ControllerID.JM_200_IPC_Bank_2nd_Gen,
                            71,
                            72
                        }.Contains(this.ID);

                        break;
                    case ControllerFeature.OSUpdate:
                        isSupported = true;
                        break;
                    default:
                        isSupported = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.ToString());
            }
            return isSupported;
        }

        /// <summary>
        /// True for exactly three IDs: Software, Simulator and JetStx_Software.
        /// </summary>
        public bool IsEmulator
        {
            get
            {
                ControllerID id = (ControllerID) this.ID;
                return id == ControllerID.Software || id == ControllerID.Simulator || id == ControllerID.JetStx_Software;
            }
        }

        public bool IsEmbeddedRuntimePC
        {
            get
            {
                ControllerID id = (ControllerID) this.ID;
                return id == ControllerID.ERT_PC;
            }
        }

        /// <summary>
        /// The non-short-circuit | makes every feature be evaluated even after one is true; an
        /// empty sequence gives false.
        /// </summary>
        public bool IsAnySupported(IEnumerable<ControllerFeature> features)
        {
            return features.Aggregate(false,
                                      (current, feature) => current | IsSupported(feature));
        }

        /// <summary>
        /// Uses non-short-circuit &amp; so every feature is evaluated; an empty sequence gives
        /// true.
        /// </summary>
        public bool AreAllSupported(IEnumerable<ControllerFeature> features)
        {
            return features.Aggregate(true, (current, feature) => current & IsSupported(feature));
        }

        #endregion

        #region Singleton

        /// <summary>
        /// Returns null rather than throwing for IDs that were never accepted.
        /// </summary>
        public static ControllerType Get(int id)
        {
            return !map.ContainsKey(id) ? null : map[id];
        }

        /// <summary>
        /// Matches DisplayName, not Name, without regard to case; when several controllers share a
        /// display name, which one is returned follows dictionary enumeration order.
        /// </summary>
        public static ControllerType GetByName(string strName)
        {
            return map.Values.FirstOrDefault(ct => string.Compare(ct.DisplayName, strName, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Same match as GetByName but also requires a project type with the given ID, e.g. ("X",
        /// 4) skips an "X" entry whose project types are only 1 and 2.
        /// </summary>
        public static ControllerType GetByNameAndPrjType(string strName, int nPrjType)
        {
            return map.Values.FirstOrDefault(ct => (string.Compare(ct.DisplayName, strName, StringComparison.OrdinalIgnoreCase) == 0) && ct.ProjectTypes.Any(prjType => prjType.ID == nPrjType));
        }

        /// <summary>
        /// A live view over the dictionary values, not a copy.
        /// </summary>
        public static IEnumerable<ControllerType> Items => map.Values.AsEnumerable();

        /// <summary>
        /// The filter is lazy, so IsSupported runs again on every enumeration; for PubSub that
        /// means a hardware service query per controller each time.
        /// </summary>
        public static IEnumerable<ControllerType> Get(ControllerFeature feature)
        {
            return map.Values.Where(c => c.IsSupported(feature)).AsEnumerable();
        }

        /// <summary>
        /// An empty feature collection matches every controller, because AreAllSupported of nothing
        /// is true.
        /// </summary>
        public static IEnumerable<ControllerType> Get(ICollection<ControllerFeature> features)
        {
            return map.Values.Where(c => c.AreAllSupported(features)).AsEnumerable();
        }

        public static IEnumerable<ControllerInfo> OemControllers => oemControllerList.AsEnumerable();
        public static IEnumerable<ControllerInfo> BusNodeControllers => busNodeList.AsEnumerable();
        #endregion

        #region VersionHelpers

        /// <summary>
        /// Each OS number is split as major*100+minor, e.g. 312 becomes 3.12; the result is sorted
        /// ascending but, unlike the ST path, duplicates across version points are kept.
        /// </summary>
        private static IEnumerable<Version> GetOSVersionsSTX(int controllerID)
        {
            var versions = GetVersionPoints(controllerID).Select(x => new Version(x.OS / 100, x.OS % 100)).ToList();
            versions.Sort();
            return versions.AsEnumerable();
        }

        /// <summary>
        /// Searches every cached platform document whose root element has a Controller child with a
        /// matching Index attribute, and reads each Version child into a VersionPoint. Order
        /// follows the cache order, then document order. A malformed MC or DM text makes new
        /// Version throw, which propagates out of the instance constructor and drops the whole
        /// controller.
        /// </summary>
        private static List<VersionPoint> GetVersionPoints(int controllerID)
        {
            var points = new List<VersionPoint>();
            foreach (var xmlDoc in _platformXmlCache)
            {
                // The predicate sits on the root element, so a document for another controller
                // yields no nodes rather than an error.
                string strXpath = $"/JetSym_Version_Management[Controller/@Index = '{controllerID}']/Version";

                var versionNodes = xmlDoc.SelectNodes(strXpath);
                if (versionNodes != null)
                {
                    foreach (XmlNode versionNode in versionNodes)
                    {
                        if (versionNode.Attributes != null)
                        {
                            VersionPoint vp = new VersionPoint();
                            vp.STX = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@STX"));
                            vp.Compatible = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@Compatible"));
                            vp.StdSys = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@StdSys"));
                            vp.Platform = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@Platform"));
                            vp.OS = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@OS"));
                            vp.JetSym = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@JetSym"));
                            vp.OPCUAFileVersion = VersionPoint.ConvertVersion(XmlUtilities.GetValue<string>(versionNode, "@OPCUAFileVersion"));
                            string strMotionControlVersion = XmlUtilities.GetValue<string>(versionNode, "@MC");
                            vp.MC = (strMotionControlVersion != null) ? new Version(strMotionControlVersion) : null;
                            string strDriveManagementVersion = XmlUtilities.GetValue<string>(versionNode, "@DM");
                            vp.DM = (strDriveManagementVersion != null) ? new Version(strDriveManagementVersion) : null;

                            // require new os version to when we hit version 3
                            if ((VersionPoint.ConvertVersion(vp.MC?.ToString()) == 0) || (vp.OS < 300) || SpecialOptions.Eval.ShowOSVersion3)
                            {
                                points.Add(vp);
                            }
                        }
                    }
                }

            }

            return points;
        }

        /// <summary>
        /// Gathers OS numbers from four places in the controller entry: every child of
        /// Compiler/Versions, each EpromSize Version, and the two timer-permission elements. Each
        /// text is parsed as an integer, the value 10000 is skipped, and the rest become
        /// major.minor, e.g. 205 becomes 2.5. The HashSet removes repeats across the four sources
        /// before sorting ascending. Non-numeric text makes int.Parse throw, which drops the
        /// controller in the static constructor.
        /// </summary>
        static IEnumerable<Version> GetOSVersionsST(XmlDocument jet32ControllersXML, int controllerID)
        {
            HashSet<Version> versions = new HashSet<Version>();

            string axisXpath = $"//Controllers/Controller[Index = '{controllerID}']/Compiler/Versions/*";

            string[] xpaths = new string[]
            {
                 axisXpath, 
                $"//Controllers/Controller[Index = '{controllerID}']/Compiler/EpromSizes/EpromSize/Version",
                $"//Controllers/Controller[Index = '{controllerID}']/Compiler/LocalVarsAsTimerAllowed",
                $"//Controllers/Controller[Index = '{controllerID}']/Compiler/ReturnParamAsTimerAllowed"
            };

            foreach (var xpath in xpaths)
            {
                var xmlVersions = jet32ControllersXML.SelectNodes(xpath);
                if (xmlVersions != null)
                {
                    foreach (XmlNode xmlVersion in xmlVersions)
                    {
                        string versionText = xmlVersion.InnerText;
                        if (!string.IsNullOrEmpty(versionText))
                        {
                            int value = int.Parse(versionText);
                            if (value != 10000)
                            {
                                versions.Add(new Version(value / 100, value % 100));
                            }
                        }
                    }
                }
            }

            var sortedVersions = versions.ToList();
            sortedVersions.Sort();
            return sortedVersions.AsEnumerable();
        }
        #endregion

        #region Ctrl Info

        /// <summary>
        /// A thin view of a controller for the OEM and bus-node lists, with the display name fixed
        /// at construction.
        /// </summary>
        public class ControllerInfo
        {
            private readonly ControllerType _controllerType;
            private readonly string _displayName;

            internal ControllerInfo(ControllerType ctrlType)
            {
                _controllerType = ctrlType;
                // For ID 11 the raw Name is shown instead of DisplayName.
                bool bRuntimePC = (_controllerType.ID == 11);
                _displayName = bRuntimePC ? _controllerType.Name : _controllerType.DisplayName;
            }

            public ControllerType ControllerType
            {
                get { return _controllerType; }
            }

            public string DisplayName
            {
                get { return _displayName; }
            }

            /// <summary>
            /// The same value as the wrapped controller's ID.
            /// </summary>
            public int PcomHardwareID
            {
                get
                {
                    return _controllerType.ID;
                }
            }
        }
        #endregion

        #region Eds

        /// <summary>
        /// Holds a fixed register number; nothing in it depends on the controller.
        /// </summary>
        public class Eds
        {
            public int RegNoModuleName => 0x18A58;

        }
        #endregion
        #region RegisterNumbers

        public class RegisterNumbers
        {
            /// <summary>
            /// A new Eds object is created on every access; the value it returns never changes.
            /// </summary>
            public Eds Eds => new Eds();


        }
        #endregion

        /// <summary>
        /// Also a fresh object per access, independent of this controller's data.
        /// </summary>
        public RegisterNumbers Registers => new RegisterNumbers();

        #region MotionInfo

        /// <summary>
        /// Set once in the instance constructor and never null afterwards.
        /// </summary>
        public MotionInfo Motion { get; private set; }

        public class MotionInfo
        {
            /// <summary>
            /// All six sections read the same motion node, which may be null. AxisTypes is the
            /// union of the JX2, JX3 Ethernet, EtherCAT and MC axis types, deduplicated by the
            /// HashSet; CANopen and JX4 are not part of it.
            /// </summary>
            internal MotionInfo(XmlNode motionXml, XmlNode ctrlNode)
            {
                JX2 = new JX2Info(motionXml, ctrlNode);
                JX3Eth = new JX3EthInfo(motionXml, ctrlNode);
                EtherCAT = new EtherCatInfo(motionXml, ctrlNode);
                CANopen = new CANopenInfo(motionXml, ctrlNode);
                MC = new MCInfo(motionXml);
                JX4 = new JX4Info(motionXml);

                HashSet<AxisType> listAxTypes = new HashSet<AxisType>();
                listAxTypes.UnionWith(JX2.AxisTypes);
                listAxTypes.UnionWith(JX3Eth.AxisTypes);
                listAxTypes.UnionWith(EtherCAT.AxisTypes);
                listAxTypes.UnionWith(MC.AxisTypes);
                AxisTypes = listAxTypes.AsEnumerable();

                Formula = new FormulaInfo(motionXml);
            }

            /// <summary>
            /// Forwards to four of the sections; CANopen and JX4 have no Validate call here.
            /// </summary>
            internal void Validate()
            {
                JX2.Validate();
                JX3Eth.Validate();
                EtherCAT.Validate();
                MC.Validate();
            }

            // check if controller has any kind of motion support (EC/JX2/MC)
            public bool IsSupported => JX2.IsSupported || EtherCAT.IsSupported || MC.IsSupported;

            /// <summary>
            /// Because it is a union, an axis type offered by both JX2 and EtherCAT appears once.
            /// </summary>
            public IEnumerable<AxisType> AxisTypes { get; private set; }

            /// <summary>
            /// Compares by axis type name through the static Equals, so two null names would match;
            /// a null axis or null Info gives false.
            /// </summary>
            public bool IsValidAxisType(IAxis axis)
            {
                return (axis != null) && (axis.Info != null) && AxisTypes.Any(a => Equals(a.Name, axis.Info.Name));
            }

            /// <summary>
            /// Only axes marked JX2-compatible get a register from the JX2 calculator; every other
            /// axis yields 0.
            /// </summary>
            public uint GetBaseRegister(IAxis axis)
            {
                uint register = 0;
                if (axis.Info.CompatibilityJX2)
                {
                    register = JX2.GetRegister(axis);
                }
                return register;
            }

            public FormulaInfo Formula { get; private set; }

            public JX2Info JX2 { get; private set; }

            public JX3EthInfo JX3Eth { get; private set; }

            public EtherCatInfo EtherCAT { get; private set; }

            public JX4Info JX4 { get; private set; }

            /// <summary>
            /// The slave numbers of a JX4 (Modbus TCP) bus ("./JX4/Hardware/Slaves/From|To" of the motion catalogue);
            /// without a range no slave number is required.
            /// </summary>
            public class JX4Info
            {
                /// <summary>
                /// For example, From 1 and To 8 give a required slave in the range 1 to 8, while a
                /// missing From reads as -1 and makes the slave number optional regardless of To.
                /// </summary>
                internal JX4Info(XmlNode motionXml)
                {
                    int slave_from = XmlUtilities.GetValue(motionXml, "./JX4/Hardware/Slaves/From", -1);
                    int slave_to = XmlUtilities.GetValue(motionXml, "./JX4/Hardware/Slaves/To", -1);
                    Slave = new ValueRange(slave_from, slave_to);
                    IsSlaveRequired = slave_from >= 0;
                }

                public bool IsSlaveRequired { get; }

                public ValueRange Slave { get; }
            }

            public CANopenInfo CANopen { get; private set; }

            public MCInfo MC { get; private set; }

            /// <summary>
            /// Holds five formula strings from the motion node; empty strings when absent. Base
            /// maps hardware positions to an offset, and the other four map an offset back to each
            /// position.
            /// </summary>
            public class FormulaInfo
            {
                /// <summary>
                /// Inputs and outputs of the formulas; each field is what the matching token name
                /// (Base, Object, Boards, Modules, Slaves) reads.
                /// </summary>
                public struct TagAxisHW
                {
                    public int _nOffset;
                    public int _nObject;
                    public int _nBoard;
                    public int _nModule;
                    public int _nSlave;
                }

                internal FormulaInfo(XmlNode motionXml)
                {
                    Base = XmlUtilities.GetValue(motionXml, "./Formula/Base", string.Empty);
                    Object = XmlUtilities.GetValue(motionXml, "./Formula/Object", string.Empty);
                    Boards = XmlUtilities.GetValue(motionXml, "./Formula/Boards", string.Empty);
                    Modules = XmlUtilities.GetValue(motionXml, "./Formula/Modules", string.Empty);
                    Slaves = XmlUtilities.GetValue(motionXml, "./Formula/Slaves", string.Empty);
                }

                public string Base { get; private set; }
                public string Object { get; private set; }
                public string Boards { get; private set; }
                public string Modules { get; private set; }
                public string Slaves { get; private set; }

                /// <summary>
                /// Splits at the first single space, so "10 Boards +" yields "10" then "Boards +".
                /// Two spaces in a row produce an empty token, which GetOperand turns into -1 and
                /// so ends evaluation early.
                /// </summary>
                private static string GetNextToken(ref string strRemainder)
                {
                    int index = strRemainder.IndexOf(" ", StringComparison.Ordinal);
                    string strToken;
                    if (index == -1)
                    {
                        strToken = strRemainder;
                        strRemainder = string.Empty;
                    }
                    else
                    {
                        strToken = strRemainder.Substring(0, index);
                        strRemainder = strRemainder.Substring(index + 1);
                    }
                    return strToken;
                }

                /// <summary>
                /// Token names are matched without regard to case and replaced by the tag field,
                /// e.g. "Boards" with _nBoard 3 gives 3; otherwise the token must be an integer. An
                /// empty or unparsable token gives -1, and a literal -1 or a field holding -1 looks
                /// the same as end of input to ParseFormula.
                /// </summary>
                private static int GetOperand(TagAxisHW axisHw, ref string strRemainder)
                {
                    var token = GetNextToken(ref strRemainder);
                    if (string.IsNullOrEmpty(token))
                    {
                        return -1;
                    }

                    if (string.Compare(token, "Base", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return axisHw._nOffset;
                    }
                    if (string.Compare(token, "Object", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return axisHw._nObject;
                    }
                    if (string.Compare(token, "Boards", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return axisHw._nBoard;
                    }
                    if (string.Compare(token, "Modules", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return axisHw._nModule;
                    }
                    if (string.Compare(token, "Slaves", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return axisHw._nSlave;
                    }

                    if (!int.TryParse(token, out int value))
                    {
                        value = -1;
                    }
                    return value;
                }

                /// <summary>
                /// Returns the token only when it is one of + - * / %, otherwise an empty string;
                /// the token is consumed either way.
                /// </summary>
                private static string GetOperator(ref string strRemainder)
                {
                    var token = GetNextToken(ref strRemainder);
                    if (
                        (string.Compare(token, "+", StringComparison.OrdinalIgnoreCase) == 0) ||
                        (string.Compare(token, "-", StringComparison.OrdinalIgnoreCase) == 0) ||
                        (string.Compare(token, "*", StringComparison.OrdinalIgnoreCase) == 0) ||
                        (string.Compare(token, "/", StringComparison.OrdinalIgnoreCase) == 0) ||
                        (string.Compare(token, "%", StringComparison.OrdinalIgnoreCase) == 0)
                        )
                    {
                        return token;
                    }
                    if ((token == "+") ||
                        (token == "-") ||
                        (token == "*") ||
                        (token == "/") ||
                        (token == "%")
                        )
                    {
                        return token;
                    }
                    return string.Empty;
                }

                /// <summary>
                /// The first operand becomes the starting result, then each further operand is
                /// followed by its operator, which applies it to the running result. For example
                /// "100 Boards + 40 *" with board 3 gives (100+3)*40 = 4120. An unknown operator
                /// skips its operand, an empty formula gives -1, and a zero divisor throws
                /// DivideByZeroException.
                /// </summary>
                private static void ParseFormula(TagAxisHW axisHw, string strFormula, out int nResult)
                {
                    string strRemainder = strFormula;
                    int result = GetOperand(axisHw, ref strRemainder);
                    int operand;
                    while ((operand = GetOperand(axisHw, ref strRemainder)) != -1)
                    {
                        string strOperator = GetOperator(ref strRemainder);
                        switch (strOperator)
                        {
                            case "+":
                                result += operand;
                                break;
                            case "-":
                                result -= operand;
                                break;
                            case "*":
                                result *= operand;
                                break;
                            case "/":
                                result /= operand;
                                break;
                            case "%":
                                result %= operand;
                                break;
                        }
                    }
                    nResult = result;
                }



                /// <summary>
                /// Only MC axes pass their object number; any other axis passes -1, which is
                /// clamped to 0 below.
                /// </summary>
                public int AxisHwToOffset(IAxis axis)
                {
                    int nAxis = HardwareConfigurationUtilities.IsMC(axis) ? axis.ObjectNumber : -1;
                    return AxisHwToOffset(axis.BoardNumber, axis.ModuleNumber, axis.SlaveNumber, nAxis);
                }

                /// <summary>
                /// Negative positions are clamped to 0, and _nOffset stays 0, so a Base token
                /// inside the Base formula reads 0. Only the Base formula is evaluated here.
                /// </summary>
                public int AxisHwToOffset(int boardNo, int moduleNo, int slaveNo, int mcObjNo)
                {
                    TagAxisHW axisHw = new TagAxisHW();
                    axisHw._nBoard = Math.Max(0, boardNo);
                    axisHw._nModule = Math.Max(0, moduleNo);
                    axisHw._nSlave = Math.Max(0, slaveNo);
                    axisHw._nObject = Math.Max(0, mcObjNo);

                    ParseFormula(axisHw, Base, out int nOffset);

                    return nOffset;
                }

                /// <summary>
                /// The tag is passed by reference, so the four results reach the caller. The method
                /// always returns true.
                /// </summary>
                public bool OffsetToAxisHw(ref TagAxisHW axisHw)
                {
                    // ParseFormula copies the struct at each call, and each result is written back
                    // before the next call, so later formulas see earlier results; e.g. the Boards
                    // formula reads the new _nObject. Reordering these calls changes the results,
                    // and the Base token always reads the incoming _nOffset.
                    ParseFormula(axisHw, Object, out axisHw._nObject);
                    ParseFormula(axisHw, Boards, out axisHw._nBoard);
                    ParseFormula(axisHw, Modules, out axisHw._nModule);
                    ParseFormula(axisHw, Slaves, out axisHw._nSlave);
                    return true;
                }
            }

            /// <summary>
            /// JX2 system-bus section: which axis types it offers, the board, module and slave
            /// ranges, slave limits and register numbering.
            /// </summary>
            public class JX2Info
            {
                public class RegisterInfo
                {
                    internal RegisterInfo(XmlNode motionXml)
                    {
                        // A missing Base attribute leaves uint.MaxValue in place of a real base
                        // register.
                        Base = XmlUtilities.GetValue(motionXml, "./Register[@Type='JX2']/@Base", uint.MaxValue);
                    }
                    public uint Base { get; private set; }
                }

                /// <summary>
                /// Built from the JX2 base register and pattern; decides which positions are
                /// required and computes register numbers.
                /// </summary>
                readonly RegisterCalculatorBMS registerCalculator;
                /// <summary>
                /// Keys are the number taken from a limit_&lt;n&gt;ms attribute name times 1000;
                /// values are the slave limits given in those attributes.
                /// </summary>
                readonly Dictionary<int, int> MapCycleTimeSlaveLimitMC;

                internal JX2Info(XmlNode motionXml, XmlNode ctrlNode)
                {
                    MapCycleTimeSlaveLimitMC = new Dictionary<int, int>();

                    string xpath = "/motion_xml/Axes/Axis[Name='{0}']";
                    // With a null motion node the whole null-conditional chain is null and the
                    // empty list is used.
                    IEnumerable<string> strAxTypes = motionXml
                        ?.SelectNodes("./Axes/Axis")
                        .Cast<XmlNode>()
                        .Select(axisNode => XmlUtilities.GetValue<string>(axisNode, "@Name"))
                        ?? new List<string>();
                    if (motionXml != null)
                    {
                        // The filter keeps names whose matching Axis node has a jx2 flag that
                        // reads true; it runs lazily when the list is built below.
                        strAxTypes = strAxTypes.Where(ax => XmlUtilities.GetValue(motionXml.SelectSingleNode(string.Format(xpath, ax)), "@jx2", false));
                    }
                    var lstAxTypes = new List<string>(strAxTypes);
                    // The dummy type is always added, so IsSupported is true for every controller
                    // unless AxisType reports that dummy as disabled.
                    if (!lstAxTypes.Contains("Systembus-Dummy"))
                    {
                        lstAxTypes.Add("Systembus-Dummy");
                    }
                    var listAxTypes = new List<AxisType>(lstAxTypes.Select(AxisType.GetByName));

                    AxisTypes = listAxTypes.Where(axType => !axType.IsDisabled).ToList();

                    IsSupported = AxisTypes.Any();

                    // Each bound reads -1 when its element is absent, and each pair becomes one
                    // ValueRange.
                    int board_from = XmlUtilities.GetValue(motionXml, "./Hardware/Boards/From", -1);
                    int board_to = XmlUtilities.GetValue(motionXml, "./Hardware/Boards/To", -1);
                    int module_from = XmlUtilities.GetValue(motionXml, "./Hardware/Modules/From", -1);
                    int module_to = XmlUtilities.GetValue(motionXml, "./Hardware/Modules/To", -1);
                    int slave_from = XmlUtilities.GetValue(motionXml, "./Hardware/Slaves/From", -1);
                    int slave_to = XmlUtilities.GetValue(motionXml, "./Hardware/Slaves/To", -1);
                    int mcslave_from = XmlUtilities.GetValue(motionXml, "./Hardware/MC-Slaves/From", -1);
                    int mcslave_to = XmlUtilities.GetValue(motionXml, "./Hardware/MC-Slaves/To", -1);
                    Board = new ValueRange(board_from, board_to);
                    Module = new ValueRange(module_from, module_to);
                    Slave = new ValueRange(slave_from, slave_to);
                    SlaveMC = new ValueRange(mcslave_from, mcslave_to);
                    SlaveLimit = XmlUtilities.GetValue(motionXml, "Hardware/Slaves/@limit", -1);
                    DefaultSlaveLimitMC = XmlUtilities.GetValue(motionXml, "Hardware/MC-Slaves/@limit", -1);
                    try
                    {
                        if (motionXml != null)
                        {
                            // Scans the MC-Slaves element for attributes such as limit_2ms="16",
                            // which adds key 2000 with limit 16. A name whose middle is not an
                            // integer, e.g. limit_0.5ms, fails int.Parse and is skipped. Two names
                            // giving the same number, e.g. limit_02ms and limit_2ms, make Add
                            // throw for the second, which is then skipped.
                            var nodeSlaveMc = motionXml.SelectSingleNode("Hardware/MC-Slaves") as XmlElement;
                            if (nodeSlaveMc != null)
                            {
                                var attributes = nodeSlaveMc.Attributes;
                                for (int i = 0; i < attributes.Count; i++)
                                {
                                    var att = attributes[i];
                                    var strName = att.Name;
                                    if (strName.StartsWith("limit_"))
                                    {
                                        if (strName.EndsWith("ms"))
                                        {
                                            try
                                            {
                                                var iLength = strName.Length; // 14
                                                int cycleTime =
                                                    int.Parse(strName.Substring("limit_".Length,
                                                        iLength - ("limit_".Length + "ms".Length))) * 1000;
                                                int iSlaveLimit = int.Parse(att.Value);
                                                MapCycleTimeSlaveLimitMC.Add(cycleTime, iSlaveLimit);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }

                    Register = new RegisterInfo(motionXml);
                    // Without a pattern attribute the calculator gets "0".
                    string pattern = XmlUtilities.GetValue(motionXml, "./Register[@Type='JX2']/@Pattern", "0");
                    registerCalculator = new RegisterCalculatorBMS(Register.Base, pattern);

                    // Board, module and slave labels come from the controller entry through
                    // CppResources, not from the motion catalogue.
                    var lblInfo = CppResources.GetLabels(ctrlNode, "0x4E56");
                    BoardLabel = lblInfo.BoardLabel;
                    ModuleLabel = lblInfo.ModuleLabel;
                    SlaveLabel = lblInfo.SlaveLabel;
                }

                internal void Validate()
                {
                }

                /// <summary>
                /// A board or module span counts only when the calculator says it is required;
                /// otherwise it counts as one. For example boards 0 to 3 required and modules 1 to
                /// 4 not required give (1+3)*1 = 4; a negative span is clamped to 0.
                /// </summary>
                public int MaxCount
                {
                    get
                    {
                        int maxBoardCnt = 1 + Math.Max(0, IsBoardRequired ? Board.Max - Board.Min : 0);
                        int maxModuleCnt = 1 + Math.Max(0, IsModuleRequired ? Module.Max - Module.Min : 0);
                        return maxBoardCnt * maxModuleCnt;
                    }
                }

                public bool IsSupported { get; private set; }

                public IEnumerable<AxisType> AxisTypes { get; private set; }

                public string BoardLabel { get; private set; }

                public ValueRange Board { get; private set; }

                public string ModuleLabel { get; private set; }

                public ValueRange Module { get; private set; }

                public string SlaveLabel { get; private set; }

                public ValueRange Slave { get; private set; }

                public int SlaveLimit { get; private set; }

                public ValueRange SlaveMC { get; private set; }

                public int DefaultSlaveLimitMC { get; private set; }

                /// <summary>
                /// The argument uses the same unit as the map keys, so a 2 taken from limit_2ms is
                /// looked up as 2000; any cycle time without an entry gets DefaultSlaveLimitMC,
                /// which is -1 when the limit attribute is missing.
                /// </summary>
                public int GetSlaveLimitMC(int cycleTime)
                {
                    if (MapCycleTimeSlaveLimitMC.ContainsKey(cycleTime))
                    {
                        return MapCycleTimeSlaveLimitMC[cycleTime];
                    }
                    return DefaultSlaveLimitMC;
                }

                public bool IsBoardRequired => registerCalculator.IsBoardRequired;

                public bool IsModuleRequired => registerCalculator.IsModuleRequired;

                public bool IsSlaveRequired => registerCalculator.IsSlaveRequired;

                public RegisterInfo Register { get; private set; }

                /// <summary>
                /// Virtual axes and the system-bus dummy have no register and return 0, while
                /// Ethernet axes always return the fixed value 12000; only the remaining axes go
                /// through the calculator.
                /// </summary>
                public uint GetRegister(IAxis axis)
                {
                    if (axis.Info.IsVirtualAxis)
                    {
                        return 0;
                    }

                    if (axis.Info.IsSystembusDummy)
                    {
                        return 0;
                    }

                    if (axis.IsEthernetAxis)
                    {
                        return 12000;
                    }

                    return GetRegister(axis.BoardNumber, axis.ModuleNumber, axis.SlaveNumber);
                }

                public uint GetRegister(int board, int module, int slave)
                {
                    return registerCalculator.GetRegisterNo(board, module, slave);
                }
            }

            /// <summary>
            /// JX3 Ethernet section: supported only when there are JX2-flagged axis types and the
            /// Ethernet hardware is marked available.
            /// </summary>
            public class JX3EthInfo
            {
                internal JX3EthInfo(XmlNode motionXml, XmlNode ctrlNode)
                {
                    string xpath = "/motion_xml/Axes/Axis[Name='{0}']";

                    IEnumerable<string> strAxTypes = motionXml
                        ?.SelectNodes("./Axes/Axis")
                        .Cast<XmlNode>()
                        .Select(axisNode => XmlUtilities.GetValue<string>(axisNode, "@Name"))
                        ?? new List<string>();

                    if (motionXml != null)
                    {
                        // Uses the same jx2 flag as JX2Info, but without adding the system-bus
                        // dummy.
                        strAxTypes = strAxTypes.Where(ax => XmlUtilities.GetValue(motionXml.SelectSingleNode(string.Format(xpath, ax)), "@jx2", false));
                    }
                    var listAxTypes = new List<AxisType>(new List<string>(strAxTypes).Select(AxisType.GetByName));
                    AxisTypes = listAxTypes.Where(axType => !axType.IsDisabled).ToList();
                    // The availability text is compared without regard to case, and a missing
                    // element counts as "No".
                    var available = XmlUtilities.GetValue(motionXml, "./Hardware/Ethernet/Available", "No").ToLower().Equals("yes");
                    // Without a limit attribute the range maximum from ConfigBuilder.GnnRange is
                    // used, and the MC limit defaults to 128.
                    int range_max = XmlUtilities.GetValue(motionXml, "./Hardware/Ethernet/@limit", ConfigBuilder.GnnRange.Max);
                    int range_max_mc = XmlUtilities.GetValue(motionXml, "./Hardware/Ethernet/@mc_limit", 128);

                    // The non-short-circuit & evaluates both sides; when support is missing, both
                    // limits are forced to 0 whatever the XML says.
                    IsSupported = AxisTypes.Any() & available;
                    Limit = IsSupported ? range_max : 0;
                    MCLimit = IsSupported ? range_max_mc : 0;
                }

                internal void Validate()
                {
                }

                public IEnumerable<AxisType> AxisTypes { get; private set; }

                public bool IsSupported { get; private set; }

                public int Limit { get; private set; }

                public int MCLimit { get; private set; }
            }

            /// <summary>
            /// EtherCAT section: axis types flagged ethcat, plus board, module and slave ranges
            /// read from the EtherCAT subtree.
            /// </summary>
            public class EtherCatInfo
            {
                internal EtherCatInfo(XmlNode motionXml, XmlNode ctrlNode)
                {
                    string xpath = "/motion_xml/Axes/Axis[Name='{0}']";
                    IEnumerable<string> strAxTypes = motionXml
                        ?.SelectNodes("./Axes/Axis")
                        .Cast<XmlNode>()
                        .Select(axisNode => XmlUtilities.GetValue<string>(axisNode, "@Name"))
                        ?? new List<string>();

                    if (motionXml != null)
                    {
                        // Keeps names whose matching Axis node has an ethcat flag that reads true.
                        strAxTypes = strAxTypes.Where(ax => XmlUtilities.GetValue(motionXml.SelectSingleNode(string.Format(xpath, ax)), "@ethcat", false));
                    }

                    var listAxTypes = new List<AxisType>(strAxTypes.Select(AxisType.GetByName));
                    AxisTypes = listAxTypes.Where(axType => !axType.IsDisabled).ToList();

                    IsSupported = AxisTypes.Any();

                    int board_from = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Boards/From", -1);
                    int board_to = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Boards/To", -1);
                    int module_from = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Modules/From", -1);
                    int module_to = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Modules/To", -1);
                    int slave_from = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Slaves/From", -1);
                    int slave_to = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Slaves/To", -1);
                    Board = new ValueRange(board_from, board_to);
                    Module = new ValueRange(module_from, module_to);
                    Slave = new ValueRange(slave_from, slave_to);
                    SlaveLimit = XmlUtilities.GetValue(motionXml, "./EtherCAT/Hardware/Slaves/@limit", -1);

                    // The labels are fixed here and do not come from CppResources as in JX2Info.
                    BoardLabel = "EtherCAT-SubDevice:";
                    ModuleLabel = string.Empty;
                    SlaveLabel = string.Empty;

                }

                internal void Validate()
                {
                }

                public bool IsSupported { get; private set; }

                public IEnumerable<AxisType> AxisTypes { get; private set; }

                public string BoardLabel { get; private set; }

                public ValueRange Board { get; private set; }

                public string ModuleLabel { get; private set; }

                public ValueRange Module { get; private set; }

                public string SlaveLabel { get; private set; }

                public ValueRange Slave { get; private set; }

                public int SlaveLimit { get; private set; }
            }

            public class CANopenInfo
            {
                /// <summary>
                /// Keys are the number from a limit_&lt;n&gt;ms attribute name on the CANopen
                /// Slaves element times 1000, e.g. limit_4ms gives 4000.
                /// </summary>
                readonly Dictionary<int, int> MapCycleTimeSlaveLimitMC = new Dictionary<int, int>();

                /// <summary>
                /// Same structure as EtherCatInfo but filtered by the canopen flag and reading the
                /// CANopen subtree; it also carries cycle-time slave limits like JX2Info.
                /// </summary>
                internal CANopenInfo(XmlNode motionXml, XmlNode ctrlNode)
                {
                    IEnumerable<string> strAxTypes = motionXml
                        ?.SelectNodes("./Axes/Axis")
                        .Cast<XmlNode>()
                        .Select(axisNode => XmlUtilities.GetValue<string>(axisNode, "@Name"))
                        ?? new List<string>();

                    string xpath = "/motion_xml/Axes/Axis[Name='{0}']";
                    if (motionXml != null)
                    {
                        strAxTypes = strAxTypes.Where(ax => XmlUtilities.GetValue(motionXml.SelectSingleNode(string.Format(xpath, ax)), "@canopen", false));
                    }
                    var listAxTypes = new List<AxisType>(strAxTypes.Select(AxisType.GetByName));
                    AxisTypes = listAxTypes.Where(axType => !axType.IsDisabled).ToList();

                    IsSupported = AxisTypes.Any();

                    int board_from = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Boards/From", -1);
                    int board_to = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Boards/To", -1);
                    int module_from = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Modules/From", -1);
                    int module_to = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Modules/To", -1);
                    int slave_from = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Slaves/From", -1);
                    int slave_to = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Slaves/To", -1);
                    Board = new ValueRange(board_from, board_to);
                    Module = new ValueRange(module_from, module_to);
                    Slave = new ValueRange(slave_from, slave_to);
                    SlaveLimit = XmlUtilities.GetValue(motionXml, "./CANopen/Hardware/Slaves/@limit", -1);
                    // Unlike JX2Info, there is no separate MC limit attribute; the plain slave
                    // limit is the fallback for cycle times without an entry.
                    DefaultSlaveLimitMC = SlaveLimit;
                    try
                    {
                        if (motionXml != null)
                        {
                            // Unparsable names are skipped one by one in the inner catch; the
                            // outer catch only covers failures while reading the element itself.
                            var nodeSlaveMc = motionXml.SelectSingleNode("./CANopen/Hardware/Slaves") as XmlElement;
                            if (nodeSlaveMc != null)
                            {
                                var attributes = nodeSlaveMc.Attributes;
                                for (int i = 0; i < attributes.Count; i++)
                                {
                                    var att = attributes[i];
                                    var strName = att.Name;
                                    if (strName.StartsWith("limit_"))
                                    {
                                        if (strName.EndsWith("ms"))
                                        {
                                            try
                                            {
                                                var iLength = strName.Length; // 14
                                                int cycleTime =
                                                    int.Parse(strName.Substring("limit_".Length,
                                                        iLength - ("limit_".Length + "ms".Length))) * 1000;
                                                int iSlaveLimit = int.Parse(att.Value);
                                                MapCycleTimeSlaveLimitMC.Add(cycleTime, iSlaveLimit);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                    BoardLabel = "CANopen-Slave:";
                    ModuleLabel = string.Empty;
                    SlaveLabel = string.Empty;
                }

                internal void Validate()
                {
                }

                public bool IsSupported { get; private set; }

                public IEnumerable<AxisType> AxisTypes { get; private set; }

                public string BoardLabel { get; private set; }

                public ValueRange Board { get; private set; }

                public string ModuleLabel { get; private set; }

                public ValueRange Module { get; private set; }

                public string SlaveLabel { get; private set; }

                public ValueRange Slave { get; private set; }

                public int SlaveLimit { get; private set; }

                public int DefaultSlaveLimitMC { get; private set; }

                /// <summary>
                /// Looks up the cycle time in the scaled unit of the map keys, otherwise returns
                /// the plain slave limit.
                /// </summary>
                public int GetSlaveLimitMC(int cycleTime)
                {
                    if (MapCycleTimeSlaveLimitMC.ContainsKey(cycleTime))
                    {
                        return MapCycleTimeSlaveLimitMC[cycleTime];
                    }
                    return DefaultSlaveLimitMC;
                }
            }

            /// <summary>
            /// MC section: MC axis types, axis groups with their ID ranges, register numbers and
            /// global cycle-time and multicast settings.
            /// </summary>
            public class MCInfo
            {
                readonly RegisterCalculatorMC _registerCalculator;

                internal MCInfo(XmlNode motionXml)
                {
                    // Only axis names starting with "MC-" count, and unlike the other sections no
                    // disabled filter is applied.
                    List<string> strMC_AxTypes = motionXml == null ? new List<string>() : motionXml.SelectNodes("./Axes/Axis").Cast<XmlNode>().Select(axisNode => XmlUtilities.GetValue<string>(axisNode, "@Name")).Where(name => name.StartsWith("MC-")).ToList();
                    AxisTypes = strMC_AxTypes.Select(AxisType.GetByName).ToList();
                    IsSupported = AxisTypes.Any();

                    List<string> strGroupTypes = motionXml == null ? new List<string>() : motionXml
                        .SelectNodes("./Groups/Group")
                        .Cast<XmlNode>()
                        .Select(axisGroupNode => XmlUtilities.GetValue<string>(axisGroupNode, "Name"))
                        .ToList();
                    // Group types are looked up by each Groups/Group Name; Geo and Techno support
                    // need both MC axis support and a group named exactly MC-Geo or MC-Tec.
                    AxisGroupTypes = strGroupTypes.Select(AxisGroupType.GetByName).ToList();
                    GroupsSupported = IsSupported && AxisGroupTypes.Any();
                    GeoSupported = IsSupported && AxisGroupTypes.Any(g => Equals(g.Name, "MC-Geo"));
                    TechnoSupported = IsSupported && AxisGroupTypes.Any(g => Equals(g.Name, "MC-Tec"));

                    // Copies each group's ID range, flags, string ID and comment from its Group
                    // node onto the looked-up group type; a group with no node keeps its existing
                    // values.
                    foreach (var axGroup in AxisGroupTypes)
                    {
                        if (motionXml != null)
                        {
                            var xml = motionXml.SelectSingleNode("./Groups/Group[Name='" + axGroup.Name + "']");
                            if (xml != null)
                            {
                                axGroup.MinID = XmlUtilities.GetValue(xml, "MinID", -1);
                                axGroup.MaxID = XmlUtilities.GetValue(xml, "MaxID", -1);
                                // These flags are true only for "Yes" in any case; a missing
                                // element gives false.
                                axGroup.MotionControl = string.Compare(XmlUtilities.GetValue<string>(xml, "MotionControl"), "Yes", StringComparison.OrdinalIgnoreCase) == 0;
                                axGroup.Units = string.Compare(XmlUtilities.GetValue<string>(xml, "Units"), "Yes", StringComparison.OrdinalIgnoreCase) == 0;
                                axGroup.Cascading = string.Compare(XmlUtilities.GetValue<string>(xml, "Cascading"), "Yes", StringComparison.OrdinalIgnoreCase) == 0;
                                axGroup.StringID = XmlUtilities.GetValue(xml, "StringID", -1);
                                axGroup.Comment = XmlUtilities.GetValue<string>(xml, "Comment");
                            }
                        }
                    }

                    // The group bounds are read again by fixed group name so TechnoID and GeoID
                    // are set even when those groups are absent, and then hold -1 bounds.
                    int axisIdMin = XmlUtilities.GetValue(motionXml, "./AxisMinID", -1);
                    int axisIdMax = XmlUtilities.GetValue(motionXml, "./AxisMaxID", -1);
                    int technoIdMin = XmlUtilities.GetValue(motionXml, "./Groups/Group[Name='MC-Tec']/MinID", -1);
                    int technoIdMax = XmlUtilities.GetValue(motionXml, "./Groups/Group[Name='MC-Tec']/MaxID", -1);
                    int geoIdMin = XmlUtilities.GetValue(motionXml, "./Groups/Group[Name='MC-Geo']/MinID", -1);
                    int geoIdMax = XmlUtilities.GetValue(motionXml, "./Groups/Group[Name='MC-Geo']/MaxID", -1);
                    AxisID = new ValueRange(axisIdMin, axisIdMax);
                    TechnoID = new ValueRange(technoIdMin, technoIdMax);
                    GeoID = new ValueRange(geoIdMin, geoIdMax);
                    // Offsets read -1 when the MC Register element lacks them.
                    OffsetTechnoID = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@offsetTec", -1);
                    OffsetGeoID = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@offsetGeo", -1);

                    Register = new RegisterInfo(motionXml);
                    string pattern = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@Pattern", "0");
                    // Without a pattern attribute the MC calculator gets "0".
                    _registerCalculator = new RegisterCalculatorMC(Register.Base, pattern);

                    Globals = new GlobalsInfo(motionXml);
                }

                internal void Validate()
                {
                }



                public bool IsSupported { get; private set; }

                public bool GeoSupported { get; private set; }

                public bool TechnoSupported { get; private set; }

                public bool GroupsSupported { get; private set; }

                public IEnumerable<AxisType> AxisTypes { get; private set; }

                public IEnumerable<AxisGroupType> AxisGroupTypes { get; private set; }

                public ValueRange AxisID { get; private set; }

                public ValueRange TechnoID { get; private set; }

                public ValueRange GeoID { get; private set; }

                public int OffsetTechnoID { get; private set; }

                public int OffsetGeoID { get; private set; }

                /// <summary>
                /// gets constant for computing the base register number
                /// </summary>
                public RegisterInfo Register { get; private set; }

                /// <summary>
                /// Each register attribute of the MC Register element reads uint.MaxValue when
                /// absent.
                /// </summary>
                public class RegisterInfo
                {
                    internal RegisterInfo(XmlNode motionXml)
                    {
                        Base = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@Base", uint.MaxValue);
                        Busy = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@Busy", uint.MaxValue);
                        Logger = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@Logger", uint.MaxValue);
                        Time = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@Time", uint.MaxValue);
                        Version = XmlUtilities.GetValue(motionXml, "./Register[@Type='MC']/@Version", uint.MaxValue);
                    }


                    public uint Base { get; private set; }
                    public uint Busy { get; private set; }
                    public uint Logger { get; private set; }
                    public uint Time { get; private set; }
                    public uint Version { get; private set; }
                }

                /// <summary>
                /// Passes object, function and parameter numbers straight to the MC calculator
                /// built from the base register and pattern.
                /// </summary>
                public uint GetRegister(int objNo, int fctNo, int paramNo)
                {
                    return _registerCalculator.GetRegisterNo(objNo, fctNo, paramNo);
                }

                public GlobalsInfo Globals { get; private set; }


                public class GlobalsInfo
                {
                    /// <summary>
                    /// Values are given in one unit and stored times 1000 as integers, read with
                    /// the invariant culture: "1,2.5" gives 1000 and 2500, and a default of 0.5
                    /// gives 500. Empty entries from the comma split are dropped, and a value that
                    /// does not parse throws, which drops the controller in the static constructor.
                    /// </summary>
                    internal GlobalsInfo(XmlNode motionXml)
                    {
                        string strSupported = XmlUtilities.GetValue(motionXml, "./Globals/Global/Cycletime/@Enabled", "No");
                        string strCycleTimes = XmlUtilities.GetValue(motionXml, "./Globals/Global/Cycletime/@Values", string.Empty);
                        double dDefaultCycleTime = XmlUtilities.GetValue(motionXml, "./Globals/Global/Cycletime/@Default", -1.0);
                        // Any negative default, including the -1.0 used when absent, is stored as
                        // -1.
                        DefaultCycleTime = (dDefaultCycleTime < 0L) ? -1 : Convert.ToInt32(dDefaultCycleTime * 1000);
                        // "Yes" in any case enables the cycle-time choice; a missing attribute
                        // counts as "No".
                        CycleTimeEnabled = string.Compare(strSupported, "Yes", StringComparison.InvariantCultureIgnoreCase) == 0;
                        SupportedCycleTimes = strCycleTimes
                            .Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries)
                            .Select(s => Convert.ToInt32(Convert.ToDouble(s, System.Globalization.CultureInfo.InvariantCulture) * 1000))
                            .ToList();

                        string multicastSupported = XmlUtilities.GetValue(motionXml, "./Globals/Global/Multicastnumber/@Visible", "No");
                        string multicastNumbers = XmlUtilities.GetValue(motionXml, "./Globals/Global/Multicastnumber/@Values", string.Empty);
                        DefaultMulticastNumber =
                            XmlUtilities.GetValue(motionXml, "./Globals/Global/Multicastnumber/@Default", -1);
                        MulticastNumberVisible = string.Compare(multicastSupported, "Yes",
                                                                StringComparison.InvariantCultureIgnoreCase) == 0;
                        // Multicast numbers are plain integers separated by commas; empty entries
                        // are skipped and non-numeric ones throw.
                        SupportedMulticastNumbers =
                            multicastNumbers.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).Select(
                                s => Convert.ToInt32(s)).ToList();
                    }

                    public int DefaultCycleTime { get; private set; }

                    public bool CycleTimeEnabled { get; private set; }

                    public IEnumerable<int> SupportedCycleTimes { get; private set; }

                    public int DefaultMulticastNumber { get; private set; }

                    public bool MulticastNumberVisible { get; private set; }

                    public IEnumerable<int> SupportedMulticastNumbers { get; private set; }
                }

            }
        }

        #endregion
    }
}
