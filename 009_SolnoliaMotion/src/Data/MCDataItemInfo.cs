/*
 * Loads the motion-controller data item descriptions from an embedded XML resource into one
 * shared, lazily built read-only list, and answers questions about them: whether an id exists,
 * whether it is available for a given controller software version, drive type and OS version,
 * whether it may be edited in a given connection and operating state, and which register number
 * and setup offset it maps to. Parameter ids of the MC0 form are decoded into object class,
 * function and parameter numbers, which feed the register arithmetic. Availability and editability
 * rules live in two static dictionaries keyed by id and filled by the static constructor. Ids
 * without an entry fall back to plain existence or to the read-only flag. Parameters grouped under
 * a Parameter3D node also carry 3D position or orientation info.
 */
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion;
using Solnolia.Common.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static Solnolia.Common.Hardware.ControllerType.MotionInfo;
using static Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;
using JetDataItemInfos = Solnolia.Common.DataTypes.Serialization.JetDataItemInfos;

namespace Solnolia.Motion.Data
{
    public class MCDataItemInfo : ZenriLixDataItemInfos
    {
        // DO NOT CHANGE THE FILENAME OF THE EMBEDDED RESOURCE XML FILE !!!
        private const string XML_FILENAME = "MCDataItemInfo.xml";

        /// <summary>
        /// Decodes a fixed-width MC parameter id into three numbers: object class, function number
        /// and parameter number.
        /// </summary>
        public class MCParamUID
        {
            /// <summary>
            /// Returns null for a null id or one not starting with MC0. Any MC0 id yields an
            /// instance, even one whose length cannot be decoded; in that case all three numbers
            /// are -1.
            /// </summary>
            public static MCParamUID Parse(string id)
            {
                if(id != null && id.StartsWith("MC0")) return new MCParamUID(id);
                return null;
            }

            /// <summary>
            /// Cuts the id at the first '=' or, if there is none, at the first '.'. For example,
            /// MC019225.3 becomes MC019225, and an id with neither character is returned unchanged.
            /// </summary>
            private static string GetBaseID(string id)
            {
                var index = id.IndexOf('=');
                if (index < 0) index = id.IndexOf('.');
                if (index >= 0) id = id.Substring(0, index);
                return id;
            }

            private MCParamUID(string id)
            {
                id = GetBaseID(id);
                // The length picks the layout. Digits 2-3 are always the class, and the last two
                // are the parameter. The function takes two digits in an 8-character id and three
                // in a 9-character one. int.Parse throws FormatException on non-digit characters.
                switch (id.Length)
                {
                    // Example: MC019225 gives class 1, function 92, parameter 25. In the
                    // 9-character case, MC0123405 gives class 1, function 234, parameter 5.
                    case 8:
                        ObjClass = int.Parse(id.Substring(2, 2));
                        FctNo = int.Parse(id.Substring(4, 2));
                        ParamNo = int.Parse(id.Substring(6, 2));
                        break;
                    case 9:
                        ObjClass = int.Parse(id.Substring(2, 2));
                        FctNo = int.Parse(id.Substring(4, 3));
                        ParamNo = int.Parse(id.Substring(7, 2));
                        break;
                    // Any other length marks all three numbers as -1 rather than throwing.
                    default:
                        ObjClass = -1;
                        FctNo = -1;
                        ParamNo = -1;
                        break;
                }
            }

            public int ObjClass { get; private set; }
            public int FctNo { get; private set; }
            public int ParamNo { get; private set; }

            public override string ToString() => $"MC-UID: Cls {ObjClass} - Fct {FctNo} - Par {ParamNo}";
        }

        /// <summary>
        /// Describes a whole MC function as an editable int item whose id is the function id padded
        /// with a 00 parameter number.
        /// </summary>
        private class MCFunctionInfo : MCParameterInfo
        {
            /// <summary>
            /// Indexed by ClassID in ToString, so class numbers 0 to 3 map to these four names in
            /// order.
            /// </summary>
            private static readonly string[] MC_CLASS = { "SETUP", "AXIS", "TECHNO", "GEO" };

            public MCFunctionInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr) { }

            /// <summary>
            /// ID is virtual, so the MCParameterInfo constructor parses this suffixed form. For
            /// example, a base id of MC0192 would become MC019200, parsed as class 1, function 92,
            /// parameter 0.
            /// </summary>
            public override string ID => base.ID + "00";
            public override string Type => "int";
            public override bool IsReadOnly => false;

            /// <summary>
            /// Removes every '!' from the name and trims it. For example, a name of "Move!" with
            /// class 1 and function 5 prints as "Move (AXIS 05)".
            /// </summary>
            public override string ToString()
                => $"{Name.Replace("!", string.Empty).Trim()} ({MC_CLASS[ClassID]} {FunctionID:00})";
        }

        /// <summary>
        /// Adds no members of its own, but being a distinct type lets GetRegisterNo send these
        /// items down the fixed-register path instead of the class/function/parameter calculation.
        /// </summary>
        private class MCRegisterInfo : JetDataItemInfo
        {
            public MCRegisterInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr, motionEnums) { }
        }

        /// <summary>
        /// Public view of a decoded MC parameter, so callers can read its numbers and API name
        /// without the private implementing class.
        /// </summary>
        public interface IMCParameterInfo
        {
            int ClassID { get; }
            int FunctionID { get; }
            int ParameterID { get; }
            string Name { get; }
            string ApiName { get; }

            IValueInfo ValueInfo { get; }
        }

        /// <summary>
        /// Item built from a Parameter XML node. Its class, function and parameter numbers come
        /// from decoding its id, and it gains 3D info when the node sits inside a Parameter3D
        /// group.
        /// </summary>
        private class MCParameterInfo : JetDataItemInfo, IMCParameterInfo
        {
            private readonly MCParamUID _paramUID;
            /// <summary>
            /// These read _paramUID, which Parse leaves null when the id does not start with MC0.
            /// </summary>
            public virtual int ClassID => _paramUID.ObjClass;
            public virtual int FunctionID => _paramUID.FctNo;
            public virtual int ParameterID => _paramUID.ParamNo;

            public string ApiName { get; private set; }

            public Value3DInfo Info3D { get; }

            public MCParameterInfo(XmlNode xmlNode, IJetResourceManager resourceMgr)
                : base(xmlNode, resourceMgr, motionEnums)
            {
                // Defaults to an empty string when the Name element has no api attribute.
                ApiName = XmlUtilities.GetValue<string>(xmlNode, "Name/@api", string.Empty);
                _paramUID = MCParamUID.Parse(ID);

                // get parent node to determine if this is a 3D parameter
                var p3dNode = xmlNode.ParentNode;
                // Only a direct Parameter3D parent counts, and only its first child's unit decides
                // the 3D type, so every dimension in the group takes that child's unit.
                if (p3dNode != null && "Parameter3D".Equals(p3dNode.Name))
                {
                    // get the first child at start to determine the base parameter ID
                    var firstChild = p3dNode.FirstChild;
                    var baseParamID = XmlUtilities.GetValue<string>(firstChild, "@id", string.Empty);
                    // get the 1-based index of the current dimension in parent node
                    int dimIndex = XmlUtilities.GetChildIndex(p3dNode, xmlNode) + 1;
                    // determine data type
                    string dataType = XmlUtilities.GetValue<string>(firstChild, "@unit", string.Empty);
                    // create the 3d info
                    if ("[Position]".Equals(dataType))
                    {
                        // BaseParam steps back from this parameter to the group's first dimension.
                        // For example, the third child (dimIndex 3) with ParameterID 12 gets
                        // BaseParam 1 + 12 - 3 = 10 and Index 3.
                        Info3D = new Value3DInfo(1 + ParameterID - dimIndex, dimIndex, ParamType3D.Position3D);
                    }
                    else if ("[Orientation]".Equals(dataType))
                    {
                        Info3D = new Value3DInfo(1 + ParameterID - dimIndex, dimIndex, ParamType3D.Orientation3D);
                    }
                    else
                    {
                        // Any unit other than [Position] or [Orientation] leaves the parameter
                        // without 3D info, even inside a Parameter3D group.
                        Info3D = null;
                    }
                }
                else
                {
                    Info3D = null;
                }
            }
        }

        /// <summary>
        /// Places one component of a 3D value: the parameter number of the first dimension, the
        /// 1-based position within the group, and whether the group is a position or an
        /// orientation.
        /// </summary>
        public class Value3DInfo
        {
            internal Value3DInfo(int baseParam, int index, ParamType3D type)
            {
                BaseParam = baseParam;
                Index = index;
                DataType = type;
            }

            public int BaseParam { get; }
            public int Index { get; }
            public ParamType3D DataType { get; }
        }

        public enum ParamType3D
        {
            Position3D = 1,
            Orientation3D = 2,
        }

        /// <summary>
        /// Fills both rule dictionaries once, before any static member is used. It does not load
        /// Items, which are built only on first access.
        /// </summary>
        static MCDataItemInfo()
        {
            InitAvailableMap();
            InitEditableMap();
        }

        // --- AVAILABILITY ----

        private delegate bool FctIsAvailable(Version mcVersion, DriveType driveType, Version osVersion);

        private static readonly Version MC_V1_19_0_22 = new Version(1, 19, 0, 22);
        private static readonly Version MC_V1_19_0_48 = new Version(1, 19, 0, 48);
        private static readonly Version MC_V1_22_0_38 = new Version(1, 22, 0, 38);
        private static readonly Version JM_V2_13_0_2 = new Version(2, 13, 0, 2);

        /// <summary>
        /// Treats JetMove 3xx drives as EtherCAT as well as drives flagged as EtherCAT. It reads
        /// driveType without a null check.
        /// </summary>
        private static readonly FctIsAvailable IsEtherCAT =
            (mcVersion, driveType, osVersion)
                => driveType.IsJetMove3xx || driveType.IsEthetCAT;

        private static readonly FctIsAvailable IsNotEtherCAT =
            (mcVersion, driveType, osVersion)
                => !IsEtherCAT(mcVersion, driveType, osVersion);

        /// <summary>
        /// Maps an exact data item id to its availability rule. Ids not in the map are available
        /// whenever they exist.
        /// </summary>
        private static readonly Dictionary<string, FctIsAvailable> availableMap = new Dictionary<string, FctIsAvailable>();

        /// <summary>
        /// Groups the JetMove families that need the version checks on MC019225 and MC019226.
        /// </summary>
        private static readonly Func<DriveType, bool> isJetMove200
            = dt => dt.IsJetMove1xx || dt.IsJetMove2xx || dt.IsJetMove203D || dt.IsJetMove3xx || dt.IsJetMove600;

        private static void InitAvailableMap()
        {
            // Keyed by the MC.InitState id. It does not start with MC01, so IsAvailable may call
            // it with a null drive type; the rule reads only the MC version.
            availableMap.Add(MC_INITSTATE,
                (mcVersion, driveType, osVersion) => mcVersion.CompareTo(MC_V1_19_0_48) >= 0);
            // Here && binds tighter than ||. Drives outside the JetMove group always pass; JetMove
            // drives pass only when both the MC version and the OS version reach their thresholds.
            availableMap.Add("MC019225",
                (mcVersion, driveType, osVersion) => !isJetMove200(driveType)
                    || mcVersion.CompareTo(MC_V1_19_0_22) >= 0 && osVersion.CompareTo(JM_V2_13_0_2) >= 0);
            availableMap.Add("MC019226",
                (mcVersion, driveType, osVersion) => !isJetMove200(driveType)
                    || mcVersion.CompareTo(MC_V1_19_0_22) >= 0 && osVersion.CompareTo(JM_V2_13_0_2) >= 0);
            // This rule is constant false, so MC015001 is never reported available, even though it
            // exists.
            availableMap.Add("MC015001",
                (mcVersion, driveType, osVersion) => false);
            // These ids start with MC01, so IsAvailable only reaches IsNotEtherCAT after it has
            // checked that driveType is not null.
            availableMap.Add("MC013501", IsNotEtherCAT);
            availableMap.Add("MC013502", IsNotEtherCAT);
            availableMap.Add("MC019243",
                (mcVersion, driveType, osVersion) => mcVersion.CompareTo(MC_V1_22_0_38) >= 0);
        }

        /// <summary>
        /// checks whether the specified parameter is available for the given drive type.
        /// this is necessary because some MC parameter are only available for certain drive types.
        /// </summary>
        /// <param name="mcVersion">the version of the current MC software</param>
        /// <param name="jetID">the parameter to check</param>
        /// <param name="driveType">may be null - only used when device is connected</param>
        /// <param name="osVersion">may be null - only used when device is connected</param>
        /// <returns>true if available, else false</returns>
        public static bool IsAvailable(Version mcVersion, string jetID, DriveType driveType, Version osVersion)
        {
            // Availability requires existence first, which forces the Items list to load on first
            // call.
            bool result = Exists(jetID);

            if(result && availableMap.ContainsKey(jetID))
            {
                result = mcVersion != null;

                // Rules for setup register ids starting with MC01 may read the drive type and OS
                // version. Without a connected device, those ids are reported unavailable instead
                // of being passed nulls.
                if(result && jetID.StartsWith("MC01")) // setup register
                {
                    if(driveType == null || osVersion == null)
                    {
                        result = false;
                    }
                }

                if(result)
                {
                    // Reached only with a non-null mcVersion. For MC01 ids, driveType and
                    // osVersion are also non-null here.
                    result = availableMap[jetID].Invoke(mcVersion, driveType, osVersion);
                }
            }

            return result;
        }

        // ---- EDITABLE ----

        private delegate bool FctCanEdit(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState);

        /// <summary>
        /// Used for items that must stay read-only regardless of state, even if their description
        /// allows writing.
        /// </summary>
        private static readonly FctCanEdit Never =
            (info, conn, opState) => false;

        /// <summary>
        /// Allows editing only while not connected, or while the motion controller is disabled.
        /// </summary>
        private static readonly FctCanEdit OfflineOrDisabled =
            (info, conn, opState) => conn == JetConnectionState.Offline || opState == MotionOperatingStates.Disabled;

        private static readonly Dictionary<string, FctCanEdit> editableMap = new Dictionary<string, FctCanEdit>();

        private static void InitEditableMap()
        {
            // The first two keys are full ids. MC0130 is a six-character prefix that IsEditable
            // matches against every id beginning with it.
            editableMap.Add(MCOBJ_BUSYSTATE, Never);
            editableMap.Add(MCAXIS_TRAVEL_RANGE, Never);
            editableMap.Add("MC0130", OfflineOrDisabled);
        }

        /// <summary>
        /// determines if a single parameter is editable
        /// </summary>
        /// <param name="itemInfo">the parameter</param>
        /// <param name="connectionState">the connection state to the controller the parameter belongs to</param>
        /// <param name="operatingState">the operating state of the controller the parameter belongs to</param>
        /// <returns>true if editable, else false</returns>
        public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            // A read-only flag can never be overridden by the map; the rules can only take
            // permission away or make it depend on state.
            bool result = !itemInfo.IsReadOnly;

            if(result)
            {
                if(editableMap.ContainsKey(itemInfo.ID))
                {
                    result = editableMap[itemInfo.ID].Invoke(itemInfo, connectionState, operatingState);
                }
                else
                {
                    // Falls back to the first six characters, so MC013005 matches the MC0130 rule.
                    // Substring throws if the id is shorter than six characters.
                    var baseID = itemInfo.ID.Substring(0, 6);
                    if(editableMap.ContainsKey(baseID))
                    {
                        result = editableMap[baseID].Invoke(itemInfo, connectionState, operatingState);
                    }
                }
            }

            return result;
        }

        // -------------

        private static volatile IEnumerable<IJetDataItemInfo> _items;
        /// <summary>
        /// Double-checked locking: the volatile field lets readers skip the lock once the list
        /// exists, and the second null check inside the lock stops a second thread from loading the
        /// XML again.
        /// </summary>
        public static IEnumerable<IJetDataItemInfo> Items
        {
            get
            {
                if (_items == null)
                {
                    lock (typeof(MCDataItemInfo))
                    {
                        if (_items == null)
                        {
                            // AsReadOnly wraps the list so callers of Items cannot add or remove
                            // entries.
                            _items = LoadMCParameterInfo().AsReadOnly();
                        }
                    }
                }
                return _items;
            }
        }

        public static IJetDataItemInfo GetItem(string id)
        {
            // Compares ids with object.Equals, so matching is exact and case-sensitive. Returns
            // null both when no item matches and when more than one does.
            var result = Items.Where(i => object.Equals(i.ID, id)).ToList();
            if(result.Count() != 1) return null;
            return result.ElementAt(0);
        }

        public static bool Exists(string id)
        {
            // A null or empty id returns false without touching Items.
            return !string.IsNullOrEmpty(id) && Items.Any(i => object.Equals(i.ID, id));
        }

        /// <summary>
        /// Builds every MC item from the embedded XML in a fixed order: parameters, then functions,
        /// then registers, then virtual items. The combined list is then handed to
        /// ExpandDataItemList for the final result.
        /// </summary>
        private static List<IJetDataItemInfo> LoadMCParameterInfo()
        {
            var mcEnums = MotionResources.GetResourceManager(typeof(MCDataItemInfo));

            // must create local variables since method is static
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Resource names are namespace-qualified, so the resource must sit under the
            // ZenriLixDataItemInfos namespace with exactly this file name.
            var nameSpace = typeof(ZenriLixDataItemInfos).Namespace + "." + XML_FILENAME;

            var result = new List<JetDataItemInfo>();
            var xmlDoc = new XmlDocument();
            using (var stream = XmlUtilities.GetStream(XML_FILENAME, assembly, nameSpace))
            {
                XmlUtilities.LoadXmlWithoutComments(xmlDoc, stream);
            }
            // The resource-manager enums are merged into the document before any node is read, so
            // every item below is built from the merged document.
            ZenriLixEnums.MergeEnums(xmlDoc, mcEnums);

            // get all parameters for MC
            var paramNodes = xmlDoc.SelectNodes("//Parameter");
            // The //Parameter path matches Parameter nodes at any depth, including those nested in
            // Parameter3D groups, which are what receive 3D info.
            if (paramNodes != null)
            {
                foreach (var node in paramNodes)
                {
                    var info = new MCParameterInfo((XmlNode) node, mcEnums);
                    result.Add(info);
                }
            }

            // get all functions for MC
            var fctNodes = xmlDoc.SelectNodes("//Function");
            if (fctNodes != null)
            {
                foreach (var node in fctNodes)
                {
                    var info = new MCFunctionInfo((XmlNode) node, mcEnums);
                    result.Add(info);
                }
            }

            // get all registers for MC
            var regNodes = xmlDoc.SelectNodes("//MCRegister");
            if (regNodes != null)
            {
                foreach (var node in regNodes)
                {
                    var info = new MCRegisterInfo((XmlNode) node, mcEnums);
                    result.Add(info);
                }
            }

            // Virtual items are read from the same merged document and get both enum sources.
            result.AddRange(JetDataItemInfos.GetVirtualDataItems(xmlDoc, motionEnums, mcEnums));

            return JetDataItemInfos.ExpandDataItemList(result);
        }

        /// <summary>
        /// GetRegisterNo has a fixed register for MC.VersionHigh, MC.VersionLow, MC.InitState,
        /// MC.Obj.BusyState and MC.CycleTime. Any register item id starting with MCX. resolves to
        /// 0, and any other register item id makes it throw.
        /// </summary>
        public const string MC_VERSIONHIGH = "MC.VersionHigh";
        public const string MC_VERSIONLOW = "MC.VersionLow";
        public const string MC_INITSTATE = "MC.InitState";
        public const string MC_CYCLETIME = "MC.CycleTime";
        public const string MCOBJ_BUSYSTATE = "MC.Obj.BusyState";
        public const string MCOBJ_BUSYFLAG = "MC.Obj.BusyState.0";
        public const string MCX_VERSION = "MCX.Version";
        public const string MCX_OPERATINGSTATE = "MCX.OperatingState";
        public const string MC_VERSION = "VIRT.MC.Version";
        public const string MC_LOGGER = "VIRT.MC.Logger";
        public const string MC_HASFAULTYOBJECTS = "VIRT.MC.HasFaultyObjects";
        public const string MCAXIS_MCAXISMODE = "VIRT.MCAxis.MCAxisMode";
        public const string MCAXIS_TRAVEL_RANGE = "VIRT.MCAxis.TravelRange";
        public const string MCAXIS_AXIS_REQUIREDMOTORSPEED = "VIRT.MCAxis.RequiredMotorSpeed";
        public const string MCAXIS_AXIS_REQUIRED_NO_OF_MOTOR_REVS = "VIRT.MCAxis.RequiredNoOfMotorRevolutions";
        public const string MCAXIS_AXIS_ERROR = "VIRT.MCAxis.AxisError";
        public const string MCAXIS_USER_ERROR = "VIRT.MCAxis.UserError";
        public const string MCAXIS_UNIT_POSITION = "VIRT.MCAxis.PositionUnit";
        public const string MCAXIS_UNIT_SPEED = "VIRT.MCAxis.SpeedUnit";
        public const string MCAXIS_UNIT_ACCELERATION = "VIRT.MCAxis.AccelerationUnit";
        public const string MCAXIS_UNIT_JERK = "VIRT.MCAxis.JerkUnit";
        public const string MCAXIS_MOVEPTP_STEP = "VIRT.MCAxis.MovePtpStep";
        public const string MCAXIS_REVERSING_LIMIT_MIN = "VIRT.MCAxis.ReversingLimitMin";
        public const string MCAXIS_REVERSING_LIMIT_MAX = "VIRT.MCAxis.ReversingLimitMax";
        public const string MCAXIS_REVERSING_TIME = "VIRT.MCAxis.ReversingTime";
        public const string MCAXIS_ACTIVE_GROUP_INFO = "VIRT.MCAxis.ActiveGroupInfo";
        public const string MCAXIS_CONFIG_MCDRIVETYPE = "VIRT.MCAxis.Config.MCDriveType";
        public const string MCSHADOWAXIS_DATASOURCE = "VIRT.MCShadowAxis.DataSource";
        public const string MCTECHNO_TECHNO_ERROR = "VIRT.MCTechno.TechnoError";
        public const string MCTECHNO_USER_ERROR = "VIRT.MCTechno.UserError";
        public const string MCTECHNO_LEADING_VALUE_TYPE = "VIRT.MCTechno.LeadingValueType";
        public const string MCGEO_GEO_ERROR = "VIRT.MCGeo.GeoError";
        public const string MCGEO_USER_ERROR = "VIRT.MCGeo.UserError";
        public const string MCGEO_POS_MODE = "VIRT.MCGeo.PositioningMode";
        public const string MCGEO_POS_A_X = "VIRT.MCGeo.PositionA_X";
        public const string MCGEO_POS_A_Y = "VIRT.MCGeo.PositionA_Y";
        public const string MCGEO_POS_A_Z = "VIRT.MCGeo.PositionA_Z";
        public const string MCGEO_ORI_A_U = "VIRT.MCGeo.OrientationA_U";
        public const string MCGEO_POS_B_X = "VIRT.MCGeo.PositionB_X";
        public const string MCGEO_POS_B_Y = "VIRT.MCGeo.PositionB_Y";
        public const string MCGEO_POS_B_Z = "VIRT.MCGeo.PositionB_Z";
        public const string MCGEO_ORI_B_U = "VIRT.MCGeo.OrientationB_U";
        public const string MCGEO_DELTA_X = "VIRT.MCGeo.Delta_X";
        public const string MCGEO_DELTA_Y = "VIRT.MCGeo.Delta_Y";
        public const string MCGEO_DELTA_Z = "VIRT.MCGeo.Delta_Z";
        public const string MCGEO_DELTA_U = "VIRT.MCGeo.Delta_U";
        public const string MCGEO_WAIT_TIME = "VIRT.MCGeo.WaitingTimeReversalPoint";

        /// <summary>
        /// Returns uint.MaxValue when there is no controller type, when the item is neither a
        /// parameter nor a register, when a parameter is asked for with a negative object id, or
        /// when busy state is asked for with a negative object id.
        /// </summary>
        public static uint GetRegisterNo(ControllerType mcControllerType, int mcObjectID, IJetDataItemInfo parameter)
        {
            uint regNo = uint.MaxValue;

            if (mcControllerType != null)
            {
                MCInfo mc = mcControllerType.Motion.MC;

                if (parameter is MCParameterInfo)
                {
                    // only get register of parameter if mcObjectID is valid -> skip TrjDimension
                    if (mcObjectID >= 0)
                    {
                        var info = (MCParameterInfo) parameter;
                        // The register base comes from the controller type's MC info. Note that
                        // the object class slot is filled with mcObjectID, not with the
                        // parameter's own ClassID.
                        var regCalc = new RegisterCalculatorMC(mc.Register.Base, "oooffpp");
                        
                        var objClass = mcObjectID;
                        var fnc = info.FunctionID;
                        var param = info.ParameterID;
                        
                        regNo = regCalc.GetRegisterNo(objClass, fnc, param);
                    }
                }
                else if(parameter is MCRegisterInfo)
                {
                    // Checked before the switch, so MCX. ids return 0 without reaching the default
                    // throw.
                    if(parameter.ID.StartsWith("MCX."))
                    {
                        regNo = 0;
                        return regNo;
                    }
                    else
                    {
                        switch(parameter.ID)
                        {
                            case MC_VERSIONHIGH: regNo = mc.Register.Version; break;
                            // Example: with a version register V, VersionHigh is V, VersionLow is
                            // V + 1 and InitState is V + 4.
                            case MC_VERSIONLOW: regNo = mc.Register.Version + 1; break;
                            case MC_INITSTATE: regNo = mc.Register.Version + 4; break;
                            case MCOBJ_BUSYSTATE:
                            {
                                if(mcObjectID >= 0)
                                {
                                    // One busy register per object, counted up from the Busy base.
                                    // For example, object 3 maps to Busy + 3.
                                    regNo = mc.Register.Busy + (uint)mcObjectID;
                                }
                            }
                            break;
                            case MC_CYCLETIME: regNo = 59997401; break;

                            // Register items with no known address fail loudly with
                            // ApplicationException instead of returning a register number.
                            default: throw new ApplicationException("No address for MC Register " + parameter.ID);
                        }
                    }
                }
            }

            return regNo;
        }

        /// <summary>
        /// Bound a version window used by GetSetupRegisterOffset: inclusive at the lower version,
        /// exclusive at the upper one.
        /// </summary>
        private static readonly Version VERSION_MC_FUNCTION99_ADDED = new Version(1, 18, 1, 81);
        private static readonly Version VERSION_MC_FUNCTION99_REMOVED = new Version(1, 18, 2, 86);

        /// <summary>
        /// Returns 0 for anything that is not an MC parameter, and for parameters that match
        /// neither rule below.
        /// </summary>
        public static uint GetSetupRegisterOffset(IJetDataItemInfo parameter, Version mcVersion)
        {
            var offset = 0;

            if (parameter is MCParameterInfo)
            {
                var info = (MCParameterInfo) parameter;

                // Function 91 in any class but 0 takes this branch. Because of the else, a class 2
                // function 91 never reaches the Techno list below, and mcVersion is read only on
                // this path.
                if (info.FunctionID == 91 && info.ClassID != 0)
                {
                    if (mcVersion.CompareTo(VERSION_MC_FUNCTION99_ADDED) >= 0 &&
                        mcVersion.CompareTo(VERSION_MC_FUNCTION99_REMOVED) < 0)
                        offset = 0x320;
                    if (mcVersion.CompareTo(VERSION_MC_FUNCTION99_REMOVED) >= 0)
                        offset += 70;
                }
                else if (info.ClassID == 2) // static Techno registers
                {
                    // Only the listed Techno function numbers get 70. For example, class 2
                    // function 12 yields 70, while class 2 function 8 yields 0.
                    switch (info.FunctionID)
                    {
                        case 5: // start parameter used ? offset is added for Solnolia-SoftMotion
                        case 6: // leading axis type -> offset is added for bord net immediately after receiving
                        case 7: // technology type -> offset is added for bord net immediately after receiving
                        case 10: //[A:] Scale
                        case 11: //[A:] Override
                        case 12: //[A:] Lag
                        case 13: //[A:] Reaction
                        case 15: //[A:] Lead Table
                        case 16: // [A: Leading Axis type] -> offset is added for bord net immediately after receiving
                        case 30:
                        case 36: //[A:] Override
                        case 40:
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                            offset += 70;
                            break;
                    }
                }
            }

            return (uint)offset;
        }

        /// <summary>
        /// Formats the register number, followed by the setup offset in parentheses when it is
        /// non-zero, such as "Register: N (+70)". A missing register prints as 4294967295, the
        /// value of uint.MaxValue.
        /// </summary>
        public static string GetRegisterInfo(ControllerType mcControllerType, int mcObjectID, IJetDataItemInfo item,
            Version mcVersion)
        {
            String result = String.Format("Register: {0}",
                GetRegisterNo(mcControllerType,
                    mcObjectID,
                    item));

            var offset = GetSetupRegisterOffset(item, mcVersion);
            if (offset > 0)
                result += $" (+{offset})";

            return result;
        }

        /// <summary>
        /// Returns null for items that are not MC parameters, and for parameters outside a
        /// Parameter3D group or with an unrecognised unit.
        /// </summary>
        public static Value3DInfo GetValue3DInfo(IJetDataItemInfo itemInfo)
        {
            return (itemInfo as MCParameterInfo)?.Info3D;
        }
    }
}
