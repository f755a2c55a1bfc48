/*
 * Holds the configuration data items for one motion axis and fills them from the controller and
 * axis objects handed to Configure. The constructor creates one data item for each entry of
 * ConfigDataItemInfo.Items, choosing a nested DataItem class when its name matches the item ID.
 * Configure copies axis properties, such as units, mechanism and modulo type, into those items,
 * and raises ConfigurationChanged only when a value, the axis or its hardware address differs.
 * ConfigModelContext is the setup context the items see: it always reports the connection as
 * disconnected and decides editability from the model's operating state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

using Solnolia.Common;
using Solnolia.Common.Data.DataItems;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;

using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup
{
    public class AxisConfigDataModel : JetDataItemManager, IConfigDataModel
    {
        /// <summary>
        /// Resource strings for the position, speed, acceleration and jerk units that Configure
        /// writes for axes that are not MC axes.
        /// </summary>
        static readonly IJetResourceManager ResMgr = MotionResources.Strings;

        /// <summary>Occurs when configuration data changed.</summary>
        public event EventHandler ConfigurationChanged;

        /// <summary>
        /// Subscriber exceptions are caught so that Configure still goes on to UpdateDebugInfo; a
        /// throwing handler stops the handlers after it in the invocation list.
        /// </summary>
        private void NotifyConfigurationChanged()
        {
            try
            {
                if (ConfigurationChanged != null)
                    ConfigurationChanged(this, new EventArgs());
            }
            catch (Exception)
            {
                Debug.Fail("unhandled exception in subscriber");
            }
        }

        /// <summary>Occurs when operating state changed.</summary>
        public event EventHandler OperatingStateChanged;

        /// <summary>
        /// Raised from the ValueChanged handler that the constructor attaches to the
        /// VIRT.OperatingState item.
        /// </summary>
        internal void NotifyOperatingStateChanged()
        {
            try
            {
                if (OperatingStateChanged != null)
                    OperatingStateChanged(this, new EventArgs());
            }
            catch (Exception)
            {
                Debug.Fail("unhandled exception in subscriber");
            }
        }

        public IJetDataItemBase GetItem(string jetID)
        {
            return this[jetID];
        }

        /// <summary>
        /// _ctx must be assigned before the items are created, because CreateJetDataItem passes
        /// SetupContext (which returns _ctx) to each nested item constructor.
        /// </summary>
        public AxisConfigDataModel()
        {
            _ctx = new ConfigModelContext(this);

            foreach (var prmInfo in GetDataItemInfos())
            {
                CreateJetDataItem(prmInfo.ID);
            }

            // The reference is kept in a readonly field so the handler is attached to this one
            // item instance for the life of the model.
            _opState = (IJetDataItem<int>)this["VIRT.OperatingState"];
            _opState.ValueChanged += (sender, args) => NotifyOperatingStateChanged();
        }

        #region IConfigDataModel Members

        public AxisType AxisType
        {
            get
            {
                var at = (IJetDataItem<string>)this["VIRT.Config.Axis.AxisType"];
                // Null when the item is missing or its text is empty; otherwise the name stored by
                // Configure is resolved through AxisType.GetByName.
                var atd = (at == null || string.IsNullOrEmpty(at.Value)) ? null : AxisType.GetByName(at.Value);

                return atd;
            }
        }

        public DriveType DriveType
        {
            get
            {
                // Yields null whenever AxisType is null, so callers must handle both properties
                // being absent before Configure has run.
                var dt = (AxisType == null) ? null : AxisType.DriveType;
                return dt;
            }
        }

        public MotionOperatingStates OperatingState
        {
            get
            {
                var opState = (IJetDataItem<int>)this["VIRT.OperatingState"];
                if (opState != null)
                    return (MotionOperatingStates)opState.Value;

                // Fallback when the model holds no operating-state item.
                return MotionOperatingStates.Disabled;
            }
        }

        public Version ConfiguredOSVersion
        {
            get
            {
                // Without stored text the result stays the empty Version, which prints as "0.0".
                var value = new Version();

                var dItem = (IJetDataItem<string>)this["VIRT.Config.Axis.OSVersion"];
                if (!string.IsNullOrEmpty(dItem.Value))
                {
                    Version.TryParse(dItem.Value, out value);
                }

                return value;
            }
        }

        protected override ISetupContext SetupContext
        {
            get { return _ctx; }
        }

        /// <summary>
        /// Any argument may be null; with a null axis only the OS version (set to empty) and the
        /// debug items are rewritten, and all other axis items keep their previous values.
        /// </summary>
        public void Configure(IController mainController, IController deviceController, IAxis axis)
        {
            var hdwrAddr = new HardwareAddress(mainController, deviceController, axis);
            // Reference comparison plus the address comparison in HardwareAddress.Equals let a
            // change of controller or bus position count as a change even when no item value
            // differs.
            var changed = (_ax != axis);
            changed |= !object.Equals(_hardwareAddress, hdwrAddr);

            _hardwareAddress = hdwrAddr;
            _ax = axis;

            // Strips leading 'V' or 'v' characters, so "V1.20.3" becomes "1.20.3".
            var axVer = (_ax == null || string.IsNullOrEmpty(_ax.Version)) ? String.Empty : _ax.Version.TrimStart(new char[]{'V', 'v'});

            var pOSver = (IJetDataItem<string>)this["VIRT.Config.Axis.OSVersion"];

            Version ver;
            // Normalises parsable text through Version, e.g. "01.2" parses as 1.2 and is stored as
            // "1.2"; text that does not parse is stored unchanged.
            var text = Version.TryParse(axVer, out ver) ? ver.ToString() : axVer;
            // The compound |= still evaluates UpdateValue every time, so each item is written even
            // after changed is already true.
            changed |= UpdateValue(pOSver, text);

            if (axis != null)
            {
                var pDevID = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.DeviceID");
                changed |= UpdateValue(pDevID, axis.ObjectNumber);

                var pName = (IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.AxisName");
                changed |= UpdateValue(pName, axis.Name);

                var pMode = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.AxisMode");
                changed |= UpdateValue(pMode, (int)MCAxisConfigData.GetMCAxisMode(axis));

                var pType = (IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.AxisType");
                changed |= UpdateValue(pType, axis.AxisType);

                var pDriveType = (IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.DriveType");
                changed |= UpdateValue(pDriveType, axis.Info.DriveType.Name);

                var pMech = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.Mechanism");
                // Mechanism code 1 means a linear axis and 2 anything else.
                changed |= UpdateValue(pMech, axis.IsLinear ? 1 : 2);

                // Modulo codes: 0 for a normal axis, 1 for an empty or "bidirectional" direction,
                // 2 for "positive", 3 for "negative"; any other direction text leaves the item
                // unchanged.
                var pModulo = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.ModuloType");
                if (axis.IsNormal)
                {
                    changed |= UpdateValue(pModulo, 0);
                }
                else if (string.IsNullOrEmpty(axis.Direction))
                {
                    changed |= UpdateValue(pModulo, 1);
                }
                else if (axis.Direction == "bidirectional")
                {
                    changed |= UpdateValue(pModulo, 1);
                }
                else if (axis.Direction == "positive")
                {
                    changed |= UpdateValue(pModulo, 2);
                }
                else if (axis.Direction == "negative")
                {
                    changed |= UpdateValue(pModulo, 3);
                }

                var pImc = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.Encoder2AsExternalAxis");
                changed |= UpdateValue(pImc, axis.CanUseEncoder2AsExternalAxis ? 1 : 0);

                var pUnitP = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Position");
                var pUnitS = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Speed");
                var pUnitA = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Acceleration");
                var pUnitJ = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Jerk");
                var pDimS = (IJetDataItem<string>)GetDataItem("VIRT.Config.Dimension.Speed");
                var pDimA = (IJetDataItem<string>)GetDataItem("VIRT.Config.Dimension.Acceleration");

                // MC axes take their unit names from enumerations named after the mechanism, e.g.
                // a linear axis reads "MCLinearSpeedUnits"; other axes use fixed resource strings.
                if (axis.Info.IsMC)
                {
                    var suffix = axis.IsLinear ? "Linear" : "Rotatory";
                    changed |= UpdateValue(pUnitP, GetUnit(String.Format("MC{0}PositionUnits", suffix), axis.UnitPosition));
                    changed |= UpdateValue(pUnitS, GetUnit(String.Format("MC{0}SpeedUnits", suffix), axis.UnitSpeed));
                    changed |= UpdateValue(pUnitA, GetUnit(String.Format("MC{0}AccelerationUnits", suffix), axis.UnitAcceleration));
                    changed |= UpdateValue(pUnitJ, GetUnit(String.Format("MC{0}JerkUnits", suffix), axis.UnitJerk));

                    // Speed dimension: 1 copies the speed unit just written, 2 means percent, and
                    // any other value is traced and shown as "?".
                    var spdSpec = axis.UnitSpeedSpecifiedIn;
                    switch (spdSpec)
                    {
                        case 1:
                            // pUnitS.Value reflects the update made a few lines above, so the unit
                            // lines must run before this switch.
                            changed |= UpdateValue(pDimS, pUnitS.Value);
                            break;
                        case 2:
                            changed |= UpdateValue(pDimS, "%");
                            break;
                        default:
                            Trace.TraceWarning("Unexpected speed dimension: " + axis.UnitSpeedSpecifiedIn);
                            changed |= UpdateValue(pDimS, "?");
                            break;
                    }

                    // Acceleration dimension: 1 copies the acceleration unit, 2 is percent, 3 is
                    // milliseconds, and anything else becomes "?".
                    var accSpec = axis.UnitAccelerationSpecifiedIn;
                    switch (accSpec)
                    {
                        case 1:
                            changed |= UpdateValue(pDimA, pUnitA.Value);
                            break;
                        case 2:
                            changed |= UpdateValue(pDimA, "%");
                            break;
                        case 3:
                            changed |= UpdateValue(pDimA, "ms");
                            break;
                        default:
                            Trace.TraceWarning("Unexpected acceleration dimension: " + axis.UnitAccelerationSpecifiedIn);
                            changed |= UpdateValue(pDimA, "?");
                            break;
                    }

                }
                else
                {
                    // Resource IDs pair up per quantity: for example 101 is used for a linear
                    // position unit and 100 otherwise.
                    changed |= UpdateValue(pUnitP, ResMgr.GetString((axis.IsLinear) ? 101 : 100));
                    changed |= UpdateValue(pUnitS, ResMgr.GetString((axis.IsLinear) ? 202 : 200));
                    changed |= UpdateValue(pUnitA, ResMgr.GetString((axis.IsLinear) ? 301 : 300));
                    changed |= UpdateValue(pUnitJ, ResMgr.GetString((axis.IsLinear) ? 401 : 400));
                    // For non-MC axes the dimensions always equal the units just written above.
                    changed |= UpdateValue(pDimS, pUnitS.Value);
                    changed |= UpdateValue(pDimA, pUnitA.Value);
                }
            }

            // Only value, axis or address changes raise the event; the debug items written next
            // never do, because their UpdateValue results are discarded.
            if (changed)
                NotifyConfigurationChanged();

            UpdateDebugInfo(mainController, deviceController, axis);
        }

        #endregion

        /// <summary>
        /// Rebuilds the three VIRT.Debug text items on every Configure call; a placeholder text
        /// stays for any part that does not apply, and exceptions are swallowed after Debug.Fail so
        /// they never reach Configure's caller.
        /// </summary>
        void UpdateDebugInfo(IController mainController, IController deviceController, IAxis axis)
        {
            string pseudoAdr = "<not available>";
            string baseRegDrive = "<not available>";
            string baseRegMC = "<not available>";

            try
            {
                if (axis != null)
                {
                    // JX2 axes show board, module and slave numbers plus a drive register from the
                    // device controller; EtherCAT axes show only the slave number.
                    if (axis.Info.CompatibilityJX2)
                    {
                        pseudoAdr = String.Format("JX2-Bus *** B = {0}, M = {1}, S = {2}", axis.BoardNumber, axis.ModuleNumber, axis.SlaveNumber);
                        var regDrive = deviceController.ControllerType.Motion.JX2.GetRegister(axis);
                        baseRegDrive = regDrive.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (axis.Info.CompatibilityEtherCAT)
                    {
                        pseudoAdr = String.Format("EtherCAT *** S={0}", axis.SlaveNumber);
                        baseRegDrive = "<no register access>";
                    }

                    if (axis.Info.IsMC)
                    {
                        // The MC register is looked up on the main controller by the axis object
                        // number, with both remaining arguments 0.
                        var regMC = mainController.ControllerType.Motion.MC.GetRegister(axis.ObjectNumber, 0, 0);
                        baseRegMC = regMC.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        baseRegMC = "<no MC-Axis>";
                    }
                }

                UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Debug.BoardModuleSlave"), pseudoAdr);
                UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Debug.BaseRegisterDrive"), baseRegDrive);
                UpdateValue((IJetDataItem<string>)GetDataItem("VIRT.Debug.BaseRegisterMC"), baseRegMC);
            }
            catch (Exception ex)
            {
                Debug.Fail(ex.Message);
            }
        }

        /// <summary>
        /// Found by FindType because its name is "DataItem" followed by the item ID with dots
        /// replaced by underscores; its value is derived from the AxisType item rather than set
        /// directly.
        /// </summary>
        protected sealed class DataItemVIRT_Config_Axis_DriveType : JetDataItem<string>
        {
            public DataItemVIRT_Config_Axis_DriveType(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            protected override void  UpdateState()
            {
                var atName = GetItem<string>("VIRT.Config.Axis.AxisType").Value;
                // An empty axis-type name gives an empty drive type; otherwise the drive type name
                // comes from the AxisType looked up by that name.
                Value = string.IsNullOrEmpty(atName) ? string.Empty : AxisType.GetByName(atName).DriveType.Name;
            }
        }

        /// <summary>
        /// Snapshot of where an axis sits (controller connections, Ethernet or bus position,
        /// simulation flag) used by Configure to detect a moved or replaced axis.
        /// </summary>
        class HardwareAddress
        {
            public HardwareAddress(IController mainController, IController deviceController, IAxis axis)
            {
                this.MainConnection = (mainController == null) ? null : mainController.ConnectionParam;
                this.DeviceConnection = (deviceController == null) ? null : deviceController.ConnectionParam;
                this.IsEthernetAxis = (axis != null) ? axis.IsEthernetAxis : false;
                this.EthernetType = (axis == null) ? 0 : axis.EthernetType;
                this.IPAddress = (axis == null) ? String.Empty : axis.IPAddress;
                // -1 stands in for each bus number when there is no axis, so the initial field
                // value built from three nulls compares equal to a later null configuration.
                this.BoardNumber = (axis == null) ? -1 : axis.BoardNumber;
                this.ModuleNumber = (axis == null) ? -1 : axis.ModuleNumber;
                this.SlaveNumber = (axis == null) ? -1 : axis.SlaveNumber;
                this.IsSimulation = HardwareConfigurationUtilities.IsSimulationAxis(axis);
            }

            JetConnectionParam MainConnection { get; set; }
            JetConnectionParam DeviceConnection { get; set; }
            bool IsEthernetAxis { get; set; }
            int EthernetType { get; set; }
            string IPAddress { get; set; }
            int BoardNumber { get; set; }
            int ModuleNumber { get; set; }
            int SlaveNumber { get; set; }
            bool IsSimulation { get; set; }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Connections and the simulation flag must match first; the position check then
            /// depends on this instance's IsEthernetAxis, comparing Ethernet type and IP address
            /// for Ethernet axes and board, module and slave numbers otherwise.
            /// </summary>
            public override bool Equals(object obj)
            {
                var equal = false;

                var other = obj as HardwareAddress;
                if (other != null)
                {
                    equal  = object.Equals(this.MainConnection, other.MainConnection);
                    equal &= object.Equals(this.DeviceConnection, other.DeviceConnection);

                    equal &= object.Equals(this.IsSimulation, other.IsSimulation);

                    if (this.IsEthernetAxis)
                    {
                        equal &= other.IsEthernetAxis &&
                                 this.EthernetType == other.EthernetType &&
                                 object.Equals(this.IPAddress, other.IPAddress);
                    }
                    else
                    {
                        equal &= (this.BoardNumber == other.BoardNumber &&
                                 this.ModuleNumber == other.ModuleNumber &&
                                 this.SlaveNumber == other.SlaveNumber);
                    }
                }

                return equal;
            }
        }

        /// <summary>
        /// Setup context given to every data item; the answers depend only on the item info and the
        /// model's operating state.
        /// </summary>
        class ConfigModelContext : ISetupContext
        {
            public event EventHandler ConnectionStateChanged;

            /// <summary>Occurs when configuration data changed.</summary>
            public event EventHandler ConfigurationChanged;

            /// <summary>Occurs when operating state changed.</summary>
            public event EventHandler OperatingStateChanged;

            readonly AxisConfigDataModel _model;

            public ConfigModelContext(AxisConfigDataModel model)
            {
                _model = model;
            }

            #region IJetConfiguration Members

            public JetConnectionState ConnectionState
            {
                // Always reported as disconnected, so IsWriteable never depends on a live
                // connection.
                get { return JetConnectionState.Disconnected; }
            }

            public bool IsSupported(IJetDataItemInfo itemInfo)
            {
                return true;
            }

            public bool IsWriteable(IJetDataItemInfo itemInfo)
            {
                // Editability comes from ConfigDataItemInfo.IsEditable with the fixed disconnected
                // state and the current operating state, so it can change when VIRT.OperatingState
                // changes.
                var enabled = ConfigDataItemInfo.IsEditable(itemInfo, ConnectionState, _model.OperatingState);
                return enabled;
            }

            public string GetUnit(IJetDataItemInfo itemInfo)
            {
                return itemInfo.Unit;
            }

            public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
            {
                return itemInfo.ValueInfo;
            }

            public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
            {
                // Returns null when no accessor is marked default, which is the case for every
                // item that GetAccessors returns an empty list for.
                return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
            }

            public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
            {
                var accessors = new List<IJet32RemoteAccess>();

                // Only the Mechanism and ModuloType items get an accessor, a dummy Int32 accessor
                // bound to the model; all other items get an empty list.
                if (itemInfo.ID.Equals("VIRT.Config.Axis.Mechanism") ||
                    itemInfo.ID.Equals("VIRT.Config.Axis.ModuloType"))
                {
                    accessors.Add(new Jet32RemoteAccessDummy<Int32>(_model, itemInfo, true, true));
                }

                return accessors;
            }

            public string GetTargetInfo(IJetDataItemInfo itemInfo)
            {
                return "";
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return _model.GetDataItemInfo(jetID);
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return _model[jetID];
            }

            #endregion

        }

        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            // Copying into a new list keeps callers from altering ConfigDataItemInfo.Items through
            // the returned collection.
            var data = new List<IJetDataItemInfo>(ConfigDataItemInfo.Items);
            return data;
        }

        internal T GetValue<T>(IJetDataItemInfo parameter)
        {
            return GetValue<T>(parameter, false);
        }
        internal void SetValue<T>(IJetDataItemInfo parameter, T value)
        {
            SetValue<T>(parameter, value, false);
        }

        /// <summary>
        /// A nested class found by FindType must have a constructor taking (ISetupContext,
        /// IJetDataItemInfo), as Activator passes exactly those two arguments.
        /// </summary>
        protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            JetDataItemManager.JetDataItemBase result;

            var type = FindType(itemInfo.ID);
            if (type != null)
                result = (JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
            else
                result = base.CreateJetDataItem(itemInfo);

            return result;
        }

        Type FindType(string id)
        {
            // For ID "VIRT.Config.Axis.DriveType" this builds
            // "Solnolia.Motion.Setup.AxisConfigDataModel+DataItemVIRT_Config_Axis_DriveType"; the
            // name comes from the runtime type, and only the executing assembly is searched.
            var s = string.Format(@"{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            var t = Assembly.GetExecutingAssembly().GetType(s);
            return t;
        }

        /// <summary>
        /// Resolves a unit option's name from its enumeration; if the lookup throws or finds no
        /// option, text like "MCLinearPositionUnits-3" is returned instead.
        /// </summary>
        static string GetUnit(string enumName, int enumValue)
        {
            var unit = enumName + "-" + enumValue;
            try
            {
                var eo = ZenriLixEnums.Get().GetEnumItem(enumName).GetOption(enumValue);
                if (eo != null)
                    unit = eo.Name;
            }
            catch
            {
                // no hard exception here
            }

            return unit;
        }

        /// <summary>
        /// Writes the item only when Object.Equals reports a difference and returns whether it did,
        /// which is what feeds the changed flag in Configure.
        /// </summary>
        static bool UpdateValue<T>(IJetDataItem<T> item, T newValue) where T : IComparable<T>
        {
            bool wasUpdate = false;
            var oldValue = item.Value;
            if (!Object.Equals(oldValue, newValue))
            {
                item.Value = newValue;
                wasUpdate = true;
            }
            return wasUpdate;
        }

        private IAxis _ax = null;
        private ISetupContext _ctx;
        readonly IJetDataItem<Int32> _opState;
        /// <summary>
        /// Starts as the address of a null configuration so the first Configure with real
        /// controllers or an axis counts as a change.
        /// </summary>
        HardwareAddress _hardwareAddress = new HardwareAddress(null, null, null);
    }
}
