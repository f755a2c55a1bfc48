/*
 * Builds the wizard's view of one value group for a device by pairing a GroupItemInfo with the
 * WizardDataItem objects made for a given module. The constructor picks how items are built from
 * the module kind. Axes get their entries filtered by drive type, OS version, MCX version and
 * simulation. Axis groups and other modules send every entry through WizardDataItem.Create. The
 * resulting read-only list is exposed as DataItems, and each item points back to this group as its
 * Parent.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Motion.DeviceValueWizard
{
    internal class WizardGroupItem
    {
        private readonly WizardDeviceItem _deviceItem;
        private readonly GroupItemInfo _group;
        private readonly IEnumerable<WizardDataItem> _items;

        /// <summary>
        /// Returns the suffix from the last underscore onward, underscore included, so "ABC_12"
        /// gives "_12". An ID without an underscore gives null.
        /// </summary>
        public static String GetCompatibleGroup(String gid)
        {
            int idx = gid.LastIndexOf('_');
            if (idx >= 0)
                return gid.Substring(idx);
            return null;
        }

        /// <summary>
        /// Axes receive the device's DeviceId with -1 for enn and module index. Other modules
        /// receive -1 as the device ID plus the given enn and module index. Axis groups ignore gnn
        /// and both flags, and simulated only affects axes.
        /// </summary>
        public WizardGroupItem(WizardDeviceItem deviceItem, ControllerType controller, Version mcxVersion, IJetModule module, int gnn, int enn, int moduleIdx, GroupItemInfo group, bool deviceInternal, bool controllerRegister, bool simulated = false)
        {
            _deviceItem = deviceItem;
            _group = group;
            if (module is IAxis)
            {
                _items = GetDataItems(controller, mcxVersion, (IJetModule)module, deviceItem.DeviceId, gnn, group, deviceInternal, controllerRegister, -1, -1, simulated);
            }
            else if (module is IAxisGroup)
            {
                _items = GetDataItems(controller, (IJetModule)module, group);
            }
            else
            {
                _items = GetDataItems(controller, mcxVersion, module, -1, gnn, group, deviceInternal, controllerRegister, enn, moduleIdx);
            }
        }

        public WizardDeviceItem Parent { get { return _deviceItem; } }
        public string ID { get { return _group.ID; } }
        public string Name { get { return _group.Name; } }
        public bool IsExpertGroup { get { return _group.IsExpertGroup; } }
        public WizardAccessTypeItem AccessTypeItem { get { return WizardAccessTypeItem.Get(_group.AccessType); } }
        public IEnumerable<WizardDataItem> DataItems { get { return _items; } }

        #region Create

        /// <summary>
        /// For axes, items are added in a fixed order: JM2xx registers, properties, MC registers
        /// (only when controllerRegister is set), CANopen objects, then oscilloscope signals. Each
        /// kind is filtered on its own, so an entry passing more than one filter is created once
        /// per passing filter. Simulation removes every kind except MC registers. Properties always
        /// get false for both flags.
        /// </summary>
        private IEnumerable<WizardDataItem> GetDataItems(ControllerType controller, Version mcxVersion, IJetModule jetModule, int deviceId, int gnn, GroupItemInfo valueGroup, bool deviceInternal, bool controllerRegister, int enn = -1, int moduleIdx = -1, bool simulated = false)
        {
            List<WizardDataItem> list = new List<WizardDataItem>();

            if (jetModule is IAxis)
            {
                IAxis axis = (IAxis)jetModule;
                DriveType driveType = axis.Info.DriveType;
                Version osVersion = GetVersion(axis);

                Func<DataItemInfo, bool> isJM2xxRegister = i => JM2xxRegisterInfo.IsAvailable(i.Info.ID, driveType, osVersion) && !simulated;
                Func<DataItemInfo, bool> isMCRegister = i => MCDataItemInfo.IsAvailable(mcxVersion, i.Info.ID, driveType, osVersion);
                Func<DataItemInfo, bool> isProperty = i => (DevicePropertyInfo.IsAvailable(i.Info.ID, driveType, osVersion) || Equals(i, DataItemInfo.UserDefProperty)) && !simulated;
                Func<DataItemInfo, bool> isCANopen = i => (CANopenObjectInfo.IsAvailable(i.Info.ID, jetModule) || Equals(i, DataItemInfo.UserDefCANopen)) && !simulated;
                Func<DataItemInfo, bool> isOsciSignal = i => Equals(i, DataItemInfo.UserDefOsciSignal) && !simulated;

                list.AddRange(valueGroup.Items.Where(isJM2xxRegister).Select(i => WizardDataItem.Create(this, controller, jetModule, i, deviceId, gnn, deviceInternal, controllerRegister, -1, -1)));
                list.AddRange(valueGroup.Items.Where(isProperty).Select(i => WizardDataItem.Create(this, controller, jetModule, i, deviceId, gnn, false, false, -1, -1)));
                if (controllerRegister)
                {
                    list.AddRange(valueGroup.Items.Where(isMCRegister).Select(i => WizardDataItem.Create(this, controller, jetModule, i, deviceId)));
                }
                list.AddRange(valueGroup.Items.Where(isCANopen).Select(i => WizardDataItem.Create(this, controller, jetModule, i, deviceId)));
                list.AddRange(valueGroup.Items.Where(isOsciSignal).Select(i => WizardDataItem.Create(this, controller, jetModule, i, deviceId)));
            }
            else
            {
                // Modules that are not axes get no availability filtering; every group entry goes
                // straight to the factory.
                list.AddRange(valueGroup.Items.Select(i => WizardDataItem.Create(this, controller, jetModule, i, deviceId, gnn, deviceInternal, controllerRegister, enn, moduleIdx)));
            }
            return list.AsReadOnly();
        }

        private IEnumerable<WizardDataItem> GetDataItems(ControllerType controller, IJetModule axisGroup, GroupItemInfo valueGroup)
        {
            List<WizardDataItem> list = new List<WizardDataItem>();
            list.AddRange(valueGroup.Items.Select(i => WizardDataItem.Create(this, controller, axisGroup, i, -1)));
            return list.AsReadOnly();
        }

        /// <summary>
        /// Lowercases the text and trims 'v' from both ends before parsing, so "V1.2" becomes
        /// version 1.2. Empty or null text yields 0.0, while text that fails to parse makes
        /// Version.TryParse set the result to null.
        /// </summary>
        private static Version GetVersion(IAxis axis)
        {
            var version = new Version(0, 0);

            if (!String.IsNullOrEmpty(axis.Version))
            {
                Version.TryParse(axis.Version.ToLowerInvariant().Trim('v'), out version);
            }

            return version;
        }

        #endregion
    }
}
