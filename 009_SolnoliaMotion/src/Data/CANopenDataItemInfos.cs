/*
 * Builds a lazily loaded, read-only catalog of CANopen object-dictionary entries from an embedded
 * XML resource, and holds per-entry rules for availability and editability. On first access to
 * Items, LoadDriveRegisterInfo turns each CANopenObject element, or each of its sub-objects, into
 * a nested CANopenDataItemInfo. It then adds virtual items and passes the list through
 * ExpandDataItemList. GetItem and Exists scan that cached sequence. Static dictionaries keyed by
 * item ID hold predicates that override the default answers of IsAvailable and IsEditable, and the
 * static constructor fills them once before any member runs. GetValueInfo turns a data item's
 * limits into display text.
 */
namespace Solnolia.Motion.Data
{
    using System;
    using System.Collections.Generic;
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
    using JetConnectionState = Solnolia.Common.Jet32.JetConnectionState;

    /// <summary>
    /// Holds only static members; the private constructor below stops instances from being created.
    /// </summary>
    public class CANopenDataItemInfos : ZenriLixDataItemInfos
    {
        /// <summary>
        /// Null until the first Items read, then set once to a read-only wrapper over the loaded
        /// list.
        /// </summary>
        private static IEnumerable<IZenriLixDataItemInfo> items;

        private static readonly Version V1_00;
        /// <summary>
        /// Availability predicate that ignores the OS version and answers only from the drive
        /// type's IsJetMove1xxx flag, in the shape availableMap expects.
        /// </summary>
        private static readonly Func<DriveType, Version, Boolean> IsJM1xxx;
        /// <summary>
        /// Maps an item ID to a predicate of drive type and OS version; IDs missing from the map
        /// are treated as available.
        /// </summary>
        private static readonly Dictionary<String, Func<DriveType, Version, Boolean>> availableMap;

        /// <summary>
        /// Editability predicates over connection state and operating state;
        /// JetConnectionState.None counts as offline, and every other state counts as online.
        /// </summary>
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean> Always;
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean> Never;
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean> Online;
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean> Offline;
        private static readonly Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean> OfflineOrDisabled;
        /// <summary>
        /// Maps an item ID to one of the editability predicates above; it can only narrow
        /// editability, never grant it to a read-only item.
        /// </summary>
        private static readonly Dictionary<String, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean>> editableMap;

        /// <summary>
        /// Maps an item ID to the ID whose last calculated value GetValueInfo shows for it.
        /// </summary>
        private static readonly Dictionary<String, String> lastCalcMap;
        
        static CANopenDataItemInfos()
        {
            V1_00 = new Version(1, 0);
            IsJM1xxx = (driveType, osVersion) => driveType.IsJetMove1xxx;
            availableMap = new Dictionary<String, Func<DriveType, Version, Boolean>>();
            Always = (info, conn, opState) => true;
            Never = (info, conn, opState) => false;
            Online = (info, conn, opState) => conn != JetConnectionState.None;
            Offline = (info, conn, opState) => conn == JetConnectionState.None;
            // Editable when there is no connection or, while connected, when the axis reports the
            // Disabled operating state.
            OfflineOrDisabled = (info, conn, opState) => conn == JetConnectionState.None || opState == MotionOperatingStates.Disabled;
            editableMap = new Dictionary<String, Func<IJetDataItemInfo, JetConnectionState, MotionOperatingStates, Boolean>>();
            lastCalcMap = new Dictionary<String, String>();
            // The Init calls must run after the predicates and dictionaries above are assigned,
            // because InitEditableMap stores Always and every Init method adds to a dictionary
            // created here.
            InitAvailableMap();
            InitEditableMap();
            InitLastCalcMap();
        }

        public static IEnumerable<IZenriLixDataItemInfo> Items
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the list exists, and
                // the inner test stops a second thread that waited on the lock from loading the
                // XML again.
                if (items == null)
                {
                    lock (typeof(CANopenDataItemInfos))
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

        public static IZenriLixDataItemInfo GetItem(String id)
        {
            // GetItem scans the whole sequence. It returns null both when no item has the ID and
            // when several do, so a duplicated ID can make Exists true while GetItem is null.
            var result = Items.Where(i => i.ID.Equals(id));

            if (result.Count() != 1)
            {
                return null;
            }

            return result.ElementAt(0);
        }

        public static Boolean Exists(String id)
        {
            return Items.Any(i => i.ID.Equals(id));
        }

        public static Int32 GetDataType(IJetDataItemInfo itemInfo)
        {
            var dataItemInfo = itemInfo as CANopenDataItemInfo;
            // Returns -1 for null and for any info that is not a CANopen entry, such as a virtual
            // item, so callers can tell those apart from a real CANopen type code.
            return (dataItemInfo == null) ? -1 : dataItemInfo.CanOpenDataType;
        }

        private CANopenDataItemInfos()
        { }
        
        private static List<IZenriLixDataItemInfo> LoadDriveRegisterInfo()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var fileName = "CANopenDataItemInfo.xml";
            // The manifest resource name takes the namespace of DriveDataItemInfo, not of this
            // class, followed by the file name.
            var resourceName = typeof(DriveDataItemInfo).Namespace + "." + fileName;
            var DataItemList = new List<ZenriLixDataItemInfo>();
            var doc = new XmlDocument();
            XmlElement xmlElement;
            CANopenDataItemInfo dataItemInfo;
            using (var stream = XmlUtilities.GetStream(fileName, assembly, resourceName))
            {
                doc.Load(stream);
            }
            //加载CAN转换参数
            foreach (XmlElement objElement in doc.SelectNodes("//CANopenObject"))
            {
                // An object with a subNumber attribute adds one entry per CANopenSubObject child
                // and none for itself; an object without it adds itself as a single entry with
                // sub-index 00.
                if (objElement.HasAttribute("subNumber"))
                {
                    foreach (XmlElement subObjElement in objElement.SelectNodes("./CANopenSubObject"))
                    {
                        dataItemInfo = new CANopenDataItemInfo(subObjElement);
                        DataItemList.Add(dataItemInfo);
                    }
                    continue;
                }
                xmlElement = objElement;
                dataItemInfo = new CANopenDataItemInfo(xmlElement);
                DataItemList.Add(dataItemInfo);
            }
            // Virtual items are appended after all parsed objects, so ExpandDataItemList receives
            // the XML entries first and the virtual ones last.
            DataItemList.AddRange((IEnumerable<ZenriLixDataItemInfo>)GetVirtualDataItems(doc));
            return ExpandDataItemList(DataItemList);
        }

        public static double GetDeviceNominalCurrent(string axisType)
        {
            // Reads the last two characters of axisType as a number, so a value ending in "05"
            // gives 5.0. A string shorter than two characters throws ArgumentOutOfRangeException,
            // and non-numeric endings throw FormatException.
            double nominalCurrent = double.Parse(axisType.Substring(axisType.Length - 2));
            return nominalCurrent;
        }

        private static void InitAvailableMap()
        {
            // CO1017 is listed as available for every drive type and OS version.
            availableMap.Add("CO1017", (driveType, osVersion) => true);
        }

        public static Boolean IsAvailable(String jetID, DriveType driveType, Version osVersion)
        {
            // Any missing input makes an item unavailable before the map is consulted.
            if (driveType == null || osVersion == null || String.IsNullOrEmpty(jetID))
            {
                return false;
            }
            if (availableMap.ContainsKey(jetID))
            {
                var isAvailable = availableMap[jetID];
                return isAvailable(driveType, osVersion);
            }
            // Items without an entry in the map default to available.
            return true;
        }

        private static void InitEditableMap()
        {
			// CO1017 is editable in every connection and operating state, provided its item is not
			// read-only.
			editableMap.Add("CO1017", Always);
        }

        public static Boolean IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            // itemInfo must not be null. A read-only item short-circuits to false, so its map
            // predicate is never called.
            var result = !itemInfo.IsReadOnly;

            if (result && editableMap.ContainsKey(itemInfo.ID))
            {
                var isEditable = editableMap[itemInfo.ID];
                result = isEditable(itemInfo, connectionState, operatingState);
            }
            return result;
        }

        private static void InitLastCalcMap()
        {
        }

        public static String GetValueInfo(Solnolia.Common.Setup.IJetDataItemBase item)
        {
            var value = new StringBuilder();

            // Only double and Int32 numeric items get a limits line. The extreme values of the
            // type stand for no limit and print as "-", so an Int32 item with min Int32.MinValue,
            // max 100 and default 0 prints "min: -, max: 100, default: 0".
            if (item is Solnolia.Common.Setup.IJetNumericDataItem<Double>)
            {
                var doubleDataItem = (Solnolia.Common.Setup.IJetNumericDataItem<Double>)item;

                var doubleMinValue = (Double)Convert.ChangeType(doubleDataItem.MinValue, typeof(Double));
                var doubleMaxValue = (Double)Convert.ChangeType(doubleDataItem.MaxValue, typeof(Double));
                var doubleDefValue = (Double)Convert.ChangeType(doubleDataItem.DefaultValue, typeof(Double));

                // The default value is always printed as a number, with no "-" substitution.
                var outDouble = String.Format("min: {0}, max: {1}, default: {2}",
                    (doubleMinValue == Double.MinValue ? "-" : doubleMinValue.ToString()),
                    (doubleMaxValue == Double.MaxValue ? "-" : doubleMaxValue.ToString()), doubleDefValue);
                value.AppendLine(outDouble);
            }
            else if (item is Solnolia.Common.Setup.IJetNumericDataItem<Int32>)
            {
                var intDataItem = (Solnolia.Common.Setup.IJetNumericDataItem<Int32>)item;

                var intMinValue = (Int32)Convert.ChangeType(intDataItem.MinValue, typeof(Int32));
                var intMaxValue = (Int32)Convert.ChangeType(intDataItem.MaxValue, typeof(Int32));
                var intDefValue = (Int32)Convert.ChangeType(intDataItem.DefaultValue, typeof(Int32));

                var outInt32 = String.Format("min: {0}, max: {1}, default: {2}",
                    (intMinValue == Int32.MinValue ? "-" : intMinValue.ToString()),
                    (intMaxValue == Int32.MaxValue ? "-" : intMaxValue.ToString()), intDefValue);
                value.AppendLine(outInt32);
            }
            // The ID-specific lines below are appended after any limits line. The DR561 and DR621
            // texts are reached only when the ID has no entry in lastCalcMap.
            var jetID = item.ItemInfo.ID;

            // Get any last calculated values.
            if (lastCalcMap.ContainsKey(jetID))
            {
                var jetMapID = lastCalcMap[jetID];
                var unitTitleInNm = MotionResources.Strings.GetString(3005);
                var motorType = GetValue<String>("VIRT.LastCalc.MotorType");
                String lastCalc = null;

                if (jetID.Equals("DR118"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }
                else if (jetID.Equals("DR127"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }
                else if (jetID.Equals("DR503"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }
                else if (jetID.Equals("DR504"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }
                else if (jetID.Equals("DR618"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }
                else if (jetID.Equals("DR619"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }
                else if (jetID.Equals("DR628"))
                {
                    lastCalc = GetValueAsString<Double>(jetMapID);
                }

                var outDouble = String.Format("{0} {1} ({2})", unitTitleInNm, lastCalc, motorType);
                value.AppendLine(outDouble);
            }//DR561
            else if (jetID.Equals("DR561"))
            {
                // Resource text 2125 fills both bounds, giving a symmetric "min: -X, max: +X" line
                // with no default value.
                var strTHUnitPercent = MotionResources.Strings.GetString(2125);
                var strOutPut = String.Format("min: -{0}, max: +{0}, default: -", strTHUnitPercent);
                value.AppendLine(strOutPut);
            }//DR621
            else if(jetID.Equals("DR621"))
            {
                // Same symmetric form as DR561, but each bound is resource text 2125 multiplied by
                // resource text 2126.
                var strTHUnitPercent = MotionResources.Strings.GetString(2125);
                var strTHTrackingWindow = MotionResources.Strings.GetString(2126);
                var strOutPut = String.Format("min: -{0} * {1}, max: +{0} * {1}, default: -", strTHUnitPercent, strTHTrackingWindow);
                value.AppendLine(strOutPut);
            }

            return value.ToString();
        }

        private static String GetValueAsString<T>(string jetID)
        {
            String value = null;

            // Doubles go through NumberUtilities.DoubleToString; every other type uses its own
            // ToString.
            if (typeof(T) == typeof(Double))
            {
                var doubleValue = GetValue<Double>(jetID);
                value = NumberUtilities.DoubleToString(doubleValue);
            }
            else
            {
                value = GetValue<T>(jetID).ToString();
            }
            return value;
        }

        private static T GetValue<T>(string jetID)
        {
            return default(T);
        }

        /// <summary>
        /// One entry of the CANopen object dictionary, read from either a CANopenObject element or
        /// a CANopenSubObject element.
        /// </summary>
        private class CANopenDataItemInfo : ZenriLixDataItemInfo
        {
            private static readonly String ID_PREFIX = "CO";

            private readonly String id;
            private readonly String type;
            private readonly String unit;
            private readonly Boolean isReadOnly;
            private readonly Int32 objIndex;
            private readonly Int32 subIndex;
            private readonly Int32 dataType;

            /// <summary>
            /// Maps a CANopen basic data type code to a type name. Boolean is "bool", the integer
            /// codes give "int", both real codes (0x08 and 0x11) give "double", and the string
            /// codes 0x09 to 0x0B give "string". Time and domain codes, 0x17 and any unknown code
            /// give "null".
            /// </summary>
            private static String GetDataType(Int32 canOpenDataType)
            {
                switch (canOpenDataType)
                {
                    #region case Boolean

                    case 0x01:
                        return "bool";
                    #endregion

                    #region case Int

                    case 0x02:
                    case 0x03:
                    case 0x04:
                    case 0x05:
                    case 0x06:
                    case 0x07:
                        return "int";
                    #endregion

                    #region case Float

                    case 0x08:
                        return "double";
                    #endregion

                    #region case String

                    case 0x09:
                    case 0x0A:
                    case 0x0B:
                        return "string";
                    #endregion

                    #region case Null

                    case 0x0C:
                    case 0x0D:
                    case 0x0E:
                    case 0x0F:
                        return "null";
                    #endregion

                    #region case Int

                    case 0x10:
                        return "int";
                    #endregion

                    #region case Double

                    case 0x11:
                        return "double";
                    #endregion

                    #region case Int

                    case 0x12:
                    case 0x13:
                    case 0x14:
                    case 0x15:
                    case 0x16:
                        return "int";
                    #endregion

                    #region case Null

                    case 0x17:
                        return "null";
                    #endregion

                    #region case Int

                    case 0x18:
                    case 0x19:
                    case 0x1A:
                    case 0x1B:
                        return "int";
                    #endregion

                    default:
                        return "null";
                }
            }

            public CANopenDataItemInfo(XmlElement xmlElement)
                : base(xmlElement, motionResources, motionEnums)
            {
                // A sub-object takes its index from its parent CANopenObject element, so both
                // elements must be present in that nesting.
                var hasSub = xmlElement.Name.Equals("CANopenSubObject");
                var objElement = hasSub ? (XmlElement)xmlElement.ParentNode : xmlElement;
                var objStrIndex = objElement.GetAttribute("index");
                // An object without sub-objects always gets sub-index "00".
                var subStrIndex = hasSub ? xmlElement.GetAttribute("subIndex") : "00";
                // A missing dataType attribute defaults to hex 04, which GetDataType maps to
                // "int".
                var dataTypeStr = XmlUtilities.GetValue(xmlElement, "@dataType", "04");

                // Index, sub-index and data type are parsed as hexadecimal text without a 0x
                // prefix. An empty or non-hex attribute throws FormatException and stops the whole
                // catalog load.
                objIndex = Int32.Parse(objStrIndex, System.Globalization.NumberStyles.HexNumber);
                subIndex = Int32.Parse(subStrIndex, System.Globalization.NumberStyles.HexNumber);
                dataType = Int32.Parse(dataTypeStr, System.Globalization.NumberStyles.HexNumber);

                // The ID joins the raw attribute text, so padding and letter case are kept. Index
                // "6040" with sub-index "01" gives "CO604001", and an object with index "6040" and
                // no sub-objects gives "CO604000".
                id = String.Format("CO{0}{1}", objStrIndex, subStrIndex);
                type = GetDataType(dataType);
                unit = XmlUtilities.GetValue(xmlElement, "@unit", String.Empty);
                // Read-only when the accessType attribute is missing or exactly "ro". The
                // comparison is case-sensitive, so any other value, such as "rw", makes the entry
                // writable.
                isReadOnly = XmlUtilities.GetValue(xmlElement, "@accessType", "ro").Equals("ro");
            }

            public override String ID
            {
                get
                {
                    return id;
                }
            }

            public override String Type
            {
                get
                {
                    return type;
                }
            }

            public override String Unit
            {
                get
                {
                    return unit;
                }
            }

            public override Boolean IsReadOnly
            {
                get
                {
                    return isReadOnly;
                }
            }

            public Int32 CanOpenObjectIndex
            {
                get
                {
                    return objIndex;
                }
            }

            public Int32 CanOpenSubIndex
            {
                get
                {
                    return subIndex;
                }
            }

            public Int32 CanOpenDataType
            {
                get
                {
                    return dataType;
                }
            }
        }
    }
}
