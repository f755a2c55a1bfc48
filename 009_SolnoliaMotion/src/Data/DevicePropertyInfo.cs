/*
 * Builds and queries a static catalog of device and drive property descriptions loaded from two
 * XML files. The first read of Items loads both files under a lock. Each Property node becomes a
 * DevicePropertyDataItemInfo, or its drive-specific subclass for the drive file. The set and
 * property numbers and an optional rpc address are parsed from the item's ID and attributes. The
 * static helpers look items up and answer, per drive type, OS version and connection state,
 * whether a property is available or editable. DevicePropertyEnum exposes the loaded property
 * items as enum options and reads Items when its singleton is first created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using static Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Used only through its static members; the private constructor further down stops instances
    /// from being created.
    /// </summary>
    public class DevicePropertyInfo : ZenriLixDataItemInfos
    {
        /// <summary>
        /// Returned by GetRequiredMinVersion for every ID that has no minimum, so callers can
        /// compare against it without a null check.
        /// </summary>
        public static readonly Version Version_0_0_0_0 = new Version(0, 0, 0, 0);

        private static readonly Version Version_1_3_0_10 = new Version(1, 3, 0, 10);
        private static readonly Version Version_1_3_0_14 = new Version(1, 3, 0, 14);

        /// <summary>
        /// Parsed form of a property's "rpc" attribute: an entity, an optional index, a property
        /// group and a property id.
        /// </summary>
        public class RpcInfo
        {
            /// <summary>
            /// Every field starts at -1, so an empty or unparsable string yields an object whose
            /// IsValid is false.
            /// </summary>
            internal RpcInfo(string rpcInfo)
            {
                this.Entity = -1;
                this.Index = -1;
                this.PropertyGroup = -1;
                this.PropertyId = -1;

                // Parse failures and the ArgumentException for a wrong part count both end in the
                // empty catch. Fields already assigned keep their values: "1.x.2" sets Entity to
                // 1, then int.Parse("x") throws, leaving Index, PropertyGroup and PropertyId at
                // -1.
                try
                {
                    if (!string.IsNullOrEmpty(rpcInfo))
                    {
                        // '#' and '.' both separate, and empty pieces are dropped: "3.1.5" gives
                        // three parts (Entity 3, Index -1, Group 1, Id 5), and "3#2.1.5" gives
                        // four (Entity 3, Index 2, Group 1, Id 5).
                        string[] parts = rpcInfo.Split(new char[] { '#', '.' }, StringSplitOptions.RemoveEmptyEntries);
                        switch (parts.Length)
                        {
                            case 3:
                                this.Entity = int.Parse(parts[0]);
                                this.Index = -1;
                                this.PropertyGroup = int.Parse(parts[1]);
                                this.PropertyId = int.Parse(parts[2]);
                                break;

                            case 4:
                                this.Entity = int.Parse(parts[0]);
                                this.Index = int.Parse(parts[1]);
                                this.PropertyGroup = int.Parse(parts[2]);
                                this.PropertyId = int.Parse(parts[3]);
                                break;

                            default:
                                throw new ArgumentException("Illegal value for rpc info: " + rpcInfo);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            public int Entity
            {
                get;
                private set;
            }

            public int Index
            {
                get;
                private set;
            }

            public int PropertyGroup
            {
                get;
                private set;
            }

            public int PropertyId
            {
                get;
                private set;
            }

            /// <summary>
            /// Group must be at least 1 and Id at least 0. Entity and Index are not checked, so the
            /// three-part form with Index -1 is still valid.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    return this.PropertyGroup > 0 && this.PropertyId >= 0;
                }
            }
        }

        /// <summary>
        /// Property item whose numeric ID is split into a property set and a property number;
        /// everything else comes from the JetDataItemInfo base.
        /// </summary>
        private class DevicePropertyDataItemInfo : JetDataItemInfo
        {
            private const string ID_PREFIX = "DM";

            private readonly int _id;

            public DevicePropertyDataItemInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr, motionEnums)
            {
                // The ID is taken from the base class after the XML has been read. "DM041116"
                // loses "DM" and gives 41116; "DM040801X01" becomes "040801X01", splits on 'X' to
                // "040801" and "01", and only the first piece, 40801, is kept.
                string[] nameParts = this.ID.Substring(ID_PREFIX.Length).Split(new char[] { '.', 'X' }, StringSplitOptions.RemoveEmptyEntries);
                this._id = int.Parse(nameParts[0]);

                // A missing "@rpc" attribute yields an empty string, and that in turn yields an
                // RpcInfo that is not valid.
                string rpcInfo = XmlUtilities.GetValue(xmlNode, "@rpc", string.Empty);
                RpcInfo = new RpcInfo(rpcInfo);
            }

            /// <summary>
            /// The digits above the last four: 41116 / 10000 = 4.
            /// </summary>
            public int PropertySet
            {
                get
                {
                    return this._id / 10000;
                }
            }

            /// <summary>
            /// The last four digits: 41116 % 10000 = 1116. Different sets can therefore share a
            /// PropertyID.
            /// </summary>
            public int PropertyID
            {
                get
                {
                    return this._id % 10000;
                }
            }

            public RpcInfo RpcInfo { get; private set; }
        }

        /// <summary>
        /// Adds per-drive value ranges read from the property's "Values/Value" children, keyed by
        /// each child's "drive" attribute.
        /// </summary>
        private class DrivePropertyDataItemInfo : DevicePropertyDataItemInfo
        {
            private readonly IDictionary<string, IValueInfo> _valueInfoMap = new Dictionary<string, IValueInfo>();

            public DrivePropertyDataItemInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr)
            {
                XmlNodeList valueNodes = xmlNode.SelectNodes("Values/Value");
                if (valueNodes != null)
                {
                    foreach (XmlElement valueNode in valueNodes)
                    {
                        // Each Value element must have a "drive" attribute. Because of
                        // Dictionary.Add, two Values with the same drive name make the constructor
                        // throw, which aborts the whole catalog load.
                        string driveName = valueNode.Attributes["drive"].InnerText;
                        ValueInfo valueInfo = new ValueInfo(valueNode, motionEnums, Type);

                        _valueInfoMap.Add(driveName, valueInfo);
                    }
                }
            }

            /// <summary>
            /// Looks up the exact drive type name first, then the drive family as text, and falls
            /// back to the property's general ValueInfo when neither key was given in the XML.
            /// </summary>
            public IValueInfo GetValueInfo(DriveType driveType)
            {
                IValueInfo valueInfo = this.ValueInfo;

                if (this._valueInfoMap.ContainsKey(driveType.Name))
                    valueInfo = this._valueInfoMap[driveType.Name];
                else if (this._valueInfoMap.ContainsKey(driveType.DriveFamily.ToString()))
                    valueInfo = this._valueInfoMap[driveType.DriveFamily.ToString()];

                return valueInfo;
            }
        }
        /// <summary>
        /// Each name is passed to XmlUtilities.GetStream together with a default resource path made
        /// from this class's namespace and the same name.
        /// </summary>
        private const string XML_FILENAME_DEVMGR = "DevicePropertyInfo.xml";
        private const string XML_FILENAME_DRIVE = "DrivePropertyInfo.xml";

        //-----------------------------------------------
        // device manager property ids
        //-----------------------------------------------
        public const string DM_MOTOR_TYPE = "DM041116";
        public const string VIRT_DP_MOTOR_NAME = "VIRT.DP.MotorName";
        public const string VIRT_DP_ENCODER2_INFO = "VIRT.DP.Encoder2Info";

        public const string VIRT_DP_MAX_NO_MOTOR_REVS = "VIRT.DP.MaxNoOfPresMotorRevs";

        public const string VIRT_CMDPARAM_SPEED_LIMIT = "VIRT.DevMgr.CmdParam.SpeedLimit";
        public const string VIRT_CMDPARAM_TORQUE_LIMIT = "VIRT.DevMgr.CmdParam.TorqueLimit";
        public const string VIRT_CMDPARAM_STIFFNESS = "VIRT.DevMgr.CmdParam.Stiffness";

        public const string DM_VERSION = "DM000101";
        public const string DM000101 = "DM000101";
        public const string DM000102 = "DM000102";
        public const string DM000103 = "DM000103";
        public const string DM000104 = "DM000104";
        public const string DM000199 = "DM000199";
        public const string DM040303 = "DM040303";
        public const string DM060101 = "DM060101";
        public const string DM060102 = "DM060102";
        public const string DM060103 = "DM060103";
        public const string DM060104 = "DM060104";
        public const string DM060105 = "DM060105";
        public const string DM060199 = "DM060199";

        // The IDs as the setup data models (Setup/Model) name them.
        public const string IdDM000101 = "DM000101";
        public const string IdDM000199 = "DM000199";
        public const string IdDM030102 = "DM030102";
        public const string IdDM040107 = "DM040107";
        public const string IdDM040111 = "DM040111";
        public const string IdDM040301 = "DM040301";
        public const string IdDM040501 = "DM040501";
        public const string IdDM040601 = "DM040601";
        public const string IdDM040801X01 = "DM040801X01";
        public const string IdDM040801X02 = "DM040801X02";
        public const string IdDM041101 = "DM041101";
        public const string IdDM041102 = "DM041102";
        public const string IdDM041103 = "DM041103";
        public const string IdDM041104 = "DM041104";
        public const string IdDM041105 = "DM041105";
        public const string IdDM041106 = "DM041106";
        public const string IdDM041107 = "DM041107";
        public const string IdDM041108 = "DM041108";
        public const string IdDM041109 = "DM041109";
        public const string IdDM041110 = "DM041110";
        public const string IdDM041115 = "DM041115";
        public const string IdDM041116 = "DM041116";
        public const string IdDM041117 = "DM041117";
        public const string IdDM041118 = "DM041118";
        public const string IdDM041119 = "DM041119";
        public const string IdDM060101 = "DM060101";
        public const string IdDM060199 = "DM060199";
        public const string IdVirtConfigAxisDriveType = "VIRT.Config.Axis.DriveType";
        public const string IdVirtConfigAxisOSVersion = "VIRT.Config.Axis.OSVersion";
        public const string IdVIRTConfigAxisEncoder2AsExternalAxis = "VIRT.Config.Axis.Encoder2AsExternalAxis";

        //-----------------------------------------------
        //-----------------------------------------------
        private static volatile IEnumerable<IJetDataItemInfo> _items;

        public static IEnumerable<IJetEnumOption> GetEnumOptions(int parameterSet)
        {
            // The set number is zero-padded to two digits, so set 4 gives prefix "DM04" and
            // matches options such as "DM041116".
            string prefix = string.Format("DM{0:00}", parameterSet);
            return DevicePropertyEnum.Instance.Options.Where(o => o.ID.StartsWith(prefix)).ToList();
        }

        /// <summary>
        /// Answers by encoder id only: true for ids 2 and 6.
        /// </summary>
        internal static bool IsHiperfaceEncoder(int encoderId)
        {
            return encoderId == 2 || encoderId == 6;
        }

        internal static bool IsTamagawaEncoder(int encoderId)
        {
            return encoderId == 9;
        }

        /// <summary>
        /// True for ids 2, 3, 6 and 9; false for all others, including negative ids.
        /// </summary>
        internal static bool IsAbsoluteEncoder(int encoderId)
        {
            return encoderId == 2 || encoderId == 3 || encoderId == 6 || encoderId == 9;
        }

        /// <summary>
        /// True for ids 0, 2, 3, 6 and 9. Ids outside 0 to 9 reach the default case and count as
        /// writable.
        /// </summary>
        internal static bool IsEncoderResolutionReadonly(int encoderId)
        {
            switch (encoderId)
            {
                case 0:
                    return true;
                case 1:
                    return false;
                case 2:
                    return true;
                case 3:
                    return true;
                case 4:
                    return false;
                case 5:
                    return false;
                case 6:
                    return true;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any ID not listed, including unknown or null IDs, gets 0.0.0.0. DM_MOTOR_TYPE here is
        /// the same text as "DM041116".
        /// </summary>
        public static Version GetRequiredMinVersion(string jetId)
        {
            switch (jetId)
            {
                case "DM040111":
                case DM_MOTOR_TYPE:
                case "DM041117":
                case "DM041118":
                    return Version_1_3_0_10;

                case "DM041119":
                    return Version_1_3_0_14;
            }

            return Version_0_0_0_0;
        }

        /// <summary>
        /// Loaded lazily on first access and then shared. Loading both XML files happens at most
        /// once per process, unless it throws, in which case the next access tries again.
        /// </summary>
        public static IEnumerable<IJetDataItemInfo> Items
        {
            get
            {
                // Double-checked locking: the outer test avoids the lock once loading is done, and
                // the inner test stops a second thread that waited on the lock from loading again.
                // _items is volatile, so a thread that sees it non-null also sees the finished
                // list.
                if (_items == null)
                {
                    lock (typeof(DevicePropertyInfo))
                    {
                        if (_items == null)
                        {
                            List<IJetDataItemInfo> devItems = LoadDevicePropertyInfo();
                            List<IJetDataItemInfo> driveItems = LoadDrivePropertyInfo();

                            // Union drops any drive item that compares equal to a device item,
                            // keeping the device one. The read-only wrapper stops callers from
                            // changing the shared list.
                            _items = devItems.Union(driveItems).ToList().AsReadOnly();
                        }
                    }
                }

                return _items;
            }
        }

        public static IJetDataItemInfo GetItem(string id)
        {
            // String comparison through object.Equals is ordinal and case-sensitive.
            List<IJetDataItemInfo> filteredItems = Items.Where(i => Equals(i.ID, id)).ToList();

            // Returns null both when the ID is absent and when it appears more than once, so
            // duplicates in the XML make an ID unreachable here while Exists still reports true.
            return filteredItems.Count() != 1 ? null : filteredItems.ElementAt(0);
        }
        public static bool Exists(string id)
        {
            // Null or empty IDs are rejected before the catalog is touched, so checking them does
            // not trigger the XML load.
            return !string.IsNullOrEmpty(id) && Items.Any(i => Equals(i.ID, id));
        }

        /// <summary>
        /// Returns -1 for items that are not property items, such as the virtual items added during
        /// loading, or for null.
        /// </summary>
        public static int GetPropertySet(IJetDataItemInfo itemInfo)
        {
            DevicePropertyDataItemInfo propertyInfo = itemInfo as DevicePropertyDataItemInfo;
            if (propertyInfo != null)
            {
                return propertyInfo.PropertySet;
            }

            return -1;
        }

        public static int GetPropertyID(IJetDataItemInfo itemInfo)
        {
            DevicePropertyDataItemInfo propertyInfo = itemInfo as DevicePropertyDataItemInfo;
            if (propertyInfo != null)
            {
                return propertyInfo.PropertyID;
            }

            return -1;
        }

        /// <summary>
        /// Null for non-property items; property items always carry an RpcInfo object, which may be
        /// invalid.
        /// </summary>
        public static RpcInfo GetRpcInfo(IJetDataItemInfo itemInfo)
        {
            DevicePropertyDataItemInfo propertyInfo = itemInfo as DevicePropertyDataItemInfo;
            if (propertyInfo != null)
            {
                return propertyInfo.RpcInfo;
            }

            return null;
        }

        /// <summary>
        /// Drive-specific ranges are used only while the SpecialOptions flag is set; otherwise, or
        /// for items without drive data, the item's own ValueInfo is returned.
        /// </summary>
        public static IValueInfo GetValueInfo(IJetDataItemInfo itemInfo, DriveType driveType)
        {
            if (SpecialOptions.Motion.Eval.DriveSpecificLimits)
            {
                DrivePropertyDataItemInfo driveInfo = itemInfo as DrivePropertyDataItemInfo;
                // A derived item is unwrapped one level through BaseItem, so an expanded copy of a
                // drive property still gets the per-drive ranges of its base.
                if (driveInfo == null && itemInfo is IJetDerivedDataItemInfo)
                {
                    driveInfo = ((IJetDerivedDataItemInfo)itemInfo).BaseItem as DrivePropertyDataItemInfo;
                }

                if (driveInfo != null)
                {
                    return driveInfo.GetValueInfo(driveType);
                }
            }

            return itemInfo.ValueInfo;
        }

        private DevicePropertyInfo()
        {
        }

        /// <summary>
        /// Item name that prefers a localized resource string looked up by the item ID and falls
        /// back to the text of the XML name node.
        /// </summary>
        protected class DevicePropertyNameInfo : NameInfo
        {
            private readonly string _id;
            private readonly string _defaultName;

            public DevicePropertyNameInfo(string ID, XmlNode nameNode, IJetResourceManager resourceManager)
                : base(nameNode, resourceManager)
            {
                this._id = ID;
                this._defaultName = XmlUtilities.GetValue<string>(nameNode, ".");
            }

            public override string Name
            {
                get
                {
                    // Looked up on every read, so a change of current language shows without
                    // reloading the catalog.
                    string textInCurrentLanguage = ResourceManager.GetString(this._id);
                    if (!string.IsNullOrEmpty(textInCurrentLanguage))
                    {
                        return textInCurrentLanguage;
                    }
                    else
                    {
                        return this._defaultName;
                    }
                }
            }
        }

        /// <summary>
        /// Load order: read the XML without comments, merge its enum definitions, build one
        /// property item per Property node, append the virtual items, then expand the list.
        /// </summary>
        private static List<IJetDataItemInfo> LoadDevicePropertyInfo()
        {
            IJetResourceManager resourceManager = MotionResources.GetResourceManager(typeof(DevicePropertyInfo));

            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            string defaultResourcePath = typeof(DevicePropertyInfo).Namespace + "." + XML_FILENAME_DEVMGR;

            List<JetDataItemInfo> items = new List<JetDataItemInfo>();

            XmlDocument doc = new XmlDocument();
            // The stream is closed as soon as the document is parsed; everything after this works
            // on the in-memory XmlDocument.
            using (var stream = XmlUtilities.GetStream(XML_FILENAME_DEVMGR, thisAssembly, defaultResourcePath))
            {
                XmlUtilities.LoadXmlWithoutComments(doc, stream);
            }

            ZenriLixEnums.MergeEnums(doc, resourceManager);

            // "//Property" matches Property elements at any depth, so nesting in the file does not
            // matter.
            XmlNodeList devPropNodes = doc.SelectNodes("//Property");
            if (devPropNodes != null)
            {
                foreach (XmlNode devPropNode in devPropNodes)
                {
                    DevicePropertyDataItemInfo devPropInfo = new DevicePropertyDataItemInfo(devPropNode, resourceManager);
                    items.Add(devPropInfo);
                }
            }

            // The virtual items come after the real properties, so they follow them in Items as
            // well.
            items.AddRange(JetDataItemInfos.GetVirtualDataItems(doc, motionEnums, resourceManager));

            return JetDataItemInfos.ExpandDataItemList(items);
        }

        /// <summary>
        /// Same steps as LoadDevicePropertyInfo on the drive file, except that each Property node
        /// becomes a DrivePropertyDataItemInfo carrying per-drive values.
        /// </summary>
        private static List<IJetDataItemInfo> LoadDrivePropertyInfo()
        {
            IJetResourceManager resourceManager = MotionResources.GetResourceManager(typeof(DevicePropertyInfo));

            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            string defaultResourcePath = typeof(DevicePropertyInfo).Namespace + "." + XML_FILENAME_DRIVE;

            List<JetDataItemInfo> items = new List<JetDataItemInfo>();

            XmlDocument doc = new XmlDocument();
            using (var stream = XmlUtilities.GetStream(XML_FILENAME_DRIVE, thisAssembly, defaultResourcePath))
            {
                XmlUtilities.LoadXmlWithoutComments(doc, stream);
            }

            ZenriLixEnums.MergeEnums(doc, resourceManager);

            XmlNodeList devPropNodes = doc.SelectNodes("//Property");
            if (devPropNodes != null)
            {
                foreach (XmlNode devPropNode in devPropNodes)
                {
                    DrivePropertyDataItemInfo devPropInfo = new DrivePropertyDataItemInfo(devPropNode, resourceManager);
                    items.Add(devPropInfo);
                }
            }

            items.AddRange(JetDataItemInfos.GetVirtualDataItems(doc, motionEnums, resourceManager));

            return JetDataItemInfos.ExpandDataItemList(items);
        }

        //-----------------------------------------------
        //-----------------------------------------------
        #region Availablility

        private static readonly Version DM_V1_03_0_10 = new Version(1, 3, 0, 10);

        /// <summary>
        /// Per-property availability test. None of the tests assigned in this region reads
        /// osVersion; they decide by drive type alone.
        /// </summary>
        private delegate bool FctIsAvailable(DriveType driveType, Version osVersion);

        private static readonly FctIsAvailable IsNotANG = delegate(DriveType driveType, Version osVersion)
        {
            return !Equals(driveType.Name, "ANG");
        };
        private static readonly FctIsAvailable IsNotJM10xx = delegate(DriveType driveType, Version osVersion)
        {
            return !driveType.IsJetMove10xx;
        };
        private static readonly FctIsAvailable IsJM3xxx = delegate(DriveType driveType, Version osVersion)
        {
            return driveType.IsJetMove3xxx;
        };
        private static readonly FctIsAvailable IsJM3xxxOrJM10xx = delegate(DriveType driveType, Version osVersion)
        {
            return driveType.IsJetMove3xxx || driveType.IsJetMove10xx;
        };
        private static readonly FctIsAvailable IsMotorI2tOpModeAvailable = delegate(DriveType driveType, Version osVersion)
        {
            return driveType.IsJetMove3xxx || driveType.IsJetMove10xx || driveType.IsJetMoveX15xxx;
        };
        private static readonly FctIsAvailable IsNotJM15xxx = delegate(DriveType driveType, Version osVersion)
        {
            return !driveType.IsJetMoveX15xxx;
        };
        private static readonly FctIsAvailable IsPwmFreqRedAvailable = delegate(DriveType driveType, Version osVersion)
        {
            return !Equals(driveType.Name, "ANG") && !driveType.IsJetMoveX15xxx;
        };

        /// <summary>
        /// Maps a property ID to the extra test it must pass. IDs not in the map are available on
        /// every drive that passes the EtherCAT check.
        /// </summary>
        private static readonly Dictionary<string, FctIsAvailable> availableMapJM1xxx = new Dictionary<string, FctIsAvailable>();

        private static void InitAvailableMap()
        {
            availableMapJM1xxx.Add("DM040106", IsNotANG);
            availableMapJM1xxx.Add("DM040108", IsPwmFreqRedAvailable);
            availableMapJM1xxx.Add("DM040110", IsPwmFreqRedAvailable);
            availableMapJM1xxx.Add("DM040111", IsJM3xxx);
            availableMapJM1xxx.Add("DM040307", IsJM3xxx);
            availableMapJM1xxx.Add("DM040506", IsNotJM15xxx);
            availableMapJM1xxx.Add("DM040511", IsNotANG);
            availableMapJM1xxx.Add("DM040902", IsNotANG);
            availableMapJM1xxx.Add("DM041004", IsNotANG);
            availableMapJM1xxx.Add("DM041117", IsMotorI2tOpModeAvailable);
            availableMapJM1xxx.Add("DM041118", IsJM3xxxOrJM10xx);
            availableMapJM1xxx.Add("DM041119", IsJM3xxx);
        }

        public static bool IsAvailable(string jetID, DriveType driveType, Version osVersion)
        {
            // Unknown IDs are reported as unavailable. Because Exists reads Items, the first call
            // loads the catalog.
            if (driveType == null || osVersion == null || !Exists(jetID))
            {
                return false;
            }

            // The EtherCAT flag is checked first and the map can only narrow it. For example,
            // "DM040111" is true only on an EtherCAT drive that is also a JM3xxx.
            bool isAvailable = driveType.IsEthetCAT;
            if (isAvailable && availableMapJM1xxx.ContainsKey(jetID))
            {
                isAvailable = availableMapJM1xxx[jetID](driveType, osVersion);
            }

            return isAvailable;
        }

        public static IEnumerable<IJetEnumOption> GetSupportedWarnings(IAxis axis, Version osVersion)
        {
            // Keeps each WarningTypes option whose Value passes IsWarningSupported for the given
            // axis.
            return ZenriLixEnums.Get().GetEnumItem("WarningTypes").Options.Where(option => IsWarningSupported(axis, option.Value)).ToList();
        }

        public static bool IsWarningSupported(IAxis axis, int warning)
        {
            return false;
        }

        #endregion Availablility

        //-----------------------------------------------
        //-----------------------------------------------
        #region Editable

        private delegate bool FctCanEdit(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState);
        /// <summary>
        /// Makes the listed IDs non-editable no matter what state the connection or the drive is
        /// in.
        /// </summary>
        private static readonly FctCanEdit Never = delegate(IJetDataItemInfo info, JetConnectionState conn, MotionOperatingStates opState) { return false; };

        private static readonly FctCanEdit OfflineOrDisabled = delegate(IJetDataItemInfo info, JetConnectionState conn, MotionOperatingStates opState) { return conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled; };
        /// <summary>
        /// Same as OfflineOrDisabled, but also allows editing while the drive is disabled because
        /// of an error.
        /// </summary>
        private static readonly FctCanEdit OfflineOrDisabledExt = delegate(IJetDataItemInfo info, JetConnectionState conn, MotionOperatingStates opState) { return conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled || opState == MotionOperatingStates.DisabledError; };

        /// <summary>
        /// Overrides for IDs that are writable in the XML. IsEditable consults it only after the
        /// read-only check has passed.
        /// </summary>
        private static readonly Dictionary<string, FctCanEdit> editableMap = new Dictionary<string, FctCanEdit>();

        private static void InitEditableMap()
        {
            editableMap.Add(DM_MOTOR_TYPE, OfflineOrDisabled);
            editableMap.Add("DM030013", Never);
            editableMap.Add("DM030017", Never);
            editableMap.Add("DM030021", Never);
            editableMap.Add("DM041001", OfflineOrDisabledExt);
        }

        public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            // A read-only item stays non-editable; the map can only narrow editability, never
            // grant it.
            bool isEditable = !itemInfo.IsReadOnly;
            if (isEditable && editableMap.ContainsKey(itemInfo.ID))
            {
                isEditable = editableMap[itemInfo.ID](itemInfo, connectionState, operatingState);
            }

            return isEditable;
        }

        #endregion Editable

        /// <summary>
        /// In C#, static field initializers run before this body, so the delegates and both
        /// dictionaries already exist when the Init methods fill the maps. Calling Init twice would
        /// throw on the duplicate keys.
        /// </summary>
        static DevicePropertyInfo()
        {
            InitAvailableMap();
            InitEditableMap();
        }

        /// <summary>
        /// Singleton enum whose options are the loaded property items, with each option's Value set
        /// to the item's four-digit PropertyID.
        /// </summary>
        private class DevicePropertyEnum : IJetEnumItem
        {
            private class Option : IJetEnumOption
            {
                private readonly string displayName;

                public Option(DevicePropertyDataItemInfo info)
                {
                    this.ID = info.ID;
                    this.Name = info.Name;
                    // Only the four-digit PropertyID is used, not the set number, so options from
                    // different sets can share a Value.
                    this.Value = info.PropertyID;

                    // For an item named "Type!" with PropertyID 1116, this gives "<Group>.Type -
                    // <Type> (= 1116)". The '!' is removed from the display text only; Name keeps
                    // it.
                    this.displayName = string.Format("{0}.{1} - {2} (= {3})",
                        info.Group, info.Name.Replace("!", string.Empty).Trim(), info.Type, this.Value);
                }

                #region IJetEnumOption Members

                public string ID
                {
                    get;
                    private set;
                }

                public string Name
                {
                    get;
                    private set;
                }

                public int Value
                {
                    get;
                    private set;
                }

                #endregion


                public override string ToString()
                {
                    return this.displayName;
                }
            }

            #region IJetEnumItem Members

            public string ID
            {
                get
                {
                    return "DevicePropertyEnum";
                }
            }

            public string Name
            {
                get
                {
                    return this.ID;
                }
            }

            /// <summary>
            /// Built on first use of DevicePropertyEnum, and its constructor reads Items. Touching
            /// Instance therefore loads both XML files if they are not loaded yet.
            /// </summary>
            public static readonly IJetEnumItem Instance = new DevicePropertyEnum();

            public IEnumerable<IJetEnumOption> Options
            {
                get;
                private set;
            }

            /// <summary>
            /// Finds the option by its ID text; returns null when no option has it.
            /// </summary>
            public IJetEnumOption GetOption(string id)
            {
                return Options.FirstOrDefault(e => e.ID == id);
            }

            /// <summary>
            /// FirstOrDefault returns the first option with the value. Property numbers repeat across
            /// sets, since the value is only the four-digit remainder, so the first loaded match is
            /// returned when more than one set is loaded.
            /// </summary>
            public IJetEnumOption GetOption(int value)
            {
                return Options.FirstOrDefault(e => e.Value == value);
            }

            #endregion

            private DevicePropertyEnum()
            {
                // OfType keeps device and drive property items and drops the virtual ones. The
                // list is built once, so Options does not change after the singleton is created.
                Options = Items.OfType<DevicePropertyDataItemInfo>().Select(i => new Option(i)).ToList().AsReadOnly();
            }
        }
    }
}
