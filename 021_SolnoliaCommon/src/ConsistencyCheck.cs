/*
 * Validates a hardware configuration against what its controller's registry entry allows, and
 * collects the findings as localized messages in a report that can be rendered to XML. Check takes
 * one of two paths. For a controller with motion support, it runs the axis, group, technology and
 * geometry checks in that order, all writing into one shared report. For any other controller, it
 * adds one not-supported message per axis and per group without inspecting them. Checks only
 * append messages and never stop the run, so one configuration can yield many findings, including
 * mirrored pairs for each clashing pair of axes. DeleteTempFile is a separate helper that removes
 * per-axis temporary files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.DataTypes;
using Solnolia.Common.CodeGen;

namespace Solnolia.Common
{
    /// <summary>
    /// Every member is static and no state survives between calls; each Check call builds and
    /// returns its own report.
    /// </summary>
    public class ConsistencyCheck
    {
        /// <summary>
        /// Levels passed as the first argument of AddMessage; all four equal 0, so the level
        /// attribute written by ToXmlDocument is "0" whichever constant a check uses.
        /// </summary>
        private const int NOT_SUPPORTED = 0;
        private const int NOT_VALID = 0;
        private const int SAME_ADDRESS_ERROR = 0;
        private const int DUPLICATE_AXIS_NUMBER_ERROR = 0;

        /// <summary>
        /// Message IDs resolved by HardwareConfigurationUtilities.GetMessage into culture-specific
        /// text, whose $1, $2, ... placeholders GetMessageText fills from the values given to
        /// AddMessage, in order.
        /// </summary>
        private const int TXT_SAME_ADDRESS = 90000;
        private const int TXT_DUPLICATE_AXIS_NUMBER = 90001;
        private const int TXT_CHECK_EXIST_MEMBERS = 90002;
        private const int TXT_CHECK_2_MEMBERS = 90003;
        private const int TXT_CHECK_MC_MEMBERS = 90004;
        private const int TXT_CHECK_SYSTEMBUS_DUMMY = 90005;
        private const int TXT_CHECK_1_MASTER = 90006;
        private const int TXT_CHECK_UNIQUE_COORD = 90007;
        private const int TXT_CHECK_CART_AXES_NB = 90008;
        private const int TXT_CHECK_SCARA_ROTATORY = 90009;
        private const int TXT_CHECK_LINEAR_AXIS = 90010;
        private const int TXT_CHECK_CART_COORD = 90011;
        private const int TXT_CHECK_SCARA_AXES_NB = 90012;
        private const int TXT_CHECK_SCARA_EXIST_COORD = 90013;
        private const int TXT_CHECK_NO_GROUP_MEMBER = 90014;
        private const int TXT_CHECK_VALID_AXIS_NUMBER = 90016;
        private const int TXT_CHECK_MC_SUPPORTED = 90017;
        private const int TXT_CHECK_SUPPORTED = 90018;
        private const int TXT_CHECK_SUPPORTED_AXISTYPE = 90019;
        private const int TXT_OUT_OF_RANGE = 90020;

        /// <summary>
        /// Divisor that splits IAxisGroup.Kinematics in CheckGeo into a type (the remainder) and a
        /// parameter (the quotient).
        /// </summary>
        private const int MODULUS_GEO_TYPE = 1000;

        /// <summary>
        /// Null-aware comparison used for IP addresses: two nulls count as equal, a null and a
        /// non-null do not, and otherwise the ordinal String.Equals decides.
        /// </summary>
        private static bool AreEqual(string s1, string s2)
        {
            if (s1 == null)
                return s2 == null;
            return s2 != null && s1.Equals(s2);
        }

        /// <summary>
        /// The controller must be non-null, because its name is read on the non-motion branch even
        /// when the registry lookup failed. On that branch, an axis gets TXT_CHECK_MC_SUPPORTED if
        /// it is an MC axis and TXT_CHECK_SUPPORTED otherwise. A group always gets
        /// TXT_CHECK_MC_SUPPORTED, with the controller name as the only value.
        /// </summary>
        public static ConsistencyCheckReport Check(string projectName, IHardwareConfiguration hardwareConfig)
        {
            ConsistencyCheckReport report = new ConsistencyCheckReport(projectName, hardwareConfig.Name);

            if (IsMotionController(hardwareConfig.Controller))
            {
                CheckAxes(hardwareConfig, report);
                CheckGroups(hardwareConfig, report);
                CheckTechno(hardwareConfig, report);
                CheckGeo(hardwareConfig, report);
            }
            else
            {
                var ctrlName = hardwareConfig.Controller.Name;
                foreach (var axis in hardwareConfig.GetAxisList())
                {
                    bool isMCAxis = HardwareConfigurationUtilities.IsMCAxis(axis);
                    report.AddMessage(NOT_SUPPORTED, axis.Name, "", isMCAxis ? TXT_CHECK_MC_SUPPORTED : TXT_CHECK_SUPPORTED, ctrlName);
                }
                foreach (var group in hardwareConfig.GetAxisGroupList())
                {
                    report.AddMessage(NOT_SUPPORTED, group.Name, "", TXT_CHECK_MC_SUPPORTED, ctrlName);
                }
            }

            return report;
        }

        /// <summary>
        /// Any exception thrown while reading the controller type or looking up its registry entry
        /// is swallowed and reported as false, so Check falls back to the not-supported branch
        /// instead of failing.
        /// </summary>
        private static bool IsMotionController(IController controller)
        {
            try
            {
                var controllerInfo = ControllerRegisterInfo.Get(controller.ControllerType);
                return controllerInfo.IsMotionSupported;
            }
            catch {}

            return false;
        }

        /// <summary>
        /// Cartesian and Scara are compared with the type part of Kinematics in CheckGeo, and
        /// MasterFollower with Function in CheckTechno. MasterFollower has the same value 1 as
        /// Cartesian, but the two are never compared against the same field.
        /// </summary>
        private enum AxisGroupType
        {
            Cartesian = 1,
            Scara = 2,
            MasterFollower = 1
        }

        /// <summary>
        /// CheckTechno compares each member's Coupling with Master to count the master members of a
        /// group.
        /// </summary>
        private enum CouplingType
        {
            Master = 0,
            Cam = 3,
            Gearing = 4,
        }

        #region Check Axes

        /// <summary>
        /// Only axes that pass isValidAxis are checked here. Each gets its board, module and slave
        /// ranges checked. Then every unordered pair is compared once for address clashes and
        /// duplicate object numbers, and each clash is reported twice, once from each axis's side
        /// with the other as the second name.
        /// </summary>
        private static void CheckAxes(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var controllerInfo = ControllerRegisterInfo.Get(hardwareConfig.Controller.ControllerType);
            // The short-circuit order matters: a systembus dummy never reaches IsAxisSupported, so
            // it is dropped silently instead of being reported as unsupported.
            Func<IAxis, bool> isValidAxis = (ax) => { return !HardwareConfigurationUtilities.IsSystembusDummy(ax) && IsAxisSupported(controllerInfo, ax, report); };
            // ToList evaluates the filter exactly once per axis. Enumerating the lazy query a
            // second time would call IsAxisSupported again and add its messages twice.
            var axesList = hardwareConfig.GetAxisList().Where(isValidAxis).ToList();
            for (int axisIndex = 0; axisIndex < axesList.Count; axisIndex++)
            {
                var axhw = axesList[axisIndex];
                CheckBoardModuleSlave(controllerInfo, axhw, report);
                // Starting at axisIndex + 1 visits each pair once; with 4 valid axes that makes 6
                // comparisons.
                for (int axisIndex2 = axisIndex + 1; axisIndex2 < axesList.Count; axisIndex2++)
                {
                    var axhw2 = axesList[axisIndex2];
                    // Address checks are skipped when either axis of the pair is virtual, but the
                    // object-number check below still applies to such pairs.
                    if (!HardwareConfigurationUtilities.IsMCVirtualAxis(axhw) && !HardwareConfigurationUtilities.IsMCVirtualAxis(axhw2))
                    {
                        // IP clashes are only sought between two Ethernet axes, and CAN clashes
                        // only between two CAN axes; mixed pairs are never compared by address.
                        // Two Ethernet axes that both have a null IP count as a clash through
                        // AreEqual.
                        if (axhw.IsEthernetAxis && axhw2.IsEthernetAxis)
                        {
                            if (AreEqual(axhw.IPAddress, axhw2.IPAddress))
                            {
                                report.AddMessage(SAME_ADDRESS_ERROR,
                                    axhw.Name,
                                    axhw2.Name,
                                    TXT_SAME_ADDRESS,
                                    "IP",
                                    axhw2.Name);
                                report.AddMessage(SAME_ADDRESS_ERROR,
                                    axhw2.Name,
                                    axhw.Name,
                                    TXT_SAME_ADDRESS,
                                    "IP",
                                    axhw.Name);
                            }
                        }
                        else if (HardwareConfigurationUtilities.IsCanAxis(axhw) &&
                                 HardwareConfigurationUtilities.IsCanAxis(axhw2))
                        {
                            // The continue also skips the duplicate object number check below for
                            // this pair, so an OEM CAN axis is never reported for sharing a number
                            // with another CAN axis.
                            if (hardwareConfig.IsOemAxis(axhw.Name) || hardwareConfig.IsOemAxis(axhw2.Name))
                                continue; // Can oem axis have the same node ID as another axis of the project !
                            if (HardwareConfigurationUtilities.SameCanAddress(axhw, axhw2))
                            {
                                report.AddMessage(SAME_ADDRESS_ERROR, axhw.Name, axhw2.Name, TXT_SAME_ADDRESS,
                                                   "CAN", axhw2.Name);
                                report.AddMessage(SAME_ADDRESS_ERROR, axhw2.Name, axhw.Name, TXT_SAME_ADDRESS,
                                                   "CAN", axhw.Name);
                            }
                        } 
                    }
                    // Object numbers of 0 or below are not compared, so several axes can leave the
                    // number unset without being reported as duplicates.
                    if (axhw.ObjectNumber > 0 && (axhw.ObjectNumber == axhw2.ObjectNumber))
                    {
                        report.AddMessage(DUPLICATE_AXIS_NUMBER_ERROR, axhw.Name, "", TXT_DUPLICATE_AXIS_NUMBER, axhw2.Name);
                        report.AddMessage(DUPLICATE_AXIS_NUMBER_ERROR, axhw2.Name, "", TXT_DUPLICATE_AXIS_NUMBER, axhw.Name);
                    }
                }
            }
        }


        /// <summary>
        /// Reports and returns false when the axis cannot run on this controller, which removes it
        /// from every later step in CheckAxes. An MC axis needs MC support first. It then needs
        /// both a supported type and an object number within AxisMinID..AxisMaxID inclusive, and
        /// since both are tested, one axis can get two messages. A non-MC axis only needs a
        /// supported type.
        /// </summary>
        private static bool IsAxisSupported(ControllerRegisterInfo controllerInfo, IAxis axis, ConsistencyCheckReport report)
        {
            bool result = true;

            if (HardwareConfigurationUtilities.IsMCAxis(axis))
            {
                if (controllerInfo.IsMCSupported)
                {
                    if (!controllerInfo.IsSupported(axis))
                    {
                        report.AddMessage(NOT_SUPPORTED, axis.Name, "", TXT_CHECK_SUPPORTED_AXISTYPE, controllerInfo.Name, axis.AxisType);
                        result = false;
                    }
                    // Both bounds are inclusive; with AxisMinID 1 and AxisMaxID 16, an object
                    // number of 0 or 17 is reported and 16 passes.
                    if (axis.ObjectNumber < controllerInfo.AxisMinID || axis.ObjectNumber > controllerInfo.AxisMaxID)
                    {
                        report.AddMessage(NOT_VALID, axis.Name, "", TXT_CHECK_VALID_AXIS_NUMBER, axis.ObjectNumber, controllerInfo.AxisMinID, controllerInfo.AxisMaxID);
                        result = false;
                    }
                }
                else
                {
                    report.AddMessage(NOT_SUPPORTED, axis.Name, "", TXT_CHECK_MC_SUPPORTED, controllerInfo.Name);
                    result = false;
                }
            }
            else
            {
                if (!controllerInfo.IsSupported(axis))
                {
                    report.AddMessage(NOT_SUPPORTED, axis.Name, "", TXT_CHECK_SUPPORTED_AXISTYPE, controllerInfo.Name, axis.AxisType);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Virtual, dummy and Ethernet axes return before any test, so for every axis that reaches
        /// the range checks, axisInfo is the main controller's entry. A field is only tested when
        /// the entry marks it as required, and each out-of-range field adds its own message. MC
        /// axes are tested against the MC slave range and all other axes against the plain slave
        /// range.
        /// </summary>
        private static void CheckBoardModuleSlave(ControllerRegisterInfo mainControllerInfo, IAxis axis, ConsistencyCheckReport report)
        {
            if (HardwareConfigurationUtilities.IsMCVirtualAxis(axis))
                return; // virtual axes are not checked
            if (HardwareConfigurationUtilities.IsSystembusDummy(axis))
                return; // dummy axes are not checked
            if (axis.IsEthernetAxis)
                return; // ethernet axes are not checked

            var axisInfo = axis.IsEthernetAxis ? ControllerRegisterInfo.Get(axis.EthernetType) : mainControllerInfo;


            if (axisInfo.BoardRequired)
            {
                if (axis.BoardNumber < axisInfo.BoardMin || axis.BoardNumber > axisInfo.BoardMax)
                    report.AddMessage(NOT_VALID, axis.Name, "", TXT_OUT_OF_RANGE, "'Board Number'", axis.BoardNumber, axisInfo.BoardMin, axisInfo.BoardMax);
            }
            if (axisInfo.ModuleRequired)
            {
                if (axis.ModuleNumber < axisInfo.ModuleMin || axis.ModuleNumber > axisInfo.ModuleMax)
                    report.AddMessage(NOT_VALID, axis.Name, "", TXT_OUT_OF_RANGE, "'Module Number'", axis.ModuleNumber, axisInfo.ModuleMin, axisInfo.ModuleMax);
            }

            if (HardwareConfigurationUtilities.IsMCAxis(axis))
            {
                if (axisInfo.MCSlaveRequired && (axis.SlaveNumber < axisInfo.MCSlaveMin || axis.SlaveNumber > axisInfo.MCSlaveMax))
                    report.AddMessage(NOT_VALID, axis.Name, "", TXT_OUT_OF_RANGE, "'Slave Number (MC)'", axis.SlaveNumber, axisInfo.MCSlaveMin, axisInfo.MCSlaveMax);
            }
            else
            {
                if (axisInfo.SlaveRequired)
                {
                    if (axis.SlaveNumber < axisInfo.SlaveMin || axis.SlaveNumber > axisInfo.SlaveMax)
                        report.AddMessage(NOT_VALID, axis.Name, "", TXT_OUT_OF_RANGE, "'Slave Number'", axis.SlaveNumber, axisInfo.SlaveMin, axisInfo.SlaveMax);
                }
            }
        }

        #endregion

        #region Check Groups

        /// <summary>
        /// Without MC support in the controller, every group of any kind gets one not-supported
        /// message and nothing more. Otherwise only MC geometry and MC technology groups are
        /// checked: their number range, a minimum of two members, that members resolve to MC axes
        /// which are not dummies, and that no member is itself a group.
        /// </summary>
        private static void CheckGroups(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var controllerInfo = ControllerRegisterInfo.Get(hardwareConfig.Controller.ControllerType);

            foreach (IAxisGroup group in hardwareConfig.GetAxisGroupList())
            {
                if (!controllerInfo.IsMCSupported)
                {
                    report.AddMessage(NOT_SUPPORTED, group.Name, "", TXT_CHECK_MC_SUPPORTED, controllerInfo.Name);
                }
                else if (HardwareConfigurationUtilities.IsMCGeo(group) || HardwareConfigurationUtilities.IsMCTechno(group))
                {
                    bool isTechno = HardwareConfigurationUtilities.IsMCTechno(group);
                    int objNum = group.ObjectNumber;
                    int geoMin = isTechno ? controllerInfo.TechnoMinID : controllerInfo.GeoMinID;
                    int geoMax = isTechno ? controllerInfo.TechnoMaxID : controllerInfo.GeoMaxID;
                    int offset = isTechno ? controllerInfo.TechnoOffset : controllerInfo.GeoOffset;

                    // The message shows all three numbers with the offset removed. For example,
                    // with GeoOffset 100 and a range of 101..108, object number 110 is reported as
                    // 10 outside 1..8.
                    if (objNum < geoMin || objNum > geoMax)
                        report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_VALID_AXIS_NUMBER, objNum - offset,
                                           geoMin - offset, geoMax - offset);

                    // number of memebers
                    if (group.Members.Count < 2)
                        report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_2_MEMBERS);

                    // A null member, or one whose name resolves to no axis, adds its own
                    // TXT_CHECK_EXIST_MEMBERS message, so several bad members give several
                    // identical messages.
                    foreach (var member in group.Members)
                    {
                        //existing 
                        if (member == null || hardwareConfig.GetAxisByName(member.Name) == null)
                            report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_EXIST_MEMBERS);
                        else
                        {
                            // The lookup repeats the one in the condition above, which already
                            // proved it non-null.
                            var axis = hardwareConfig.GetAxisByName(member.Name);
                            // motion control support
                            if (!HardwareConfigurationUtilities.IsMCAxis(axis))
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_MC_MEMBERS, axis.Name);
                            // not a systembus dummy
                            if (HardwareConfigurationUtilities.IsSystembusDummy(axis))
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_SYSTEMBUS_DUMMY);
                        }
                    }

                    // Second pass over the same members. A member whose name resolves to a group
                    // is reported under the nested group's name, not under the containing group.
                    foreach (var member in group.Members)
                    {
                        // other groups as members
                        if (member != null)
                        {
                            var subgroup = hardwareConfig.GetAxisGroupByName(member.Name);
                            if (subgroup != null)
                                report.AddMessage(NOT_VALID, subgroup.Name, "", TXT_CHECK_NO_GROUP_MEMBER);
                        }
                    }

                }
            }
        }

        #endregion

        #region Check Techno

        /// <summary>
        /// For each MC technology group whose Function is master-follower, exactly one member must
        /// have the master coupling. Zero masters and two or more masters both add a single
        /// TXT_CHECK_1_MASTER message.
        /// </summary>
        private static void CheckTechno(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (IAxisGroup group in hardwareConfig.GetAxisGroupList())
            {
                // group is MC technology and master-follower type
                if (HardwareConfigurationUtilities.IsMCTechno(group) && group.Function == (int) AxisGroupType.MasterFollower)
                {
                    // check that there is one master coupling only
                    int masterCount = 0;
                    foreach (var field in group.Members)
                    {
                        if (field.Coupling == (int) CouplingType.Master)
                            masterCount++;
                    }
                    if (masterCount != 1)
                        report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_1_MASTER);
                }
            }
        }

        #endregion

        #region Check Geo

        /// <summary>
        /// Every MC geometry group first gets the pairwise coordinate test. Then the Cartesian or
        /// Scara rules apply according to the type part of Kinematics, and any other type only gets
        /// the coordinate test.
        /// </summary>
        private static void CheckGeo(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (IAxisGroup group in hardwareConfig.GetAxisGroupList())
            {
                // group is MC geometry
                if (HardwareConfigurationUtilities.IsMCGeo(group))
                {
                    // unique coordinates
                    for (int i = 0; i < group.Members.Count; i++)
                    {
                        for (int j = i + 1; j < group.Members.Count; j++)
                        {
                            // Only coordinates are compared, and each equal pair adds a message
                            // naming both members. Three members all at coordinate 1 therefore
                            // produce three messages, for pairs (0,1), (0,2) and (1,2).
                            if (group.Members[i].Coordinate == group.Members[j].Coordinate)
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_UNIQUE_COORD, group.Members[i].Name,
                                                   group.Members[j].Name);
                        }
                    }

                    // Kinematics 3001 gives geoType 1 and geoTypeValue 3: a Cartesian group that
                    // must have exactly three linear members covering coordinates 1 to 3.
                    int geoType = group.Kinematics % MODULUS_GEO_TYPE;
                    int geoTypeValue = group.Kinematics / MODULUS_GEO_TYPE;

                    // Cartesian
                    if (geoType == (int) AxisGroupType.Cartesian)
                    {
                        // axes number = geo params
                        if (group.Members.Count != geoTypeValue)
                        {
                            report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_CART_AXES_NB, group.Members.Count,
                                               geoTypeValue);
                        }

                        // linear axes
                        foreach (var axis in HardwareConfigurationUtilities.GetGroupMembers(hardwareConfig, group))
                        {
                            if (!axis.IsLinear)
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_LINEAR_AXIS, axis.Name);
                        }

                        // all coordinates found
                        bool[] coordinates = new bool[Math.Max(3, geoTypeValue)];
                        // The flag array has at least 3 slots, and coordinates outside 1..Length
                        // are ignored, which leaves a gap. Every unset coordinate in
                        // 1..geoTypeValue adds its own message. For geoTypeValue 2 with members at
                        // coordinates 1 and 3, slots 0 and 2 are set, slot 1 is not, and one
                        // message is added.
                        foreach (var member in group.Members)
                        {
                            if (member.Coordinate >= 1 && member.Coordinate <= coordinates.Length)
                                coordinates[member.Coordinate - 1] = true;
                        }
                        for (int coord = 0; coord < geoTypeValue; coord++)
                        {
                            if (!coordinates[coord])
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_CART_COORD);
                        }
                    }

                    // Scara
                    if (geoType == (int) AxisGroupType.Scara)
                    {
                        // A Scara group needs between 2 and geoTypeValue members inclusive;
                        // Kinematics 4002 gives type 2 and allows 2 to 4 members.
                        if (group.Members.Count < 2 || (group.Members.Count > geoTypeValue))
                            report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_SCARA_AXES_NB);

                        // Coordinates 1 and 2 must resolve to rotary axes, and a missing one is
                        // logged with the NOT_SUPPORTED level. Coordinates 3 (linear) and 4
                        // (rotary) are optional and only tested when assigned and resolvable to an
                        // axis.
                        var axisX = hardwareConfig.GetAxisByName(group.GetAxisByCoordinate(1));
                        if (axisX == null)
                            report.AddMessage(NOT_SUPPORTED, group.Name, "", TXT_CHECK_SCARA_EXIST_COORD);
                        else if (!axisX.IsRotatory)
                            report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_SCARA_ROTATORY, axisX.Name);

                        var axisY = hardwareConfig.GetAxisByName(group.GetAxisByCoordinate(2));
                        if (axisY == null)
                            report.AddMessage(NOT_SUPPORTED, group.Name, "", TXT_CHECK_SCARA_EXIST_COORD);
                        else if (!axisY.IsRotatory)
                            report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_SCARA_ROTATORY, axisY.Name);

                        if (!String.IsNullOrEmpty(group.GetAxisByCoordinate(3)))
                        {
                            var axisZ = hardwareConfig.GetAxisByName(group.GetAxisByCoordinate(3));
                            if (axisZ != null && !axisZ.IsLinear)
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_LINEAR_AXIS, axisZ.Name);
                        }
                        if (!String.IsNullOrEmpty(group.GetAxisByCoordinate(4)))
                        {
                            var axisR = hardwareConfig.GetAxisByName(group.GetAxisByCoordinate(4));
                            if (axisR != null && !axisR.IsRotatory)
                                report.AddMessage(NOT_VALID, group.Name, "", TXT_CHECK_SCARA_ROTATORY, axisR.Name);
                        }
                    }
                }
            }
        }

        #endregion

        #region Delete temp file of pos check

        /// <summary>
        /// Deletes Temp_&lt;axisName&gt;.da_ and Temp_&lt;axisName&gt;.ini_ under
        /// projectPath/configName/Temp. A file or folder that is absent is skipped, but an existing
        /// file that cannot be removed lets File.Delete's exception through, and the second file is
        /// then not attempted.
        /// </summary>
        public static void DeleteTempFile(string projectPath, string configName, string axisName)
        {
            var extensions = new[] {"da_", "ini_"};
            var tempPath = System.IO.Path.Combine(projectPath, configName);
            tempPath = System.IO.Path.Combine(tempPath, "Temp");
            foreach (var extension in extensions)
            {
                var fileName = string.Format("Temp_{0}.{1}", axisName, extension);
                var filePath = System.IO.Path.Combine(tempPath, fileName);

                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
            }
        }
        #endregion

        #region ConsistencyCheckReport

        /// <summary>
        /// One report entry: the level, the axis it concerns, an optional second axis, a message ID
        /// and the values for the text placeholders. It is fixed at construction.
        /// </summary>
        private class Message
        {
            public Message(int level, string axisName, string destinationAxisName, int messageID, params object[] values)
            {
                this.axisName = axisName;
                this.destinationAxisName = destinationAxisName;
                id = messageID;
                this.level = level;
                this.values = values;
            }

            public string AxisName
            {
                get { return axisName; }
            }

            public string DestinationAxisName
            {
                get { return destinationAxisName; }
            }

            public int ID
            {
                get { return id; }
            }

            public int Level
            {
                get { return level; }
            }

            /// <summary>
            /// Replaces $1 with values[0], $2 with values[1] and so on. For example,
            /// TXT_SAME_ADDRESS with values ("IP", "AxisB") puts IP into $1 and AxisB into $2.
            /// Placeholders with no matching value stay in the text unchanged.
            /// </summary>
            public string GetMessageText(System.Globalization.CultureInfo culture)
            {
                string msgText = HardwareConfigurationUtilities.GetMessage(id, culture);
                for (int i = 0; i < values.Length; i++)
                {
                    msgText = msgText.Replace("$" + (i + 1), values[i].ToString());
                }
                return msgText;
            }

            private string axisName;
            private string destinationAxisName;
            private int id;
            private int level;
            private object[] values;
        }

        /// <summary>
        /// Keeps messages in the order the checks add them. Callers see only HasIssues and the XML
        /// form; the Message entries themselves stay private.
        /// </summary>
        public class ConsistencyCheckReport
        {
            private readonly System.Collections.Generic.List<Message> msgList;
            private readonly string projectName;
            private readonly string configName;

            public ConsistencyCheckReport(string projectName, string configName)
            {
                msgList = new System.Collections.Generic.List<Message>();
                this.projectName = projectName;
                this.configName = configName;
            }

            public void AddMessage(int level, string axisName, string destinationAxisName, int messageID,
                                   params object[] values)
            {
                Message msg = new Message(level, axisName, destinationAxisName, messageID, values);
                msgList.Add(msg);
            }

            /// <summary>
            /// True once any message has been added, whatever its level, since the level is not
            /// examined.
            /// </summary>
            public bool HasIssues
            {
                get
                {
                    return msgList.Count > 0;
                }
            }

            /// <summary>
            /// Builds one Message element per entry, in insertion order, under a Messages root
            /// carrying the project and configuration names. The text is localized for the given
            /// culture, and axis, destaxis, ID and level become attributes.
            /// </summary>
            public System.Xml.XmlDocument ToXmlDocument(System.Globalization.CultureInfo culture)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.AppendChild(doc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"ISO-8859-1\""));
                System.Xml.XmlElement root = doc.CreateElement("Messages");
                root.SetAttribute("project", projectName);
                root.SetAttribute("configuration", configName);
                doc.AppendChild(root);
                foreach (Message msg in msgList)
                {
                    System.Xml.XmlElement message = doc.CreateElement("Message");
                    message.InnerText = msg.GetMessageText(culture);
                    message.SetAttribute("axis", msg.AxisName);
                    // Empty for every message except address clashes, where it names the other
                    // axis of the pair.
                    message.SetAttribute("destaxis", msg.DestinationAxisName);
                    message.SetAttribute("ID", msg.ID.ToString());
                    message.SetAttribute("level", msg.Level.ToString());
                    root.AppendChild(message);
                }
                return doc;
            }
        }

        #endregion
    }
}
