/*
 * Builds and serves the catalogue of MC data item descriptions, loaded once from
 * MCParameterInfo.xml through XmlUtilities.GetStream and cached for the process. Parameter and
 * Function nodes become MCParameterInfo and MCFunctionInfo objects whose ID digits are parsed into
 * class, function and parameter numbers. Virtual items from the same document are appended before
 * the list is expanded. The static helpers take an item from this catalogue and work out whether
 * it may be edited, which controller register it maps to, and which setup register offset applies
 * for an MC version. GetAddressInfo combines the last two into display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using System.Resources;
using System.Reflection;
using System.IO;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Data
{
    public class MCDataItemInfos : ZenriLixDataItemInfos
    {

        /// <summary>
        /// Describes one MC data item from a Parameter node and splits its ID into the numeric
        /// class, function and parameter parts used for address and offset calculations.
        /// </summary>
        private class MCParameterInfo : ZenriLixDataItemInfo
        {

            public static readonly string ID_PREFIX = "MC";

            readonly int classID;
            readonly int functionID;
            readonly int parameterID;

            public MCParameterInfo(XmlNode xmlNode)
                : base(xmlNode, motionResources, motionEnums)
            {
                // The ID is read as "MC" followed by two-digit groups: for "MC013005", ClassID is
                // 1, FunctionID is 30 and ParameterID is 5. A group missing from a short ID
                // becomes 0, and non-digit characters in a present group make int.Parse throw.
                // Because ID is virtual, an MCFunctionInfo is parsed here with its "00" suffix
                // already appended.
                classID = ID.Length >= 4 ? int.Parse(ID.Substring(2, 2)) : 0;
                functionID = ID.Length >= 6 ? int.Parse(ID.Substring(4, 2)) : 0;
                parameterID = ID.Length >= 8 ? int.Parse(ID.Substring(6, 2)) : 0;
            }

            public virtual int ClassID { get { return classID; } }
            public virtual int FunctionID { get { return functionID; } }
            public virtual int ParameterID { get { return parameterID; } }
        }

        /// <summary>
        /// Describes a Function node as a writable int item whose parameter number is always 0.
        /// </summary>
        private class MCFunctionInfo : MCParameterInfo
        {

            public MCFunctionInfo(XmlNode xmlNode)
                : base(xmlNode)
            { }

            /// <summary>
            /// Appending "00" gives a function ID such as "MC0130" the full eight-character form
            /// "MC013000", so ParameterID parses to 0 instead of being skipped.
            /// </summary>
            public override string ID { get { return base.ID + "00"; } }
            public override string Type { get { return "int"; } }
            public override bool IsReadOnly { get { return false; } }
        }

        public const string MC_VERSION = "VIRT.MC.Version";

        public const string MCAXIS_MECHANICS = "VIRT.MCAxis.Mechanics";
        public const string MCAXIS_TRAVEL_RANGE = "VIRT.MCAxis.TravelRange";
        public const string MCAXIS_AXIS_REQUIREDMOTORSPEED = "VIRT.MCAxis.RequiredMotorSpeed";
        public const string MCAXIS_AXIS_ERROR = "VIRT.MCAxis.AxisError";
        public const string MCAXIS_USER_ERROR = "VIRT.MCAxis.UserError";
        public const string MCAXIS_MOVEPTP_STEP = "VIRT.MCAxis.MovePtpStep";
        public const string MCAXIS_REVERSING_LIMIT_MIN = "VIRT.MCAxis.ReversingLimitMin";
        public const string MCAXIS_REVERSING_LIMIT_MAX = "VIRT.MCAxis.ReversingLimitMax";
        public const string MCAXIS_REVERSING_TIME = "VIRT.MCAxis.ReversingTime";

        public const string MCTECHNO_TECHNO_ERROR = "VIRT.MCTechno.TechnoError";
        public const string MCTECHNO_USER_ERROR = "VIRT.MCTechno.UserError";

        public const string MCGEO_GEO_ERROR = "VIRT.MCGeo.GeoError";
        public const string MCGEO_USER_ERROR = "VIRT.MCGeo.UserError";

        private static readonly string ID_PREFIX = "MC";
        /// <summary>
        /// Function 91 items get their setup offset from where the MC version falls relative to
        /// these two bounds (see GetSetupRegisterOffset).
        /// </summary>
        private static readonly Version VERSION_MC_FUNCTION99_ADDED = new Version(1, 18, 1, 81);
        private static readonly Version VERSION_MC_FUNCTION99_REMOVED = new Version(1, 18, 2, 86);

        private static IEnumerable<IZenriLixDataItemInfo> items;

        /// <summary>
        /// Lazily loads the catalogue with double-checked locking, so the XML is parsed only once
        /// even when several threads ask at the same time. Callers get a read-only list.
        /// </summary>
        public static IEnumerable<IZenriLixDataItemInfo> Items
        {
            get
            {
                if (items == null)
                {
                    lock (typeof(DriveDataItemInfos))
                    {
                        if (items == null)
                        {
                            items = LoadMCParameterInfo().AsReadOnly();
                        }
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Returns null both when no item has this ID and when more than one does. The Where query
        /// is enumerated again by Count and ElementAt.
        /// </summary>
        public static IZenriLixDataItemInfo GetItem(string id)
        {
            IEnumerable<IZenriLixDataItemInfo> searched = Items.Where(i => i.ID.Equals(id));
            return searched.Count() != 1 ? null : searched.ElementAt(0);
        }

        /// <summary>
        /// Only answers whether at least one item has this exact, case-sensitive ID; duplicates
        /// still count as existing.
        /// </summary>
        public static bool Exists(string id)
        {
            return Items.Where(i => i.ID.Equals(id)).Count() > 0;
        }



        /// <summary>
        /// Items are added in a fixed order: all Parameter nodes, then all Function nodes, then the
        /// virtual items. The combined list is passed through ExpandDataItemList before it is
        /// returned.
        /// </summary>
        private static List<IZenriLixDataItemInfo> LoadMCParameterInfo()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string xmlFileName = "MCParameterInfo.xml";
            // The resource name is built from the ZenriLixDataItemInfos namespace, not from this
            // class's namespace.
            string embeddedResoureName = typeof(ZenriLixDataItemInfos).Namespace + "." + xmlFileName;

            List<ZenriLixDataItemInfo> xmlParameterList = new List<ZenriLixDataItemInfo>();

            XmlDocument document = new XmlDocument();
            // The stream is needed only while the document loads, so it is disposed before the
            // nodes are processed.
            using (Stream stream = XmlUtilities.GetStream(xmlFileName, executingAssembly, embeddedResoureName))
            {
                document.Load(stream);
            }

            MCParameterInfo info;
            foreach (XmlNode xmlNode in document.SelectNodes("//Parameter"))
            {
                info = new MCParameterInfo(xmlNode);
                xmlParameterList.Add(info);
            }


            MCFunctionInfo functionInfo;
            foreach (XmlNode xmlNode in document.SelectNodes("//Function"))
            {
                functionInfo = new MCFunctionInfo(xmlNode);
                xmlParameterList.Add(functionInfo);
            }

            xmlParameterList.AddRange(GetVirtualDataItems(document));

            return ExpandDataItemList(xmlParameterList);
        }

        /// <summary>
        /// Items whose ID starts with "MC0130" (class 1, function 30 by the ID layout above) can be
        /// edited only while the controller is disconnected or the motion state is Disabled. Every
        /// other item is always editable.
        /// </summary>
        public static bool IsEditable(IJetDataItemInfo itemInfo, JetConnectionState connectionState, MotionOperatingStates operatingState)
        {
            if (itemInfo.ID.StartsWith("MC0130"))
            {
                bool isEditable = connectionState == JetConnectionState.Disconnected || operatingState == MotionOperatingStates.Disabled;
                return isEditable;
            }

            return true;
        }

        /// <summary>
        /// Returns -1 when the item is not an MC parameter or the object ID is negative. Otherwise
        /// the controller's MC base address and the object, function and parameter numbers are
        /// handed to AddressBuilderMC; the class number is not used.
        /// </summary>
        public static int GetAddress(IController mcController, int mcObjectID, IJetDataItemInfo parameter)
        {
            int address = -1;

            if (parameter is MCParameterInfo && mcObjectID >= 0)
            {
                MCParameterInfo info = (MCParameterInfo)parameter;

                AddressBuilderMC builder = new AddressBuilderMC(mcController.RegisterInfo.BaseAddressMC, "oooffpp");
                address = builder.GetAddress(mcObjectID, info.FunctionID, info.ParameterID);
            }

            return address;
        }

        /// <summary>
        /// Returns 0 for non-MC items and for any case below that does not match. Function 91 is
        /// checked first, for any class.
        /// </summary>
        public static int GetSetupRegisterOffset(IJetDataItemInfo parameter, Version mcVersion)
        {
            int offset = 0;

            if (parameter is MCParameterInfo)
            {
                MCParameterInfo info = (MCParameterInfo)parameter;

                if (info.FunctionID == 91)
                {
                    // The two version checks cannot both be true. A version inside [ADDED,
                    // REMOVED) yields 800, one at or after REMOVED yields 70, and an earlier
                    // version yields 0. For example, a version equal to
                    // VERSION_MC_FUNCTION99_REMOVED gives 70.
                    bool isFunction99Added = mcVersion.CompareTo(VERSION_MC_FUNCTION99_ADDED) >= 0 &&
                                             mcVersion.CompareTo(VERSION_MC_FUNCTION99_REMOVED) < 0;
                    if (isFunction99Added)
                    {
                        offset = 800;

                    }
                    if (mcVersion.CompareTo(VERSION_MC_FUNCTION99_REMOVED) >= 0)
                    {
                        offset += 70;
                    }
                }
                
                else if (info.ClassID == 2)
                {
                    // For class 2, only the listed function numbers are shifted by 70; any other
                    // function of that class keeps offset 0.
                    switch (info.FunctionID)
                    {
                        case 5:
                        case 6:
                        case 7:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 15:
                        case 16:
                        case 30:
                        case 36:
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

            return offset;
        }

        /// <summary>
        /// The address is always shown, including -1 for an unresolvable item; the offset is
        /// appended only when positive. For example, address 12345 with offset 70 gives "Register:
        /// 12345 (+70)".
        /// </summary>
        public static string GetAddressInfo(IController mcController, int mcObjectID, IJetDataItemInfo item, Version mcVersion)
        {
            string description = string.Format("Register: {0}", GetAddress(mcController, mcObjectID, item));

            int offset = GetSetupRegisterOffset(item, mcVersion);
            if (offset > 0)
            {
                description += string.Format(" (+{0})", offset);
            }

            return description;
        }
    }
}
