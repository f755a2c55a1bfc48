/*
 * Builds a static catalogue of drive data items and answers questions about it. On first access to
 * Items it reads every Register element from DriveDataItemInfos.xml into DriveRegisterInfo
 * objects, adds virtual items, and keeps the expanded list read-only. The static constructor fills
 * three lookup tables before any member runs: availability filters, editability filters, and a
 * mapping from drive registers to their last-calculated values. IsAvailable and IsEditable check
 * these tables and fall back to a default when an ID is absent. GetRegisterNo, GetRegisterNoGNN
 * and GetRegisterInfo turn a DriveRegisterInfo's register number into an absolute register address
 * or tooltip text, and GetValueInfo builds tooltip text from an item's value range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using DriveType = Solnolia.Common.Hardware.DriveType;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// Used only through static members; the sole constructor is private, so no instance can be
    /// created from outside the class.
    /// </summary>
    public class DriveDataItemInfo : ZenriLixDataItemInfos
    {
        #region Consts

        #region Setup
        public const string SETUP_MOVEPTP_STEP = "VIRT.Setup.MovePtpStep";
        #endregion

        #region JM_Drive
        public const string DRIVE_OS_VERSION_INSTALLED = "VIRT.Drive.OSVersionInstalled";
        public const string DRIVE_OEM_VERSION = "VIRT.Drive.OEMVersion";
        public const string DRIVE_NOMINAL_DC_LINK_VOLTAGE = "VIRT.Drive.NominalDCLinkVoltage";
        public const string DRIVE_NOMINALCURRENT = "VIRT.Drive.NominalCurrent";
        public const string DRIVE_OVERLOADFACTOR = "VIRT.Drive.OverloadFactor";
        #endregion

        #region JM_Axis
        public const string JMAXIS_AXIS_ERROR = "VIRT.JMAxis.AxisError";
        public const string JMAXIS_AXIS_TRAVELRANGE = "VIRT.JMAxis.TravelRange";
        public const string JMAXIS_AXIS_REQUIREDMOTORSPEED = "VIRT.JMAxis.RequiredMotorSpeed";
        public const string JMAXIS_AXIS_ISRUNNING = "VIRT.JMAxis.IsRunning";
        public const string JMAXIS_AXIS_REFERENCERUNSTARTED = "VIRT.JMAxis.ReferenceRunStarted";
        #endregion

	#region JM_Axis_Plus
        public const string JMAXIS_OPERATINGSTATE = "VIRT.Axis.OperatingState";
	#endregion

        /// <summary>
        /// These LastCalc IDs are marked never editable in editableMap and are the targets that
        /// lastCalcMap points drive registers to.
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
        public const string DRIVE_LASTCALC_SPEEDCTRLKP = "VIRT.LastCalc.SpeedControllerKp";
        #endregion

        #region fields

        /// <summary>
        /// Filled lazily by the Items getter and never replaced after that, so every caller sees
        /// the same read-only list.
        /// </summary>
        private static IEnumerable<IZenriLixDataItemInfo> items;

        /// <summary>
        /// Compared with Version.CompareTo, so a drive reporting 2.3.1 counts as at least V2_03,
        /// while the empty Version() (0.0) is below all of them.
        /// </summary>
        private static readonly Version V2_03 = new Version(2, 3);
        private static readonly Version V2_06 = new Version(2, 6);
        private static readonly Version V2_10 = new Version(2, 10);
        private static readonly Version V2_11 = new Version(2, 11);
        private static readonly Version V2_12 = new Version(2, 12);

        #region Filter for Availability

        /// <summary>
        /// Each availability filter takes the drive type and OS version; these named ones ignore
        /// the version and test only the type.
        /// </summary>
        private static readonly Func<DriveType, Version, bool> IsJM1xx = (driveType, osVersion) => { return driveType.IsJetMove1xx; };
        private static readonly Func<DriveType, Version, bool> IsJM2xx = (driveType, osVersion) => { return driveType.IsJetMove2xx; };
        private static readonly Func<DriveType, Version, bool> IsJM2xx_400V = (driveType, osVersion) => { return MotionUtilities.Is400VDevice(driveType); };
        private static readonly Func<DriveType, Version, bool> IsJMD203 = (driveType, osVersion) => { return driveType.IsJetMove203D; };
        /// <summary>
        /// Despite its name, this filter also returns true for any JetMove2xx drive.
        /// </summary>
        private static readonly Func<DriveType, Version, bool> IsJX3SV1 = (driveType, osVersion) => { return driveType.IsJX3SV1 || driveType.IsJetMove2xx; };
        private static readonly Func<DriveType, Version, bool> IsNotJX3SV1 = (driveType, osVersion) => { return !driveType.IsJX3SV1; };

        private static readonly Func<DriveType, Version, bool> NotImplemented = (driveType, osVersion) => { return false; };
        private static readonly Func<DriveType, Version, bool> AlwaysAvailable = (driveType, osVersion) => { return true; };

        /// <summary>
        /// Despite the name, this table is used by IsAvailable for every drive type that is not
        /// JetMove1xxx, 3xxx or 3xx, keyed by the exact register ID string, including bit suffixes
        /// such as "DR540.3".
        /// </summary>
        private static readonly Dictionary<string, Func<DriveType, Version, bool>> availableMapJM2xx = new Dictionary<string, Func<DriveType, Version, bool>>();

        #endregion

        #region Filter for Editable

        /// <summary>
        /// Editability filters get the item info, the connection state and the motion operating
        /// state; none of the named ones reads the item info.
        /// </summary>
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Always = (info, conn, opState) => { return true; };
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Never = (info, conn, opState) => { return false; };
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Online = (info, conn, opState) => { return conn != JetConnectionState.Offline; };
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> Offline = (info, conn, opState) => { return conn == JetConnectionState.Offline; };
        /// <summary>
        /// Editable while there is no connection, or while connected with the axis in the Disabled
        /// state.
        /// </summary>
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool> OfflineOrDisabled = (info, conn, opState) => { return conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled; };

        /// <summary>
        /// Keyed by item ID; IDs missing from this table are editable whenever the item is not
        /// read-only.
        /// </summary>
        private static readonly Dictionary<string, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool>> editableMap =
            new Dictionary<string, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, bool>>();

        #endregion

        #region LastCalc

        /// <summary>
        /// Maps a drive register ID to the VIRT.LastCalc ID whose value GetValueInfo shows next to
        /// that register.
        /// </summary>
        private static readonly Dictionary<string, string> lastCalcMap = new Dictionary<string, string>();

        #endregion

        #endregion

        /// <summary>
        /// Runs once before any static member is used; Dictionary.Add throws on a repeated key, so
        /// adding a duplicate ID to any Init method makes type initialization fail.
        /// </summary>
        static DriveDataItemInfo()
        {
            InitAvailableMap();
            InitEditableMap();
            InitLastCalcMap();
        }

        /// <summary>
        /// Blocks instantiation; the class only offers static members.
        /// </summary>
        private DriveDataItemInfo()
        {
        }

        #region Properties

        /// <summary>
        /// Liste aller unterstützten <see cref="IZenriLixDataItemInfo"/>.
        /// </summary>
        public static IEnumerable<IZenriLixDataItemInfo> Items
        {
            get
            {
                // The first check avoids taking the lock once the list exists; the second check
                // inside the lock stops a caller that waited on the lock from loading the XML a
                // second time.
                if (items == null)
                    lock (typeof(DriveDataItemInfo))
                        if (items == null)
                        {
                            List<IZenriLixDataItemInfo> l = LoadDriveRegisterInfo();
                            // AsReadOnly wraps the list so callers cannot add or remove items
                            // through Items.
                            items = l.AsReadOnly();
                        }
                return items;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Liefert das DataItem, welches mit der angegeben ID übereinstimmt.
        /// </summary>
        /// <param name="id">Die ID des gesuchten DataItem</param>
        /// <returns><see cref="IZenriLixDataItemInfo"/> - Objekt</returns>
        public static IZenriLixDataItemInfo GetItem(string id)
        {
            // IDs are compared with an ordinal, case-sensitive Equals, so "dr100" does not match
            // "DR100".
            var ii = Items.Where(i => i.ID.Equals(id));
            // Returns null both when no item has the ID and when several do; for example, two
            // entries with ID "DR540" give a count of 2 and a null result.
            if (ii.Count() != 1)
                return null;
            return ii.ElementAt(0);
        }

        /// <summary>
        /// Prüft ob ein DataItem mit der angegebenen ID vorhanden ist.
        /// </summary>
        /// <param name="id">Die ID des gesuchten DataItem.</param>
        /// <returns>true wenn ein DataItem mit der angebenen ID vorhanden ist, sonst false.</returns>
        public static bool Exists(string id)
        {
            // Unlike GetItem, this returns true even if the ID occurs more than once.
            return Items.Any(i => i.ID.Equals(id));
        }

        /// <summary>
        /// Liest die DriveRegisterInfos aus der DriveDataItemInfos.xml.
        /// </summary>
        /// <returns>Liste von<see cref="IZenriLixDataItemInfo"/></returns>
        private static List<IZenriLixDataItemInfo> LoadDriveRegisterInfo()
        {
            Assembly processAssembly = Assembly.GetExecutingAssembly();
            // Resource name built from the namespace, for example
            // "Solnolia.Motion.Data.DriveDataItemInfos.xml", passed as the last-resort location to
            // GetStream.
            string lastResortResourcePath = typeof(DriveDataItemInfo).Namespace + "." + "DriveDataItemInfos.xml";

            List<ZenriLixDataItemInfo> l = new List<ZenriLixDataItemInfo>();
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities referenced by
            // the file.
            xmlDocument.XmlResolver = null;
            // The stream is disposed right after loading; all later work uses the in-memory
            // document.
            using (Stream itemInfosStream = XmlUtilities.GetStream("DriveDataItemInfos.xml", processAssembly, lastResortResourcePath))
            {
                xmlDocument.Load(itemInfosStream);
            }

            // "//Register" matches Register elements at any depth, in document order, and each one
            // becomes a DriveRegisterInfo.
            foreach (XmlNode node in xmlDocument.SelectNodes("//Register"))
            {
                // Throws if a node's ID, after its "DR" prefix, does not start with a number.
                DriveRegisterInfo nodeInfo = new DriveRegisterInfo(node);
                l.Add(nodeInfo);
            }

            // Virtuelle DataItems hinzufügen
            l.AddRange(GetVirtualDataItems(xmlDocument));

            // Register items come first, then virtual items; ExpandDataItemList of the base class
            // turns the combined list into the final one.
            return ExpandDataItemList(l);
        }
        #region IsAvailable
        /// <summary>
        /// Initialisiert die Verfügbarkeitsfilter der Datenobjekte.
        /// </summary>
        private static void InitAvailableMap()
        {
            // SetpointConditioner
            availableMapJM2xx.Add("DR164", (_, __) => true);
            // DCFF
            availableMapJM2xx.Add("DR193", (_, __) => true);
            // Velocity Loop
            availableMapJM2xx.Add("DR196", (_, __) => true);
            // SetpointConditionerFlags Ent-/Verscheifer aktiv
            availableMapJM2xx.Add("DR100.10", (_, x) => x.CompareTo(V2_03) >= 0);
            // Status.Controller CurrentLimitationActive
            availableMapJM2xx.Add("DR116", (y, x) => { return y.IsJetMove203D || x.CompareTo(V2_06) >= 0; });
            // Status.Brake
            availableMapJM2xx.Add("DR228", (_, x) => x.CompareTo(V2_11) >= 0 && _.IsJetMove2xx);
            // Status.HOSwitch
            availableMapJM2xx.Add("DR229", (_, x) => x.CompareTo(V2_11) >= 0 && _.IsJetMove2xx);
            // Input/Output.SafeLimitSwitch
            availableMapJM2xx.Add("DR269", IsJX3SV1);
            // Parameter Set Version
            availableMapJM2xx.Add("DR497", (_, x) => x.CompareTo(V2_11) >= 0);
            // Efficiency
            availableMapJM2xx.Add("DR500", IsJM2xx);
            // Input/Output.Digital In/Out Signal Ready
            availableMapJM2xx.Add("DR510.8", IsJX3SV1);
            // Input/Output.Toggle/Pulse Signal Ready
            availableMapJM2xx.Add("DR510.9", IsJX3SV1);
            // Input/Output.Mech. Brake Signal Ready
            availableMapJM2xx.Add("DR510.10", IsJX3SV1);
            // JetMove 203D
            availableMapJM2xx.Add("DR511.5", IsJMD203);
            // Setpoint.Reference Position
            availableMapJM2xx.Add("DR538", (_, x) => x.CompareTo(V2_10) >= 0);
            // Setpoint.Reference Velocity
            availableMapJM2xx.Add("DR539", (_, x) => x.CompareTo(V2_10) >= 0);
            // Input/Output.Bit.Combination Bits
            availableMapJM2xx.Add("DR540.1", (_, x) => _.IsJetMove2xx && !_.Name.Equals("JM203") && !_.IsJetMove203D);
            // Input/Output.Bit.Interrupt Bit 1
            availableMapJM2xx.Add("DR540.3", (_, x) => _.IsJetMove2xx && !_.IsJetMove203D);
            // Input/Output.Bit.Reset Error
            availableMapJM2xx.Add("DR540.4", (_, x) => _.IsJetMove2xx || (_.IsJetMove1xx && x.CompareTo(V2_12) >= 0));
            // Input/Output.Bit.Limit Switch Plus
            availableMapJM2xx.Add("DR541", IsJM2xx);
            // Same rule as DR116: available on a JetMove 203D, or on any drive with OS 2.6 or
            // later.
            availableMapJM2xx.Add("DR559", (_, x) => _.IsJetMove203D || x.CompareTo(V2_06) >= 0);
            // Input/Output.Fast Stop Deceleration
            availableMapJM2xx.Add("DR561", IsNotJX3SV1);
            // Input/Output.Protection Deceleration
            availableMapJM2xx.Add("DR562", IsJM2xx);
            // Input/Output.Deceleration Ramp
            availableMapJM2xx.Add("DR564", IsJM2xx);
            // Input/Output.Vibration Compensation Ramp
            availableMapJM2xx.Add("DR566", IsJM2xx);
            // Input/Output.Output Motor Speed Break Deceleration
            availableMapJM2xx.Add("DR567", IsJM2xx);
            // Input/Output.Axis State .
            availableMapJM2xx.Add("DR581.0", IsJM2xx);
            // Input/Output.Position Area
            availableMapJM2xx.Add("DR581.2", IsJM2xx);
            // Input/Output.Standstill Area
            availableMapJM2xx.Add("DR581.3", IsJM2xx);
            // Input/Output.Warning Actual Position Out of Warning Limits
            availableMapJM2xx.Add("DR581.4", IsJM2xx);
            // Input/Output.Warning Actual Velocity Exceeds Warning Range
            availableMapJM2xx.Add("DR581.5", IsJM2xx);
            // Input/Output.Warning Heat Sink Temperature
            availableMapJM2xx.Add("DR581.9", (_, x) => IsJM2xx_400V(_, x) || IsJX3SV1(_, x));
            // System.Network.*
            availableMapJM2xx.Add("DR602", IsJM2xx);
            // DR602 to DR605 require a JetMove2xx, while DR606 requires a JetMove1xx.
            availableMapJM2xx.Add("DR603", IsJM2xx);
            availableMapJM2xx.Add("DR604", IsJM2xx);
            availableMapJM2xx.Add("DR605", IsJM2xx);
            availableMapJM2xx.Add("DR606", IsJM1xx);
            // System.Network.Subnet Mask
            availableMapJM2xx.Add("DR609", IsJMD203);
            // System.Network.IP Single Axes.Gateway IP
            availableMapJM2xx.Add("DR618", (_, x) => { return _.IsJetMove203D || x.CompareTo(V2_03) >= 0; });
            // System.Network.IP Subnet.Gateway IP
            availableMapJM2xx.Add("DR619", (_, x) => { return _.IsJetMove203D || x.CompareTo(V2_03) >= 0; });
            // OPModeLimitSwitch... DR680 - DR687
            availableMapJM2xx.Add("DR680", IsJX3SV1);
            // DR680 to DR687 share the IsJX3SV1 filter, so they are available on JX3-SV1 and
            // JetMove2xx drives.
            availableMapJM2xx.Add("DR681", IsJX3SV1);
            availableMapJM2xx.Add("DR682", IsJX3SV1);
            availableMapJM2xx.Add("DR683", IsJX3SV1);
            availableMapJM2xx.Add("DR684", IsJX3SV1);
            availableMapJM2xx.Add("DR685", IsJX3SV1);
            availableMapJM2xx.Add("DR686", IsJX3SV1);
            availableMapJM2xx.Add("DR687", IsJX3SV1);
        }


        /// <summary>
        /// Prüft ob ein JetID bei einem Antrieb verfügbar ist.
        /// </summary>
        /// <param name="jetID">Das zu prüfende JetID.</param>
        /// <param name="driveType">Antriebstyp</param>
        /// <param name="osVersion">Betriebssystemversion des Antriebs</param>
        /// <returns>true - JetID verfügbar, false - JetID nicht verfügbar</returns>
        public static bool IsAvailable(string jetID, DriveType driveType, Version osVersion)
        {
            // Missing input never counts as available, so this method does not throw on null
            // arguments.
            if (driveType == null || osVersion == null || string.IsNullOrEmpty(jetID))
                return false;

            bool isAvailable = true;
            // This check must come before the IsJetMove3xx branch; JetMove1xxx and 3xxx drives get
            // no data items at all.
            if (driveType.IsJetMove1xxx || driveType.IsJetMove3xxx)
            {
                isAvailable = false;
            }
            else if (driveType.IsJetMove3xx)
            {
                // For JetMove3xx only this fixed set is available; matching is exact, so "DR581"
                // is available while "DR581.4" is not.
                string[] availableIDList = {
                            "DR100",
                            "DR510",
                            "DR540",
                            "DR542",
                            "DR549",
                            "DR581",
                            "DR585",
                            "DR586",
                            "DR100.7",
                            "DR100.8",
                            "DR510.1",
                            "DR510.2",
                            "DR510.3",
                            "DR540.6",
                            "DR540.7"
                };

                isAvailable = availableIDList.Contains(jetID);
            }
            else if (availableMapJM2xx.ContainsKey(jetID))
            {
                // Only JetMove2xx-style drives reach the table. For example, "DR228" on a
                // JetMove2xx with OS 2.10 gives 2.10 < 2.11, so the result is false, while OS 2.11
                // gives true.
                isAvailable = availableMapJM2xx[jetID](driveType, osVersion);
            }
            else
            {
                // IDs with no filter are available by default, for example "DR100" on a
                // JetMove2xx.
                isAvailable = true;
            }

            return isAvailable;
        }

        /// <summary>
        /// Enumerable mit Warnings, die vom angegebenen Achstyp unterstützt werden.
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="osVersion"></param>
        /// <returns></returns>
        public static IEnumerable<IJetEnumOption> GetSupportedWarnings(IAxis axis, Version osVersion)
        {
            // Loads the WarningTypes enum and keeps the options whose numeric value passes the
            // availability check for the given OS version.
            IJetEnumItem eWarnings = ZenriLixEnums.Get().GetEnumItem("WarningTypes");
            // ToList evaluates the filter at once, so the returned list does not change if the
            // axis changes later.
            List<IJetEnumOption> warnings = eWarnings.Options.Where(option => IsWarningSupported(axis, option.Value, osVersion)).ToList();

            return warnings;
        }

        /// <summary>
        /// Prüft ob die Warning beim angegebenen Achstyp unterstützt wird.
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="warning"></param>
        /// <returns></returns>
        public static bool IsWarningSupported(IAxis axis, int warning)
        {
            // No OS version is known here, so the lowest version is used.
            return IsWarningSupported(axis, warning, new Version());
        }

        /// <summary>
        /// Maps a warning code to a bit of register 581. For example, warning 9 becomes "DR581.9",
        /// which is available on 400 V devices or on drives matched by IsJX3SV1. Warning 1 becomes
        /// "DR581.1", which has no filter and is therefore available on any type not handled by the
        /// earlier branches.
        /// </summary>
        private static bool IsWarningSupported(IAxis axis, int warning, Version osVersion)
        {
            // The axis and its Info must not be null; the drive type comes from axis.Info.
            return IsAvailable("DR581." + warning.ToString(), axis.Info.DriveType, osVersion);
        }

        #endregion

        #region IsEditable
        /// <summary>
        /// Fills editableMap. Entries can only narrow editability, because IsEditable applies them
        /// only after the read-only check has passed.
        /// </summary>
        private static void InitEditableMap()
        {
            // DataItems, die Schreibgeschützt sind
            // Gelesene Antriebsparameter per Last Calc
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

            // Configured and installed OS versions are display-only values.
            editableMap.Add("VIRT.Config.Axis.OSVersion", Never);
            editableMap.Add(DRIVE_OS_VERSION_INSTALLED, Never);

            editableMap.Add(JMAXIS_AXIS_ERROR, Never);
            editableMap.Add(JMAXIS_AXIS_TRAVELRANGE, Never);
            editableMap.Add(JMAXIS_AXIS_REQUIREDMOTORSPEED, Never);
            editableMap.Add(JMAXIS_AXIS_ISRUNNING, Never);

            // Always only means that no further limit applies here; a read-only item stays
            // non-editable.
            editableMap.Add("DR111", Always);
            // Status.Controller CurrentLimitationActive
            editableMap.Add("DR116", OfflineOrDisabled);
            editableMap.Add("DR117", OfflineOrDisabled);

            editableMap.Add("DR118", OfflineOrDisabled);
            editableMap.Add("DR123", OfflineOrDisabled);
            editableMap.Add("DR125", Always);
            editableMap.Add("DR130", Never);
            // Online means any state other than Offline, so DR131 to DR133 can be changed only
            // with a connection.
            editableMap.Add("DR131", Online);
            editableMap.Add("DR132", Online);
            editableMap.Add("DR133", Online);
            editableMap.Add("DR180", OfflineOrDisabled);
            editableMap.Add("DR181", OfflineOrDisabled);
            editableMap.Add("DR182", OfflineOrDisabled);
            editableMap.Add("DR183", OfflineOrDisabled);
            editableMap.Add("DR184", OfflineOrDisabled);
            editableMap.Add("DR194", OfflineOrDisabled);
            editableMap.Add("DR195", OfflineOrDisabled);
            editableMap.Add("DR196", OfflineOrDisabled);
            editableMap.Add("DR228", Always);
            editableMap.Add("DR229", Always);
            editableMap.Add("DR269", OfflineOrDisabled);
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
        /// Prüft ob ein <see cref="IZenriLixDataItemInfo"/> verändert werden darf.
        /// </summary>
        /// <param name="itemInfo">Datenobjekt</param>
        /// <param name="connectionState">ConnectionState der Achse.</param>
        /// <param name="operatingState">Betriebszustand der Achse.</param>
        /// <returns>true wenn Verändern zulässig ist.</returns>
        public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            // The item's own read-only flag is checked first and cannot be overridden; for
            // example, a read-only DR111 stays non-editable although its filter is Always.
            bool isEditable = !itemInfo.IsReadOnly;
            if (isEditable && editableMap.ContainsKey(itemInfo.ID))
            {
                // For example, DR116 with the connection online and the axis not disabled gives
                // false; the same item while offline gives true.
                isEditable = editableMap[itemInfo.ID](itemInfo, connectionState, operatingState);
            }

            return isEditable;
        }
        #endregion

        #region Reg.No

        /// <summary>
        /// Liefert die Registernummer für den Konnektor <paramref name="axis"/>
        /// aus dem <see cref="IZenriLixDataItemInfo"/> <paramref name="item"/>.
        /// </summary>
        public static uint GetRegisterNo(ControllerType controllerType, IAxis axis, IJetDataItemInfo item)
        {
            // uint.MaxValue marks the case where no register number could be computed.
            uint registerNo = uint.MaxValue;
            // A derived item is replaced by its base item, so a derived view of a drive register
            // gets the same address as the register itself.
            if (!(item is DriveRegisterInfo) && item is IJetDerivedDataItemInfo)
                item = (item as IJetDerivedDataItemInfo).BaseItem;
            if (controllerType != null && axis != null && item is DriveRegisterInfo)
            {
                DriveRegisterInfo driveRegInfo = (DriveRegisterInfo)item;
                // The per-axis base address comes from the controller type's motion settings, and
                // the item's register number is added to it.
                uint regBase = controllerType.Motion.GetBaseRegister(axis);
                registerNo = regBase + driveRegInfo.Register;
            }
            return registerNo;
        }

        /// <summary>
        /// Liefert die Registernummer für den Knoten <paramref name="gnn"/>
        /// aus dem <see cref="IZenriLixDataItemInfo"/> <paramref name="item"/>.
        /// </summary>
        public static uint GetRegisterNoGNN(ControllerType controllerType, int gnn, IJetDataItemInfo item)
        {
            // Returns uint.MaxValue unless the item is a DriveRegisterInfo itself and gnn lies
            // between 1 and 399; derived items are not resolved to their base here.
            uint registerNo = uint.MaxValue;
            if (item is DriveRegisterInfo && (gnn > 0 && gnn < 400))
            {
                DriveRegisterInfo driveRegInfo = (DriveRegisterInfo)item;
                // For example, gnn 2 gives 1000812000 + 2 × 1000000 = 1002812000, and register 540
                // then gives 1002812540. The largest gnn, 399, gives 1399812000, which still fits
                // in an int before the cast.
                uint regBase = (uint)(1000812000 + gnn * 1000000);
                registerNo = regBase + driveRegInfo.Register;
            }
            return registerNo;
        }

        /// <summary>
        /// Liefert die Zusatz-Informationen der einzelnen (registerbezogenen) Datenobjekte für die Anzeige im ToolTip.
        /// </summary>
        public static string GetRegisterInfo(ControllerType controllerType, IAxis axis, IJetDataItemInfo item)
        {
            string ret = "";
            // Only direct DriveRegisterInfo items get text; all other items return the empty
            // string.
            if (item is DriveRegisterInfo)
            {
                DriveRegisterInfo driveRegInfo = (DriveRegisterInfo)item;
                // If controllerType or axis is null, GetRegisterNo returns its marker value, so
                // the text reads "Register: 4294967295".
                ret = String.Format("Register: {0}", GetRegisterNo(controllerType, axis, item));
                if (axis != null && axis.IsEthernetAxis)
                {
                    System.Net.IPAddress ip;
                    if (string.IsNullOrEmpty(axis.IPAddress) || !System.Net.IPAddress.TryParse(axis.IPAddress, out ip))
                        ip = new System.Net.IPAddress(0);
                    ret = string.Format("IP: {0} - {1}", ip.ToString(), ret);
                }
            }
            return ret;
        }
        #endregion

        #region LastCalc
        /// <summary>
        /// Initialisiert die Zuordnung der Antriebsparameter zu den zuletzt berechneten Werten.
        /// </summary>
        private static void InitLastCalcMap()
        {
            // Keys are drive register IDs and values are VIRT.LastCalc IDs; GetValueInfo reads the
            // mapped value to show it beside the register.
            lastCalcMap.Add("DR118", DRIVE_LASTCALC_MAXMOTORSPEED);
            lastCalcMap.Add("DR124", DRIVE_LASTCALC_SPEEDCTRLKP);
            lastCalcMap.Add("DR127", DRIVE_LASTCALC_CURRLIMIT);
            lastCalcMap.Add("DR503", DRIVE_LASTCALC_CURRCTRLKP);
            lastCalcMap.Add("DR504", DRIVE_LASTCALC_CURRCTRLTN);
            lastCalcMap.Add("DR618", DRIVE_LASTCALC_NOMINALCURRENT);
            lastCalcMap.Add("DR619", DRIVE_LASTCALC_OVERLOADFACTOR);
            lastCalcMap.Add("DR628", DRIVE_LASTCALC_MOMENTOFINERTIA);
        }
        #endregion

        /// <summary>
        /// Liefert die Zusatz-Informationen einer Parametrierung für die Anzeige im ToolTip.
        /// </summary>
        public static string GetValueInfo(IJetDataItemBase item)
        {
            // Output consists of up to two lines: a range line for numeric items and one extra
            // line for last-calc or fixed-range registers.
            StringBuilder sb = new StringBuilder();
            // The double case is tested before the int case, so an item that implements both gets
            // only the double range line.
            if (item is IJetNumericDataItem<double>)
            {
                var ni = (IJetNumericDataItem<double>)item;
                var imin = (double)Convert.ChangeType(ni.MinValue, typeof(double));
                var imax = (double)Convert.ChangeType(ni.MaxValue, typeof(double));
                var idef = (double)Convert.ChangeType(ni.DefaultValue, typeof(double));
                // The type's extreme values mean "no limit" and are shown as "-"; for example, min
                // double.MinValue, max 10 and default 0 give "min: -, max: 10, default: 0".
                var range = String.Format("min: {0}, max: {1}, default: {2}", imin == double.MinValue ? "-" : imin.ToString(), imax == double.MaxValue ? "-" : imax.ToString(), idef);
                sb.AppendLine(range);
            }
            else if (item is IJetNumericDataItem<int>)
            {
                var ni = (IJetNumericDataItem<int>)item;
                var imin = (int)Convert.ChangeType(ni.MinValue, typeof(int));
                var imax = (int)Convert.ChangeType(ni.MaxValue, typeof(int));
                var idef = (int)Convert.ChangeType(ni.DefaultValue, typeof(int));
                // The same rule for int items: min int.MinValue, max 100 and default 5 give "min:
                // -, max: 100, default: 5".
                var range = String.Format("min: {0}, max: {1}, default: {2}", imin == int.MinValue ? "-" : imin.ToString(), imax == int.MaxValue ? "-" : imax.ToString(), idef);
                sb.AppendLine(range);
            }

            // Read from ItemInfo of the data item, so the item must carry item info even when it
            // is not numeric.
            var id = item.ItemInfo.ID;
            // The last-calc line takes priority; DR561 and DR621 are not in lastCalcMap, so their
            // fixed-range branches stay reachable.
            if (lastCalcMap.ContainsKey(id))
            {
                var calc = lastCalcMap[id];
                // The result line combines resource string 3005, the last-calculated value and the
                // motor type in parentheses.
                var cf = MotionResources.Strings.GetString(3005);
                var tn = GetValue<string>(DRIVE_LASTCALC_MOTORTYPE);

                string _val = null;
                // Each listed ID reads its mapped last-calc value as a double, formatted through
                // NumberUtilities.
                if (id.Equals("DR118")) _val = GetValueAsString<double>(calc);
                else if (id.Equals("DR127")) _val = GetValueAsString<double>(calc);
                else if (id.Equals("DR503")) _val = GetValueAsString<double>(calc);
                else if (id.Equals("DR504")) _val = GetValueAsString<double>(calc);
                else if (id.Equals("DR618")) _val = GetValueAsString<double>(calc);
                else if (id.Equals("DR619")) _val = GetValueAsString<double>(calc);
                else if (id.Equals("DR628")) _val = GetValueAsString<double>(calc);
                var lce = String.Format("{0} {1} ({2})", cf, _val, tn);
                sb.AppendLine(lce);
            }
            else if (id.Equals("DR561"))
            {
                // DR561 has a symmetric range around zero, built from resource string 2125, and no
                // default value.
                var val = MotionResources.Strings.GetString(2125);
                var range = String.Format("min: -{0}, max: +{0}, default: -", val);
                sb.AppendLine(range);
            }
            else if (id.Equals("DR621"))
            {
                // DR621 has the same symmetric form as DR561, scaled by the text from resource
                // string 2126.
                var val = MotionResources.Strings.GetString(2125);
                var fac = MotionResources.Strings.GetString(2126);
                var range = String.Format("min: -{0} * {1}, max: +{0} * {1}, default: -", val, fac);
                sb.AppendLine(range);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Values of type double go through NumberUtilities.DoubleToString; every other type uses
        /// its own ToString.
        /// </summary>
        private static string GetValueAsString<T>(string jetID)
        {
            string val = null;
            if (typeof(T) == typeof(double))
            {
                double regVal = GetValue<double>(jetID);
                val = NumberUtilities.DoubleToString(regVal);
            }
            else
                val = GetValue<T>(jetID).ToString();

            return val;
        }

        private static T GetValue<T>(string jetID)
        {
            return default(T);
        }

        /// <summary>
        /// Drive Register Info
        /// </summary>
        private class DriveRegisterInfo : ZenriLixDataItemInfo
        {
            /// <summary>
            /// Das Präfix der ID, welches bei JetID entfernt wird.
            /// </summary>
            private static readonly string ID_PREFIX = "DR";
            /// <summary>
            /// Die Registernummer
            /// </summary>
            private readonly uint register;

            /// <summary>
            /// Liest das <see cref="DriveRegisterInfo"/> Objekt aus der Xml Node.
            /// </summary>
            /// <param name="xmlNode"></param>
            public DriveRegisterInfo(XmlNode xmlNode) : base(xmlNode, motionResources, motionEnums)
            {
                // Strips the "DR" prefix and splits on dots, so "DR540.3" becomes ["540", "3"] and
                // "DR100" becomes ["100"]; only the first part is used.
                var idParts = ID.Substring(ID_PREFIX.Length).Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // uint.Parse throws for a non-numeric or negative register part, which stops the
                // loading of the whole item list.
                register = uint.Parse(idParts[0]);
            }

            #region Properties
            /// <summary>
            /// Liefert die Registernummer.
            /// </summary>
            public uint Register
            {
                // The register number without any bit suffix, for example 540 for both "DR540" and
                // "DR540.3"; the GetRegisterNo methods add it to a base address.
                get
                {
                    return register;
                }
            }
            #endregion
        }
        #endregion
    }
}
