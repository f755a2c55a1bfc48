/*
 * Validates a motion hardware configuration and collects its findings as numbered messages in a
 * report. Check is the entry point. When the controller supports motion, it runs the axis, group,
 * techno, geo, bus-interface, JX4, bus-node and slot checks in sequence, each appending to the
 * same report; otherwise it flags every axis and group as unsupported on that controller. Each
 * finding stores a message ID plus argument values, and the readable text is only built later by
 * substituting those values into a localized resource string. The report can be read as plain
 * issue lines or exported as XML, and a separate helper removes an axis's temporary files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using MotionOptions = Solnolia.Common.SpecialOptions.Motion;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Data
{
    /// <summary>
    /// A set of static checks with no state of its own; all results flow through the
    /// ConsistencyCheckReport passed between the private check methods.
    /// </summary>
    public class ConsistencyCheck
    {
        /// <summary>
        /// Codes compared against group settings. MasterFollower is matched against a group's
        /// Function, while Cartesian and Scara are matched against the low part of its Kinematics.
        /// Because MasterFollower and Cartesian both equal 1, the comparison's context decides
        /// which meaning applies.
        /// </summary>
        private enum AxisGroupType
        {
            MasterFollower = 1,
            Cartesian = 1,
            Scara = 2
        }

        /// <summary>
        /// Coupling codes of group members; only Master is used, by CheckTechno to count master
        /// members.
        /// </summary>
        private enum CouplingType
        {
            Master = 0,
            Cam = 3,
            Gearing = 4
        }

        /// <summary>
        /// Orders axes by ascending slave number, mapping negative (unset) slave numbers to 999999
        /// so they sort last; slave numbers -1, 3 and 0 end up ordered 0, 3, -1.
        /// </summary>
        private static readonly Comparison<IAxis> SortBySlaveNo = (ax1, ax2) =>
        {
            var slaveNumber = (ax1.SlaveNumber < 0) ? 999999 : ax1.SlaveNumber;
            var other = (ax2.SlaveNumber < 0) ? 999999 : ax2.SlaveNumber;

            return slaveNumber.CompareTo(other);
        };

        /// <summary>
        /// Each check only appends to the shared report, which is labelled with the project name
        /// and the configuration's Name.
        /// </summary>
        public static ConsistencyCheckReport Check(string projectName, IHardwareConfiguration hardwareConfig)
        {
            var report = new ConsistencyCheckReport(projectName, hardwareConfig.Name);
            // Every check writes to the same report, so this sequence sets the order in which
            // messages appear.
            if (IsMotionController(hardwareConfig.Controller))
            {
                CheckAxes(hardwareConfig, report);
                CheckGroups(hardwareConfig, report);
                CheckTechno(hardwareConfig, report);
                CheckGeo(hardwareConfig, report);
                CheckSBI(hardwareConfig, report);
                CheckJX4(hardwareConfig, report);
                CheckGNN(hardwareConfig, report);
                Check_JC940MC_SBI(hardwareConfig, report);
            }
            else
            {
                // For a non-motion controller no detailed checks run: every MC axis gets 90017,
                // every other axis 90018, and every axis group 90017, each naming the controller.
                var controllerName = hardwareConfig.Controller.ControllerType.DisplayName;
                foreach (var axis in hardwareConfig.GetAxisList())
                {
                    var isMc = axis.Info.IsMC;

                    report.AddMessage(0, axis.Name, "", isMc ? 90017 : 90018, controllerName);
                }
                foreach (var axisGroup in hardwareConfig.GetAxisGroupList())
                {
                    report.AddMessage(0, axisGroup.Name, "", 90017, controllerName);
                }
            }

            return report;
        }
        
        /// <summary>
        /// Runs only when the option is enabled and the controller is one of the JC9xx MC types;
        /// each physical JX2-compatible MC axis whose slot from GetMCSlot is 40 or more gets 90031.
        /// </summary>
        private static void Check_JC940MC_SBI(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            if (!MotionOptions.Eval.MC_JX6SBI_Limit_Enabled) return;

            var controllerType = hardwareConfig.Controller.ControllerType;

            if (!IsJC9xxMC(controllerType)) return;

            // Excludes virtual axes, system bus dummies and Ethernet axes, so only MC axes sitting
            // on the bus are given a slot.
            Func<IAxis, bool> check = ax =>
                                      ax.Info.CompatibilityJX2 &&
                                      ax.Info.IsMC &&
                                      !ax.Info.IsVirtualAxis &&
                                      !ax.Info.IsSystembusDummy &&
                                      !ax.IsEthernetAxis;

            var axes = hardwareConfig.GetAxisList().Where(check).ToList();

            // JX6-SB-I is only allowed on slots 0-39

            foreach (var axis in axes)
            {
                var slot = HardwareConfigurationUtilities.GetMCSlot(hardwareConfig.Controller, axis);

                if (slot >= 40)
                {
                    report.AddMessage(0, axis.Name, "", 90031, "JX6-SB-I");
                }
            }
        }

        /// <summary>
        /// True only for the three listed MC controller IDs; a null controller type yields false.
        /// </summary>
        private static bool IsJC9xxMC(ControllerType controllerType)
        {
            var controllerIDs = new[] { (int)ControllerID.JC_940_MC, (int)ControllerID.JC_970_MC, (int)ControllerID.JC_945_MC };
            return controllerType != null && controllerIDs.Contains(controllerType.ID);
        }

        /// <summary>
        /// Any exception while reading the controller type or its motion info is treated as no
        /// motion support, which sends Check into the unsupported-axis branch.
        /// </summary>
        private static bool IsMotionController(IController controller)
        {
            try
            {
                var controllerInfo = controller.ControllerType;
                return controllerInfo.Motion.IsSupported;
            }
            catch
            {
            }

            return false;
        }


        /// <summary>
        /// Validates each axis on its own, then compares every pair of the surviving axes for
        /// address and object-number clashes; the JX4 bus slave check runs once afterwards.
        /// </summary>
        private static void CheckAxes(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var controllerInfo = hardwareConfig.Controller.ControllerType;

            // Only check real axes

            Func<IAxis, bool> realAxis = ax => !ax.Info.IsSystembusDummy &&
                                               IsAxisSupported(controllerInfo, ax, report);

            // ToList evaluates the filter exactly once per axis, which matters because
            // IsAxisSupported adds its own messages; rejected axes and system bus dummies take no
            // part in the later checks.
            var axes = hardwareConfig.GetAxisList().Where(realAxis).ToList();

            for (var i = 0; i < axes.Count; i++)
            {
                var axis = axes[i];

                CheckBoardModuleSlave(hardwareConfig, axis, report);

                if (controllerInfo.IsSupported(ControllerFeature.SplitDArmsMotion) && axis.IsEthernetAxis)
                {
                    if (string.IsNullOrEmpty(axis.IPAddress) || AreEqual(axis.IPAddress, "0.0.0.0"))
                    {
                        report.AddMessage(0, axis.Name, "", 90021, string.IsNullOrEmpty(axis.IPAddress) ? "---" : axis.IPAddress);
                        continue;
                    }
                }

                // Starting j at i + 1 visits each unordered pair once; each clash is then reported
                // on both axes, each message naming the other axis.
                for (var j = i + 1; j < axes.Count; j++)
                {
                    var otherAxis = axes[j];

                    // Address clashes are only sought between two non-virtual axes, and only when
                    // both are Ethernet (same IP) or both are CAN (same CAN address); a mixed pair
                    // is not compared for addresses.
                    if (!axis.Info.IsVirtualAxis &&
                        !otherAxis.Info.IsVirtualAxis)
                    {
                        if (axis.IsEthernetAxis && otherAxis.IsEthernetAxis)
                        {
                            if (AreEqual(axis.IPAddress, otherAxis.IPAddress))
                            {
                                report.AddMessage(0, axis.Name, otherAxis.Name, 90000, "IP", otherAxis.Name);
                                report.AddMessage(0, otherAxis.Name, axis.Name, 90000, "IP", axis.Name);
                            }
                        }
                        else if (HardwareConfigurationUtilities.IsCanAxis(axis) && HardwareConfigurationUtilities.IsCanAxis(otherAxis))
                        {
                            // OEM axes, and pairs where only one side is a JetMove1xxx drive, are
                            // not checked for a CAN clash; the continue also skips the
                            // object-number comparison for that pair.
                            if (hardwareConfig.IsOemAxis(axis.Name) || hardwareConfig.IsOemAxis(otherAxis.Name) || // don't check OEM axes, e.g. UI.
                                axis.Info.DriveType.IsJetMove1xxx != otherAxis.Info.DriveType.IsJetMove1xxx) // MC also uses JetMove Protocol (as JetMove1xxx)
                            {
                                continue;
                            }

                            if (HardwareConfigurationUtilities.SameCanAddress(axis, otherAxis))
                            {
                                report.AddMessage(0, axis.Name, otherAxis.Name, 90000, "CAN", otherAxis.Name);
                                report.AddMessage(0, otherAxis.Name, axis.Name, 90000, "CAN", axis.Name);
                            }
                        }
                    }

                    // Object numbers of zero or below count as unassigned and are not reported as
                    // duplicates; unlike the address checks, this one includes virtual axes.
                    if (axis.ObjectNumber > 0 && axis.ObjectNumber == otherAxis.ObjectNumber)
                    {
                        report.AddMessage(0, axis.Name, "", 90001, otherAxis.Name);
                        report.AddMessage(0, otherAxis.Name, "", 90001, axis.Name);
                    }
                }
            }

            // Runs after the pair loop whatever it found, reading bus slaves from the main
            // controller rather than from the axis list.
            CheckBoardModuleSlaveJX4(hardwareConfig, report);
        }

        /// <summary>
        /// Returns false if any rule fails, after adding one message per failed rule, so one axis
        /// can collect several messages. An unknown axis type gets 90032 and skips the type and ID
        /// checks, but the Ethernet check below still runs.
        /// </summary>
        private static bool IsAxisSupported(ControllerType controllerInfo, IAxis axis, ConsistencyCheckReport report)
        {
            var motionInfo = controllerInfo.Motion;
            var bRet = true;

            if (AxisType.IsUnknownAxisType(axis.Info))
            {
                report.AddMessage(0, axis.Name, "", 90032, axis.AxisType);
                bRet = false;
            }
            else if (axis.Info.IsMC)
            {
                var mcInfo = motionInfo.MC;

                // MC axes on an MC-capable controller are checked for both type and ID range; for
                // example, ObjectNumber 0 against an AxisID range of 1..32 yields 90016 with the
                // values 0, 1 and 32.
                if (mcInfo.IsSupported)
                {
                    if (!motionInfo.IsValidAxisType(axis))
                    {
                        report.AddMessage(0, axis.Name, "", 90019, controllerInfo.DisplayName, axis.AxisType);
                        bRet = false;
                    }

                    if (!mcInfo.AxisID.IsInRange(axis.ObjectNumber))
                    {
                        report.AddMessage(0, axis.Name, "", 90016,
                            axis.ObjectNumber,
                            mcInfo.AxisID.Min,
                            mcInfo.AxisID.Max);
                        bRet = false;
                    }
                }
                else
                {
                    report.AddMessage(0, axis.Name, "", 90017, controllerInfo.DisplayName);
                    bRet = false;
                }

            }
            else if (!controllerInfo.Motion.IsValidAxisType(axis))
            {
                report.AddMessage(0, axis.Name, "", 90019,
                    controllerInfo.DisplayName,
                    axis.AxisType);
                bRet = false;
            }

            // Independent of the axis type: an Ethernet axis on a controller without Ethernet axis
            // support gets 90028 with the controller's name.
            if (!controllerInfo.EthernetAxisAvailable && axis.IsEthernetAxis)
            {
                report.AddMessage(0, axis.Name, "", 90028, controllerInfo.Name);
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Checks the JX2 board, module and slave numbers of a bus axis against the ranges the
        /// controller declares, each only when that number is marked as required. Every
        /// out-of-range value gets its own 90020 naming the field, the value and the allowed
        /// bounds.
        /// </summary>
        private static void CheckBoardModuleSlave(IHardwareConfiguration hardwareConfig, IAxis axis, ConsistencyCheckReport report)
        {
            // After these early returns, only non-virtual, non-dummy, non-Ethernet, JX2-compatible
            // axes remain.
            if (axis.Info.IsVirtualAxis) return;
            if (axis.Info.IsSystembusDummy) return;
            if (axis.IsEthernetAxis) return;
            if (!axis.Info.CompatibilityJX2) return;

            var controllerInfo = hardwareConfig.Controller.ControllerType;
            
            var axisCtrlType = axis.IsEthernetAxis ? ControllerType.Get(axis.EthernetType) : controllerInfo;
            var motionInfo = axisCtrlType.Motion;
            var jx2Info = motionInfo.JX2;

            if (jx2Info.IsBoardRequired && !jx2Info.Board.IsInRange(axis.BoardNumber))
            {
                report.AddMessage(0, axis.Name, "", 90020, "'Board Number'", axis.BoardNumber, jx2Info.Board.Min, jx2Info.Board.Max);
            }

            if (jx2Info.IsModuleRequired && !jx2Info.Module.IsInRange(axis.ModuleNumber))
            {
                report.AddMessage(0, axis.Name, "", 90020, "'Module Number'", axis.ModuleNumber, jx2Info.Module.Min,
                    jx2Info.Module.Max);
            }

            var isMc = axis.Info.IsMC;
            // MC axes use the separate SlaveMC range, and their message names the field "Slave
            // Number (MC)".
            var slaveRange = isMc ? jx2Info.SlaveMC : jx2Info.Slave;

            if (jx2Info.IsSlaveRequired && !slaveRange.IsInRange(axis.SlaveNumber))
            {
                report.AddMessage(0, axis.Name, "", 90020,
                    isMc ? "'Slave Number (MC)'" : "'Slave Number'",
                    axis.SlaveNumber, slaveRange.Min, slaveRange.Max);
            }

            // additional test: Forbid configuration of axes in slaves 8 and 9 with MC
            // if the slave limit for the cycle time is 6 or less.

            if (isMc && controllerInfo.Motion.MC.IsSupported && !MotionOptions.ConfigCheck_CAN_MCSlaveXDisabled)
            {
                // MCGlobal is built once per MC axis here, so a configuration with more than one
                // MC global group makes this call throw.
                var mcGlobal = new MCGlobal(hardwareConfig);

                var n2n3limit = controllerInfo.Motion.JX2.GetSlaveLimitMC(mcGlobal.CycleTime);

                // The limit depends on the MC cycle time. If no MC global group exists, MCGlobal
                // uses cycle time 4000 (4 ms in us).
                if (n2n3limit <= 6)
                {
                    // The range is inclusive, so slaves 8 and 9 are refused for MC; simulation MC
                    // axes are exempt and get no 90026.
                    var slavesToCheck = new ValueRange(8, 9);

                    var isSimulationAxis = axis.Info.IsMC && axis.IsSimulationAxis;

                    if (slavesToCheck.IsInRange(axis.SlaveNumber) && !isSimulationAxis)
                    {
                        report.AddMessage(0, axis.Name, "", 90026, string.Format("Slave Number '{0}'", axis.SlaveNumber));
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when at least one axis is JX4-compatible. Every slave module on each JX4
        /// Modbus TCP bus master of the main controller must then have a slave number inside the
        /// controller's JX4 slave range, if one is required.
        /// </summary>
        private static void CheckBoardModuleSlaveJX4(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            if (!hardwareConfig.GetAxisList().Any(ax => ax.Info.CompatibilityJX4)) return;

            var mainController = hardwareConfig.MainController;

            var busMasters = mainController.BusMasters.Where(bm => bm.Type == BusType.JX4ModbusTcp).ToList();

            foreach (var busMaster in busMasters)
            {
                var motionInfo = mainController.ControllerType.Motion;

                var jx4Info = motionInfo.JX4;

                var busSlaves = busMaster.Slaves.OfType<ISlaveModule>().ToList();

                foreach (var busSlave in busSlaves)
                {
                    // The message subject is the slave module's product name rather than an axis
                    // name.
                    if (jx4Info.IsSlaveRequired && !jx4Info.Slave.IsInRange(busSlave.SlaveNo))
                    {
                        report.AddMessage(0, busSlave.ProductName, "", 90020,
                            "'Slave Number (MC)'",
                            busSlave.SlaveNo,
                            jx4Info.Slave.Min, 
                            jx4Info.Slave.Max);
                    }
                }
            }
        }

        /// <summary>
        /// Validates MC global, geometry and technology groups. On a controller without MC support,
        /// every MC global group gets 90017; geometry and techno groups get the same message and
        /// skip all further checks.
        /// </summary>
        private static void CheckGroups(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var controllerInfo = hardwareConfig.Controller.ControllerType;
            var mcInfo = controllerInfo.Motion.MC;
            var mcGlobals = hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGlobal).ToList();

            if (!mcInfo.IsSupported)
            {
                foreach (var global in mcGlobals)
                {
                    report.AddMessage(0, global.Name, "", 90017, controllerInfo.DisplayName);
                }
            }

            foreach (var axisGroup in hardwareConfig.GetAxisGroupList())
            {
                if (HardwareConfigurationUtilities.IsMCGeo(axisGroup) || HardwareConfigurationUtilities.IsMCTechno(axisGroup))
                {
                    if (!mcInfo.IsSupported)
                    {
                        report.AddMessage(0, axisGroup.Name, "", 90017, controllerInfo.DisplayName);
                        continue;
                    }

                    var isTechno = HardwareConfigurationUtilities.IsMCTechno(axisGroup);

                    var objectNumber = axisGroup.ObjectNumber;
                    // Techno and geo groups have separate ID ranges and offsets. The offset is
                    // subtracted only for display, so with offset 100 and range 101..132 an
                    // ObjectNumber of 140 is reported as 40 with bounds 1 and 32.
                    var min = (isTechno) ? mcInfo.TechnoID.Min : mcInfo.GeoID.Min;
                    var max = (isTechno) ? mcInfo.TechnoID.Max : mcInfo.GeoID.Max;
                    var offset = (isTechno) ? mcInfo.OffsetTechnoID : mcInfo.OffsetGeoID;

                    if (objectNumber < min || objectNumber > max)
                    {
                        report.AddMessage(0, axisGroup.Name, "", 90016, objectNumber - offset, min - offset, max - offset);
                    }

                    // Are there any axes?
                    if (axisGroup.Members.Count() < 2)
                        report.AddMessage(0, axisGroup.Name, "", 90003);

                    // Are there invalid Members?
                    foreach (var member in axisGroup.Members)
                    {
                        // Each member must be present, resolve to an axis by name, and have a
                        // known axis type; failing any of these gives 90002 and skips the MC and
                        // dummy checks for that member.
                        if (member == null)
                        {
                            report.AddMessage(0, axisGroup.Name, "", 90002);
                        }
                        else
                        {
                            var axis = hardwareConfig.GetAxisByName(member.Name);
                            if (axis == null)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90002);
                                continue;
                            }
                            
                            if (AxisType.IsUnknownAxisType(axis.Info))
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90002);
                                continue;
                            }

                            // A resolved member that is not an MC axis gets 90004, and a system
                            // bus dummy gets 90005; both messages can apply to the same member.
                            var refAxis = hardwareConfig.GetAxisByName(member.Name);
                            // Are these MC Axes?
                            if (! refAxis.Info.IsMC)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90004, refAxis.Name);
                            }
                            // Are there dummy in the group (not allowed in SD issue)
                            if (refAxis.Info.IsSystembusDummy)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90005);
                            }
                        }
                    }

                    // Are there Groups as members?
                    foreach (var axisGroupMemberInfo in axisGroup.Members)
                    {
                        // A member whose name resolves to an axis group is a group nested in a
                        // group; 90014 is reported with the nested group's name as the subject.
                        if (axisGroupMemberInfo != null)
                        {
                            var group = hardwareConfig.GetAxisGroupByName(axisGroupMemberInfo.Name);
                            if (group != null)
                            {
                                report.AddMessage(0, group.Name, "", 90014);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In every MC techno group whose Function is master-follower, exactly one member must have
        /// coupling Master (0); having no master, or two or more, gives a single 90006.
        /// </summary>
        private static void CheckTechno(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (var axisGroup in hardwareConfig.GetAxisGroupList())
            {
                if (HardwareConfigurationUtilities.IsMCTechno(axisGroup) && axisGroup.Function == (int)AxisGroupType.MasterFollower)
                {
                    var anzMaster = 0;

                    foreach (var member in axisGroup.Members)
                    {
                        if (member.Coupling == (int)CouplingType.Master)
                        {
                            anzMaster++;
                        }
                    }
                    if (anzMaster != 1)
                    {
                        report.AddMessage(0, axisGroup.Name, "", 90006);
                    }
                }
            }
        }

        /// <summary>
        /// Checks MC geometry groups: coordinates must be unique across members, then Cartesian and
        /// Scara groups get kinematics-specific member rules; other kinematics get only the
        /// coordinate check.
        /// </summary>
        private static void CheckGeo(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            foreach (var axisGroup in hardwareConfig.GetAxisGroupList())
            {
                if (HardwareConfigurationUtilities.IsMCGeo(axisGroup))
                {
                    // First check member coordinates which shall not be identical
                    for (var i = 0; i < axisGroup.Members.Count(); ++i)
                    {
                        for (var j = i + 1; j < axisGroup.Members.Count(); ++j)
                        {
                            // Each pair sharing a coordinate gets its own 90007, so three members
                            // on one coordinate produce three messages.
                            if (axisGroup.Members.ElementAt(i).Coordinate == axisGroup.Members.ElementAt(j).Coordinate)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90007,
                                    axisGroup.Members.ElementAt(i).Name,
                                    axisGroup.Members.ElementAt(j).Name);
                            }                            
                        }
                    }

                    // Check number of axes: Unpacking by division and modulo
                    int axisNumber = axisGroup.Kinematics % 1000;
                    // Kinematics packs the dimension into the thousands and the kind into the
                    // remainder; 3001 gives kind 1 (Cartesian) with dimension 3, and 4002 gives
                    // Scara with dimension 4.
                    int dimension = axisGroup.Kinematics / 1000;

                    if (axisNumber == (int)AxisGroupType.Cartesian)
                    {
                        // A Cartesian group needs exactly as many members as its dimension, and
                        // every member resolved by GetGroupMembers must be linear, with one 90010
                        // per non-linear axis.
                        if (axisGroup.Members.Count() != dimension)
                        {
                            report.AddMessage(0, axisGroup.Name, "", 90008, axisGroup.Members.Count(), dimension);
                        }

                        // Are all members linear axes
                        var axes = HardwareConfigurationUtilities.GetGroupMembers(hardwareConfig, axisGroup);
                        foreach (var axis in axes)
                        {
                            if (!axis.IsLinear)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90010, axis.Name);
                            }
                        }
                        // Are all coordinate numbers between 1 and dimension available?
                        var coordinateNums = new bool[Math.Max(3, dimension)];
                        // The flag array has at least 3 entries, so coordinates up to 3 are
                        // recorded even for smaller dimensions, and coordinates outside 1..length
                        // are ignored; only the first dimension entries are tested afterwards.
                        foreach (var mbrInfo in axisGroup.Members)
                        {
                            if (mbrInfo.Coordinate >= 1 && mbrInfo.Coordinate <= coordinateNums.Length)
                            {
                                coordinateNums[mbrInfo.Coordinate - 1] = true;
                            }
                        }
                        // One 90011 is added per missing coordinate. For dimension 2 with members
                        // on coordinates 1 and 3, indexes 0 and 2 are marked, index 1 is missing,
                        // and one message follows.
                        for (var j = 0; j < dimension; j++)
                        {
                            if (!coordinateNums[j])
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90011);
                            }
                        }
                    }

                    if (axisNumber == (int)AxisGroupType.Scara)
                    {
                        
                        IAxis axis;

                        // Check number of members
                        if (axisGroup.Members.Count() < (int)AxisGroupType.Scara ||
                            axisGroup.Members.Count() > dimension)
                        {
                            // A Scara group needs between 2 and dimension members inclusive, or it
                            // gets 90012.
                            report.AddMessage(0, axisGroup.Name, "", 90012);
                        }
                        // First two members are rotating axes
                        axis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(1));
                        // Coordinates 1 and 2 are mandatory: a coordinate with no resolvable axis
                        // gives 90013, and a non-rotatory axis gives 90009.
                        if (axis == null)
                        {
                            report.AddMessage(0, axisGroup.Name, "", 90013);
                        }
                        else
                        {
                            if (!axis.IsRotatory)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90009, axis.Name);
                            }
                        }
                            
                        axis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(2));
                        if (axis == null)
                        {
                            report.AddMessage(0, axisGroup.Name, "", 90013);
                        }
                        else
                        {
                            if (!axis.IsRotatory)
                            {
                                report.AddMessage(0, axisGroup.Name, "", 90009, axis.Name);
                            }
                        }
                        // Third member has to be with linear axis
                        if (! string.IsNullOrEmpty(axisGroup.GetAxisByCoordinate(3)))
                        {
                            // Coordinates 3 and 4 are optional. A name that resolves to no axis
                            // passes without a message, while a resolved axis of the wrong kind
                            // gets 90010 for coordinate 3 or 90009 for coordinate 4.
                            axis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(3));
                            if (axis != null)
                            {
                                if (!axis.IsLinear)
                                {
                                    report.AddMessage(0, axisGroup.Name, "", 90010, axis.Name);
                                }
                            }
                        }
                        // Fourth member has to be a rotating axis
                        if (!string.IsNullOrEmpty(axisGroup.GetAxisByCoordinate(4)))
                        { 
                            axis = hardwareConfig.GetAxisByName(axisGroup.GetAxisByCoordinate(4));
                            if (axis != null)
                            {
                                if (! axis.IsRotatory)
                                {
                                    report.AddMessage(0, axisGroup.Name, "", 90009, axis.Name);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for SplitDArmsMotion controllers. It groups physical JX2 axes by bus
        /// interface, requires all axes on one interface to belong to the same drive family, and
        /// then limits how many axes each interface may carry.
        /// </summary>
        private static void CheckSBI(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var controllerInfo = hardwareConfig.Controller.ControllerType;

            if (!controllerInfo.IsSupported(ControllerFeature.SplitDArmsMotion))
            {
                return;
            }

            Func<IAxis, bool> check = ax => ax.Info.CompatibilityJX2 &&
                                            !ax.Info.IsVirtualAxis &&
                                            !ax.Info.IsSystembusDummy &&
                                            !ax.IsEthernetAxis;


            var axes = hardwareConfig.GetAxisList().Where(check).ToList();

            // assignment maps each interface key to the drive family of its first axis; axesList
            // maps the same key to every axis on that interface, whatever its family.
            var assignment = new Dictionary<string, string>();
            var axesList = new Dictionary<string, List<IAxis>>();
            
            // Attention: SlaveNumber is not taken into account yet!

            foreach (var axis in axes)
            {
                // The interface key joins board and module with '#', using -1 for any part the
                // controller does not require; board 2 with no required module gives "2#-1".
                var address = string.Format("{0}#{1}", controllerInfo.Motion.JX2.IsBoardRequired ? axis.BoardNumber : -1, controllerInfo.Motion.JX2.IsModuleRequired ? axis.ModuleNumber : -1);
                var driveType = axis.Info.IsMC ? "MC" : "JM";

                // The first axis seen on an address fixes that address's family (MC or JM); every
                // later axis of the other family gets 90022, and the recorded family stays
                // unchanged.
                if (assignment.ContainsKey(address))
                {
                    if (! assignment[address].Equals(driveType))
                    {
                        report.AddMessage(0, axis.Name, null, 90022);
                    }
                }
                else
                {
                    assignment.Add(address, driveType);
                }

                if (!axesList.ContainsKey(address))
                {
                    axesList.Add(address, new List<IAxis>());
                }

                axesList[address].Add(axis);
            }

            // ignore CAN_LIMIT check
            if (MotionOptions.ConfigCheck_CAN_LimitDisabled) return;  // Test System

            // Each interface is judged by the family of its first axis. Axes past the slave limit,
            // in slave-number order, are reported, so the axes with the highest or unset slave
            // numbers receive the message.
            foreach (var address in axesList.Keys)
            {
                var axesOfInterface = axesList[address];

                if (axesOfInterface.Count == 0)
                    continue;

                axesOfInterface.Sort(SortBySlaveNo);

                var isMc = assignment[address].Equals("MC");

                if (isMc)
                {
                    var mcGlobal = new MCGlobal(hardwareConfig);
                    // The MC limit depends on the cycle time, but ConfigCheck_CAN_MCSlaveXDisabled
                    // replaces it with the default limit; a negative limit turns the check off.
                    var slaveLimit = controllerInfo.Motion.JX2.GetSlaveLimitMC(mcGlobal.CycleTime);

                    if (MotionOptions.ConfigCheck_CAN_MCSlaveXDisabled)
                    {
                        slaveLimit = controllerInfo.Motion.JX2.DefaultSlaveLimitMC;
                    }

                    if (slaveLimit >= 0)
                    {
                        var nonSimulationAxes = axesOfInterface.Where(ax => !ax.IsSimulationAxis).ToList();

                        nonSimulationAxes.Sort(SortBySlaveNo);

                        // Simulation axes do not count toward the MC limit. With a limit of 6 and
                        // 8 non-simulation axes, indexes 6 and 7 get 90027 with the cycle time and
                        // the limit.
                        for (var i = slaveLimit; i < nonSimulationAxes.Count; i++)
                        {
                            var axis = nonSimulationAxes[i];

                            report.AddMessage(0, axis.Name, null, 90027, mcGlobal.CycleTime, slaveLimit);
                        }
                    }
                }
                else
                {
                    // JetMove interfaces use the fixed SlaveLimit, and simulation axes count
                    // toward it; each axis past the limit gets 90023.
                    var slaveLimit = controllerInfo.Motion.JX2.SlaveLimit;
                    if (slaveLimit >= 0)
                    {
                        for (var i = slaveLimit; i < axesOfInterface.Count; i++)
                        {
                            var axis = axesOfInterface[i];

                            report.AddMessage(0, axis.Name, null, 90023, slaveLimit);
                        }
                    }
                }
            }
        }

        private static void CheckJX4(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
        }

        /// <summary>
        /// Every bus node ID must lie in ConfigBuilder.GnnRange, or it gets 90024, and must be
        /// unique; a duplicate is reported on the later node, naming the node that first held the
        /// ID.
        /// </summary>
        private static void CheckGNN(IHardwareConfiguration hardwareConfig, ConsistencyCheckReport report)
        {
            var nodes = new Dictionary<int, IBusNode>();

            foreach (var node in hardwareConfig.BusNodes)
            {
                if (! ConfigBuilder.GnnRange.IsInRange(node.BusNodeID))
                {
                    report.AddMessage(0, node.Name, "", 90024);
                }

                if (nodes.ContainsKey(node.BusNodeID))
                {
                    var dupNode = nodes[node.BusNodeID];

                    report.AddMessage(0, node.Name, dupNode.Name, 90025, dupNode.Name);
                }
                else
                {
                    // Only the first node per ID is stored, so when three nodes share one ID, the
                    // second and third are both reported against the first.
                    nodes.Add(node.BusNodeID, node);
                }
            }
        }

        /// <summary>
        /// One finding: its message ID, its level, the axis it concerns, an optional second axis,
        /// and the values for the text's placeholders.
        /// </summary>
        private class ResultMessage
        {
            public ResultMessage(int level, string axisName, string destinationAxisName, int messageID, params object[] values)
            {
                AxisName = axisName;
                DestinationAxisName = destinationAxisName;
                ID = messageID;
                Level = level;
                Values = values;
            }

            public string AxisName { get; private set; }
            public string DestinationAxisName { get; private set; }
            public int ID { get; private set; }
            public int Level { get; private set; }
            private object[] Values { get; set; }

            /// <summary>
            /// Looks up the localized text for the ID and replaces "$1", "$2" and so on with the
            /// values in order, using each value's ToString; for example, the second value replaces
            /// every "$2".
            /// </summary>
            public string GetMessageText(CultureInfo culture)
            {
                var text = MotionResources.Strings.GetString(ID, culture);

                for (var i = 0; i < Values.Length; i++)
                {
                    text = text.Replace("$" + (i + 1), Values[i].ToString());
                }

                return text;
            }
        }

        /// <summary>
        /// Keeps messages in the order they were added; HasIssues, Issues and ToXmlDocument all
        /// read the same list.
        /// </summary>
        public class ConsistencyCheckReport
        {
            private readonly List<ResultMessage> msgList;
            private readonly string projectName;
            private readonly string configName;

            public ConsistencyCheckReport(string projectName, string configName)
            {
                msgList = new List<ResultMessage>();
                this.projectName = projectName;
                this.configName = configName;
            }

            /// <summary>
            /// Every call in this class passes level 0.
            /// </summary>
            public void AddMessage(int level, string axisName, string destinationAxisName, int messageID, params object[] values)
            {
                var msg = new ResultMessage(level, axisName, destinationAxisName, messageID, values);

                msgList.Add(msg);
            }

            /// <summary>
            /// Counts every message, including 90021 and 90024, which Issues leaves out, so
            /// HasIssues can be true while Issues is empty.
            /// </summary>
            public bool HasIssues
            {
                get { return msgList.Count > 0; }
            }

            /// <summary>
            /// Prefixes the text with "Name: " when the message has an axis name, rendering it in
            /// the current UI culture.
            /// </summary>
            private string ToIssue(ResultMessage msg)
            {
                var issue = (string.IsNullOrEmpty(msg.AxisName) ? string.Empty : string.Format("{0}: ", msg.AxisName));
                issue += msg.GetMessageText(CultureInfo.CurrentUICulture);

                return issue;
            }

            public IEnumerable<string> Issues
            {
                get
                {
                    // The sequence is lazy: the filter and the text formatting run on each
                    // enumeration, and messages added later also appear.
                    return msgList.Where(msg => msg.ID != 90021 && msg.ID != 90024).Select(ToIssue);
                }
            }

            /// <summary>
            /// Exports every message, including those Issues filters out, as a Message element with
            /// axis, destaxis, ID and level attributes and text rendered in the given culture.
            /// </summary>
            public XmlDocument ToXmlDocument(CultureInfo culture)
            {
                var doc = new XmlDocument();
                doc.AppendChild(doc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"ISO-8859-1\""));
                
                // The root's attributes carry the project and configuration names given to the
                // report's constructor.
                var root = doc.CreateElement("Messages");
                root.SetAttribute("project", projectName);
                root.SetAttribute("configuration", configName);

                doc.AppendChild(root);
                
                foreach (var msg in msgList)
                {
                    var entry = doc.CreateElement("Message");
                    entry.InnerText = msg.GetMessageText(culture);
                    entry.SetAttribute("axis", msg.AxisName);
                    entry.SetAttribute("destaxis", msg.DestinationAxisName);
                    entry.SetAttribute("ID", msg.ID.ToString());
                    entry.SetAttribute("level", msg.Level.ToString());
                    root.AppendChild(entry);
                }

                return doc;
            }
        }

        /// <summary>
        /// Reads cycle time and multicast number from the single MC global group. If there is none,
        /// it uses cycle time 4000 (4 ms in us) and multicast 0. SingleOrDefault throws if more than one MC global
        /// group exists.
        /// </summary>
        private class MCGlobal
        {
            private const int DEFAULT_CYCLE_TIME = 4000; // [us]
            private const int DEFAULT_MULTICAST_NO = 0;
            private readonly IAxisGroup mcGlobal;

            /// <summary>
            /// Finds the MC global group once; CycleTime and MulticastNumber fall back to their
            /// defaults when none was found.
            /// </summary>
            public MCGlobal(IHardwareConfiguration hardwareConfig)
            {
                mcGlobal = hardwareConfig.GetAxisGroupList().SingleOrDefault(HardwareConfigurationUtilities.IsMCGlobal);
            }

            public int CycleTime
            {
                get
                {
                    return (mcGlobal != null) ? mcGlobal.CyclicTime : DEFAULT_CYCLE_TIME;
                }
            }

            public int MulticastNumber
            {
                get
                {
                    return (mcGlobal != null) ? mcGlobal.MulticastNumber : DEFAULT_MULTICAST_NO;
                }
            }
        }

        /// <summary>
        /// Deletes an axis's temporary files under projectPath/configName/Temp; for axis X1 these
        /// are Temp_X1.da_ and Temp_X1.ini_. Files that do not exist are skipped.
        /// </summary>
        public static void DeleteTempFile(string projectPath, string configName, string axisName)
        {
            var extensions = new[] {"da_", "ini_"};

            var tempDir = Path.Combine(projectPath, configName);
            tempDir = Path.Combine(tempDir, "Temp");

            foreach (var extension in extensions)
            {
                var fileName = string.Format("Temp_{0}.{1}", axisName, extension);

                var fullFileName = Path.Combine(tempDir, fileName);

                if (File.Exists(fullFileName))
                {
                    File.Delete(fullFileName);
                }
            }
        }

        
        /// <summary>
        /// Ordinal, case-sensitive comparison that treats two nulls as equal and null versus
        /// non-null as different.
        /// </summary>
        private static bool AreEqual(string s1, string s2)
        {
            if (s1 == null) return s2 == null;

            return s2 != null && s1.Equals(s2);
        }
    }
}
