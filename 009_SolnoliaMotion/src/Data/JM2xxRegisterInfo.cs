/*
 * Describes drive registers and virtual data items, and answers per-ID questions about them:
 * lookup, availability on a drive type and OS version, editability in a connection and operating
 * state, register addresses and display text. The item list is built lazily, and only once, from
 * an embedded XML resource. Register nodes become DriveRegisterInfo entries that parse their
 * number from the ID, and virtual items are appended before the list is expanded. Three
 * dictionaries, filled by the static constructor before any member can run, hold per-ID overrides
 * on top of the defaults each query computes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;

using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using static Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;
using Solnolia.Motion.Setup.Model.DataItems;
using DriveType = Solnolia.Common.Hardware.DriveType;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Register information for virtual device
    /// </summary>
    public class JM2xxRegisterInfo : ZenriLixDataItemInfos
    {
        #region Files

        private const string XML_FILENAME = "JM2xxRegisterInfo.xml";

        #endregion Files

        #region Constructors

        /// <summary>
        /// Runs once before first use of the type, after the static field initializers, so the
        /// version constants and predicate presets already exist. Each Init method uses
        /// Dictionary.Add, so a duplicate key throws here and the whole type fails to initialize
        /// with a TypeInitializationException.
        /// </summary>
        static JM2xxRegisterInfo()
        {
            InitAvailableMap();
            InitEditableMap();
            InitLastCalcMap();
        }

        /// <summary>
        /// Private and empty, so no instances are created; every member of the class is static.
        /// </summary>
        private JM2xxRegisterInfo()
        {
        }

        #endregion Constructors

        /// <summary>
        /// The register and virtual item IDs the JM2xx setup data model names (DRnnn_m is "DRnnn.m").
        /// </summary>
        public static class DataItemId
        {
            public const string DR100 = "DR100";
            public const string DR100_BIT_0 = "DR100.0";
            public const string DR100_BIT_1 = "DR100.1";
            public const string DR100_BIT_11 = "DR100.11";
            public const string DR100_BIT_18 = "DR100.18";
            public const string DR100_BIT_19 = "DR100.19";
            public const string DR100_BIT_20 = "DR100.20";
            public const string DR100_BIT_9 = "DR100.9";
            public const string DR101 = "DR101";
            public const string DR115 = "DR115";
            public const string DR118 = "DR118";
            public const string DR127 = "DR127";
            public const string DR132 = "DR132";
            public const string DR161 = "DR161";
            public const string DR165 = "DR165";
            public const string DR177 = "DR177";
            public const string DR180 = "DR180";
            public const string DR182 = "DR182";
            public const string DR183 = "DR183";
            public const string DR184 = "DR184";
            public const string DR193 = "DR193";
            public const string DR194 = "DR194";
            public const string DR195 = "DR195";
            public const string DR196 = "DR196";
            public const string DR199 = "DR199";
            public const string DR501 = "DR501";
            public const string DR502 = "DR502";
            public const string DR540_5 = "DR540.5";
            public const string DR545 = "DR545";
            public const string DR572 = "DR572";
            public const string DR577 = "DR577";
            public const string DR579 = "DR579";
            public const string DR610 = "DR610";
            public const string DR615 = "DR615";
            public const string DR618 = "DR618";
            public const string DR619 = "DR619";
            public const string DR628 = "DR628";
            public const string DR997 = "DR997";
            public const string DR999 = "DR999";
            public const string VIRT_Config_Axis_DriveType = "VIRT.Config.Axis.DriveType";
            public const string VIRT_Config_Axis_Mechanism = "VIRT.Config.Axis.Mechanism";
            public const string VIRT_Config_Axis_ModuloType = "VIRT.Config.Axis.ModuloType";
            public const string VIRT_Config_Axis_OSVersion = "VIRT.Config.Axis.OSVersion";
            public const string VIRT_Config_Unit_Acceleration = "VIRT.Config.Unit.Acceleration";
            public const string VIRT_Config_Unit_Position = "VIRT.Config.Unit.Position";
            public const string VIRT_Drive_NominalCurrent = "VIRT.Drive.NominalCurrent";
            public const string VIRT_Drive_OEMVersion = "VIRT.Drive.OEMVersion";
            public const string VIRT_Drive_OSVersionInstalled = "VIRT.Drive.OSVersionInstalled";
            public const string VIRT_Drive_OverloadFactor = "VIRT.Drive.OverloadFactor";
            public const string VIRT_JMAxis_MotorRatedTorque = "VIRT.JMAxis.MotorRatedTorque";
            public const string VIRT_JMAxis_TravelRange = "VIRT.JMAxis.TravelRange";
            public const string VIRT_LastCalc_CurrentControllerKp = "VIRT.LastCalc.CurrentControllerKp";
            public const string VIRT_LastCalc_CurrentControllerTn = "VIRT.LastCalc.CurrentControllerTn";
            public const string VIRT_LastCalc_CurrentLimitation = "VIRT.LastCalc.CurrentLimitation";
            public const string VIRT_LastCalc_MaximumMotorSpeed = "VIRT.LastCalc.MaximumMotorSpeed";
            public const string VIRT_LastCalc_MotorType = "VIRT.LastCalc.MotorType";
            public const string VIRT_LastCalc_NominalCurrent = "VIRT.LastCalc.NominalCurrent";
            public const string VIRT_LastCalc_OverloadFactor = "VIRT.LastCalc.OverloadFactor";
            public const string VIRT_LastCalc_SpeedControllerKp = "VIRT.LastCalc.SpeedControllerKp";
        }

        #region Public Fields

        /// <summary>
        /// IDs of virtual items used as keys in editableMap and as values in lastCalcMap. Several
        /// repeat a string also held in DataItemId (for example DRIVE_OEM_VERSION and
        /// DataItemId.VIRT_Drive_OEMVersion), so either constant matches the same item.
        /// </summary>
        public const string SETUP_MOVEPTP_STEP = "VIRT.Setup.MovePtpStep";
        public const string DRIVE_OS_VERSION_INSTALLED = "VIRT.Drive.OSVersionInstalled";
        public const string DRIVE_OEM_VERSION = "VIRT.Drive.OEMVersion";
        public const string DRIVE_NOMINAL_DC_LINK_VOLTAGE = "VIRT.Drive.NominalDCLinkVoltage";
        public const string DRIVE_NOMINALCURRENT = "VIRT.Drive.NominalCurrent";
        public const string DRIVE_OVERLOADFACTOR = "VIRT.Drive.OverloadFactor";
        public const string DRIVE_MAX_NO_MOTOR_REVS = "VIRT.Drive.MaxNoOfPresMotorRevs";
        public const string JMAXIS_AXIS_ERROR = "VIRT.JMAxis.AxisError";
        public const string JMAXIS_AXIS_TRAVELRANGE = "VIRT.JMAxis.TravelRange";
        public const string JMAXIS_AXIS_OVERLOADFACTORSPEED = "VIRT.JMAxis.OverloadFactorSpeed";
        public const string JMAXIS_AXIS_REQUIREDMOTORSPEED = "VIRT.JMAxis.RequiredMotorSpeed";
        public const string JMAXIS_AXIS_MOTORRATEDTORQUE = "VIRT.JMAxis.MotorRatedTorque";
        public const string JMAXIS_AXIS_MOTORMAXTORQUE = "VIRT.JMAxis.MotorMaxTorque";
        public const string JMAXIS_AXIS_REQUIREDMOTORTORQUE = "VIRT.JMAxis.RequiredMotorTorque";
        public const string JMAXIS_AXIS_REQUIREDMOTORREVS = "VIRT.JMAxis.RequiredNoOfMotorRevolutions";
        public const string JMAXIS_AXIS_ISRUNNING = "VIRT.JMAxis.IsRunning";
        public const string JMAXIS_AXIS_REFERENCERUNSTARTED = "VIRT.JMAxis.ReferenceRunStarted";
        public const string JMAXIS_OPERATINGSTATE = "VIRT.Axis.OperatingState";
        public const string DRIVE_LASTCALC_MOTORTYPE = "VIRT.LastCalc.MotorType";
        public const string DRIVE_LASTCALC_MAXMOTORSPEED = "VIRT.LastCalc.MaximumMotorSpeed";
        public const string DRIVE_LASTCALC_MOMENTOFINERTIA = "VIRT.LastCalc.MomentOfInertia";
        public const string DRIVE_LASTCALC_THERMALTIMECONST = "VIRT.LastCalc.ThermalTimeConstant";
        public const string DRIVE_LASTCALC_NOMINALCURRENT = "VIRT.LastCalc.NominalCurrent";
        public const string DRIVE_LASTCALC_OVERLOADFACTOR = "VIRT.LastCalc.OverloadFactor";
        public const string DRIVE_LASTCALC_CURRLIMIT = "VIRT.LastCalc.CurrentLimitation";
        public const string DRIVE_LASTCALC_CURRCTRLKP = "VIRT.LastCalc.CurrentControllerKp";
        public const string DRIVE_LASTCALC_CURRCTRLTN = "VIRT.LastCalc.CurrentControllerTn";
        public const string DRIVE_LASTCALC_SPEEDCTRLKP = "VIRT.LastCalc.SpeedControllerKp";

        #endregion Public Fields

        #region Class Members

        /// <summary>
        /// Written once under the lock in Items and read without it. Volatile makes the fully built
        /// list visible to other threads once the reference is set.
        /// </summary>
        private static volatile IEnumerable<IJetDataItemInfo> _items;
        /// <summary>
        /// Compared with Version.CompareTo, which goes component by component numerically, so 2.3
        /// is lower than 2.10 and 2.11.
        /// </summary>
        private static readonly Version V2_03 = new Version(2, 3);
        private static readonly Version V2_06 = new Version(2, 6);
        private static readonly Version V2_10 = new Version(2, 10);
        private static readonly Version V2_11 = new Version(2, 11);
        private static readonly Version V2_12 = new Version(2, 12);

        #endregion Class Members

        #region Properties

        /// <summary>
        /// Returns read only list of sorted data item infos
        /// </summary>
        public static IEnumerable<IJetDataItemInfo> Items
        {
            get
            {
                // Double-checked locking: the outer test skips the lock after the first load, and
                // the inner test stops a second thread that waited on the lock from loading the
                // XML again.
                if (_items == null)
                    lock (typeof(JM2xxRegisterInfo))
                    {
                        if (_items == null)
                            _items = LoadDriveRegisterInfo().AsReadOnly();
                    }

                return _items;
            }
        }

        #endregion Properties

        #region Static Methods

        /// <summary>
        /// Returns the item info for <c>id</c> <br/>
        /// Null if id is not found
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static IJetDataItemInfo GetItem(string id)
        {
            // Scans the whole list on every call. The result is null both when nothing matches and
            // when the ID occurs more than once, because only exactly one match is returned.
            var list = Items.Where(i => object.Equals(i.ID, id)).ToList();
            return list.Count() != 1 ? null : list.ElementAt(0);
        }

        /// <summary>
        /// Returns true if <c>id</c> can be found
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool Exists(string id)
        {
            // A null or empty ID is rejected before Items is touched, so such calls never trigger
            // the XML load.
            return !string.IsNullOrEmpty(id) && Items.Any(i => object.Equals(i.ID, id));
        }

        /// <summary>
        /// Load register information
        /// </summary>
        static List<IJetDataItemInfo> LoadDriveRegisterInfo()
        {
            IJetResourceManager resMgr = MotionResources.GetResourceManager(typeof(JM2xxRegisterInfo));
            Assembly asm = Assembly.GetExecutingAssembly();
            // The resource name is the namespace plus the file name, giving
            // "Solnolia.Motion.Data.JM2xxRegisterInfo.xml"; it is passed to XmlUtilities.GetStream
            // together with the plain file name and this assembly.
            string name = typeof(JM2xxRegisterInfo).Namespace + "." + XML_FILENAME;
            List<JetDataItemInfos.JetDataItemInfo> list = new List<JetDataItemInfos.JetDataItemInfo>();
            XmlDocument document = new XmlDocument();
            using (Stream stream = XmlUtilities.GetStream(XML_FILENAME, asm, name))
                XmlUtilities.LoadXmlWithoutComments(document, stream);

            // Enum definitions from the resource manager are merged into the document before any
            // node is read, so both the Register nodes and the virtual items below are built from
            // the merged document.
            ZenriLixEnums.MergeEnums(document, resMgr);
            // The XPath selects Register elements at any depth. Each one becomes a
            // DriveRegisterInfo, whose constructor throws if the ID after its first two characters
            // does not start with a number.
            XmlNodeList nodes = document.SelectNodes("//Register");
            if (nodes != null)
                foreach (XmlNode node in nodes)
                {
                    DriveRegisterInfo itemInfo = new DriveRegisterInfo(node, resMgr);
                    list.Add(itemInfo);
                }

            // Virtual items are appended after all registers, so list order is registers first,
            // then virtual items, before the expansion step.
            list.AddRange(JetDataItemInfos.GetVirtualDataItems(document, ZenriLixDataItemInfos.motionEnums, resMgr));

            // The expanded list is what Items wraps as read-only. Lookups by ID therefore see
            // every entry this step adds, not only the XML nodes.
            return JetDataItemInfos.ExpandDataItemList(list);
        }

        #endregion Static Methods

        #region DriveRegisterInfo

        /// <summary>
        /// Item info for a real drive register. Only this type carries a register number, and the
        /// register-number methods below test for it to tell registers from virtual items.
        /// </summary>
        private class DriveRegisterInfo : JetDataItemInfos.JetDataItemInfo
        {
            private const string ID_PREFIX = "DR";
            private readonly uint _register;

            public DriveRegisterInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr, ZenriLixDataItemInfos.motionEnums)
            {
                // Drops the first two characters and splits on dots. For "DR540.5" this gives
                // ["540", "5"], and only "540" is kept, so the register number of a bit item is
                // that of its whole register.
                var split = ID.Substring(ID_PREFIX.Length).Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                _register = uint.Parse(split[0]);
            }

            /// <summary>
            /// Register number of this register
            /// </summary>
            public uint Register { get { return _register; } }
        }

        #endregion DriveRegisterInfo

        #region IsAvailable

        /// <summary>
        /// A rule that decides from drive type and OS version whether an ID exists on a device.
        /// </summary>
        private delegate bool FctIsAvailable(DriveType driveType, Version osVersion);

        private static readonly FctIsAvailable IsJM1xx = (driveType, osVersion) => driveType.IsJetMove1xx;
        private static readonly FctIsAvailable IsJM2xx = (driveType, osVersion) => driveType.IsJetMove2xx;
        private static readonly FctIsAvailable IsJM2xx_400V = (driveType, osVersion) => MotionUtilities.Is400VDevice(driveType);
        private static readonly FctIsAvailable IsJMD203 = (driveType, osVersion) => driveType.IsJetMove203D;
        /// <summary>
        /// Returns true for a JX3SV1 device and also for any device whose IsJetMove2xx is set.
        /// </summary>
        private static readonly FctIsAvailable IsJX3SV1 = (driveType, osVersion) => driveType.IsJX3SV1 || driveType.IsJetMove2xx;
        /// <summary>
        /// Returns true for every device except a JX3SV1.
        /// </summary>
        private static readonly FctIsAvailable IsNotJX3SV1 = (driveType, osVersion) => !driveType.IsJX3SV1;

        /// <summary>
        /// Override rules consulted by IsAvailable only when the device is not IsJetMove3xx and the
        /// default result is already true. A rule can therefore narrow availability but never widen
        /// it.
        /// </summary>
        private static readonly Dictionary<string, FctIsAvailable> availableMapJM2xx = new Dictionary<string, FctIsAvailable>();

        private static void InitAvailableMap()
        {
            availableMapJM2xx.Add("DR164", (driveType, osVersion) => true);
            availableMapJM2xx.Add("DR193", (driveType, osVersion) => true);
            availableMapJM2xx.Add("DR196", (driveType, osVersion) => true);

            // Version-only rule, for example OS 2.2 gives false and 2.3 or any later version gives
            // true on every drive type.
            availableMapJM2xx.Add("DR100.10", (driveType, osVersion) => osVersion.CompareTo(V2_03) >= 0);
            availableMapJM2xx.Add("DR116", (driveType, osVersion) => driveType.IsJetMove203D || (osVersion.CompareTo(V2_06) >= 0));
            // Needs both conditions: a JM2xx on OS 2.10 gives false, and a JM1xx on OS 2.12 gives
            // false as well.
            availableMapJM2xx.Add("DR228", (driveType, osVersion) => osVersion.CompareTo(V2_11) >= 0 && driveType.IsJetMove2xx);
            availableMapJM2xx.Add("DR229", (driveType, osVersion) => osVersion.CompareTo(V2_11) >= 0 && driveType.IsJetMove2xx);
            availableMapJM2xx.Add("DR269", IsJX3SV1);
            availableMapJM2xx.Add("DR497", (driveType, osVersion) => osVersion.CompareTo(V2_11) >= 0);
            availableMapJM2xx.Add("DR500", IsJM2xx);
            availableMapJM2xx.Add("DR510.8", IsJX3SV1);
            availableMapJM2xx.Add("DR510.9", IsJX3SV1);
            availableMapJM2xx.Add("DR510.10", IsJX3SV1);
            availableMapJM2xx.Add("DR511.5", IsJMD203);
            availableMapJM2xx.Add("DR538", (driveType, osVersion) => osVersion.CompareTo(V2_10) >= 0);
            availableMapJM2xx.Add("DR539", (driveType, osVersion) => osVersion.CompareTo(V2_10) >= 0);
            // Excludes the JM2xx device named exactly "JM203" and any device with IsJetMove203D,
            // even when IsJetMove2xx is set.
            availableMapJM2xx.Add("DR540.1", (driveType, osVersion) => driveType.IsJetMove2xx && !object.Equals(driveType.Name, "JM203") && !driveType.IsJetMove203D);
            availableMapJM2xx.Add("DR540.3", (driveType, osVersion) => driveType.IsJetMove2xx && !driveType.IsJetMove203D);
            // JM2xx devices have this bit at any OS version. JM1xx devices need at least 2.12, so
            // a JM1xx on 2.11 gives false.
            availableMapJM2xx.Add("DR540.4", (driveType, osVersion) => driveType.IsJetMove2xx || (driveType.IsJetMove1xx && osVersion.CompareTo(V2_12) >= 0));
            availableMapJM2xx.Add("DR541", IsJM2xx);
            availableMapJM2xx.Add("DR559", (driveType, osVersion) => driveType.IsJetMove203D || (osVersion.CompareTo(V2_06) >= 0));
            availableMapJM2xx.Add("DR561", IsNotJX3SV1);
            availableMapJM2xx.Add("DR562", IsJM2xx);
            availableMapJM2xx.Add("DR564", IsJM2xx);
            availableMapJM2xx.Add("DR566", IsJM2xx);
            availableMapJM2xx.Add("DR567", IsJM2xx);
            availableMapJM2xx.Add("DR581.0", IsJM2xx);
            availableMapJM2xx.Add("DR581.2", IsJM2xx);
            availableMapJM2xx.Add("DR581.3", IsJM2xx);
            availableMapJM2xx.Add("DR581.4", IsJM2xx);
            availableMapJM2xx.Add("DR581.5", IsJM2xx);
            // Combines two presets. A 400 V device passes, and so does any JX3SV1 or JM2xx device
            // through IsJX3SV1.
            availableMapJM2xx.Add("DR581.9", (driveType, osVersion) => IsJM2xx_400V(driveType, osVersion) || IsJX3SV1(driveType, osVersion));
            availableMapJM2xx.Add("DR602", IsJM2xx);
            availableMapJM2xx.Add("DR603", IsJM2xx);
            availableMapJM2xx.Add("DR604", IsJM2xx);
            availableMapJM2xx.Add("DR605", IsJM2xx);
            availableMapJM2xx.Add("DR606", IsJM1xx);
            availableMapJM2xx.Add("DR609", IsJMD203);
            // The IsJetMove203D test comes first, so such a device passes even with OS version
            // 0.0.
            availableMapJM2xx.Add("DR618", (driveType, osVersion) => driveType.IsJetMove203D || (osVersion.CompareTo(V2_03) >= 0));
            availableMapJM2xx.Add("DR619", (driveType, osVersion) => driveType.IsJetMove203D || (osVersion.CompareTo(V2_03) >= 0));

            availableMapJM2xx.Add("DR680", IsJX3SV1);
            availableMapJM2xx.Add("DR681", IsJX3SV1);
            availableMapJM2xx.Add("DR682", IsJX3SV1);
            availableMapJM2xx.Add("DR683", IsJX3SV1);
            availableMapJM2xx.Add("DR684", IsJX3SV1);
            availableMapJM2xx.Add("DR685", IsJX3SV1);
            availableMapJM2xx.Add("DR686", IsJX3SV1);
            availableMapJM2xx.Add("DR687", IsJX3SV1);
        }

        /// <summary>
        /// Combines three layers: the ID must exist in Items, the drive family sets a default, and
        /// a per-ID rule may then narrow it. A JM2xx on OS 2.10 asking for "DR228" starts as true,
        /// and the map rule (2.10 &gt;= 2.11) turns it to false.
        /// </summary>
        public static bool IsAvailable(string jetID, DriveType driveType, Version osVersion)
        {         
            // A null drive type or version, or an ID missing from Items, means unavailable. The
            // check runs before any property of driveType is read.
            if (driveType == null || osVersion == null || !Exists(jetID) )
                return false;
            
            //default
            bool result = driveType.IsJetMove1xx || driveType.IsJetMove2xx || driveType.IsJetMove203D;
            // For IsJetMove3xx devices the fixed whitelist replaces both the default and the map.
            // The match is on the exact string, so "DR540" is available but "DR540.5" is not, and
            // neither are bit IDs of DR581 such as "DR581.9".
            if (driveType.IsJetMove3xx)
                //only some register are available for JX3
                result = new[] { "DR100", "DR510", "DR540", "DR542", "DR549", "DR581", "DR585", "DR586",
                    "DR100.7", "DR100.8", "DR510.1", "DR510.2", "DR510.3", "DR540.6", "DR540.7" }.Contains(jetID);
            else if (result && availableMapJM2xx.ContainsKey(jetID))
                result = availableMapJM2xx[jetID](driveType, osVersion);

            return result;
        }

        /// <summary>
        /// Create an enumerable list of warnings supported by the specific axis
        /// </summary>
        public static IEnumerable<IJetEnumOption> GetSupportedWarnings(IAxis axis, Version osVersion)
        {
            // Each option value of the "WarningTypes" enum is tested as a bit of DR581. ToList
            // evaluates the filter once, so later changes to the axis do not alter the returned
            // list.
            return ZenriLixEnums.Get().GetEnumItem("WarningTypes").Options.Where(option => IsWarningSupported(axis, option.Value)).ToList();
        }

        /// <summary>
        /// Warning 9, for example, is tested as "DR581.9" and so also needs that ID to exist in
        /// Items.
        /// </summary>
        public static bool IsWarningSupported(IAxis axis, int warning)
        {
            // The lowest version is passed here. Warning bits whose rule requires a minimum
            // osVersion are reported unsupported, so only bits with rules that ignore the version
            // are evaluated fully this way.
            return IsAvailable("DR581." + warning, axis.Info.DriveType, new Version());
        }

        #endregion IsAvailable

        #region Editable

        /// <summary>
        /// A rule that decides from connection and operating state whether an item may be changed.
        /// </summary>
        private delegate bool FctCanEdit(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState);

        private static readonly FctCanEdit Always = (info, conn, opState) => true;
        private static readonly FctCanEdit Never = (info, conn, opState) => false;
        private static readonly FctCanEdit Online = (info, conn, opState) => conn != JetConnectionState.Offline;
        private static readonly FctCanEdit OfflineOrDisabled = (info, conn, opState) => conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled;
        /// <summary>
        /// Like OfflineOrDisabled, but also allows editing in the DisabledError state.
        /// </summary>
        private static readonly FctCanEdit OfflineOrDisabledExt = (info, conn, opState) => conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled || opState == MotionOperatingStates.DisabledError;

        /// <summary>
        /// Override rules applied by IsEditable only to items that are not read-only. Entries
        /// mapped to Always therefore still stay locked when their info is read-only.
        /// </summary>
        private static readonly Dictionary<string, FctCanEdit> editableMap = new Dictionary<string, FctCanEdit>();

        private static void InitEditableMap()
        {
            // read-only virtual infos
            editableMap.Add(DRIVE_LASTCALC_MOTORTYPE, Never);
            editableMap.Add(DRIVE_LASTCALC_MAXMOTORSPEED, Never);
            editableMap.Add(DRIVE_LASTCALC_MOMENTOFINERTIA, Never);
            editableMap.Add(DRIVE_LASTCALC_THERMALTIMECONST, Never);

            editableMap.Add(DRIVE_LASTCALC_NOMINALCURRENT, Never);
            editableMap.Add(DRIVE_LASTCALC_OVERLOADFACTOR, Never);
            editableMap.Add(DRIVE_LASTCALC_CURRLIMIT, Never);
            editableMap.Add(DRIVE_LASTCALC_CURRCTRLKP, Never);
            editableMap.Add(DRIVE_LASTCALC_CURRCTRLTN, Never);
            editableMap.Add(DRIVE_LASTCALC_SPEEDCTRLKP, Never);

            editableMap.Add("VIRT.Config.Axis.OSVersion", Never);
            editableMap.Add(DRIVE_OS_VERSION_INSTALLED, Never);

            editableMap.Add(JMAXIS_AXIS_ERROR, Never);
            editableMap.Add(JMAXIS_AXIS_TRAVELRANGE, Never);
            editableMap.Add(JMAXIS_AXIS_REQUIREDMOTORSPEED, Never);
            editableMap.Add(JMAXIS_AXIS_ISRUNNING, Never);

            // always editable
            editableMap.Add("DR111", Always);
            editableMap.Add("DR125", Always);
            editableMap.Add("DR228", Always);
            editableMap.Add("DR229", Always);

            // never editable
            editableMap.Add("DR130", Never);
            editableMap.Add("DR502", Never); // disable jet change
            editableMap.Add("DR538", Never); // current measurement time base
            editableMap.Add("DR539", Never); // source of nominal values

            // editable when drive is offline or drive is in state "Disabled"
            editableMap.Add("DR116", OfflineOrDisabled);
            editableMap.Add("DR117", OfflineOrDisabledExt);
            editableMap.Add("DR118", OfflineOrDisabled);
            editableMap.Add("DR123", OfflineOrDisabled);
            editableMap.Add("DR180", OfflineOrDisabled);
            editableMap.Add("DR181", OfflineOrDisabled);
            editableMap.Add("DR182", OfflineOrDisabled);
            editableMap.Add("DR183", OfflineOrDisabled);
            editableMap.Add("DR184", OfflineOrDisabled);
            editableMap.Add("DR194", OfflineOrDisabled);
            editableMap.Add("DR195", OfflineOrDisabled);
            editableMap.Add("DR196", OfflineOrDisabled);
            editableMap.Add("DR269", OfflineOrDisabled);
            editableMap.Add("DR505", OfflineOrDisabled);
            editableMap.Add("DR508", OfflineOrDisabled);
            editableMap.Add("DR510.1", OfflineOrDisabled);
            editableMap.Add("DR510.2", OfflineOrDisabled);
            editableMap.Add("DR510.3", OfflineOrDisabled);
            editableMap.Add("DR540.5", OfflineOrDisabled); // Voltage reference input enable
            editableMap.Add("DR559", OfflineOrDisabled);
            editableMap.Add("DR572", OfflineOrDisabled);
            editableMap.Add("DR577", OfflineOrDisabledExt);
            editableMap.Add("DR610", OfflineOrDisabled);
            editableMap.Add("DR611", OfflineOrDisabled);
            editableMap.Add("DR612", OfflineOrDisabled);
            editableMap.Add("DR613", OfflineOrDisabled);
            editableMap.Add("DR614", OfflineOrDisabled);
            editableMap.Add("DR615", OfflineOrDisabled);
            editableMap.Add("DR616", OfflineOrDisabled);
            editableMap.Add("DR618", OfflineOrDisabled);
            editableMap.Add("DR619", OfflineOrDisabled);
            editableMap.Add("DR647", OfflineOrDisabled);

            // editable when drive is online
            editableMap.Add("DR131", Online);
            editableMap.Add("DR132", Online);
            editableMap.Add("DR133", Online);
        }

        /// <summary>
        /// An item missing from editableMap is editable exactly when it is not read-only. For
        /// example, online in state DisabledError, "DR117" (OfflineOrDisabledExt) is editable but
        /// "DR116" (OfflineOrDisabled) is not.
        /// </summary>
        public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            bool result = !itemInfo.IsReadOnly;
            if (result && editableMap.ContainsKey(itemInfo.ID))
                result = editableMap[itemInfo.ID](itemInfo, connectionState, operatingState);

            return result;
        }

        #endregion Editable

        #region Register No.

        /// <summary>
        /// Returns uint.MaxValue when no register applies: a null controller type, or an item that
        /// is neither a DriveRegisterInfo nor derived from one.
        /// </summary>
        public static uint GetRegisterNo(ControllerType controllerType, IAxis axis, IJetDataItemInfo item, Boolean deviceInternal = false)
        {
            uint result = uint.MaxValue;

            // A derived item is replaced by its base item, so it resolves to the register it comes
            // from.
            if (item is DriveRegisterInfo == false && item is IJetDerivedDataItemInfo)
                item = ((IJetDerivedDataItemInfo)item).BaseItem;
            
            // for an DriveRegisterInfo item the register is always returned, for the other types there have to be an axis, too
            if (controllerType != null && item is DriveRegisterInfo)
            {
                DriveRegisterInfo itemInfo = (DriveRegisterInfo)item;
                // With an axis the register is offset by that axis's base register from the
                // controller's motion settings. Setting deviceInternal, or passing no axis, gives
                // the raw number, such as 540 for "DR540.5".
                if (axis != null && !deviceInternal)
                    result = controllerType.Motion.GetBaseRegister(axis) + itemInfo.Register;
                else
                    result = itemInfo.Register;
            }

            return result;
        }



        /// <summary>
        /// Unlike GetRegisterNo, derived items are not unwrapped here, so only a DriveRegisterInfo
        /// gives a number and all other items give uint.MaxValue.
        /// </summary>
        public static uint GetRegisterNoGNN(ControllerType controllerType, int gnn, IJetDataItemInfo item)
        {
            uint result = uint.MaxValue;


            // gnn must be positive and inside ConfigBuilder.GnnRange; otherwise the result stays
            // uint.MaxValue.
            if ((item is DriveRegisterInfo) && ((gnn > 0)
                && ConfigBuilder.GnnRange.IsInRange(gnn)))
            {
                DriveRegisterInfo itemInfo = (DriveRegisterInfo)item;

                // For gnn 2 and register 100: 1000812000 + 2 * 1000000 + 100 = 1002812100. The sum
                // before the register is computed as int and then cast.
                result = (uint)(1000812000 + gnn * 1000000) + itemInfo.Register;
            }


            return result;
        }

        /// <summary>
        /// Returns an empty string for any item that is not a DriveRegisterInfo, including derived
        /// items that GetRegisterNo would resolve.
        /// </summary>
        public static string GetRegisterInfo(ControllerType controllerType, IAxis axis, IJetDataItemInfo item)
        {
            string result = "";
            if (item is DriveRegisterInfo)
            {
                // No deviceInternal is passed, so the axis base register is added whenever an axis
                // is given. With a null controller type the text shows 4294967295 (uint.MaxValue).
                result = string.Format("Register: {0}", GetRegisterNo(controllerType, axis, item));
                if (axis != null && axis.IsEthernetAxis)
                {
                    IPAddress address;
                    // A missing or unparsable IP string is shown as the all-zero address instead
                    // of failing.
                    if (string.IsNullOrEmpty(axis.IPAddress) || !IPAddress.TryParse(axis.IPAddress, out address))
                        address = new IPAddress(0);

                    result = string.Format("IP: {0} - {1}", address, result);
                }
            }

            return result;
        }

        #endregion Register No.

        #region Values

        /// <summary>
        /// Maps a register to the virtual LastCalc item whose value GetValueInfo shows as the
        /// calculated default of that register.
        /// </summary>
        private static readonly Dictionary<string, string> lastCalcMap = new Dictionary<string, string>();

        private static void InitLastCalcMap()
        {
            lastCalcMap.Add("DR118", DRIVE_LASTCALC_MAXMOTORSPEED);
            lastCalcMap.Add("DR124", DRIVE_LASTCALC_SPEEDCTRLKP);
            lastCalcMap.Add("DR127", DRIVE_LASTCALC_CURRLIMIT);
            lastCalcMap.Add("DR503", DRIVE_LASTCALC_CURRCTRLKP);
            lastCalcMap.Add("DR504", DRIVE_LASTCALC_CURRCTRLTN);
            lastCalcMap.Add("DR618", DRIVE_LASTCALC_NOMINALCURRENT);
            lastCalcMap.Add("DR619", DRIVE_LASTCALC_OVERLOADFACTOR);
            lastCalcMap.Add("DR628", DRIVE_LASTCALC_MOMENTOFINERTIA);
        }

        /// <summary>
        /// Builds multi-line hint text. Numeric items get a "min, max, default" line, and a few IDs
        /// get one more line: the last calculated value, or a range from text resources.
        /// </summary>
        public static string GetValueInfo(IJetDataItemBase item)
        {
            StringBuilder builder = new StringBuilder();
            // show min default max if available
            if (item is IJetNumericDataItem<double>)
            {
                IJetNumericDataItem<double> numericItem = ((IJetNumericDataItem<double>)item);
                // Convert.ChangeType turns the stored values into double for formatting. A minimum
                // of double.MinValue or a maximum of double.MaxValue counts as unbounded and
                // prints as "-", giving for example "min: 0, max: -, default: 5".
                double min = (double)Convert.ChangeType(numericItem.MinValue, typeof(double));
                double max = (double)Convert.ChangeType(numericItem.MaxValue, typeof(double));
                double def = (double)Convert.ChangeType(numericItem.DefaultValue, typeof(double));
                builder.AppendLine(string.Format("min: {0}, max: {1}, default: {2}", min == double.MinValue ? "-" : min.ToString(), max == double.MaxValue ? "-" : max.ToString(), def));
            }
            else if (item is IJetNumericDataItem<int>)
            {
                IJetNumericDataItem<int> numericItem = ((IJetNumericDataItem<int>)item);
                // Same handling for int items, with Int32.MinValue and Int32.MaxValue as the
                // unbounded markers.
                int min = (int)Convert.ChangeType(numericItem.MinValue, typeof(int));
                int max = (int)Convert.ChangeType(numericItem.MaxValue, typeof(int));
                int def = (int)Convert.ChangeType(numericItem.DefaultValue, typeof(int));
                builder.AppendLine(string.Format("min: {0}, max: {1}, default: {2}", min == Int32.MinValue ? "-" : min.ToString(), max == Int32.MaxValue ? "-" : max.ToString(), def));
            }

            // item.ItemInfo is read without a null check, so every item passed in must carry an
            // info.
            string jetID = item.ItemInfo.ID;

            // for derived items show calculated default value if available
            if (lastCalcMap.ContainsKey(jetID))
            {
                string lastCalcJetID = lastCalcMap[jetID];
                // <default> <valueFactorial> (<valueMotorType>)
                string defaultInfoText = MotionResources.Strings.GetString(3005);
                // The motor type text goes in the parentheses of the line built below.
                string valueMotorType = GetValue<string>(DRIVE_LASTCALC_MOTORTYPE);

                string valueFactorial = null;
                // Only these seven IDs set valueFactorial. "DR124" is in lastCalcMap but matches
                // no branch, so its line is formatted with an empty value.
                if (jetID.Equals("DR118"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                else if (jetID.Equals("DR127"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                else if (jetID.Equals("DR503"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                else if (jetID.Equals("DR504"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                else if (jetID.Equals("DR618"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                else if (jetID.Equals("DR619"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                else if (jetID.Equals("DR628"))
                    valueFactorial = GetValueAsString<double>(lastCalcJetID);
                // Format "<default text> <value> (<motor type>)"; the default text is resource
                // string 3005.
                builder.AppendLine(string.Format("{0} {1} ({2})", defaultInfoText, valueFactorial, valueMotorType));
            }
            else if (jetID.Equals("DR561"))
            {
                // Resource string 2125 is used as a bound on both sides, giving "min: -X, max: +X,
                // default: -".
                string ratedSpeed = MotionResources.Strings.GetString(2125);
                builder.AppendLine(string.Format("min: -{0}, max: +{0}, default: -", ratedSpeed));
            }
            else if (jetID.Equals("DR621"))
            {
                string ratedSpeed = MotionResources.Strings.GetString(2125);
                string maxAcceleration = MotionResources.Strings.GetString(2126);
                // The same bound scaled by resource string 2126, for both signs.
                builder.AppendLine(string.Format("min: -{0} * {1}, max: +{0} * {1}, default: -", ratedSpeed, maxAcceleration));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the value of the register with the requested jetID as string
        /// </summary>
        private static string GetValueAsString<T>(string jetID)
        {
            string result;

            // Doubles go through NumberUtilities.DoubleToString; every other type uses its own
            // ToString.
            if (typeof(T) == typeof(double))
                result = NumberUtilities.DoubleToString(GetValue<double>(jetID));
            else
                result = GetValue<T>(jetID).ToString();

            return result;
        }

        /// <summary>
        /// Returns default value of <c>T</c>
        /// </summary>
        private static T GetValue<T>(string jetID)
        {
            return default(T);
        }

        #endregion Values
    }
}
