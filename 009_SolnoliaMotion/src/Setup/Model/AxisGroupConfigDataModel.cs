/*
 * Holds the axis-group setup data as one data item per entry in ConfigDataItemInfo.Items, all
 * created in the constructor, and copies name, type, units and debug values into some of them from
 * an IAxisGroup when Configure is called. Items are created by reflection: a nested class named
 * after the item ID (dots replaced by underscores) is used when present, otherwise the base class
 * builds a generic item. Each item receives the private ConfigModelContext, which reports
 * Disconnected, so editability depends on the local VIRT.OperatingState item. Configure raises
 * ConfigurationChanged only when the group reference or a written value differs, and a change of
 * the operating-state item raises OperatingStateChanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Data;

namespace Solnolia.Motion.Setup.Model
{
    public class AxisGroupConfigDataModel : JetDataItemManager, IConfigDataModel
    {
        /// <summary>
        /// Setup context handed to every item created here; it answers item queries from local data
        /// instead of a live controller connection.
        /// </summary>
        private class ConfigModelContext : ISetupContext
        {
            private readonly AxisGroupConfigDataModel _model;

            public ConfigModelContext(AxisGroupConfigDataModel model) { _model = model; }

            public event EventHandler ConnectionStateChanged;

            public event EventHandler ConfigurationChanged;

            public event EventHandler OperatingStateChanged;

            public JetConnectionState ConnectionState { get { return JetConnectionState.Disconnected; } }

            /// <summary>
            /// Every item is treated as supported, whatever its ID.
            /// </summary>
            public bool IsSupported(IJetDataItemInfo itemInfo) { return true; }

            public bool IsWriteable(IJetDataItemInfo itemInfo)
            {
                // ConnectionState is fixed at Disconnected, so the result varies only with the
                // model's OperatingState.
                return ConfigDataItemInfo.IsEditable(itemInfo, ConnectionState, _model.OperatingState);
            }

            public string GetUnit(IJetDataItemInfo itemInfo) { return itemInfo.Unit; }

            public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo) { return itemInfo.ValueInfo; }

            public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
            {
                // GetAccessors yields at most one entry, so SingleOrDefault cannot throw here and
                // returns null for all IDs other than the two handled below.
                return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
            }

            public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
            {
                var result = new List<IJet32RemoteAccess>();

                // Only these two IDs get an accessor, an int dummy backed by this model; any other
                // item gets an empty list.
                if (itemInfo.ID.Equals("VIRT.Config.Axis.Mechanism") || itemInfo.ID.Equals("VIRT.Config.Axis.ModuloType"))
                {
                    result.Add(new Jet32RemoteAccessDummy<int>(_model, itemInfo, true, true));
                }

                return result;
            }

            public string GetTargetInfo(IJetDataItemInfo itemInfo) { return ""; }

            public IJetDataItemInfo GetDataItemInfo(string jetID) { return _model.GetDataItemInfo(jetID); }

            public IJetDataItemBase GetDataItem(string jetID) { return _model[jetID]; }
        }

        /// <summary>
        /// Created once in the constructor and shared by all items, so items and model see the same
        /// operating state.
        /// </summary>
        private readonly ISetupContext _ctx;
        private readonly IJetDataItem<int> _opState;
        /// <summary>
        /// Last group passed to Configure, compared by reference to detect a switch of group.
        /// </summary>
        private IAxisGroup _axisGroup;

        /// <summary>
        ///     Creates a new AxisGroupConfigDataModel based on the current data items.
        /// </summary>
        public AxisGroupConfigDataModel()
        {
            this._axisGroup = null;

            // Must be set before the items are created, because CreateJetDataItem passes
            // SetupContext into each item constructor.
            this._ctx = new ConfigModelContext(this);

            foreach (var item in GetDataItemInfos())
            {
                CreateJetDataItem(item.ID);
            }

            // Direct cast assumes the operating-state item was created above as an int item;
            // another type throws InvalidCastException.
            this._opState = (IJetDataItem<int>)this["VIRT.OperatingState"];

            // Forwarding the item's ValueChanged makes any write to VIRT.OperatingState raise the
            // model's OperatingStateChanged.
            this._opState.ValueChanged += (sender, args) =>
            {
                NotifyOperatingStateChanged();
            };
        }

        public event EventHandler ConfigurationChanged;
        public event EventHandler OperatingStateChanged;

        public IJetDataItemBase GetItem(string jetID)
        {
            return this[jetID];
        }

        internal void NotifyOperatingStateChanged()
        {
            // Copying the delegate to a local keeps a subscriber that unsubscribes between the
            // null check and the call from causing a NullReferenceException.
            var handler = OperatingStateChanged;

            // An exception from one subscriber is swallowed, and the subscribers after it in the
            // invocation list are then not called.
            try
            {
                if (handler != null)
                {
                    handler(this, new EventArgs());
                }
            }
            catch (Exception)
            {
                /* die Events einiger Controls löst eine Jet32Exception aus.*/
            }
        }
        private void NotifyConfigurationChanged()
        {
            var handler = ConfigurationChanged;

            try
            {
                if (handler != null)
                {
                    handler(this, new EventArgs());
                }
            }
            catch (Exception)
            {
                /* die Events einiger Controls löst eine Jet32Exception aus.*/
            }
        }


        public AxisType AxisType
        {
            get
            {
                // The as-cast gives null for an item of another type; null is returned for that
                // case and for an unset or empty name.
                var axisType = this["VIRT.Config.Axis.AxisType"] as IJetDataItem<string>;

                if (axisType != null && !string.IsNullOrEmpty(axisType.Value))
                {
                    return AxisType.GetByName(axisType.Value);
                }

                return null;
            }
        }

        public MotionOperatingStates OperatingState
        {
            get
            {
                var result = this["VIRT.OperatingState"] as IJetDataItem<int>;

                if (result != null)
                {
                    // The stored int is cast to the enum without a range check; Disabled is used
                    // only when the item is missing or not an int item.
                    return (MotionOperatingStates)result.Value;
                }

                return MotionOperatingStates.Disabled;
            }
        }

        public Version ConfiguredOSVersion
        {
            get
            {
                // An empty value yields version 0.0, but an unparseable one yields null, because
                // Version.TryParse assigns null to its out argument on failure.
                var result = new Version();

                var os = (IJetDataItem<string>)this["VIRT.Config.Axis.OSVersion"];

                if (!string.IsNullOrEmpty(os.Value))
                {
                    Version.TryParse(os.Value, out result);
                }

                return result;
            }
        }

        protected override ISetupContext SetupContext
        {
            get { return this._ctx; }
        }

        private static readonly IJetResourceManager ResMgr = MotionResources.Strings;

        /// <summary>
        ///     AxisConfigDataItem for VIRT.Config.Axis.DriveType
        /// </summary>
        protected sealed class DataItemVIRT_Config_Axis_DriveType : JetDataItem<string>
        {
            /// <summary>
            ///     Create and initialize the given node for the VIRT.Config.Axis.DriveType.
            /// </summary>
            public DataItemVIRT_Config_Axis_DriveType(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // Called in the constructor so the item has a drive type value as soon as it
                // exists.
                this.UpdateState();
            }

            protected override void UpdateState()
            {
                var axisType = this.GetItem<string>("VIRT.Config.Axis.AxisType").Value;
                // Derives the value from the axis type item: an empty axis type gives an empty
                // string, otherwise the name of that axis type's DriveType.
                Value = string.IsNullOrEmpty(axisType) ? string.Empty : AxisType.GetByName(axisType).DriveType.Name;
            }
        }

        /// <summary>
        /// Konfiguriert das Datenmdell für die Anzeige.
        /// </summary>
        /// <remarks>
        /// In now loading Mode this method could raise events for controls which have no handle yet.
        /// Therefor this method is called in AxisConfigEditControl.LoadXmlConfigurationFile
        /// after XmlControlLoader was called with enableNowLoadingMode = false.
        /// </remarks>
        public void Configure(IController mainController, IAxisGroup axisGroup)
        {
            // Reference comparison, so passing the same group again with unchanged values raises
            // no event.
            bool hasChanges = axisGroup != _axisGroup;
            _axisGroup = axisGroup;

            if (axisGroup != null)
            {
                var child = (IJetDataItem<int>)this.GetDataItem("VIRT.Config.Axis.DeviceID");
                // The non-short-circuit |= evaluates the right side every time, so each
                // UpdateValue call runs even after a change is already recorded.
                hasChanges |= UpdateValue(child, axisGroup.ObjectNumber);

                var axisName = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Axis.AxisName");
                hasChanges |= UpdateValue(axisName, axisGroup.Name);

                var axisType = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Axis.AxisType");
                hasChanges |= UpdateValue(axisType, axisGroup.AxisGroupType);

                var dimensionPosition = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Unit.Position");
                var dimensionSpeed = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Unit.Speed");
                var dimensionAcceleration = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Unit.Acceleration");
                var dimensionJerk = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Unit.Jerk");

                var dimensionSpeedText = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Dimension.Speed");
                var dimensionAccelerationText = (IJetDataItem<string>)this.GetDataItem("VIRT.Config.Dimension.Acceleration");

                // type is fixed at 1, so baseType is always "Linear" and the enum names below read
                // e.g. "MCLinearPositionUnits".
                int type = 1;
                var baseType = (type == 1) ? "Linear" : "Rotatory";

                // GetUnit("MCLinearPositionUnits", 3) returns the enum option's name, or
                // "MCLinearPositionUnits-3" when the lookup fails.
                hasChanges |= UpdateValue(dimensionPosition, GetUnit(string.Format("MC{0}PositionUnits", baseType), axisGroup.UnitPosition));
                hasChanges |= UpdateValue(dimensionSpeed, GetUnit(string.Format("MC{0}SpeedUnits", baseType), axisGroup.UnitSpeed));
                hasChanges |= UpdateValue(dimensionAcceleration, GetUnit(string.Format("MC{0}AccelerationUnits", baseType), axisGroup.UnitAcceleration));
                hasChanges |= UpdateValue(dimensionJerk, GetUnit(string.Format("MC{0}JerkUnits", baseType), axisGroup.UnitJerk));

                // Case 1 copies the speed unit text written just above, so that update must stay
                // before this switch; case 2 shows a percentage; other codes log a warning and
                // show "?".
                switch (axisGroup.UnitSpeedSpecifiedIn)
                {
                    case 1:
                        hasChanges |= UpdateValue(dimensionSpeedText, dimensionSpeed.Value);
                        break;
                    case 2:
                        hasChanges |= UpdateValue(dimensionSpeedText, "%");
                        break;
                    default:
                        Trace.TraceWarning("Unexpected speed dimension: " + axisGroup.UnitSpeedSpecifiedIn);
                        hasChanges |= UpdateValue(dimensionSpeedText, "?");
                        break;
                }

                // Same scheme as speed, with code 3 shown as milliseconds.
                switch (axisGroup.UnitAccelerationSpecifiedIn)
                {
                    case 1:
                        hasChanges |= UpdateValue(dimensionAccelerationText, dimensionAcceleration.Value);
                        break;
                    case 2:
                        hasChanges |= UpdateValue(dimensionAccelerationText, "%");
                        break;
                    case 3:
                        hasChanges |= UpdateValue(dimensionAccelerationText, "ms");
                        break;
                    default:
                        Trace.TraceWarning("Unexpected acceleration dimension: " + axisGroup.UnitAccelerationSpecifiedIn);
                        hasChanges |= UpdateValue(dimensionAccelerationText, "?");
                        break;
                }
            }

            // Subscribers are notified once per Configure call, and only if the group reference or
            // at least one item value changed.
            if (hasChanges)
            {
                NotifyConfigurationChanged();
            }

            // Runs whether or not anything changed, so the debug register is refreshed on each
            // call.
            UpdateDebugInfo(mainController, axisGroup);
        }

        private void UpdateDebugInfo(IController mainController, IAxisGroup axisGroup)
        {
            // Global MC groups get no register entry at all.
            if (axisGroup.IsMCGlobal() == false)
            {
                string register = "<not available>";

                // On any exception the item write below is skipped, so the debug item keeps its
                // previous value rather than showing the fallback text.
                try
                {
                    if (axisGroup != null)
                    {
                        // The group's object number is passed with two zero arguments, and the
                        // result is formatted culture-independently.
                        register = mainController.ControllerType.Motion.MC.GetRegister((int)axisGroup.ObjectNumber,
                            0, 0).ToString(CultureInfo.InvariantCulture);

                    }
                    UpdateValue((IJetDataItem<string>)this.GetDataItem("VIRT.Debug.BaseRegisterMC"), register);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Writes only when the value differs, so setting an equal value raises no item change; the
        /// return tells Configure whether a write happened.
        /// </summary>
        private static bool UpdateValue<T>(IJetDataItem<T> item, T newValue) where T : IComparable<T>
        {
            bool hasChanges = false;

            // object.Equals treats two nulls as equal and handles a null on either side without
            // throwing.
            if (!Equals(item.Value, newValue))
            {
                item.Value = newValue;
                hasChanges = true;
            }

            return hasChanges;
        }

        private static string GetUnit(string enumName, int enumValue)
        {
            // Fallback text made from the enum name and raw value, e.g. "MCLinearSpeedUnits-5".
            string unitText = enumName + "-" + enumValue;

            try
            {
                // A failed lookup throws into the empty catch and a missing option returns null;
                // both keep the fallback text.
                var enumItem = ZenriLixEnums.Get().GetEnumItem(enumName);

                var option = enumItem.GetOption(enumValue);
                if (option != null)
                {
                    unitText = option.Name;

                }
            }
            catch
            {

            }

            return unitText;
        }

        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            // Returns a new list so callers cannot change the shared ConfigDataItemInfo.Items.
            return new List<IJetDataItemInfo>(ConfigDataItemInfo.Items);
        }

        internal T GetValue<T>(IJetDataItemInfo parameter)
        {
            // Forwards to the base accessor with the flag fixed to false; SetValue below does the
            // same.
            return base.GetValue<T>(parameter, false);
        }

        internal void SetValue<T>(IJetDataItemInfo parameter, T value)
        {
            base.SetValue(parameter, value, false);
        }

        /// <summary>
        /// Creates a new data item.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If a data item with a corresponding name (ID.Replace('.', '_')) is found the type is used and 
        /// an instance is created. Otherwise the base class method (individual type) is called.
        /// </para>
        /// <para>
        /// Der Konstruktor hat den Namen der JetID.
        /// z. B. DataItemVIRT_Config_Axis_DriveType
        /// </para>
        /// </remarks>
        protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            JetDataItemBase result;
            // For "VIRT.Config.Axis.DriveType" this looks for the nested type
            // DataItemVIRT_Config_Axis_DriveType.
            var type = FindType(itemInfo.ID);

            if (type != null)
            {
                // The found type needs a public constructor taking (ISetupContext,
                // IJetDataItemInfo), otherwise Activator throws.
                result = (JetDataItemBase)Activator.CreateInstance(type, this.SetupContext, itemInfo);
            }
            else
            {
                result = base.CreateJetDataItem(itemInfo);
            }

            return result;
        }

        private Type FindType(string id)
        {
            // Uses the runtime type's full name with '+', the reflection syntax for nested types,
            // so a derived model searches its own nested classes.
            string typeName = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            // Searches only the assembly that contains this code.
            return Assembly.GetExecutingAssembly().GetType(typeName);
        }
    }
}
