/*
 * Static helpers for motion-control setup. They allocate free axis and axis-group object numbers
 * within the controller's configured ranges, classify MC modules and map their numbers, and build
 * display texts from MotionResources.Strings labels. They also check whether a motion object suits
 * the main controller, and look up drive types and device voltage. The format-string helpers
 * resolve a value's format, which may point at another setup data item whose value is the real
 * format string; GetItemFormatDecimals builds on GetItemFormatString. The only shared state is
 * MotionTraceSwitch, whose level comes from the "MotionTraceLevel" beta switch, with "Error"
 * passed as the fallback.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Data;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Resources;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using DriveType = Solnolia.Common.Hardware.DriveType;
using HardwareConfigurationUtilities = Solnolia.Common.HardwareConfigurationUtilities;
using HardwareUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion
{
    public class MotionUtilities : HardwareConfigurationUtilities
    {
        // The coupling and kinematic axis kinds the display texts below are for. JetCommon's enums
        // of the same names (Solnolia.Common.Hardware) name other members.

        public enum TechnoCouplingType
        {
            NoCoupling,
            Fly_TimeStatic,
            Fly_TimeDynamic,
            Fly_LenStatic,
            Fly_LenDynamic,
            FlyGear_LenStatic,
            FlyGear_LenDynamic,
            Gear_Static,
            Gear_Dynamic,
        }

        /// <summary>
        /// Members start at 1, so the default value 0 matches no case in ToString and yields an
        /// empty string. The same holds for the two delta enums below.
        /// </summary>
        public enum ScaraAxisType { S = 1, T = 2, Z = 3, R = 4 }

        public enum Delta2DAxisType { T = 1, Z = 2 }

        public enum Delta3DAxisType { T = 1, S = 2, Z = 3 }

        #region public static

        static public TraceSwitch MotionTraceSwitch
            = new TraceSwitch("Motion", "Motion Trace", SpecialOptions.BetaSwitches.GetString("MotionTraceLevel", nameof(TraceLevel.Error)));

        /// <summary>
        /// finds the next free MC axis ObjNo in the hwConfig.
        /// </summary>
        /// <param name="hwConfig"></param>
        /// <param name="axis"> </param>
        /// <returns></returns>
        public static int GetNextAxisObjNo(IHardwareConfiguration hwConfig, IAxis axis)
        {
            // Only MC axes count as occupied. The range scan is inclusive at both ends and returns
            // the lowest free number: with AxisID 1..8 and used {1, 2, 4} the result is 3. A full
            // range returns -1.
            var used = hwConfig.GetAxisList().Where(ax => ax.Info.IsMC).Select(ax => ax.ObjectNumber).ToList();
            var rangeSetup = hwConfig.Controller.ControllerType.Motion.MC.AxisID;
            for (var objNo = rangeSetup.Min; objNo <= rangeSetup.Max; objNo++)
            {
                if (!used.Contains(objNo))
                {
                    return objNo;
                }
            }
            return -1;
        }

        /// <summary>
        /// Finds the next free SetupID for the given techno ore geo.
        /// </summary>
        /// <param name="hwConfig"> config</param>
        /// <param name="axisGroup"></param>
        /// <returns></returns>
        public static int GetNextAxisGroupObjNo(IHardwareConfiguration hwConfig, IAxisGroup axisGroup)
        {
            // Geo is tested before techno, so a group that passes both checks is numbered from the
            // geo range. A group that is neither keeps the range (-1, -1) and an empty used list:
            // the loop then runs once with -1, finds it unused and returns -1.
            var ctrlType = hwConfig.Controller.ControllerType;
            var used = new List<int>();
            var range = new ValueRange(-1, -1);
            if (HardwareUtilities.IsMCGeo(axisGroup))
            {
                used = hwConfig.GetAxisGroupList().Where(HardwareUtilities.IsMCGeo).Select(axGrp => axGrp.ObjectNumber).ToList();
                range = ctrlType.Motion.MC.GeoID;
            }
            else if (HardwareUtilities.IsMCTechno(axisGroup))
            {
                used = hwConfig.GetAxisGroupList().Where(HardwareUtilities.IsMCTechno).Select(axGrp => axGrp.ObjectNumber).ToList();
                range = ctrlType.Motion.MC.TechnoID;
            }

            for (var objNo = range.Min; objNo <= range.Max; objNo++)
            {
                if (!used.Contains(objNo))
                {
                    return objNo;
                }
            }
            return -1;
        }

        public static McxProxy.MCObjectClass GetMcObjectType(IJetModule module)
        {
            // Non-MC modules are rejected up front. An axis is recognized before any group test,
            // and groups are then tested in the order techno, geo, global; an MC module matching
            // none of these throws as well.
            if (!HardwareUtilities.IsMC(module)) throw new ArgumentException("Module '" + module.Name + "' is not a MC module");
            var axis = module as IAxis;
            var axisGroup = module as IAxisGroup;
            if (axis != null)
            {
                return McxProxy.MCObjectClass.Axis;
            }

            if (HardwareUtilities.IsMCTechno(axisGroup)) return McxProxy.MCObjectClass.Techno;

            if (HardwareUtilities.IsMCGeo(axisGroup)) return McxProxy.MCObjectClass.Geo;

            if (HardwareUtilities.IsMCGlobal(axisGroup)) return McxProxy.MCObjectClass.Setup;

            throw new ArgumentException("Unexpected MC module '" + module.Name + "'");
        }

        public static int GetMcObjectNo(IJetModule module)
        {
            // Returns -1 for non-MC modules and for modules that are neither axis nor axis group.
            var objNo = -1;
            if (HardwareUtilities.IsMC(module))
            {
                var axis = module as IAxis;
                var axisGroup = module as IAxisGroup;
                if (axis != null)
                {
                    objNo = axis.ObjectNumber;
                }
                else if (axisGroup != null)
                {
                    objNo = axisGroup.ObjectNumber;
                    if (axisGroup.IsTechno)
                    {
                        // Techno numbers above 300 are reduced by 300, so 305 gives 5 while 300
                        // stays 300. Geo numbers above 600 are reduced by 600, so 603 gives 3.
                        // Axis numbers pass through unchanged.
                        if (objNo > 300)
                        {
                            objNo -= 300;
                        }
                    }
                    else if (axisGroup.IsGeo && objNo > 600)
                    {
                        objNo -= 600;
                    }
                }
            }
            return objNo;
        }

        public static string ToString(IAxis axis)
        {
            string displayText;
            // Virtual, shadow and external axes show only name and axis type, with no address or
            // simulation marker.
            if (axis.Info.IsVirtualAxis || axis.Info.IsShadowAxis || axis.Info.IsExternalAxis || axis.Info.IsExternalAxisJX2)
            {
                displayText = $"{((IJetModule)axis).Name} - {axis.AxisType}";
            }
            else
            {
                IPAddress ipAddr;
                if (string.IsNullOrEmpty(axis.IPAddress) || !IPAddress.TryParse(axis.IPAddress, out ipAddr))
                {
                    ipAddr = new IPAddress(0L);
                }

                // EtherCAT axes show no address and never get the beta prefix, but they can still
                // get the simulation suffix below.
                if (axis.Info.DriveType.IsEthetCAT)
                {
                    displayText = $"{((IJetModule)axis).Name} - {axis.AxisType}";
                }
                else
                {
                    if (axis.IsEthernetAxis)
                    {
                        var addr = ipAddr.ToString();
                        // The Ethernet type's display name is appended only when
                        // ControllerType.Get finds an entry for it. An axis that is not on
                        // Ethernet is shown by its CAN slave number instead.
                        var eType = ControllerType.Get(axis.EthernetType);
                        if (eType != null)
                        {
                            addr = $"{addr} - {eType.DisplayName}";
                        }
                        displayText = $"{((IJetModule)axis).Name} - {axis.AxisType} ({addr})";
                    }
                    else
                    {
                        var addrStr = $"CAN-Slave {((IExtensionInfo)axis).SlaveNumber}";
                        displayText = $"{((IJetModule)axis).Name} - {axis.AxisType} ({addrStr})";
                    }

                    if (((IJetModule)axis).ModuleFamily.Equals("MC-JM3xx"))
                    {
                        displayText = "*** BETA *** " + displayText;
                    }
                }

                if (HardwareUtilities.IsSimulationAxis(axis))
                {
                    // Every non-virtual axis that IsSimulationAxis accepts gets this suffix,
                    // including the EtherCAT and beta cases.
                    displayText += $"  *** {MotionResources.Strings.GetString(7018)} ***";
                }
            }

            return displayText;
        }

        public static bool IsValidCombination(IController mainController, IJetModule motionObj)
        {
            // False unless a rule below grants validity. A null controller, a null controller
            // type, a family other than the ones checked, or any exception while reading the
            // controller type all yield false.
            bool isValid = false;
            if (mainController != null)
            {
                //Controller
                try // ignore invalid data (InvalidOperationException from ctrlType) --> show issue in editor
                {
                    var ctrlType = mainController.ControllerType;
                    if (ctrlType != null)
                    {
                        if (motionObj is IAxis)
                        {
                            var axis = (IAxis)motionObj;
                            if (axis.IsEthernetAxis)
                            {
                                // Ethernet axes are accepted without checking the controller.
                                // Other axes need MC support only when they are MC axes, so a
                                // non-MC axis is always valid.
                                isValid = true; // Ethernet Axis! migth be in ready state
                            }
                            else
                            {
                                isValid = !axis.Info.IsMC || ctrlType.Motion.MC.IsSupported;
                            }
                        }
                        else if (motionObj is IAxisGroup)
                        {
                            isValid = ctrlType.Motion.MC.IsSupported;
                        }
                        else if (motionObj.ModuleFamily.Equals("BNEC"))
                        {
                            isValid = mainController.ControllerType.Motion.EtherCAT.IsSupported;
                        }
                    }
                }
                catch
                {
                }
            }
            return isValid;
        }

        public static Version GetVersion(IAxis axis)
        {
            // A null axis or an empty version string yields new Version(), i.e. 0.0.
            var version = new Version();
            if(axis != null)
            {
                var versionString = axis.Version;
                if ( !string.IsNullOrEmpty( versionString ) )
                {
                    // TrimStart removes every leading V or v, so "V1.2.3" and "vV1.2.3" both give
                    // 1.2.3. A remainder that is not a version string makes the Version
                    // constructor throw, and nothing here catches it.
                    versionString = versionString.TrimStart(new char[] {'V', 'v'});
                    if(!string.IsNullOrEmpty(versionString))
                        {
                        version = new Version(versionString);
                        }
                    }
                }
            return version;
            }

        public static bool Is400VDevice(DriveType driveType)
        {
            // A null drive type has voltage 0, so it never counts as a 400 V device.
            return GetDeviceVoltage(driveType) == 400;
        }

        // Drive type checks by drive type name (DriveType.Name); an unknown name is none of them.

        public static bool Is400VDevice(string driveType)
        {
            return Is400VDevice(DriveType.Get(driveType));
        }

        public static bool IsJetMove1xx(string driveType)
        {
            // DriveType.Get returning null makes the ?. chain null, and ?? turns that into false.
            // The three checks below work the same way.
            return DriveType.Get(driveType)?.IsJetMove1xx ?? false;
        }

        public static bool IsJetMove2xx(string driveType)
        {
            return DriveType.Get(driveType)?.IsJetMove2xx ?? false;
        }

        public static bool IsJetMove203D(string driveType)
        {
            return DriveType.Get(driveType)?.IsJetMove203D ?? false;
        }

        public static bool IsJX3SV1(string driveType)
        {
            return DriveType.Get(driveType)?.IsJX3SV1 ?? false;
        }

        /// <summary>
        /// The drive type name of the axis, null when it has none.
        /// </summary>
        public static string GetDriveType(IAxis axis)
        {
            return axis?.Info?.DriveType?.Name;
        }

        public static int GetDeviceVoltage(IAxis axis)
        {
            // Unlike GetDriveType, this dereferences axis and axis.Info without null checks. Only
            // a null DriveType is tolerated, and it yields 0.
            return GetDeviceVoltage(axis.Info.DriveType);
        }

        public static int GetDeviceVoltage(DriveType driveType)
        {
            var value = 0;
            if (driveType != null)
            {
                // The voltage comes from DriveTypeX matched by drive type name. When no entry
                // matches, a trace line is written and the result is 0.
                var type = DriveTypeX.Get(driveType.Name);
                Trace.WriteLineIf(type == null, "No drive type found for Axis type: " + driveType.Name);
                value = type == null ? 0 : type.DeviceVoltage;
            }
            return value;
        }

        public static double GetFormattedValue(IJetNumericDataItem<double> doubleItem, ISetupDataSource dataSource)
        {
            var valueInfo = doubleItem.ItemInfo.ValueInfo;
            var value = doubleItem.Value;
            return GetFormattedValue(valueInfo, value, dataSource);
        }

        public static double GetFormattedValue(IValueInfo valueInfo, double value, ISetupDataSource dataSource)
        {
            // An empty format means the value is returned unchanged.
            var fmt = string.Empty; // default; no formatting
            if(valueInfo != null && !string.IsNullOrEmpty(valueInfo.Format))
            {
                fmt = valueInfo.Format;
                // When the format names another data item, that item's string value from
                // dataSource replaces it as the actual format. The item is cast to
                // IJetDataItem<string>.
                var itemId = ConfigDataItemInfo.GetFormatItemID(fmt);
                if(!string.IsNullOrEmpty(itemId))
                {
                    fmt = ((IJetDataItem<string>)dataSource.GetDataItem(itemId)).Value;
                    }
                }

            var finalValue = value;
            // The format is applied only when it matches NumberUtilities.DoubleFormat. ?? guards
            // against a referenced item whose value is null, so any other format leaves the value
            // unchanged.
            if (NumberUtilities.DoubleFormat.IsMatch(fmt ?? string.Empty))
            {
                finalValue = NumberUtilities.GetFormattedValue(value, fmt);
            }
            return finalValue;
        }

        public static string GetItemFormatString(IValueInfo valueInfo, ISetupDataSource dataSource)
        {
            // Resolves the format the same way GetFormattedValue does, but returns the format
            // string itself. The result is empty without a format, or null if a referenced item's
            // value is null.
            var fmt = string.Empty;
            if(valueInfo != null && !string.IsNullOrEmpty(valueInfo.Format))
            {
                fmt = valueInfo.Format;
                var itemId = ConfigDataItemInfo.GetFormatItemID(fmt);
                if (!string.IsNullOrEmpty(itemId))
                {
                    fmt = ((IJetDataItem<string>)dataSource.GetDataItem(itemId)).Value;
                }
            }
            return fmt;
        }

        public static int GetItemFormatDecimals(IValueInfo valueInfo, ISetupDataSource dataSource)
        {
            int decimals = 0;
            var fmt = GetItemFormatString(valueInfo, dataSource);
            // Counts the characters after the first dot of a format that matches DoubleFormat:
            // "0.000" has its dot at index 1 and length 5, giving 5 - 2 = 3 decimals. No dot or no
            // matching format gives 0.
            if (!string.IsNullOrEmpty(fmt) && NumberUtilities.DoubleFormat.IsMatch(fmt))
            {
                var iDot = fmt.IndexOf('.');
                if (iDot >= 0)
                {
                    decimals = Math.Max(0, fmt.Length - (iDot + 1));
                }
        }
            return decimals;
        }

        public static string ToString(TechnoCouplingType type)
        {
            // Each coupling type maps to a label in MotionResources.Strings. Gear_Static and
            // Gear_Dynamic read the same labels as Fly_TimeStatic and Fly_TimeDynamic. Values
            // outside the enum give an empty string, as in the other ToString overloads below.
            switch (type)
            {
                case TechnoCouplingType.NoCoupling:
                    return MotionResources.Strings.GetString(80948);
                case TechnoCouplingType.Fly_TimeStatic:
                    return MotionResources.Strings.GetString(80950);
                case TechnoCouplingType.Fly_TimeDynamic:
                    return MotionResources.Strings.GetString(80951);
                case TechnoCouplingType.Fly_LenStatic:
                    return MotionResources.Strings.GetString(80952);
                case TechnoCouplingType.Fly_LenDynamic:
                    return MotionResources.Strings.GetString(80953);
                case TechnoCouplingType.FlyGear_LenStatic:
                    return MotionResources.Strings.GetString(80954);
                case TechnoCouplingType.FlyGear_LenDynamic:
                    return MotionResources.Strings.GetString(80955);
                case TechnoCouplingType.Gear_Static:
                    return MotionResources.Strings.GetString(80950);
                case TechnoCouplingType.Gear_Dynamic:
                    return MotionResources.Strings.GetString(80951);
                default:
                    return string.Empty;
            }
        }

        public static string ToString(CartesianAxisType type)
        {
            switch (type)
            {
                case CartesianAxisType.X:
                    return MotionResources.Strings.GetString(80910);
                case CartesianAxisType.Y:
                    return MotionResources.Strings.GetString(80911);
                case CartesianAxisType.Z:
                    return MotionResources.Strings.GetString(80912);
                default:
                    return string.Empty;
            }
        }

        public static string ToString(ScaraAxisType type)
        {
            switch (type)
            {
                case ScaraAxisType.S:
                    return MotionResources.Strings.GetString(80930);
                case ScaraAxisType.T:
                    return MotionResources.Strings.GetString(80931);
                case ScaraAxisType.Z:
                    return MotionResources.Strings.GetString(80932);
                case ScaraAxisType.R:
                    return MotionResources.Strings.GetString(80933);
                default:
                    return string.Empty;
            }
        }

        public static string ToString(Delta2DAxisType type)
        {
            switch (type)
            {
                case Delta2DAxisType.T:
                    return MotionResources.Strings.GetString(80940);
                case Delta2DAxisType.Z:
                    return MotionResources.Strings.GetString(80941);
                default:
                    return string.Empty;
            }
        }

        public static string ToString(Delta3DAxisType type)
        {
            switch (type)
            {
                case Delta3DAxisType.T:
                    return MotionResources.Strings.GetString(80942);
                case Delta3DAxisType.S:
                    return MotionResources.Strings.GetString(80943);
                case Delta3DAxisType.Z:
                    return MotionResources.Strings.GetString(80944);
                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
