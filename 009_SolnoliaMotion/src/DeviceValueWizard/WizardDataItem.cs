/*
 * Models one selectable device value in the value wizard, together with the parameters needed to
 * reach it on the hardware. The static Create factory checks the item ID against the register,
 * property, CANopen and oscilloscope catalogs in a fixed order. It builds the matching nested
 * subclass, or returns null when nothing matches. The base constructor works out the unit text and
 * a bit or enum tooltip once. Each subclass then supplies its access parameters as key/value pairs
 * and a display string built from its parent group and device names. AccessType is read back from
 * the "type" entry of those parameters, so each subclass's list has to carry that key.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solnolia.Motion.DeviceValueWizard
{
    /// <summary>
    /// Base for one wizard value. Parent links to the owning group, whose Parent is the device; the
    /// display strings walk that chain.
    /// </summary>
    internal abstract class WizardDataItem
    {
        private readonly WizardGroupItem _groupItem;
        protected readonly ControllerType _controller;
        protected readonly IJetModule _module;
        protected readonly DataItemInfo _dataItemInfo;
        /// <summary>
        /// The numeric addressing values _gnn, _enn and _moduleIdx are -1 when the caller does not
        /// supply them.
        /// </summary>
        protected readonly int _gnn;
        protected readonly int _enn;
        protected readonly int _moduleIdx;
        /// <summary>
        /// Holds uint.MaxValue until a subclass computes a register number, so that value means "no
        /// register".
        /// </summary>
        private uint _registerNo;

        /// <summary>
        /// Convenience overload for items that need no register addressing: it passes -1 for gnn,
        /// enn and module index and false for both flags.
        /// </summary>
        internal static WizardDataItem Create(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int deviceId)
        {
            return Create(groupItem, controller, module, dataItemInfo, deviceId, -1, false, false, -1, -1);
        }

        /// <summary>
        /// The order of the checks decides the subclass when an ID appears in several catalogs,
        /// because the first match wins. JM2xx and MC registers keep both flags but get -1 for enn
        /// and module index. JX3 registers keep enn and module index but force deviceInternal to
        /// false.
        /// </summary>
        internal static WizardDataItem Create(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int deviceId, int gnn, bool deviceInternal, bool controllerRegister, int enn, int moduleIdx)
        {
            String id = dataItemInfo.ID;
            if (JM2xxRegisterInfo.Exists(id) || MCDataItemInfo.Exists(id))
            {
                return new WizardDataItemRegister(groupItem, controller, module, dataItemInfo, gnn, deviceInternal, controllerRegister, -1, -1);
            }
            // The user-defined property entry only becomes a property item in developer mode.
            // Outside it, the entry falls through the later checks.
            if (DevicePropertyInfo.Exists(id) || (Equals(id, DataItemInfo.UserDefProperty.ID) && DeviceValueWizardInfo.IsDeveloperMode))
            {
                return new WizardDataItemProperty(groupItem, controller, module, dataItemInfo, deviceId);
            }
            if (CANopenObjectInfo.Exists(id) || Equals(id, DataItemInfo.UserDefCANopen.ID))
            {
                return new WizardDataItemCANopen(groupItem, controller, module, dataItemInfo, deviceId);
            }
            if (Equals(id, DataItemInfo.UserDefOsciSignal.ID))
            {
                return new WizardDataItemOsciSignal(groupItem, controller, module, dataItemInfo, deviceId);
            }
            if (JX3RegisterInfo.Exists(id))
            {
                return new WizardDataItemRegister(groupItem, controller, module, dataItemInfo, gnn, false, controllerRegister, enn, moduleIdx);
            }
            // Pseudo registers are built as property items. That constructor sees the
            // PseudoRegister access type and computes a register number instead of a property set
            // and ID.
            if (PseudoRegisterInfo.Exists(id))
            {
                return new WizardDataItemProperty(groupItem, controller, module, dataItemInfo, deviceId);
            }

            // The ID is in none of the catalogs, so no item is created.
            return null;
        }

        /// <summary>
        /// Used by subclasses that have no register addressing; it passes -1 for gnn, enn and
        /// module index.
        /// </summary>
        protected WizardDataItem(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo)
            : this(groupItem, controller, module, dataItemInfo, -1, -1, -1)
        {
        }

        protected WizardDataItem(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int gnn, int enn, int moduleIdx)
        {
            _groupItem = groupItem;
            _controller = controller;
            _module = module;
            _dataItemInfo = dataItemInfo;
            _gnn = gnn;
            _enn = enn;
            _moduleIdx = moduleIdx;
            IsUserDefinded = _dataItemInfo.IsUserDefined;
            // User-defined items have no catalog data to take a unit from, so their unit stays
            // empty.
            Unit = _dataItemInfo.IsUserDefined ? string.Empty : GetUnit(_module, _dataItemInfo);
            EnumTooltipInfo = CreateEnumTooltipInfo(_dataItemInfo);
            // The base constructor body runs before any subclass constructor body. A subclass that
            // sets RegisterNo afterwards therefore overrides this uint.MaxValue default.
            RegisterNo = uint.MaxValue;
        }

        public WizardGroupItem Parent { get { return _groupItem; } }
        public bool IsUserDefinded { get; private set; }
        public string ItemID { get { return _dataItemInfo.ID; } }
        public string Name { get { return _dataItemInfo.Name; } }
        public string SymbolicName { get { return _dataItemInfo.SymbolicName; } }
        public IJetDataItemInfo ItemInfo { get { return _dataItemInfo.Info; } }
        public string Unit { get; private set; }
        public string EnumTooltipInfo { get; private set; }
        public abstract IEnumerable<KeyValuePair<string, string>> AccessParameter { get; }
        public abstract String VisibleString { get; }

        /// <summary>
        /// Square brackets in the name and unit become parentheses, so the brackets around the unit
        /// stay the only ones. A space is added after "I²". For example, name "Limit [max]" with
        /// unit "mm" gives "Limit (max) [mm]". An empty unit adds no suffix.
        /// </summary>
        public string NameWithUnit
        {
            get
            {
                string name = _dataItemInfo.Name.Replace("[", "(").Replace("]", ")").Replace("I²", "I² ");
                string unitstr = !string.IsNullOrEmpty(Unit) ? (" [" + Unit.Replace("[", "(").Replace("]", ")") + "]") : string.Empty;
                return name + unitstr;
            }
        }

        public uint RegisterNo
        {
            get { return _registerNo; }
            protected set { _registerNo = value; }
        }

        /// <summary>
        /// By default an item has no address tooltip; the register subclass overrides this.
        /// </summary>
        public virtual string AddressTooltip
        {
            get { return null; }
        }

        /// <summary>
        /// Maps the "type" parameter back to an access type: "Register" gives Register, "Drive"
        /// gives Property, and "CANopen" and "OsciSignal" map to their own values. A null list, a
        /// missing key or any other text gives Undefined. Each read rebuilds the subclass's
        /// parameter list.
        /// </summary>
        public AccessType AccessType
        {
            get
            {
                AccessType result = AccessType.Undefined;
                if (AccessParameter != null)
                {
                    KeyValuePair<string, string> param = AccessParameter.FirstOrDefault(p => Equals(p.Key, "type"));
                    if (!string.IsNullOrEmpty(param.Value))
                    {
                        switch (param.Value)
                        {
                            case "Register":
                                result = AccessType.Register;
                                break;
                            case "Drive":
                                result = AccessType.Property;
                                break;
                            case "CANopen":
                                result = AccessType.CANopen;
                                break;
                            case "OsciSignal":
                                result = AccessType.OsciSignal;
                                break;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Every item counts as supported unless a subclass narrows this.
        /// </summary>
        public virtual bool IsSupportedByHardwareConfig(IHardwareConfiguration hwConfig)
        {
            return true;
        }

        #region Create

        /// <summary>
        /// Bit fields take precedence over enums. Both get a fixed "Integer..." label, and only
        /// plain values ask Units for a real unit.
        /// </summary>
        private static String GetUnit(IJetModule module, DataItemInfo valueInfo)
        {
            string result;
            if (valueInfo.Bits.Any())
            {
                result = "Integer... (Bits)";
            }
            else if (valueInfo.IsEnum)
            {
                result = "Integer... (Enum)";
            }
            else
            {
                result = Units.GetUnit(module, valueInfo.Info);
            }
            return result;
        }

        /// <summary>
        /// Builds a multi-line tooltip and returns null when the value has neither bits nor an
        /// enum. For bits, each line reads "Bit n : name" with trailing '!' removed, so bit 3 named
        /// "Ready!" gives "Bit 3 : Ready". For enums, each line reads "value : ID" for one option.
        /// Bits are checked first, as in GetUnit.
        /// </summary>
        private static String CreateEnumTooltipInfo(DataItemInfo valueInfo)
        {
            string result = null;
            IJetDataItemInfo dataItemInfo = valueInfo.Info;

            if (valueInfo.Bits.Any())
            {
                StringBuilder sb = new StringBuilder();
                foreach (IJetBitItemInfo bitInfo in valueInfo.Bits)
                {
                    sb.AppendLine(string.Format("Bit {0} : {1}", bitInfo.Bit, bitInfo.Name.TrimEnd(new [] { '!' })));
                }
                result = sb.ToString();
            }
            else if (valueInfo.IsEnum)
            {
                IJetEnumItem enumItem = dataItemInfo.ValueInfo.EnumItem;
                StringBuilder sb = new StringBuilder();
                foreach (IJetEnumOption enumOption in enumItem.Options)
                {
                    sb.AppendLine(string.Format("{0} : {1}", enumOption.Value, enumOption.ID));
                }
                result = sb.ToString();
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Value read or written through a controller register number, which is computed once at
        /// construction.
        /// </summary>
        internal class WizardDataItemRegister : WizardDataItem
        {
            internal WizardDataItemRegister(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int gnn, bool deviceInternal, bool controllerRegister, int enn, int moduleIdx)
                : base(groupItem, controller, module, dataItemInfo, gnn, enn, moduleIdx)
            {
                // Runs after the base constructor, replacing its uint.MaxValue default with the
                // computed number. The number stays uint.MaxValue if no rule applies.
                RegisterNo = CalculateRegisterNo(deviceInternal, controllerRegister);
            }

            public override string AddressTooltip
            {
                get
                {
                    // A template address is shown only when a register number was resolved and it
                    // exceeds 1,000,000,000. For example, 1000000001 returns the template, while
                    // 999 or uint.MaxValue return null.
                    return (RegisterNo != uint.MaxValue && RegisterNo > 1000000000) ? "1.gnn.812.xyz" : null;
                }
            }

            public override IEnumerable<KeyValuePair<string, string>> AccessParameter
            {
                get
                {
                    // The register number is written in decimal. An unresolved number appears as
                    // "4294967295".
                    return new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("type", "Register"),
                        new KeyValuePair<string, string>("registerNo", Convert.ToString(RegisterNo))
                    }.AsReadOnly();
                }
            }

            public override String VisibleString
            {
                get
                {
                    WizardGroupItem groupItem = Parent;
                    WizardDeviceItem deviceItem = groupItem.Parent;
                    // Doubled braces print literal braces. Device "X", group "G" and NameWithUnit
                    // "Speed [rpm]" give "{X G/Speed [rpm] (Reg.)}".
                    return string.Format("{{{0} {1}/{2} (Reg.)}}", deviceItem.Name, groupItem.Name, NameWithUnit);
                }
            }

            /// <summary>
            /// Chooses the lookup by module kind. For axes, a JM2xx register on an Ethernet axis
            /// with controllerRegister set is looked up by gnn; other JM2xx registers use the axis
            /// and deviceInternal. MC and pseudo registers use the axis object number. Modules of
            /// the MCX family use object number 0, axis groups use their own object number, and any
            /// other module goes through the JX3 lookup with gnn, enn and module index. A null
            /// ItemInfo or module leaves uint.MaxValue.
            /// </summary>
            private UInt32 CalculateRegisterNo(bool deviceInternal = false, bool controllerRegister = false)
            {
                UInt32 result = UInt32.MaxValue;
                if (ItemInfo != null)
                {
                    if (_module is IAxis)
                    {
                        IAxis axis = _module as IAxis;
                        if (JM2xxRegisterInfo.Exists(ItemInfo.ID))
                        {
                            if (axis != null && axis.IsEthernetAxis && controllerRegister)
                            {
                                result = JM2xxRegisterInfo.GetRegisterNoGNN(_controller, _gnn, ItemInfo);
                            }
                            else
                            {
                                result = JM2xxRegisterInfo.GetRegisterNo(_controller, axis, ItemInfo, deviceInternal);
                            }
                        }
                        else if (MCDataItemInfo.Exists(ItemInfo.ID))
                        {
                            result = MCDataItemInfo.GetRegisterNo(_controller, axis.ObjectNumber, ItemInfo);
                        }
                        else if (PseudoRegisterInfo.Exists(ItemInfo.ID))
                        {
                            result = PseudoRegisterInfo.GetRegisterNo(_controller, axis.ObjectNumber, ItemInfo);
                        }
                    }
                    else if (_module != null && Equals(_module.ModuleFamily, "MCX"))
                    {
                        result = MCDataItemInfo.GetRegisterNo(_controller, 0, ItemInfo);
                    }
                    else if (_module is IAxisGroup)
                    {
                        IAxisGroup axisGroup = (IAxisGroup)_module;
                        result = MCDataItemInfo.GetRegisterNo(_controller, axisGroup.ObjectNumber, ItemInfo);
                    }
                    else if (_module != null)
                    {
                        result = JX3RegisterInfo.GetRegisterNo(_controller, ItemInfo, controllerRegister, _gnn, _enn, _moduleIdx);
                    }
                }
                return result;
            }

            public override bool IsSupportedByHardwareConfig(IHardwareConfiguration hwConfig)
            {
                // This one register is reported as supported only when the configuration passes
                // IsMcxV3; all other registers fall back to the base, which accepts everything.
                if (Equals("MC019214", ItemID))
                {
                    return HardwareConfigurationUtilities.IsMcxV3(hwConfig);
                }
                return base.IsSupportedByHardwareConfig(hwConfig);
            }

        }

        /// <summary>
        /// Value reached either as a drive property, addressed by property set and ID, or as a
        /// pseudo register, addressed by register number, depending on the catalog access type.
        /// </summary>
        internal class WizardDataItemProperty : WizardDataItem
        {
            private int _deviceId;
            private int _propertySet;
            private int _propertyID;

            internal WizardDataItemProperty(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int deviceId)
                : base(groupItem, controller, module, dataItemInfo)
            {
                _deviceId = deviceId;
                // Catalog properties take their set and ID from DevicePropertyInfo. User-defined
                // ones start at 0 and 0 and are filled in through the setters.
                if (dataItemInfo.AccessType != AccessType.PseudoRegister)
                {
                    _propertySet = IsUserDefinded ? 0 : DevicePropertyInfo.GetPropertySet(ItemInfo);
                    _propertyID = IsUserDefinded ? 0 : DevicePropertyInfo.GetPropertyID(ItemInfo);
                }
                else
                {
                    // The last four characters of a pseudo register ID are read as two 2-digit
                    // numbers, so an ID ending in "0312" gives set 3 and ID 12. A pair that does
                    // not parse leaves 0, and an ID shorter than four characters makes Substring
                    // throw.
                    int.TryParse(ItemInfo.ID.Substring(ItemInfo.ID.Length - 4, 2), out _propertySet);
                    int.TryParse(ItemInfo.ID.Substring(ItemInfo.ID.Length - 2, 2), out _propertyID);
                    RegisterNo = CalculatePseudoRegisterNo();
                }
            }

            public override IEnumerable<KeyValuePair<string, string>> AccessParameter
            {
                get
                {
                    List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();
                    if (_dataItemInfo.AccessType != AccessType.PseudoRegister)
                    {
                        parameters.Add(new KeyValuePair<string, string>("type", "Drive"));
                        parameters.Add(new KeyValuePair<string, string>("deviceID", Convert.ToString(_deviceId)));
                        // The set is padded to two digits and the ID to four, so set 3 with ID 12
                        // gives "030012".
                        parameters.Add(new KeyValuePair<string, string>("paramID", string.Format("{0:00}{1:0000}", PropertySet, PropertyID)));
                    }
                    else
                    {
                        // Pseudo registers are reported as type Register, so AccessType returns
                        // Register for them rather than Property.
                        parameters.Add(new KeyValuePair<string, string>("type", "Register"));
                        parameters.Add(new KeyValuePair<string, string>("registerNo", Convert.ToString(RegisterNo)));
                    }
                    return parameters.AsReadOnly();
                }
            }

            public override String VisibleString
            {
                get
                {
                    WizardGroupItem groupItem = Parent;
                    WizardDeviceItem deviceItem = groupItem.Parent;
                    string visibleString;
                    if (IsUserDefinded)
                    {
                        // The user-defined text shows only the property ID, not the set.
                        visibleString = string.Format("{{{0} Drive property id:{1}}}", deviceItem.Name, _propertyID);
                    }
                    else
                    {
                        visibleString = string.Format("{{{0} {1}/{2} (Drive Property)}}", deviceItem.Name, groupItem.Name, NameWithUnit);
                    }
                    return visibleString;
                }
            }

            /// <summary>
            /// Writes are silently ignored for catalog items, so only user-defined properties can
            /// be re-addressed. The same rule applies to PropertyID.
            /// </summary>
            public int PropertySet
            {
                get { return _propertySet; }
                set
                {
                    if (IsUserDefinded)
                    {
                        _propertySet = value;
                    }
                }
            }

            public int PropertyID
            {
                get { return _propertyID; }
                set
                {
                    if (IsUserDefinded)
                    {
                        _propertyID = value;
                    }
                }
            }

            /// <summary>
            /// A number is found only for axis modules whose item ID is in the pseudo register
            /// catalog; anything else keeps uint.MaxValue.
            /// </summary>
            private UInt32 CalculatePseudoRegisterNo()
            {
                UInt32 result = UInt32.MaxValue;
                if (ItemInfo != null && _module is IAxis)
                {
                    IAxis axis = _module as IAxis;

                    if (PseudoRegisterInfo.Exists(ItemInfo.ID))
                    {
                        result = PseudoRegisterInfo.GetRegisterNo(_controller, axis.ObjectNumber, ItemInfo);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Value addressed by CANopen object index and subindex on a device. Both come from the
        /// catalog, or start at 0 for user-defined items.
        /// </summary>
        internal class WizardDataItemCANopen : WizardDataItem
        {
            private int _deviceId;
            private int _objObjIndex;
            private int _subIndex;

            internal WizardDataItemCANopen(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int deviceId)
                : base(groupItem, controller, module, dataItemInfo)
            {
                _deviceId = deviceId;
                _objObjIndex = IsUserDefinded ? 0 : CANopenObjectInfo.GetObjIndex(ItemInfo);
                _subIndex = IsUserDefinded ? 0 : CANopenObjectInfo.GetSubIndex(ItemInfo);
            }

            public override IEnumerable<KeyValuePair<string, string>> AccessParameter
            {
                get
                {
                    IJetModule module = _module;

                    // The index and subindex are written in decimal here, while the user-defined
                    // display string shows them in hex.
                    return new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("type", "CANopen"),
                        new KeyValuePair<string, string>("deviceID", Convert.ToString(_deviceId)),
                        new KeyValuePair<string, string>("ObjIndex", Convert.ToString(_objObjIndex)),
                        new KeyValuePair<string, string>("SubIndex", Convert.ToString(_subIndex))
                    }.AsReadOnly();
                }
            }

            public override String VisibleString
            {
                get
                {
                    WizardGroupItem groupItem = Parent;
                    WizardDeviceItem deviceItem = groupItem.Parent;
                    string visibleString;
                    if (IsUserDefinded)
                    {
                        // The index is shown as four hex digits and the subindex as two, so index
                        // 8193 with subindex 3 gives "0x2001/0x03".
                        visibleString = string.Format("{{{0} 0x{1:X4}/0x{2:X2} (CANopen)}}", deviceItem.Name, _objObjIndex, _subIndex);
                    }
                    else
                    {
                        visibleString = string.Format("{{{0} {1}/{2} (CANopen)}}", deviceItem.Name, groupItem.Name, NameWithUnit);
                    }
                    return visibleString;
                }
            }

            /// <summary>
            /// As with properties, the setters of ObjIndex and SubIndex only take effect for
            /// user-defined items.
            /// </summary>
            public int ObjIndex
            {
                get { return _objObjIndex; }
                set
                {
                    if (IsUserDefinded)
                    {
                        _objObjIndex = value;
                    }
                }
            }

            public int SubIndex
            {
                get { return _subIndex; }
                set
                {
                    if (IsUserDefinded)
                    {
                        _subIndex = value;
                    }
                }
            }
        }

        /// <summary>
        /// Value addressed as an oscilloscope signal by index and subindex. No catalog is
        /// consulted: user-defined items start at 0 and 0, and others are fixed at -1 and -1.
        /// </summary>
        internal class WizardDataItemOsciSignal : WizardDataItem
        {
            private int _deviceId;
            private int _signalIndex;
            private int _signalSubIndex;

            internal WizardDataItemOsciSignal(WizardGroupItem groupItem, ControllerType controller, IJetModule module, DataItemInfo dataItemInfo, int deviceId)
                : base(groupItem, controller, module, dataItemInfo)
            {
                _deviceId = deviceId;
                _signalIndex = IsUserDefinded ? 0 : -1;
                _signalSubIndex = IsUserDefinded ? 0 : -1;
            }

            public override IEnumerable<KeyValuePair<string, string>> AccessParameter
            {
                get
                {
                    IJetModule module = _module;

                    return new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("type", "OsciSignal"),
                        new KeyValuePair<string, string>("deviceID", Convert.ToString(_deviceId)),
                        new KeyValuePair<string, string>("SignalIndex", Convert.ToString(_signalIndex)),
                        new KeyValuePair<string, string>("SignalSubIndex", Convert.ToString(_signalSubIndex))
                    }.AsReadOnly();
                }
            }

            public override String VisibleString
            {
                get
                {
                    WizardGroupItem groupItem = Parent;
                    WizardDeviceItem deviceItem = groupItem.Parent;
                    string visibleString;
                    if (IsUserDefinded)
                    {
                        // Uses the same hex layout as the CANopen display, four digits for the
                        // index and two for the subindex.
                        visibleString = string.Format("{{{0} 0x{1:X4}/0x{2:X2} (Osci Signal)}}", deviceItem.Name, _signalIndex, _signalSubIndex);
                    }
                    else
                    {
                        visibleString = string.Format("{{{0} {1}/{2} (Osci Signal)}}", deviceItem.Name, groupItem.Name, NameWithUnit);
                    }
                    return visibleString;
                }
            }

            /// <summary>
            /// SignalIndex and SignalSubIndex can only be changed on user-defined items; other
            /// writes are dropped.
            /// </summary>
            public int SignalIndex
            {
                get { return _signalIndex; }
                set
                {
                    if (IsUserDefinded)
                    {
                        _signalIndex = value;
                    }
                }
            }

            public int SignalSubIndex
            {
                get { return _signalSubIndex; }
                set
                {
                    if (IsUserDefinded)
                    {
                        _signalSubIndex = value;
                    }
                }
            }
        }
    }
}
