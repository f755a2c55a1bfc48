/*
 * Supplies the catalog of drive data item descriptions and the rules applied to them. The catalog
 * is read once, on first use, from an embedded XML register file plus virtual items, and is then
 * searched by ID through GetItem and Exists. The static constructor fills three dictionaries keyed
 * by item ID. They decide whether an item is available for a drive type and OS version, whether it
 * may be edited in the current connection and operating state, and which last-calculated virtual
 * item goes with it in value hints. Register items also give an absolute register address from the
 * axis's base address, plus a display string for it.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using System.Net;
using System.Linq;
using System.Text;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common;
using Solnolia.Common.Setup;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Contains <see cref="IJetDataItemInfo"/> for all drive data objects.
    /// </summary>
    public class DriveDataItemInfos : ZenriLixDataItemInfos
    {
        #region drive data IDs

        /// <summary>
        /// Virtual item IDs all begin with "VIRT.", while register IDs begin with "DR" and come
        /// from the register file; several of these constants are used as keys or values in
        /// editableMap and lastCalcMap below.
        /// </summary>
        public const string CONFIG_AXIS_TYPE = "VIRT.Config.Axis.AxisType";
        public const string CONFIG_AXIS_DRIVETYPE = "VIRT.Config.Axis.DriveType";
        public const string CONFIG_AXIS_MECHANICS = "VIRT.Config.Axis.Mechanism";
        public const string CONFIG_AXIS_MODULO_TYPE = "VIRT.Config.Axis.ModuloType";
        public const string DRIVE_OS_VERSION_CONFIGURED = "VIRT.Config.Axis.OSVersion";
        public const string SETUP_MOVEPTP_STEP = "VIRT.Setup.MovePtpStep";

        public const string DRIVE_OS_VERSION_INSTALLED = "VIRT.Drive.OSVersionInstalled";
        public const string DRIVE_NOMINAL_DC_LINK_VOLTAGE = "VIRT.Drive.NominalDCLinkVoltage";
        public const string DRIVE_NOMINALCURRENT = "VIRT.Drive.NominalCurrent";
        public const string DRIVE_OVERLOADFACTOR = "VIRT.Drive.OverloadFactor";

        public const string JMAXIS_AXIS_ERROR = "VIRT.JMAxis.AxisError";
        public const string JMAXIS_AXIS_TRAVELRANGE = "VIRT.JMAxis.TravelRange";
        public const string JMAXIS_AXIS_REQUIREDMOTORSPEED = "VIRT.JMAxis.RequiredMotorSpeed";
        public const string JMAXIS_AXIS_ISRUNNING = "VIRT.JMAxis.IsRunning";
        public const string JMAXIS_AXIS_REFERENCERUNSTARTED = "VIRT.JMAxis.ReferenceRunStarted";
        public const string JMAXIS_OPERATINGSTATE = "VIRT.Axis.OperatingState";

        /// <summary>
        /// All nine LastCalc IDs are set to Never in editableMap. Seven of them are the targets of
        /// lastCalcMap; the motor type is read on its own in GetValueInfo.
        /// </summary>
        public const string DRIVE_LASTCALC_MOTORTYPE = "VIRT.LastCalc.MotorType";
        public const string DRIVE_LASTCALC_MAXMOTORSPEED = "VIRT.LastCalc.MaximumMotorSpeed";
        public const string DRIVE_LASTCALC_MOMENTOFINERTIA = "VIRT.LastCalc.MomentOfInertia";
        public const string DRIVE_LASTCALC_THERMALTIMECONST = "VIRT.LastCalc.ThermalTimeConstant";
        public const string DRIVE_LASTCALC_NOMINALCURRENT = "VIRT.LastCalc.NominalCurrent";
        public const string DRIVE_LASTCALC_OVERLOADFACTOR = "VIRT.LastCalc.OverloadFactor";
        public const string DRIVE_LASTCALC_CURRLIMIT = "VIRT.LastCalc.CurrentLimitation";
        public const string DRIVE_LASTCALC_CURRCTRLKP = "VIRT.LastCalc.CurrentControllerKp";
        public const string DRIVE_LASTCALC_CURRCTRLTN = "VIRT.LastCalc.CurrentControllerTn";

        #endregion

        /// <summary>
        /// Cached catalog. It is null until Items is first read, and after that it holds the
        /// read-only wrapper that every later read returns.
        /// </summary>
        private static IEnumerable<IZenriLixDataItemInfo> items;

        static DriveDataItemInfos()
        {
            // Static field initializers run before this body, so the three maps and the predicate
            // fields such as IsJM2xx and Never already exist here. A duplicate key in any Init
            // method makes Dictionary.Add throw, and the type then fails to initialize.
            InitAvailableMap();
            InitEditableMap();
            InitLastCalcMap();
        }

        /// <summary>
        /// Get a list with all <see cref="IZenriLixDataItemInfo"/>s.
        /// </summary>
        public static IEnumerable<IZenriLixDataItemInfo> Items
        {
            get
            {
                // The outer null check avoids taking the lock after the catalog is built. The
                // inner check stops a second thread that waited on the lock from loading the XML
                // again.
                if (items == null)
                {
                    lock (typeof(DriveDataItemInfos))
                    {
                        if (items == null)
                        {
                            items = LoadDriveRegisterInfo().AsReadOnly();
                        }
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Returns the <see cref="IZenriLixDataItemInfo"/> with <paramref name="id"/> or null if not found.
        /// </summary>
        /// <param name="id"> id of data item info to search for</param>
        /// <returns>the <see cref="IZenriLixDataItemInfo"/> with <paramref name="id"/> or null if not found</returns>
        public static IZenriLixDataItemInfo GetItem(string id)
        {
            // Equals is an ordinal, case-sensitive match. Zero matches give null, and so do two or
            // more matches, so a duplicated ID is not found here even though Exists reports it.
            var matches = Items.Where(i => i.ID.Equals(id));
            if (matches.Count() != 1)
            {
                return null;
            }
            return matches.ElementAt(0);
        }

        /// <summary>
        /// Returns true, iff the <see cref="IZenriLixDataItemInfo"/> with <paramref name="id"/> exists.
        /// </summary>
        /// <param name="id"> id of data item info to search for</param>
        /// <returns>true, iff the <see cref="IZenriLixDataItemInfo"/> with <paramref name="id"/> exists</returns>
        public static bool Exists(string id)
        {
            // True for one or more matches, so it can return true for an ID that GetItem answers
            // with null.
            var matches = Items.Where(i => i.ID.Equals(id));
            return matches.Count() > 0;
        }

        /// <summary>
        /// The private constructor blocks outside instantiation; all public members of the class
        /// are static.
        /// </summary>
        private DriveDataItemInfos()
        {
        }

        /// <summary>
        /// Loads the drive register data from the xml file.
        /// </summary>
        private static List<IZenriLixDataItemInfo> LoadDriveRegisterInfo()
        {
            // The register file is looked up by its short name and by its namespace-qualified
            // resource name, e.g. "Solnolia.Motion.Data.DriveRegisterInfo.xml".
            Assembly assembly = Assembly.GetExecutingAssembly();
            string shortFileName = "DriveRegisterInfo.xml";
            string nameSpaceFileName = typeof(DriveDataItemInfos).Namespace + "." + shortFileName;

            // The list is typed to the concrete base class so that the parsed register items and
            // the virtual items can be gathered together before the list is expanded.
            List<ZenriLixDataItemInfo> itemList = new List<ZenriLixDataItemInfo>();
            XmlDocument doc = new XmlDocument();
            using (var stream = XmlUtilities.GetStream(shortFileName, assembly, nameSpaceFileName))
            {
                // The document is loaded fully into memory, so the stream can be disposed before
                // the nodes are read.
                doc.Load(stream);
            }
            // "//Register" selects Register elements at any depth. Each one becomes a
            // DriveRegisterInfo whose register number is parsed from its ID, so a node with an ID
            // that is not numeric after the prefix throws here.
            foreach (XmlNode node in doc.SelectNodes("//Register"))
            {
                DriveRegisterInfo item = new DriveRegisterInfo(node);
                itemList.Add(item);
            }

            // Virtual items are appended after every register item, so register items come first
            // in the catalog.
            itemList.AddRange(GetVirtualDataItems(doc));

            return ExpandDataItemList(itemList);
        }

        #region AxisType Utilities

        public static double GetDeviceNominalCurrent(string axisType)
        {
            // Takes the last two characters of the axis type as the number. For a type ending in
            // "05" this gives 5.0. A string shorter than two characters throws
            // ArgumentOutOfRangeException, and a non-numeric ending throws FormatException.
            double nominalCurrent = double.Parse(axisType.Substring(axisType.Length - 2));
            return nominalCurrent;
        }

        #endregion

        #region IsAvailable

        /// <summary>
        /// Version compares Major and then Minor as numbers, so V2_10 is newer than a 2.9 version
        /// and older than V2_11.
        /// </summary>
        private static readonly Version V2_03 = new Version(2, 3);
        private static readonly Version V2_06 = new Version(2, 6);
        private static readonly Version V2_10 = new Version(2, 10);
        private static readonly Version V2_11 = new Version(2, 11);
        private static readonly Version V2_12 = new Version(2, 12);

        /// <summary>
        /// These wrappers give drive-type checks the (driveType, osVersion) shape the map expects;
        /// they ignore the version argument.
        /// </summary>
        private static readonly Func<string, Version, bool> IsJM1xx = (driveType, osVersion) =>
            {
                return MotionUtilities.IsJetMove1xx(driveType);
            };
        private static readonly Func<string, Version, bool> IsJM2xx = (driveType, osVersion) =>
            {
                return MotionUtilities.IsJetMove2xx(driveType);
            };
        private static readonly Func<string, Version, bool> IsJM2xx_400V = (driveType, osVersion) =>
            {
                return MotionUtilities.Is400VDevice(driveType);
            };
        private static readonly Func<string, Version, bool> IsJMD203 = (driveType, osVersion) =>
            {
                return MotionUtilities.IsJetMove203D(driveType);
            };
        private static readonly Func<string, Version, bool> IsJX3SV1 = (driveType, osVersion) =>
            {
                return MotionUtilities.IsJX3SV1(driveType);
            };

        /// <summary>
        /// Maps a register ID, including sub-index IDs such as "DR510.8", to a predicate over drive
        /// type and OS version. IDs with no entry count as available.
        /// </summary>
        private static readonly Dictionary<string, Func<string, Version, bool>> availableMap = new Dictionary<string, Func<string, Version, bool>>();

        private static void InitAvailableMap()
        {
            // Entries that always return true behave the same as having no entry, because
            // IsAvailable defaults to true.
            availableMap.Add("DR164", (driveType, osVersion) => true);
            availableMap.Add("DR193", (driveType, osVersion) => true);
            availableMap.Add("DR196", (driveType, osVersion) => true);
            // The version must be 2.3 or newer; 2.3 itself passes because the comparison is >= 0.
            availableMap.Add("DR100.10", (driveType, osVersion) => osVersion.CompareTo(V2_03) >= 0);
            // "!(CompareTo < 0)" is the same as ">= 0". DR116 is available on a drive of type
            // exactly "JMD203" at any version, and on any other drive from version 2.6 on.
            availableMap.Add("DR116", (driveType, osVersion) => driveType.Equals("JMD203") || !(osVersion.CompareTo(V2_06) < 0));
            // Both conditions are required. For example, a 2xx drive on 2.10 fails, and a non-2xx
            // drive on 2.11 also fails.
            availableMap.Add("DR228", (driveType, osVersion) => osVersion.CompareTo(V2_11) >= 0 && MotionUtilities.IsJetMove2xx(driveType));
            availableMap.Add("DR229", (driveType, osVersion) => osVersion.CompareTo(V2_11) >= 0 && MotionUtilities.IsJetMove2xx(driveType));
            availableMap.Add("DR269", IsJX3SV1);
            availableMap.Add("DR497", (driveType, osVersion) => osVersion.CompareTo(V2_11) >= 0);
            availableMap.Add("DR500", IsJM2xx);
            availableMap.Add("DR510.8", IsJX3SV1);
            availableMap.Add("DR510.9", IsJX3SV1);
            availableMap.Add("DR510.10", IsJX3SV1);
            availableMap.Add("DR511.5", IsJMD203);
            availableMap.Add("DR538", (driveType, osVersion) => osVersion.CompareTo(V2_10) >= 0);
            availableMap.Add("DR539", (driveType, osVersion) => osVersion.CompareTo(V2_10) >= 0);
            // Sub-indices of register 540 differ. Index 1 excludes both JM203 and JMD203 among 2xx
            // drives, while index 3 excludes only JMD203.
            availableMap.Add("DR540.1", (driveType, osVersion) => MotionUtilities.IsJetMove2xx(driveType) && !driveType.Equals("JM203") && !driveType.Equals("JMD203"));
            availableMap.Add("DR540.3", (driveType, osVersion) => MotionUtilities.IsJetMove2xx(driveType) && !driveType.Equals("JMD203"));
            // Available on any 2xx drive, and on 1xx drives only from OS version 2.12 on.
            availableMap.Add("DR540.4", (driveType, osVersion) => MotionUtilities.IsJetMove2xx(driveType) || (MotionUtilities.IsJetMove1xx(driveType) && !(osVersion.CompareTo(V2_12) < 0)));
            availableMap.Add("DR541", IsJM2xx);
            availableMap.Add("DR559", (driveType, osVersion) => driveType.Equals("JMD203") || !(osVersion.CompareTo(V2_06) < 0));
            availableMap.Add("DR562", IsJM2xx);
            availableMap.Add("DR564", IsJM2xx);
            availableMap.Add("DR566", IsJM2xx);
            availableMap.Add("DR567", IsJM2xx);
            availableMap.Add("DR581.0", IsJM2xx);
            availableMap.Add("DR581.2", IsJM2xx);
            availableMap.Add("DR581.3", IsJM2xx);
            availableMap.Add("DR581.4", IsJM2xx);
            availableMap.Add("DR581.5", IsJM2xx);
            availableMap.Add("DR581.9", IsJM2xx_400V);
            availableMap.Add("DR602", IsJM2xx);
            availableMap.Add("DR603", IsJM2xx);
            availableMap.Add("DR604", IsJM2xx);
            availableMap.Add("DR605", IsJM2xx);
            availableMap.Add("DR606", IsJM1xx);
            availableMap.Add("DR609", IsJMD203);
            availableMap.Add("DR618", (driveType, osVersion) => driveType.Equals("JMD203") || !(osVersion.CompareTo(V2_03) < 0));
            availableMap.Add("DR619", (driveType, osVersion) => driveType.Equals("JMD203") || !(osVersion.CompareTo(V2_03) < 0));
            availableMap.Add("DR680", IsJX3SV1);
            availableMap.Add("DR681", IsJX3SV1);
            availableMap.Add("DR682", IsJX3SV1);
            availableMap.Add("DR683", IsJX3SV1);
            availableMap.Add("DR684", IsJX3SV1);
            availableMap.Add("DR685", IsJX3SV1);
            availableMap.Add("DR686", IsJX3SV1);
            availableMap.Add("DR687", IsJX3SV1);
        }

        /// <summary>
        /// The axisType argument is passed to the predicate as its drive type. An unknown ID
        /// returns true without the predicate ever running. Entries that compare versions need a
        /// non-null osVersion.
        /// </summary>
        public static bool IsAvailable(string jetID, string axisType, Version osVersion)
        {
            if (availableMap.ContainsKey(jetID))
            {
                Func<string, Version, bool> availableFunction = availableMap[jetID];
                bool result = availableFunction(axisType, osVersion);
                return result;
            }
            // default - data available
            return true;
        }

        public static List<IJetEnumOption> GetSupportedWarnings(IAxis axis, Version osVersion)
        {
            // Goes through every option of the WarningTypes enum and keeps, in enum order, those
            // that IsWarningSupported accepts for the axis.
            IJetEnumItem warningEnum = ZenriLixEnums.Get().GetEnumItem("WarningTypes");
            List<IJetEnumOption> supportedWarnings = new List<IJetEnumOption>();
            foreach (IJetEnumOption warning in warningEnum.Options)
            {
                if (IsWarningSupported(axis, warning.Value))
                {
                    supportedWarnings.Add(warning);
                }
            }
            return supportedWarnings;
        }

        public static bool IsWarningSupported(IAxis axis, int warning)
        {
            string driveType = MotionUtilities.GetDriveType(axis);
            // The warning value becomes a sub-index of register 581. For example, 9 gives
            // "DR581.9", which checks for a 400V device, and a value with no entry counts as
            // supported. Every DR581 entry checks only the drive type, so the null version is
            // never compared.
            return IsAvailable("DR581." + warning, driveType, null);
        }

        #endregion

        #region IsEditable

        /// <summary>
        /// Editability predicates receive the item info, the connection state and the operating
        /// state; the ones defined here use only the two states.
        /// </summary>
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Always = (info, conn, opState) =>
            {
                return true;
            };
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Never = (info, conn, opState) =>
            {
                return false;
            };
        /// <summary>
        /// Any connection state other than Offline counts as online.
        /// </summary>
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Online = (info, conn, opState) =>
            {
                return conn != JetConnectionState.Offline;
            };
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Offline = (info, conn, opState) =>
            {
                return conn == JetConnectionState.Offline;
            };
        /// <summary>
        /// Editable when offline, or when online while the drive's operating state is Disabled.
        /// </summary>
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> OfflineOrDisabled = (info, conn, opState) =>
            {
                return conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled;
            };
        /// <summary>
        /// Maps an item ID to an editability predicate. It only narrows items that are writable by
        /// their own definition; IDs with no entry keep that definition.
        /// </summary>
        private static readonly Dictionary<string, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool>> editableMap = new Dictionary<string, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool>>();

        /// <summary>
        /// The group comments below describe the usual predicate in each block, but the predicate
        /// passed on each line is the one that applies.
        /// </summary>
        private static void InitEditableMap()
        {
            // read-only

            editableMap.Add(DRIVE_LASTCALC_MOTORTYPE, Never);
            editableMap.Add(DRIVE_LASTCALC_MAXMOTORSPEED, Never);
            editableMap.Add(DRIVE_LASTCALC_MOMENTOFINERTIA, Never);
            editableMap.Add(DRIVE_LASTCALC_THERMALTIMECONST, Never);
            editableMap.Add(DRIVE_LASTCALC_NOMINALCURRENT, Never);
            editableMap.Add(DRIVE_LASTCALC_OVERLOADFACTOR, Never);
            editableMap.Add(DRIVE_LASTCALC_CURRLIMIT, Never);
            editableMap.Add(DRIVE_LASTCALC_CURRCTRLKP, Never);
            editableMap.Add(DRIVE_LASTCALC_CURRCTRLTN, Never);
            editableMap.Add(DRIVE_OS_VERSION_CONFIGURED, Never);
            editableMap.Add(DRIVE_OS_VERSION_INSTALLED, Never);
            editableMap.Add(JMAXIS_AXIS_ERROR, Never);
            editableMap.Add(JMAXIS_AXIS_TRAVELRANGE, Never);
            editableMap.Add(JMAXIS_AXIS_REQUIREDMOTORSPEED, Never);
            editableMap.Add(JMAXIS_AXIS_ISRUNNING, Never);

            // always editable - while online and offline

            editableMap.Add("DR111", Always);
            editableMap.Add("DR125", Always);
            editableMap.Add("DR228", Always);
            editableMap.Add("DR229", Always);

            // read-only or editable only while online

            editableMap.Add("DR130", Never);
            editableMap.Add("DR131", Online);
            editableMap.Add("DR132", Online);
            editableMap.Add("DR133", Online);

            // editable - while offline or disabled

            editableMap.Add("DR116", OfflineOrDisabled);
            editableMap.Add("DR117", OfflineOrDisabled);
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
            // DR502, DR538 and DR539 sit in the offline-or-disabled block, but they are set to
            // Never.
            editableMap.Add("DR502", Never);
            editableMap.Add("DR505", OfflineOrDisabled);
            editableMap.Add("DR508", OfflineOrDisabled);
            editableMap.Add("DR510.1", OfflineOrDisabled);
            editableMap.Add("DR510.2", OfflineOrDisabled);
            editableMap.Add("DR510.3", OfflineOrDisabled);
            editableMap.Add("DR538", Never);
            editableMap.Add("DR539", Never);
            editableMap.Add("DR540.5", OfflineOrDisabled);
            editableMap.Add("DR559", OfflineOrDisabled);
            editableMap.Add("DR572", OfflineOrDisabled);
            editableMap.Add("DR577", OfflineOrDisabled);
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
        }

        /// <summary>
        /// An item that is read-only by definition stays read-only even if its map entry is Always.
        /// For example, writable DR131 is editable only when the connection state is not Offline,
        /// and unmapped writable items are always editable.
        /// </summary>
        public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            var editable = !itemInfo.IsReadOnly;
            if (editable)
            {
                if (editableMap.ContainsKey(itemInfo.ID))
                {
                    var editableFunction = editableMap[itemInfo.ID];
                    editable = editableFunction(itemInfo, connectionState, operatingState);
                }
            }
            return editable;
        }

        #endregion

        #region Drive Register Info

        /// <summary>
        /// <see cref="IJetDataItemInfo"/> for drive register infos.
        /// </summary>
        private class DriveRegisterInfo : ZenriLixDataItemInfo
        {
            /// <summary>
            /// Register IDs are expected to start with this two-character prefix; the constructor
            /// cuts off that many characters without checking what they are.
            /// </summary>
            static readonly string ID_PREFIX = "DR";

            readonly int register;

            public DriveRegisterInfo(XmlNode xmlNode) : base(xmlNode, motionResources, motionEnums)
            {
                // For example, "DR510.8" becomes "510.8" and then ["510", "8"], so the register is
                // 510. The sub-index is dropped, and all sub-indices of one register share that
                // number.
                string[] idParts = ID.Substring(ID_PREFIX.Length).Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // int.Parse throws if the part before the first dot is not an integer.
                register = int.Parse(idParts[0]);
            }

            public int Register
            {
                get { return register; }
            }
        }

        /// <summary>
        /// Returns -1 for any item that is not a DriveRegisterInfo, such as the virtual items,
        /// which have no register address.
        /// </summary>
        public static int GetAddress(IController controller, IAxis axis, IJetDataItemInfo item)
        {
            int address = -1;
            if (item is DriveRegisterInfo)
            {
                // The drive register number is an offset from the axis's base address. If the
                // controller reports 100000 for the axis, DR510.8 resolves to 100510.
                int registerAddress = controller.RegisterInfo.GetAddress(axis);
                DriveRegisterInfo driveRegisterInfo = (DriveRegisterInfo)item;
                address = registerAddress + driveRegisterInfo.Register;
            }
            return address;
        }

        public static string GetAddressInfo(IController controller, IAxis axis, IJetDataItemInfo item)
        {
            // Items that are not register items get an empty string, not an address text.
            string addressString = "";
            if (item is DriveRegisterInfo)
            {
                addressString = string.Format("Register: {0}", GetAddress(controller, axis, item));

                // Ethernet axes get their IP address in front of the register, as "IP: <address> -
                // Register: <n>".
                if (axis.IsEthernetAxis)
                {
                    IPAddress ipAddress;
                    if (string.IsNullOrEmpty(axis.IPAddress) || !IPAddress.TryParse(axis.IPAddress, out ipAddress))
                    {
                        ipAddress = new IPAddress(0);
                    }
                    addressString = string.Format("IP: {0} - {1}", ipAddress.ToString(), addressString);
                }
            }
            return addressString;
        }

        #endregion

        #region Drive Last Calculated Items

        /// <summary>
        /// Maps a register ID to the virtual LastCalc ID whose value is shown as a hint for that
        /// register in GetValueInfo.
        /// </summary>
        private static readonly Dictionary<string, string> lastCalcMap = new Dictionary<string, string>();

        private static void InitLastCalcMap()
        {
            lastCalcMap.Add("DR118", DRIVE_LASTCALC_MAXMOTORSPEED);
            lastCalcMap.Add("DR127", DRIVE_LASTCALC_CURRLIMIT);
            lastCalcMap.Add("DR503", DRIVE_LASTCALC_CURRCTRLKP);
            lastCalcMap.Add("DR504", DRIVE_LASTCALC_CURRCTRLTN);
            lastCalcMap.Add("DR618", DRIVE_LASTCALC_NOMINALCURRENT);
            lastCalcMap.Add("DR619", DRIVE_LASTCALC_OVERLOADFACTOR);
            lastCalcMap.Add("DR628", DRIVE_LASTCALC_MOMENTOFINERTIA);
        }

        public static string GetValueInfo(IJetDataItemBase item)
        {
            // Builds a hint text with up to two lines, each ended by AppendLine: a range line for
            // double or int items, then a last-calculated or speed-limit line. It returns an empty
            // string if nothing applies.
            StringBuilder sb = new StringBuilder();
            // min value, max value, default
            if (item is IJetNumericDataItem<double>)
            {
                // The double check comes first, so an item that implements both numeric interfaces
                // is described as a double.
                var numericItem = (IJetNumericDataItem<double>)item;
                var minValue = (double)Convert.ChangeType(numericItem.MinValue, typeof(double));
                var maxValue = (double)Convert.ChangeType(numericItem.MaxValue, typeof(double));
                var defaultValue = (double)Convert.ChangeType(numericItem.DefaultValue, typeof(double));
                // A bound at the type's extreme means it has no limit and is printed as "-". For
                // example, an int item with MinValue int.MinValue, MaxValue 100 and default 5
                // gives "min: -, max: 100, default: 5".
                string valueInfo = string.Format("min: {0}, max: {1}, default: {2}",
                    minValue == double.MinValue ? "-" : minValue.ToString(),
                    maxValue == double.MaxValue ? "-" : maxValue.ToString(),
                    defaultValue);
                sb.AppendLine(valueInfo);
            }
            else if (item is IJetNumericDataItem<int>)
            {
                var numericItem = (IJetNumericDataItem<int>)item;
                var minValue = (int)Convert.ChangeType(numericItem.MinValue, typeof(int));
                var maxValue = (int)Convert.ChangeType(numericItem.MaxValue, typeof(int));
                var defaultValue = (int)Convert.ChangeType(numericItem.DefaultValue, typeof(int));
                string valueInfo = string.Format("min: {0}, max: {1}, default: {2}",
                    minValue == int.MinValue ? "-" : minValue.ToString(),
                    maxValue == int.MaxValue ? "-" : maxValue.ToString(),
                    defaultValue);
                sb.AppendLine(valueInfo);
            }
            // last calculated value...
            string id = item.ItemInfo.ID;
            // Only IDs listed in lastCalcMap get a last-calculated line, and the DR561 and DR621
            // texts are used only for IDs that are not in the map.
            if (lastCalcMap.ContainsKey(id))
            {
                string lastCalcID = lastCalcMap[id];

                // Resource string 3005 is the label that starts the last-calculated line, and the
                // motor type follows in parentheses.
                string minLabel = MotionResources.Strings.GetString(3005);
                string motorType = GetValue<string>(DRIVE_LASTCALC_MOTORTYPE);
                string calcValue = null;
                // Each lastCalcMap key has its own branch here, and all of them read the target as
                // a double. A key added to the map without a branch would leave calcValue null,
                // and it would print as an empty field.
                if (id.Equals("DR118"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                else if (id.Equals("DR127"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                else if (id.Equals("DR503"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                else if (id.Equals("DR504"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                else if (id.Equals("DR618"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                else if (id.Equals("DR619"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                else if (id.Equals("DR628"))
                {
                    calcValue = GetValueAsString<double>(lastCalcID);
                }
                // The line has the form "<label> <value> (<motor type>)", using the label, the
                // value and the motor type read above.
                string calcInfo = string.Format("{0} {1} ({2})", minLabel, calcValue, motorType);
                sb.AppendLine(calcInfo);
            }
            else if (id.Equals("DR561"))
            {
                // DR561 has no numeric bounds. It is described with the text in resource 2125,
                // symmetric around zero, as "min: -X, max: +X".
                string maxMotorSpeed = MotionResources.Strings.GetString(2125);
                string valueInfo = string.Format("min: -{0}, max: +{0}, default: -", maxMotorSpeed);
                sb.AppendLine(valueInfo);
            }
            else if (id.Equals("DR621"))
            {
                // DR621 uses the same symmetric template, with each bound multiplied by the text
                // in resource 2126.
                string maxMotorSpeed = MotionResources.Strings.GetString(2125);
                string gearRatio = MotionResources.Strings.GetString(2126);
                string valueInfo = string.Format("min: -{0} * {1}, max: +{0} * {1}, default: -", maxMotorSpeed, gearRatio);
                sb.AppendLine(valueInfo);
            }
            return sb.ToString();
        }

        private static string GetValueAsString<T>(string jetID)
        {
            string valueStr = null;
            // Doubles are formatted through SetupUtilities.DoubleToString so they look like other
            // setup values; other types fall back to ToString.
            if (typeof(T) == typeof(double))
            {
                var value = GetValue<double>(jetID);
                valueStr = SetupUtilities.DoubleToString(value);
            }
            else
            {
                valueStr = GetValue<T>(jetID).ToString();
            }
            return valueStr;
        }

        private static T GetValue<T>(string jetID)
        {
            return default(T);
        }

        #endregion
    }
}
