using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion;
using Solnolia.Motion.Data;

namespace FenvoDor
{
    /// <summary>
    /// Data necessary for filling the combo boxes in the add axis dialogs.
    /// </summary>
    public class AxisConfigurationData
    {
        /// <summary>
        /// Common constructor.
        /// </summary>
        public AxisConfigurationData()
        {
        }

        /// <summary>
        /// Set up the entries for an axis based on axis type and controller type.
        /// </summary>
        /// <param name="controllerID">Controller type (type of DLL instance).</param>
        /// <param name="axis">Axis to be used for initialization.</param>
        public AxisConfigurationData(int controllerID, IAxis axis)
        {
            AxisType = axis.AxisType;

            ControllerType cType = ControllerType.Get(controllerID);
            AxisType aType = axis.Info;
            // Ethernet is offered only when the axis type lists at least one Ethernet controller.
            EthernetAvailable = aType.EthernetControllers.Any();
            SimulationAvailable = aType.IsSimulationSupported;
            UnitsAvailable = aType.IsUnitConfigurationSupported;

            // Without unit configuration support, all unit entry arrays stay null.
            if (aType.IsUnitConfigurationSupported)
            {
                // Each entry has the form "value|name" and is built from the options of the named
                // motion enum.
                UnitPositionEntriesLinear = EnumOptionsToStringArray("MCLinearPositionUnits");
                UnitSpeedEntriesLinear = EnumOptionsToStringArray("MCLinearSpeedUnits");
                UnitAccelerationEntriesLinear = EnumOptionsToStringArray("MCLinearAccelerationUnits");
                UnitJerkEntriesLinear = EnumOptionsToStringArray("MCLinearJerkUnits");
                UnitPositionEntriesRotating = EnumOptionsToStringArray("MCRotatoryPositionUnits");
                UnitSpeedEntriesRotating = EnumOptionsToStringArray("MCRotatorySpeedUnits");
                UnitAccelerationEntriesRotating = EnumOptionsToStringArray("MCRotatoryAccelerationUnits");
                UnitJerkEntriesRotating = EnumOptionsToStringArray("MCRotatoryJerkUnits");
                // Entries use "key|text". Key 1 is the axis's own acceleration unit, 2 is percent
                // and 3 is milliseconds. The keys are what identify the choice, so they must stay
                // stable.
                UnitAccelerationSpecifiedInEntries = new[]
                {
                    "1" + "|" + Units.GetUnitAcceleration(axis),
                    "2" + "|" + Units.GetUnit("%"),
                    "3" + "|" + Units.GetUnit("ms"),
                };
                // Key 1 is the axis's own speed unit and key 2 is percent.
                UnitSpeedSpecifiedInEntries = new[]
                {
                    "1" + "|" + Units.GetUnitSpeed(axis),
                    "2" + "|" + Units.GetUnit("%"),
                };
            }

            DirectionAvailable = aType.IsModuloDirectionSupported;
            // The keys bidirectional, positive and negative are fixed values. Only the display
            // text comes from localized resources.
            if (aType.IsModuloDirectionSupported)
                DirectionEntries = new[]
                {
                    "bidirectional" + "|" + MotionResources.Strings.GetString(2016),
                    "positive" + "|" + MotionResources.Strings.GetString(2017),
                    "negative" + "|" + MotionResources.Strings.GetString(2018),
                };

            // Each OS version is shown with two components, such as "1.2".
            object[] items = aType.OSVersions.Select(v => v.ToString(2)).ToArray();
            // An empty version list becomes null rather than an empty array, which the dialog can
            // treat as "no version choice".
            VersionEntries = items.Length == 0
                ? null
                : items;

            // The virtual axis check must come before the bus compatibility checks. A virtual axis
            // gets no board, module or slave selection, whatever bus it is compatible with.
            if (axis.Info.IsMC)
            {
                if (axis.Info.IsVirtualAxis)
                {
                    items = cType.Motion.JX2.AxisTypes.Select(ax => ax.Name).ToArray();
                    AxisEntries = items;
                    BoardNumberEntries = null;
                    ModuleNumberEntries = null;
                    SlaveNumberEntries = null;
                    // The labels are set to empty strings rather than null so that bound labels
                    // show nothing.
                    SlotLabel = string.Empty;
                    ModuleLabel = string.Empty;
                    SlaveLabel = string.Empty;
                }
                else if (axis.Info.CompatibilityJX2)
                {
                    // Shadow and virtual types are hidden from the model list. This branch takes
                    // its slave range from SlaveMC, while the non-MC JX2 branch uses Slave.
                    List<AxisType> axisTypes = cType.Motion.JX2.AxisTypes.Where(ax => !ax.IsShadowAxis && !ax.IsVirtualAxis).ToList();

                    items = axisTypes.Select(ax => ax.Name).ToArray();
                    AxisEntries = items;
                    items = ToStringArray(cType.Motion.JX2.Board);
                    BoardNumberEntries = items;
                    items = ToStringArray(cType.Motion.JX2.Module);
                    ModuleNumberEntries = items;
                    items = ToStringArray(cType.Motion.JX2.SlaveMC);
                    SlaveNumberEntries = items;
                    SlotLabel = cType.Motion.JX2.BoardLabel;
                    ModuleLabel = cType.Motion.JX2.ModuleLabel;
                    SlaveLabel = cType.Motion.JX2.SlaveLabel;
                }
                else if (axis.Info.CompatibilityEtherCAT)
                {
                    // External, shadow, virtual and axis-module-only types are never offered as
                    // alternatives.
                    List<AxisType> axisTypes = cType.Motion.EtherCAT.AxisTypes.Where(ax => !ax.IsExternalAxis && !ax.IsShadowAxis && !ax.IsVirtualAxis && !ax.IsOnlyAxisModule).ToList();
                    // An axis-module-only type can only be swapped for itself, so the list is cut
                    // down to that one entry.
                    if (aType.IsOnlyAxisModule)
                    {
                        axisTypes.Clear();
                        axisTypes.Add(aType);
                    }
                    else if (aType.DriveType.IsJetMoveX15xxx)
                        axisTypes = axisTypes.Where(ax => ax.DriveType.IsJetMoveX15xxx).ToList();
                    else
                    {
                        // Only types with the same single- or multi-axis flag as the current axis
                        // are offered. Equals compares the boxed bool values.
                        bool isMultiAxis = aType.IsMultiAxis;
                        axisTypes = axisTypes.Where(ax => Equals(ax.IsMultiAxis, isMultiAxis)).ToList();
                    }

                    items = axisTypes.Select(ax => ax.Name).ToArray();
                    AxisEntries = items;
                    items = ToStringArray(cType.Motion.EtherCAT.Board);
                    BoardNumberEntries = items;
                    items = ToStringArray(cType.Motion.EtherCAT.Module);
                    ModuleNumberEntries = items;
                    items = ToStringArray(cType.Motion.EtherCAT.Slave);
                    SlaveNumberEntries = items;
                    SlotLabel = cType.Motion.EtherCAT.BoardLabel;
                    ModuleLabel = cType.Motion.EtherCAT.ModuleLabel;
                    SlaveLabel = cType.Motion.EtherCAT.SlaveLabel;
                }
                else if (axis.Info.CompatibilityCANopen)
                {
                    List<AxisType> axisTypes = cType.Motion.CANopen.AxisTypes.Where(ax => !ax.IsExternalAxis && !ax.IsShadowAxis && !ax.IsVirtualAxis && !ax.IsOnlyAxisModule).ToList();
                    // This follows the same rule as EtherCAT, but there is no special case for the
                    // drive family.
                    if (aType.IsOnlyAxisModule)
                    {
                        axisTypes.Clear();
                        axisTypes.Add(aType);
                    }
                    else
                    {
                        bool isMultiAxis = aType.IsMultiAxis;
                        axisTypes = axisTypes.Where(ax => Equals(ax.IsMultiAxis, isMultiAxis)).ToList();
                    }

                    items = axisTypes.Select(ax => ax.Name).ToArray();
                    AxisEntries = items;
                    items = ToStringArray(cType.Motion.CANopen.Board);
                    BoardNumberEntries = items;
                    items = ToStringArray(cType.Motion.CANopen.Module);
                    ModuleNumberEntries = items;
                    items = ToStringArray(cType.Motion.CANopen.Slave);
                    SlaveNumberEntries = items;
                    SlotLabel = cType.Motion.CANopen.BoardLabel;
                    ModuleLabel = cType.Motion.CANopen.ModuleLabel;
                    SlaveLabel = cType.Motion.CANopen.SlaveLabel;
                }
            }
            else if ((object)cType != null)
            {
                // Ethernet axes may only choose from JX2 axis types marked as Ethernet compatible.
                // Other axes get the full JX2 list.
                items = axis.IsEthernetAxis
                    ? cType.Motion.JX2.AxisTypes.Where(ax => ax.CompatibilityEth).Select(ax => ax.Name).ToArray()
                    : cType.Motion.JX2.AxisTypes.Select(ax => ax.Name).ToArray();
                AxisEntries = items;
                items = ToStringArray(cType.Motion.JX2.Board);
                BoardNumberEntries = items;
                items = ToStringArray(cType.Motion.JX2.Module);
                ModuleNumberEntries = items;
                items = ToStringArray(cType.Motion.JX2.Slave);
                SlaveNumberEntries = items;
                SlotLabel = cType.Motion.JX2.BoardLabel;
                ModuleLabel = cType.Motion.JX2.ModuleLabel;
                SlaveLabel = cType.Motion.JX2.SlaveLabel;
            }
        }

        /// <summary>
        /// Turns an inclusive range into text entries, one per integer. For example, Min 1 and Max
        /// 4 gives "1", "2", "3", "4". A Max of -1 means the range is not used, and the method then
        /// returns null instead of the filled array.
        /// </summary>
        internal static string[] ToStringArray(ValueRange valueRange)
        {
            if (valueRange.Max == -1)
                return null;
            string[] items = new string[valueRange.Max - valueRange.Min + 1];
            for (int i = valueRange.Min; i <= valueRange.Max; i++)
                items[i - valueRange.Min] = i.ToString(CultureInfo.InvariantCulture);
            // An unused range has already returned null above, so the filled array is returned here.
            return valueRange.Max != -1 ? items : null;
        }

        /// <summary>
        /// Returns one "value|name" string per enum option, in the order the enum lists them.
        /// </summary>
        static string[] EnumOptionsToStringArray(string enumName)
        {
            var enumItem = ZenriLixEnums.Get().GetEnumItem(enumName);
            // Each option's numeric value comes before the separator and its display name after
            // it.
            return enumItem.Options.Select(f => string.Format("{0}|{1}", f.Value, f.Name)).ToArray();
        }

        /// <summary>
        /// AxisType given via constructor.
        /// </summary>
        public string AxisType { get; set; }

        /// <summary>
        /// VersionEntries saved as object array for databinding.
        /// </summary>
        public object[] VersionEntries { get; set; }

        /// <summary>
        /// DirextionEntries saved as object array for databinding (special format).
        /// </summary>
        public string[] DirectionEntries { get; set; }

        /// <summary>
        /// BoardNumberEntries saved as object array for databinding.
        /// </summary>
        public object[] BoardNumberEntries { get; set; }

        /// <summary>
        /// ModuleNumberEntries saved as object array for databinding.
        /// </summary>
        public object[] ModuleNumberEntries { get; set; }

        /// <summary>
        /// SlaveNumberEntries saved as object array for databinding.
        /// </summary>
        public object[] SlaveNumberEntries { get; set; }

        /// <summary>
        /// First valid value in SlaveNumberEntries for systembus axes.
        /// </summary>
        public int FirstSystembusSlaveNr { get; set; }

        /// <summary>
        /// Are ethernet axes available?
        /// </summary>
        public bool EthernetAvailable { get; set; }

        /// <summary>
        /// Are systembus axes available?
        /// </summary>
        public bool SystembusAvailable { get; set; }

        /// <summary>
        /// Is direction available for the axis to be added?
        /// </summary>
        public bool DirectionAvailable { get; set; }

        /// <summary>
        /// Is simulation axis support available for the axis to be added?
        /// </summary>
        public bool SimulationAvailable { get; set; }

        /// <summary>
        /// Values for linear position unit combobox.
        /// </summary>
        public string[] UnitPositionEntriesLinear { get; set; }

        /// <summary>
        /// Values for rotating position unit combobox.
        /// </summary>
        public string[] UnitPositionEntriesRotating { get; set; }

        /// <summary>
        /// Values for linear speed unit combobox.
        /// </summary>
        public string[] UnitSpeedEntriesLinear { get; set; }

        /// <summary>
        /// Values for rotating speed unit combobox.
        /// </summary>
        public string[] UnitSpeedEntriesRotating { get; set; }

        /// <summary>
        /// Values for linear acceleration unit combobox.
        /// </summary>
        public string[] UnitAccelerationEntriesLinear { get; set; }

        /// <summary>
        /// Values for rotating acceleration combobox.
        /// </summary>
        public string[] UnitAccelerationEntriesRotating { get; set; }

        /// <summary>
        /// Values for linear jerk unit combobox.
        /// </summary>
        public string[] UnitJerkEntriesLinear { get; set; }

        /// <summary>
        /// Values for rotating jerk unit combobox.
        /// </summary>
        public string[] UnitJerkEntriesRotating { get; set; }

        /// <summary>
        /// Values for speed specify in combobox.
        /// </summary>
        public string[] UnitSpeedSpecifiedInEntries { get; set; }

        /// <summary>
        /// Values for acceleration specify in combobox.
        /// </summary>
        public string[] UnitAccelerationSpecifiedInEntries { get; set; }

        /// <summary>
        /// Are NC units configurable?
        /// </summary>
        public bool UnitsAvailable { get; set; }

        /// <summary>
        /// AxisEntries saved as object array for databinding.
        /// </summary>
        public object[] AxisEntries { get; set; }

        /// <summary>
        /// Label for BoardNumber depending on the AxisType.
        /// </summary>
        public string SlotLabel { get; set; }

        /// <summary>
        /// Label for ModuleNumber depending on the AxisType.
        /// </summary>
        public string ModuleLabel { get; set; }

        /// <summary>
        /// Label for SlaveNumber depending on the AxisType.
        /// </summary>
        public string SlaveLabel { get; set; }
    }
}
