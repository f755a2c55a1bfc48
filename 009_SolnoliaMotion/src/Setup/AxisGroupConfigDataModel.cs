/*
 * Holds the configuration data items of one axis group and keeps them in step with the hardware
 * axis group object. The constructor creates one item per entry in the static item table, then
 * watches the operating-state item so that its changes are re-raised as OperatingStateChanged.
 * Configure copies the group's number, name, type, units and speed/acceleration dimensions into
 * the items and raises ConfigurationChanged once if any of them changed. Items whose ID matches a
 * nested DataItem class are built by reflection, so derived items such as the drive type compute
 * their value from other items. A private context answers the item manager's questions about
 * editability and accessors for this offline model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Configurable items of an axis group
    /// </summary>
    public class AxisGroupConfigDataModel : JetDataItemManager, IConfigDataModel
    {
        #region Fields and Constants

        private static readonly IJetResourceManager ResMgr = MotionResources.Strings;
        private readonly ISetupContext _ctx;
        private readonly IJetDataItem<int> _opState;
        private IAxisGroup _axisGroup;

        #endregion

        #region Methods and properties

        /// <summary>
        /// Raised at most once per Configure call, and only when the group reference or at least
        /// one copied value differs from before.
        /// </summary>
        public event EventHandler ConfigurationChanged;
        public event EventHandler OperatingStateChanged;

        /// <summary>
        /// Looks the item up through the manager's indexer, so it returns whatever the indexer
        /// yields for an unknown ID.
        /// </summary>
        public IJetDataItemBase GetItem(string jetID)
        {
            return this[jetID];
        }

        /// <summary>
        /// _ctx must be assigned before the loop, because CreateJetDataItem passes SetupContext
        /// (which returns _ctx) to the reflected item constructors. _opState is looked up only
        /// after every item exists.
        /// </summary>
        public AxisGroupConfigDataModel()
        {
            _axisGroup = null;
            _ctx = new ConfigModelContext(this);
            foreach (IJetDataItemInfo itemInfo in GetDataItemInfos())
            {
                CreateJetDataItem(itemInfo.ID);
            }

            _opState = (IJetDataItem<int>)this["VIRT.OperatingState"];
            _opState.ValueChanged += (sender, args) => NotifyOperatingStateChanged();
        }

        /// <summary>
        /// The handler is copied to a local first, so a concurrent unsubscribe between the null
        /// check and the call cannot cause a null invocation. Exceptions thrown by subscribers are
        /// swallowed, so a failing handler never reaches the item that changed.
        /// </summary>
        internal void NotifyOperatingStateChanged()
        {
            try
            {
                var conf = OperatingStateChanged;
                if (conf != null)
                {
                    conf(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }
        }
        
        private void NotifyConfigurationChanged()
        {
            try
            {
                var conf = ConfigurationChanged;
                if (conf != null)
                {
                    conf(this, new EventArgs());
                }
            }
            catch (Exception)
            {
            }
        }

        public Solnolia.Common.Hardware.AxisType AxisType
        {
            get
            {
                var item = (IJetDataItem<string>)this["VIRT.Config.Axis.AxisType"];
                // Yields null when the item is absent or its string is empty; otherwise the stored
                // name is resolved through AxisType.GetByName.
                Solnolia.Common.Hardware.AxisType type = item == null || string.IsNullOrEmpty(item.Value) ? null : Solnolia.Common.Hardware.AxisType.GetByName(item.Value);
                return type;
            }
        }

        public MotionOperatingStates OperatingState
        {
            get
            {
                var item = (IJetDataItem<int>)this["VIRT.OperatingState"];
                if (item != null)
                {
                    return (MotionOperatingStates)item.Value;
                }
                // Falls back to Disabled when the operating-state item cannot be found.
                return MotionOperatingStates.Disabled;
            }
        }

        /// <summary>
        /// Possibly not equal to version from axis, e.g. when version from MC, used for filtering available parameters
        /// </summary>
        public System.Version ConfiguredOSVersion
        {
            get
            {
                // An empty OS version string leaves this as new Version(), that is 0.0.
                var result = new Version(); 
                var val = (IJetDataItem<string>)this["VIRT.Config.Axis.OSVersion"];
                if (!string.IsNullOrEmpty(val.Value))
                {
                    Version.TryParse(val.Value, out result); 
                }
                return result;
            }
        }

        protected override ISetupContext SetupContext
        {
            get { return _ctx; }
        }

        public void Configure(IController mainController, IAxisGroup axisGroup)
        {
            // Starts as true when a different group (including null) is assigned. The |=
            // assignments below are non-short-circuiting, so every UpdateValue call runs even
            // after a change has already been seen.
            bool valueChanged = _axisGroup != axisGroup;
            _axisGroup = axisGroup;
            if (axisGroup != null)
            {
                var deviceID = (IJetDataItem<int>)GetDataItem("VIRT.Config.Axis.DeviceID");
                valueChanged |= UpdateValue(deviceID, axisGroup.ObjectNumber);

                var name = (IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.AxisName");
                valueChanged |= UpdateValue(name, ((IJetModule)axisGroup).Name);

                var type = (IJetDataItem<string>)GetDataItem("VIRT.Config.Axis.AxisType");
                valueChanged |= UpdateValue(type, axisGroup.AxisGroupType);

                //unit
                var unitPosition = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Position");
                var unitSpeed = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Speed");
                var unitAcceleration = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Acceleration");
                var unitJerk = (IJetDataItem<string>)GetDataItem("VIRT.Config.Unit.Jerk");

                var dimSpeed = (IJetDataItem<string>)GetDataItem("VIRT.Config.Dimension.Speed");
                var dimAcceleration = (IJetDataItem<string>)GetDataItem("VIRT.Config.Dimension.Acceleration");

                bool isLinear = true;
                string linName = isLinear ? "Linear" : "Rotatory";
                // Unit enum names are built by pattern, for example "MCLinearSpeedUnits" for the
                // speed unit.
                valueChanged |= UpdateValue(unitPosition, GetUnit(string.Format("MC{0}PositionUnits", linName), axisGroup.UnitPosition));
                valueChanged |= UpdateValue(unitSpeed, GetUnit(string.Format("MC{0}SpeedUnits", linName), axisGroup.UnitSpeed));
                valueChanged |= UpdateValue(unitAcceleration, GetUnit(string.Format("MC{0}AccelerationUnits", linName), axisGroup.UnitAcceleration));
                valueChanged |= UpdateValue(unitJerk, GetUnit(string.Format("MC{0}JerkUnits", linName), axisGroup.UnitJerk));

                // Runs after the unit items have been written, because case 1 copies the freshly
                // stored speed unit string into the dimension item. For example, value 2 stores
                // "%", and an unknown value such as 7 is traced as a warning and stored as "?".
                switch (axisGroup.UnitSpeedSpecifiedIn)
                {
                    case 1: //Units
                        valueChanged |= UpdateValue(dimSpeed, unitSpeed.Value);
                        break;
                    case 2: //Percent
                        valueChanged |= UpdateValue(dimSpeed, "%");
                        break;
                    default:
                        Trace.TraceWarning("Unexpected speed dimension: " + axisGroup.UnitSpeedSpecifiedIn);
                        valueChanged |= UpdateValue(dimSpeed, "?");
                        break;
                }

                // Same scheme as speed, with an extra case: 3 stores "ms".
                switch (axisGroup.UnitAccelerationSpecifiedIn)
                {
                    case 1: //Units
                        valueChanged |= UpdateValue(dimAcceleration, unitAcceleration.Value);
                        break;
                    case 2: //Percent
                        valueChanged |= UpdateValue(dimAcceleration, "%");
                        break;
                    case 3: //Milliseconds
                        valueChanged |= UpdateValue(dimAcceleration, "ms");
                        break;
                    default:
                        Trace.TraceWarning("Unexpected acceleration dimension: " + axisGroup.UnitAccelerationSpecifiedIn);
                        valueChanged |= UpdateValue(dimAcceleration, "?");
                        break;
                }
            }

            if (valueChanged)
            {
                NotifyConfigurationChanged();
            }

            // Runs on every call, including when axisGroup is null or nothing changed.
            UpdateDebugInfo(mainController, axisGroup);
        }

        /// <summary>
        /// Writes the group's MC base register number into a debug item. MC-global groups are
        /// skipped entirely. With a null group the placeholder text is written. Any exception,
        /// including one from the write itself, is swallowed and leaves the debug item as it was.
        /// </summary>
        private void UpdateDebugInfo(IController mainController, IAxisGroup axisGroup)
        {
            if (HardwareConfigurationUtilities.IsMCGlobal(axisGroup))
            {
                return;
            }

            string mcRegisterText = "<not available>";
            try
            {
                if (axisGroup != null)
                {
                    mcRegisterText = ((IBusNode)mainController).ControllerType.Motion.MC.GetRegister(axisGroup.ObjectNumber, 0, 0).ToString(CultureInfo.InvariantCulture);
                }
                UpdateValue((IJetDataItem<string>)this.GetDataItem("VIRT.Debug.BaseRegisterMC"), mcRegisterText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes only when the value actually differs, judged by object.Equals rather than
        /// IComparable, and reports whether it wrote. This keeps Configure from raising change
        /// notifications for values that stayed the same.
        /// </summary>
        private static bool UpdateValue<T>(IJetDataItem<T> item, T newValue) where T : IComparable<T>
        {
            bool valueChanged = false;
            T value = item.Value;
            if (!Equals(value, newValue))
            {
                item.Value = newValue;
                valueChanged = true;
            }
            return valueChanged;
        }

        /// <summary>
        /// Resolves a numeric unit code to its enum option name. When the enum or option is
        /// missing, or the lookup throws, the result stays as a fallback such as
        /// "MCLinearSpeedUnits-4" for code 4.
        /// </summary>
        private static string GetUnit(string enumName, int enumValue)
        {
            string unit = enumName + "-" + enumValue;
            try
            {
                IJetEnumOption option = ZenriLixEnums.Get().GetEnumItem(enumName).GetOption(enumValue);
                if (option != null)
                {
                    unit = option.Name;
                }
            }
            catch
            {
                // ignore
            }

            return unit;
        }

        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            // Returns a fresh list, so callers cannot alter ConfigDataItemInfo.Items through it.
            var mList = new List<IJetDataItemInfo>(ConfigDataItemInfo.Items);
            return mList;
        }

        #endregion

        internal T GetValue<T>(IJetDataItemInfo parameter)
        {
            return GetValue<T>(parameter, false);
        }

        internal void SetValue<T>(IJetDataItemInfo parameter, T value)
        {
            SetValue(parameter, value, false);
        }

        /// <summary>
        /// Uses a nested DataItem class when one matches the ID, so that item can compute its own
        /// value; any other ID gets the base item. The matched class must have a constructor taking
        /// (ISetupContext, IJetDataItemInfo).
        /// </summary>
        protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            //special JetDataItems
            Type dataItemType = FindType(itemInfo.ID);
            JetDataItemBase item;
            if (dataItemType != null)
            {
                item = (JetDataItemBase)Activator.CreateInstance(dataItemType, SetupContext, itemInfo);
            }
            else
            {
                item = base.CreateJetDataItem(itemInfo);
            }
            return item;
        }

        private Type FindType(string id)
        {
            // Maps an ID to a nested type name. For example, "VIRT.Config.Axis.DriveType" becomes
            // "<runtime type full name>+DataItemVIRT_Config_Axis_DriveType". Because GetType()
            // gives the runtime type, a subclass would look up its own nested classes in this
            // assembly.
            var name = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            Type type = Assembly.GetExecutingAssembly().GetType(name);
            return type;
        }

        /// <summary>
        /// Derives the drive type name from the stored axis type name and yields an empty string
        /// when no axis type is set.
        /// </summary>
        protected sealed class DataItemVIRT_Config_Axis_DriveType : JetDataItem<string>
        {
            #region Construction

            public DataItemVIRT_Config_Axis_DriveType(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                UpdateState();
            }

            #endregion

            protected override void UpdateState()
            {
                string axisType = base.GetItem<string>("VIRT.Config.Axis.AxisType").Value;
                Value = string.IsNullOrEmpty(axisType) ? string.Empty : Common.Hardware.AxisType.GetByName(axisType).DriveType.Name;
            }
        }

        #region Nested Classes/Structs

        /// <summary>
        /// Setup context used by this offline model. It always reports the Idle connection state,
        /// treats every item as supported, and bases editability on the model's current operating
        /// state.
        /// </summary>
        private class ConfigModelContext : ISetupContext
        {
            private readonly AxisGroupConfigDataModel _model;

            public ConfigModelContext(AxisGroupConfigDataModel model)
            {
                _model = model;
            }

            #region ISetupContext Members

            public event EventHandler ConnectionStateChanged;

            public event EventHandler ConfigurationChanged;

            public event EventHandler OperatingStateChanged;

            public JetConnectionState ConnectionState
            {
                get { return JetConnectionState.Idle; }
            }

            public bool IsSupported(IJetDataItemInfo itemInfo)
            {
                return true;
            }

            public bool IsWriteable(IJetDataItemInfo itemInfo)
            {
                bool isWriteable = ConfigDataItemInfo.IsEditable(itemInfo, ConnectionState, _model.OperatingState);
                return isWriteable;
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
                return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);    //Note: results in exception if more than one!
            }

            /// <summary>
            /// Only the Mechanism and ModuloType items get an accessor, a dummy one flagged as
            /// default. Every other ID gets an empty list, so GetDefaultAccessor returns null for
            /// it.
            /// </summary>
            public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
            {
                var list = new List<IJet32RemoteAccess>();
                if (itemInfo.ID.Equals("VIRT.Config.Axis.Mechanism") ||
                    itemInfo.ID.Equals("VIRT.Config.Axis.ModuloType"))
                {
                    list.Add(new Jet32RemoteAccessDummy<int>(this._model, itemInfo, true, true));
                }
                return list;
            }

            public string GetTargetInfo(IJetDataItemInfo itemInfo)
            {
                return "";
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return this._model.GetDataItemInfo(jetID);
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return this._model[jetID];
            }

            #endregion
        }

        #endregion
    }
}
