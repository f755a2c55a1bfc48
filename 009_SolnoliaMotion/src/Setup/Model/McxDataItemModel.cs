/*
 * Creates the setup data items for motion-control parameters and keeps their derived values,
 * ranges, availability and edit rights in step with other items. McxDataItemModel passes ID
 * lookups to a private factory derived from JetDataItemManager. The factory's CreateJetDataItem
 * first looks for a nested class named after the item ID, then falls back to generic int, enum-int
 * or double parameter items, and finally to the base manager. Most nested classes recompute their
 * state in UpdateState by reading other items through GetItem, and many call UpdateState from
 * their constructor so a new item starts consistent. The static IsInvokeFunctionAllowed decides
 * per parameter whether InvokeFunction may forward a call to the remote connection.
 */
namespace Solnolia.Motion.Setup.Model
{
    using Solnolia.Motion.Setup.Model.DataItems;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;

    using DataTypes = Solnolia.Common.DataTypes;
    using McxProxy = Solnolia.Motion.McxProxy;
    using MCDataItemInfo = Solnolia.Motion.Data.MCDataItemInfo;
    using MCParamUID = Solnolia.Motion.Data.MCDataItemInfo.MCParamUID;
    using Utilities = Solnolia.Common.Setup.JetDataItemUtilities;

    /// <summary>
    /// Public entry point over the private factory. Each instance owns one factory bound to the
    /// setup context given to the constructor, and both lookups go straight to it.
    /// </summary>
    internal class McxDataItemModel
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every call on this model goes through
        /// the same manager and the same setup context.
        /// </summary>
        private readonly McxDataItemFactory _factory;

        public McxDataItemModel(ISetupContext setupContext)
        {
            _factory = new McxDataItemFactory(setupContext);
        }

        public DataTypes.IJetDataItemInfo GetDataItemInfo(string id)
        {
            return _factory.GetDataItemInfo(id);
        }

        public IJetDataItemBase GetItem(string id)
        {
            return _factory.CreateItem(id);
        }

        /// <summary>
        /// Item manager for motion-control items. It supplies the catalog of descriptors and the
        /// rule for choosing the concrete item class, while the rest of the lookup logic lives in
        /// JetDataItemManager.
        /// </summary>
        private class McxDataItemFactory : JetDataItemManager
        {
            private readonly ISetupContext _setupContext;

            public McxDataItemFactory(ISetupContext setupContext)
            {
                _setupContext = setupContext;
            }

            /// <summary>
            /// Returns the context given to the constructor. Every item built in CreateJetDataItem
            /// receives this same context as its first constructor argument.
            /// </summary>
            protected override ISetupContext SetupContext
            {
                get { return _setupContext; }
            }

            /// <summary>
            /// Offers every descriptor in MCDataItemInfo.Items to the base manager as this
            /// factory's catalog.
            /// </summary>
            public override IEnumerable<DataTypes.IJetDataItemInfo> GetDataItemInfos()
            {
                return MCDataItemInfo.Items;
            }

            /// <summary>
            /// Chooses the concrete class in a fixed order. A nested class matched by ID wins.
            /// Otherwise MC parameter descriptors get McxIntEnumDataItem, McxIntDataItem or
            /// McxDoubleDataItem according to their value type. Anything still unresolved goes to
            /// the base implementation. For example, an ID of "MC010503" is built as
            /// DataItemMC010503 rather than as a generic double item, so its unit-dependent speed
            /// range applies.
            /// </summary>
            protected override JetDataItemBase CreateJetDataItem(DataTypes.IJetDataItemInfo itemInfo)
            {
                JetDataItemBase item = null;
                
                var specialType = FindType(itemInfo.ID);

                if (specialType != null)
                {
                    // Activator.CreateInstance with arguments binds a public constructor, so any
                    // class found by FindType needs a public constructor taking (ISetupContext,
                    // IJetDataItemInfo) in that order. It must also derive from JetDataItemBase,
                    // or the cast throws InvalidCastException.
                    item = (JetDataItemBase)Activator.CreateInstance(specialType, SetupContext, itemInfo);
                }
                else if (itemInfo is MCDataItemInfo.IMCParameterInfo)
                {
                    if (Utilities.IsIntType(itemInfo))
                    {
                        // Enum-valued int parameters get the enum variant. It keeps the option
                        // list of JetIntEnumDataItem and offers the same InvokeFunction behaviour
                        // as McxIntDataItem.
                        if(IsEnumDataItem(itemInfo))
                        {
                            item = new McxIntEnumDataItem(SetupContext, itemInfo);
                        }
                        else
                        {
                            item = new McxIntDataItem(SetupContext, itemInfo);
                        }

                    }
                    else if (Utilities.IsDoubleType(itemInfo))
                    {
                        item = new McxDoubleDataItem(SetupContext, itemInfo);
                    }
                }

                // Reached in three cases: no nested class matched and the descriptor is not an MC
                // parameter, or it is a parameter whose type is neither int nor double.
                if (item == null)
                {
                    item = base.CreateJetDataItem(itemInfo);
                }

                return item;
            }

            /// <summary>
            /// Finds a nested item class by naming convention. For each type from the runtime type
            /// up the base chain, it asks the executing assembly for FullName + "+DataItem" + the
            /// ID with dots turned into underscores, and stops at the first hit. For example, ID
            /// "VIRT.MC.Version" gives
            /// "Solnolia.Motion.Setup.Model.McxDataItemModel+McxDataItemFactory+DataItemVIRT_MC_Version",
            /// which is the CLR name of the nested class DataItemVIRT_MC_Version. Returns null when
            /// no type in the chain matches.
            /// </summary>
            private Type FindType(string id)
            {
                Type type = null;

                // The loop ends when a type is found or BaseType runs out after System.Object. A
                // subclass of this factory therefore still reaches the nested classes declared
                // here through its base type.
                for (Type t = GetType(); type == null && t != null; t = t.BaseType)
                {
                    // Replace is called on the ID itself, so a null ID throws
                    // NullReferenceException here before any lookup.
                    var name = t.FullName + "+DataItem" + id.Replace('.', '_');
                    // Only the executing assembly is searched, so item classes declared in other
                    // assemblies are never found by this rule.
                    type = Assembly.GetExecutingAssembly().GetType(name);
                }

                return type;
            }

            /// <summary>
            /// Common base for the generic int and double MC parameter items and for most nested
            /// numeric items. It decides once, from the parsed item ID, whether InvokeFunction may
            /// act.
            /// </summary>
            protected class McxNumericDataItem<T> : JetNumericDataItem<T>, IMcxNumericDataItem<T>
                where T : IComparable<T>
            {
                /// <summary>
                /// Fixed at construction by IsInvokeFunctionAllowed, which returns false for a null
                /// UID, so a later change of connection or edit state does not change it.
                /// </summary>
                private readonly bool _invokeAllowed;

                protected McxNumericDataItem(ISetupContext context, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(context, dataItemInfo)
                {
                    MCParamUID uid = MCParamUID.Parse(dataItemInfo.ID);
                    _invokeAllowed = IsInvokeFunctionAllowed(uid);
                }

                /// <summary>
                /// Forwards a function call to the remote side only when all three conditions hold:
                /// the ID permits it, the connection state is Online, and the item is editable.
                /// Otherwise it returns without effect. If RemoteAccess does not implement
                /// ViewModel.IRemoteAccessMcx, the cast yields null and the null-conditional call
                /// skips the invoke without error.
                /// </summary>
                public void InvokeFunction()
                {
                    if (!_invokeAllowed)
                        return; // Nothing to do

                    if (ConnectionState == Common.Jet32.JetConnectionState.Online && CanEdit)
                    {
                        ViewModel.IRemoteAccessMcx access = RemoteAccess as ViewModel.IRemoteAccessMcx;

                        // The trace line is written only when the developer-mode option is set and
                        // remote access was found. It records the access ID and the current Value.
                        Trace.WriteLineIf(Common.SpecialOptions.Motion.Eval.MotionSetupDeveloperMode && access != null,
                            string.Format("--> Invoke function for {0} - Value = {1}", access?.ID, Value));

                        access?.InvokeFunction();
                    }
                }
            }

            /// <summary>
            /// Plain int MC parameter item. All its behaviour, including the invoke check, comes
            /// from McxNumericDataItem&lt;int&gt;.
            /// </summary>
            protected class McxIntDataItem : McxNumericDataItem<int>
            {
                public McxIntDataItem(ISetupContext context, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(context, dataItemInfo)
                {
                }
            }

            /// <summary>
            /// Plain double MC parameter item. Many nested items below derive from it to add range
            /// or edit rules while keeping InvokeFunction.
            /// </summary>
            protected class McxDoubleDataItem : McxNumericDataItem<double>
            {
                public McxDoubleDataItem(ISetupContext context, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(context, dataItemInfo)
                {
                }
            }

            /// <summary>
            /// Enum counterpart of McxNumericDataItem&lt;int&gt;. It derives from
            /// JetIntEnumDataItem to keep option handling, so the invoke check and the
            /// InvokeFunction body are repeated here instead of inherited. A change to one copy
            /// needs the same change in the other.
            /// </summary>
            protected class McxIntEnumDataItem : JetIntEnumDataItem, IMcxNumericDataItem<int>
            {
                private readonly bool _invokeAllowed;

                public McxIntEnumDataItem(ISetupContext context, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(context, dataItemInfo)
                {
                    MCParamUID uid = MCParamUID.Parse(dataItemInfo.ID);
                    _invokeAllowed = IsInvokeFunctionAllowed(uid);
                }

                public void InvokeFunction()
                {
                    if (!_invokeAllowed)
                        return; // Nothing to do

                    if (ConnectionState == Common.Jet32.JetConnectionState.Online && CanEdit)
                    {
                        ViewModel.IRemoteAccessMcx access = RemoteAccess as ViewModel.IRemoteAccessMcx;

                        Trace.WriteLineIf(Common.SpecialOptions.Motion.Eval.MotionSetupDeveloperMode && access != null,
                            string.Format("--> Invoke function for {0} - Value = {1}", access?.ID, Value));

                        access?.InvokeFunction();
                    }
                }
            }

            /// <summary>
            /// Virtual flag that is true only while connected and while item MC009101 holds a value
            /// above zero.
            /// </summary>
            protected sealed class DataItemVIRT_MC_HasFaultyObjects : JetDataItem<bool>
            {
                public DataItemVIRT_MC_HasFaultyObjects(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    // Runs once at construction so the stored flag reflects MC009101 as soon as
                    // the item exists.
                    UpdateState();
                }

                protected internal override bool IsConnectable
                {
                    get { return true; }
                }

                /// <summary>
                /// The Value getter depends on IsConnected. A connection change must therefore
                /// raise a value notification even though the stored base value itself did not
                /// change.
                /// </summary>
                protected override void OnConnectionStateChanged(object sender, EventArgs args)
                {
                    base.OnConnectionStateChanged(sender, args);
                    NotifyValueChanged();
                }

                /// <summary>
                /// Any count above zero counts as faulty: 0 gives false, while 1 or 12 gives true.
                /// The result goes into the base value and is combined with IsConnected in the
                /// getter.
                /// </summary>
                protected override void UpdateState()
                {
                    var item = GetItem<int>("MC009101");

                    base.Value = item.Value > 0;
                }

                public override bool Value
                {
                    get { return IsConnected && base.Value; }
                    set
                    {
                        Equals(Value, value);
                    }
                }
            }

            /// <summary>
            /// Virtual item whose integer Value is the number of messages last passed to
            /// UpdateMessageList. Messages returns those messages themselves.
            /// </summary>
            protected sealed class DataItemVIRT_MC_Logger : JetDataItem<int>, Data.IMessageProvider
            {
                private readonly List<Data.MotionMessage> _msgList;

                public DataItemVIRT_MC_Logger(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    _msgList = new List<Data.MotionMessage>();
                }

                /// <summary>
                /// Replaces the list rather than appending to it. Passing three messages after five
                /// leaves three and sets Value to 3, and an empty sequence sets Value to 0. A null
                /// argument makes AddRange throw after the Clear, leaving the list empty and Value
                /// unchanged.
                /// </summary>
                public void UpdateMessageList(IEnumerable<Data.MotionMessage> msgList)
                {
                    _msgList.Clear();
                    _msgList.AddRange(msgList);

                    Value = _msgList.Count;
                }

                /// <summary>
                /// Each read returns a new list, so callers can change the result without affecting
                /// the stored messages, at the cost of one copy per read.
                /// </summary>
                public List<Data.MotionMessage> Messages
                {
                    get { return new List<Data.MotionMessage>(_msgList); }
                }
            }

            /// <summary>
            /// Virtual item showing the controller version as text. It is built from two integer
            /// items while online and shown only while connected.
            /// </summary>
            protected sealed class DataItemVIRT_MC_Version : JetDataItem<string>
            {
                /// <summary>
                /// Text cached from the last online refresh. It starts empty and survives offline
                /// periods, because UpdateState only rewrites it while Online.
                /// </summary>
                private string _osVersion = string.Empty;

                public DataItemVIRT_MC_Version(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected internal override bool IsConnectable
                {
                    get { return true; }
                }

                /// <summary>
                /// Same reason as in the faulty-objects item: the getter switches between the
                /// cached text and an empty string depending on IsConnected.
                /// </summary>
                protected override void OnConnectionStateChanged(object sender, EventArgs args)
                {
                    base.OnConnectionStateChanged(sender, args);
                    NotifyValueChanged();
                }

                protected override void UpdateState()
                {
                    if (ConnectionState == Common.Jet32.JetConnectionState.Online)
                    {
                        string oldValue = _osVersion;
                        Version version = null;

                        try
                        {
                            var itemHigh = GetItem<int>("MC.VersionHigh");
                            var itemLow = GetItem<int>("MC.VersionLow");
                            int versionHigh = itemHigh.Value;
                            int versionLow = itemLow.Value;

                            var info = new MCVersionInfo(versionHigh, versionLow);

                            version = info.Version;
                        }
                        catch
                        {
                            Trace.TraceWarning("Failed to get MC version.");
                        }

                        _osVersion = version == null ? string.Empty : version.ToString(4);

                        // A notification is raised only when the text really changed, so repeated
                        // refreshes that read the same version raise none.
                        if (!Equals(oldValue, _osVersion))
                        {
                            NotifyValueChanged();
                        }
                    }
                }

                public override string Value
                {
                    // While disconnected, callers see an empty string even though the last version
                    // is still cached in _osVersion.
                    get { return IsConnected ? _osVersion : string.Empty; }
                    set
                    {
                        Equals(Value, value);
                    }
                }
            }

            /// <summary>
            /// Virtual flag that is true while connected and item MC019003 is 0. Name and
            /// TargetInfo carry a display text taken from localized resources.
            /// </summary>
            protected class DataItemVIRT_MCAxis_ActiveGroupInfo : JetDataItem<bool>
            {
                /// <summary>
                /// Resolved once in the constructor. The cast requires MC019003 to be built as a
                /// JetIntEnumDataItem and throws InvalidCastException otherwise.
                /// </summary>
                private readonly JetIntEnumDataItem _axOpState;
                private IMotionControlContext _mcContext;
                private string _name;

                /// <summary>
                /// Resource format template with one placeholder. UpdateState fills it with a
                /// technology or geometry group name.
                /// </summary>
                private readonly string INFO_TPL = MotionResources.Strings.GetString(82216);
                /// <summary>
                /// Guards _mcContext, which SetMotionControlContext can replace while the name
                /// lookups are reading it.
                /// </summary>
                private readonly object _syncObj = new object();

                public DataItemVIRT_MCAxis_ActiveGroupInfo(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    _axOpState = (JetIntEnumDataItem)GetItem<int>("MC019003");

                    UpdateState();
                }

                /// <summary>
                /// Injects the context used to turn object numbers into group names. Until it is
                /// set, both lookups fall back to the number as text.
                /// </summary>
                internal void SetMotionControlContext(IMotionControlContext mcContext)
                {
                    lock (_syncObj)
                    {
                        _mcContext = mcContext;
                    }
                }

                /// <summary>
                /// Returns the geometry group's Name. If no context is set, or the context has no
                /// group for the number, it returns the number as text: 7 without a context gives
                /// "7".
                /// </summary>
                private string GetGeoName(int mcObjNo)
                {
                    lock (_syncObj)
                    {
                        var axGroup = _mcContext?.GetGeo(mcObjNo);

                        return (axGroup == null) ? Convert.ToString(mcObjNo) : axGroup.Name;
                    }
                }

                /// <summary>
                /// Same fallback rule as GetGeoName, but for technology objects obtained through
                /// GetTechno.
                /// </summary>
                private string GetTechnoName(int mcObjNo)
                {
                    lock (_syncObj)
                    {
                        var axGroup = _mcContext?.GetTechno(mcObjNo);

                        return (axGroup == null) ? Convert.ToString(mcObjNo) : axGroup.Name;
                    }
                }

                /// <summary>
                /// False whenever disconnected, whatever MC019003 holds. While connected, only the
                /// value 0 counts as inactive.
                /// </summary>
                private bool IsOperatingStateInactive
                {
                    get { return IsConnected && _axOpState.Value == 0; }
                }

                protected internal override bool IsConnectable
                {
                    get { return true; }
                }

                /// <summary>
                /// Builds the display text and stores it both as Name and as TargetInfo. It then
                /// raises notifications for Value and Name so that bound views refresh both.
                /// </summary>
                protected override void UpdateState()
                {
                    var mcParTechNo = 0;
                    var mcParGeoNo = 0;
                    var geoName = MotionResources.Strings.GetString(82215);

                    if (IsOperatingStateInactive)
                    {
                        if (mcParTechNo > 0)
                        {
                            geoName = string.Format(INFO_TPL, GetTechnoName(mcParTechNo));
                        }
                        else if (mcParGeoNo > 0)
                        {
                            geoName = string.Format(INFO_TPL, GetGeoName(mcParGeoNo));
                        }
                        else
                        {
                            geoName = MotionResources.Strings.GetString(82215);
                        }
                    }

                    _name = geoName;
                    TargetInfo = geoName;

                    NotifyPropertyChanged(PropertyValue);
                    NotifyPropertyChanged(PropertyName);
                }

                public override string Name
                {
                    get { return _name; }
                }

                /// <summary>
                /// Value is derived only from IsOperatingStateInactive, and assignments to it are
                /// ignored.
                /// </summary>
                public override bool Value
                {
                    get { return IsOperatingStateInactive; }
                    set { }
                }
            }

            /// <summary>
            /// Unit helper item, derived classes expose it
            /// </summary>
            protected abstract class DataItemVIRT_MCAxis_UnitBase : JetIntEnumDataItem
            {
                /// <summary>
                /// The handler is kept in a field so the same delegate instance can later be
                /// detached from the previous source. The two readonly items are the candidate
                /// sources, and _mcPosUnit is whichever one is active.
                /// </summary>
                private readonly PropertyChangedEventHandler _eventHandler;
                private readonly JetIntEnumDataItem _mcPosUnitLin;
                private readonly JetIntEnumDataItem _mcPosUnitRot;
                /// <summary>
                /// Null only until the constructor's first UpdateState selects a source. While it
                /// is null, every overridden member falls back to this item's own base value.
                /// </summary>
                private JetIntEnumDataItem _mcPosUnit;

                /// <summary>
                /// Both idLin and idRot must name items built as JetIntEnumDataItem, because the
                /// constructor casts both lookups to that type.
                /// </summary>
                protected DataItemVIRT_MCAxis_UnitBase(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo, string idLin, string idRot)
                    : base(itemMgr, dataItemInfo)
                {
                    // Created before UpdateState runs, because SetPosUnit attaches this delegate
                    // to the selected source during construction.
                    _eventHandler = new PropertyChangedEventHandler(OnBaseItemPropertyChanged);
                    _mcPosUnitLin = (JetIntEnumDataItem)GetItem<int>(idLin);
                    _mcPosUnitRot = (JetIntEnumDataItem)GetItem<int>(idRot);

                    UpdateState();
                }

                /// <summary>
                /// This override and the ones after it delegate to the active source item. The unit
                /// item therefore mirrors the name, target info, unit, connection state, edit
                /// right, availability, enum data and value of whichever source is selected.
                /// </summary>
                public override string Name
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.Name : base.Name; }
                }

                public override string TargetInfo
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.TargetInfo : base.TargetInfo; }
                }

                public override string Unit
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.Unit : base.Unit; }
                }

                public override Common.Jet32.JetConnectionState ConnectionState
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.ConnectionState : base.ConnectionState; }
                }

                public override bool CanEdit
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.CanEdit : base.CanEdit; }
                }

                public override bool IsAvailable
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.IsAvailable : base.IsAvailable; }
                }

                public override DataTypes.IJetEnumItem EnumItem
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.EnumItem : base.EnumItem; }
                }

                public override IEnumerable<DataTypes.IJetEnumOption> ValidEnumOptions
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.ValidEnumOptions : base.ValidEnumOptions; }
                }

                /// <summary>
                /// Writes also go to the active source item, so editing this unit item changes the
                /// selected source. Only while no source is selected do writes reach this item's
                /// base value.
                /// </summary>
                public override int Value
                {
                    get { return (_mcPosUnit != null) ? _mcPosUnit.Value : base.Value; }
                    set
                    {
                        if (_mcPosUnit != null)
                            _mcPosUnit.Value = value;
                        else
                            base.Value = value;
                    }
                }

                /// <summary>
                /// Mechanism value 2 selects the idRot item, and every other value selects the
                /// idLin item. For the position unit, 2 selects MC018505 and 1 selects MC018501.
                /// </summary>
                protected override void UpdateState()
                {
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.Mechanism");

                    SetPosUnit(itemMechanism.Value == 2 ? _mcPosUnitRot : _mcPosUnitLin);
                }

                /// <summary>
                /// Switching sources detaches the handler from the old item and attaches it to the
                /// new one. It then raises notifications for every mirrored property, because all
                /// of them may now return different values. Choosing the item that is already
                /// active returns at once, so repeated UpdateState calls with the same mechanism
                /// raise nothing.
                /// </summary>
                private void SetPosUnit(JetIntEnumDataItem posUnit)
                {
                    if (ReferenceEquals(posUnit, _mcPosUnit))
                        return;

                    if (_mcPosUnit != null)
                    {
                        _mcPosUnit.PropertyChanged -= _eventHandler;
                    }

                    // The value is read from the new source before that source becomes active, and
                    // the same value is written back to it once the notifications have been
                    // raised.
                    int value = posUnit.Value;
                    _mcPosUnit = posUnit;
                    _mcPosUnit.PropertyChanged += _eventHandler;

                    // Names every property the overrides above mirror. "EnumItem" is given as a
                    // literal, while the others use the property-name constants.
                    var propNames = new[]
                                      {
                                          PropertyName, PropertyTargetInfo, PropertyUnit,
                                          PropertyConnectionState, PropertyCanEdit, PropertyIsAvailable,
                                          "EnumItem", PropertyValidEnumOptions, PropertyValue
                                      };

                    foreach (var name in propNames)
                    {
                        NotifyPropertyChanged(name);
                    }

                    posUnit.Value = value;
                }

                /// <summary>
                /// Relays each property change of the active source under the same name, so
                /// listeners of this item see edits made directly on the source item.
                /// </summary>
                private void OnBaseItemPropertyChanged(object sender, PropertyChangedEventArgs e)
                {
                    NotifyPropertyChanged(e.PropertyName);
                }

            }

            /// <summary>
            /// Each concrete unit item only supplies its pair of source IDs: the first is used for
            /// every mechanism value except 2, and the second for 2.
            /// </summary>
            protected class DataItemVIRT_MCAxis_PositionUnit : DataItemVIRT_MCAxis_UnitBase
            {
                public DataItemVIRT_MCAxis_PositionUnit(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo, "MC018501", "MC018505") { }
            }

            protected class DataItemVIRT_MCAxis_SpeedUnit : DataItemVIRT_MCAxis_UnitBase
            {
                public DataItemVIRT_MCAxis_SpeedUnit(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo, "MC018502", "MC018506") { }
            }

            protected class DataItemVIRT_MCAxis_AccelerationUnit : DataItemVIRT_MCAxis_UnitBase
            {
                public DataItemVIRT_MCAxis_AccelerationUnit(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo, "MC018503", "MC018507") { }
            }

            protected class DataItemVIRT_MCAxis_JerkUnit : DataItemVIRT_MCAxis_UnitBase
            {
                public DataItemVIRT_MCAxis_JerkUnit(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo, "MC018504", "MC018508") { }
            }

            /// <summary>
            /// Adds nothing to JetIntEnumDataItem. Its name alone makes FindType build this class
            /// for the matching ID.
            /// </summary>
            protected class DataItemVIRT_MCAxis_SpeedDimension : JetIntEnumDataItem
            {
                public DataItemVIRT_MCAxis_SpeedDimension(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemVIRT_MCAxis_AccelerationDimension : JetIntEnumDataItem
            {
                public DataItemVIRT_MCAxis_AccelerationDimension(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            /// <summary>
            /// Available unless VIRT.Config.Axis.ModuloType equals 2. The value itself is an
            /// ordinary double.
            /// </summary>
            protected class DataItemVIRT_MCAxis_ReversingLimitMin : JetDoubleDataItem
            {
                public DataItemVIRT_MCAxis_ReversingLimitMin(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.ModuloType");

                    // Writes to base.IsAvailable directly, because this class's own setter
                    // discards every assignment.
                    base.IsAvailable = itemMechanism.Value != 2;
                }

                /// <summary>
                /// Outside writes are ignored, so only UpdateState decides availability.
                /// </summary>
                public override bool IsAvailable
                {
                    get { return base.IsAvailable; }
                    set { } // cannot be modified
                }
            }

            /// <summary>
            /// Counterpart of the minimum limit: here ModuloType 3 hides the item, and any other
            /// value shows it.
            /// </summary>
            protected class DataItemVIRT_MCAxis_ReversingLimitMax : JetDoubleDataItem
            {
                public DataItemVIRT_MCAxis_ReversingLimitMax(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.ModuloType");

                    base.IsAvailable = itemMechanism.Value != 3;
                }

                public override bool IsAvailable
                {
                    get { return base.IsAvailable; }
                    set { } // cannot be modified
                }
            }

            /// <summary>
            /// Derived double equal to MC013005 minus MC013006. Its display name follows the
            /// mechanism setting.
            /// </summary>
            protected class DataItemVIRT_MCAxis_TravelRange : JetDoubleDataItem
            {
                private string _name;

                public DataItemVIRT_MCAxis_TravelRange(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    // Starts from the descriptor's own name. That name stays in use as long as the
                    // mechanism is neither 1 nor 2.
                    _name = base.Name;

                    UpdateState();
                }

                public override string Name
                {
                    get { return _name; }
                }

                /// <summary>
                /// Notifies only on a real change, so refreshes that pick the same name raise no
                /// Name notification.
                /// </summary>
                private void SetName(string value)
                {
                    if (!Equals(_name, value))
                    {
                        _name = value;
                        NotifyPropertyChanged(PropertyName);
                    }
                }

                /// <summary>
                /// For example, MC013005 = 500 and MC013006 = -100 give Value 600, and TargetInfo
                /// then shows the two source names in quotes joined by " - ". Mechanism 1 or 2
                /// picks a resource name, and any other value keeps the current one.
                /// </summary>
                protected override void UpdateState()
                {
                    var itemMaxPos = GetItem<double>("MC013005");
                    var itemMinPos = GetItem<double>("MC013006");
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.Mechanism");

                    if (itemMechanism.Value == 1)
                    {
                        SetName(MotionResources.Strings.GetString(7016));
                    }
                    else if (itemMechanism.Value == 2)
                    {
                        SetName(MotionResources.Strings.GetString(7006));
                    }

                    Value = itemMaxPos.Value - itemMinPos.Value;
                    TargetInfo = string.Format("'{0}' - '{1}'", itemMaxPos.Name, itemMinPos.Name);
                }
            }

            /// <summary>
            /// Three-colour summary for an axis. When state MC019002 equals 4 the result is "Red".
            /// Otherwise error item MC019102 decides: 0 gives "NoError" and anything else "Yellow".
            /// For example, state 2 with error 17 gives "Yellow". The stored value is the number
            /// the descriptor's enum assigns to that option ID.
            /// </summary>
            protected class DataItemVIRT_MCAxis_UserError : JetIntEnumDataItem
            {
                public DataItemVIRT_MCAxis_UserError(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC019002");
                    var itemError = GetItem<int>("MC019102");
                    var enumItem = ItemInfo.ValueInfo.EnumItem;

                    if (itemState.Value == 4 /* ERROR */ )
                    {
                        Value = enumItem.GetOption("Red").Value;
                    }
                    else if (itemError.Value == 0)
                    {
                        Value = enumItem.GetOption("NoError").Value;
                    }
                    else
                    {
                        Value = enumItem.GetOption("Yellow").Value;
                    }
                }
            }

            /// <summary>
            /// Uses state MC019003 and error MC019103. States 0 to 4 give "NoError" or "Yellow"
            /// depending on the error, and 5 or 6 give "Red". States 7, 8 and any value outside 0
            /// to 8 leave Value untouched, so the previous colour stays.
            /// </summary>
            protected class DataItemVIRT_MCAxis_AxisError : JetIntEnumDataItem
            {
                public DataItemVIRT_MCAxis_AxisError(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC019003");
                    var itemError = GetItem<int>("MC019103");
                    var enumItem = ItemInfo.ValueInfo.EnumItem;

                    switch (itemState.Value)
                    {
                        case 0: // INACTIVE
                        case 1: // STARTUP
                        case 2: // INITIALIZE
                        case 3: // SWITCH_OFF
                        case 4: // RUN
                            {
                                var prop = (itemError.Value == 0) ? "NoError" : "Yellow";
                                Value = enumItem.GetOption(prop).Value;
                                break;
                            }
                        case 5: // ERROR
                        case 6: // SYSTEM_FAULT
                            {
                                Value = enumItem.GetOption("Red").Value;
                                break;
                            }
                        case 7: // STOP_JALC
                        case 8: // SHUTDOWN_JALC
                            break;
                    }
                }
            }

            /// <summary>
            /// Reports MC010001 as the mode, remapping two modes when MC010003 is 0: 2 becomes 5
            /// and 3 becomes 4, so a reading of 3 is shown as 4. With a non-zero MC010003, or any
            /// other mode, the reading passes through unchanged.
            /// </summary>
            protected sealed class DataItemVIRT_MCAxis_MCAxisMode : JetIntDataItem
            {
                public DataItemVIRT_MCAxis_MCAxisMode(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMode = GetItem<int>("MC010001");
                    int curMode = itemMode.Value;
                    var version = GetVersion();
                    var itemVersionMismatchSync = GetItem<int>("MC010003");

                    if (itemVersionMismatchSync.Value == 0) // VersionMismatch == false
                    {
                        switch (curMode)
                        {
                            case 2: curMode = 5; break; // FUNCTION_GENERATOR -> sync FUNCTION_GENERATOR
                            case 3: curMode = 4; break; // DMC -> sync DMC
                        }
                    }

                    Value = curMode;
                }

                private Version GetVersion()
                {
                    Version version;

                    if (!Version.TryParse(GetItem<string>("VIRT.MC.Version").Value, out version))
                    {
                        version = new Version(0, 0, 0, 0);
                    }

                    return version;
                }

                private static readonly Version v = new Version(1, 20, 0, 63);
            }

            /// <summary>
            /// Derived, read-only double: the motor speed needed for the rated maximum speed
            /// MC013007 through the gear ratio MC013003 / MC013004. The diameter MC013002 enters
            /// only when the mechanism value is 1.
            /// </summary>
            protected sealed class DataItemVIRT_MCAxis_RequiredMotorSpeed : JetDoubleDataItem
            {
                public DataItemVIRT_MCAxis_RequiredMotorSpeed(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.Mechanism");
                    double C = GetItem<double>("MC013007").Value; // Rated_max_speed

                    double Gd = GetItem<double>("MC013003").Value; // GearDenominator
                    double Gn = GetItem<double>("MC013004").Value; // GearNumerator

                    double Dd = GetItem<double>("MC013002").Value; // Diameter

                    bool isLinear = itemMechanism.Value == 1;

                    double result = 0;

                    try {
                        // Gear factor is denominator over numerator: Gd 3 with Gn 1 gives 3.
                        double GearFactor = Gd / Gn;

                        if (isLinear)
                        {
                            string vUnit = GetItem<string>("VIRT.Config.Unit.Speed").Value;
                            string pUnit = GetItem<string>("VIRT.Config.Unit.Position").Value;
                            double vMMSFactor = Data.Units.GetScalingFactorToMMS(vUnit);
                            double vMMFactor = Data.Units.GetScalingFactorToMM(pUnit);

                            // Linear case. With both scaling factors 1, C 100, gear factor 2 and
                            // Dd 50, the result is 1 / 1 * 60 * 100 * 2 / 50 = 240.
                            result = vMMSFactor / vMMFactor * 60 * C * GearFactor / Dd;
                        }
                        else
                        {
                            // 1/min entspricht 1 rev/min
                            result = Data.Units.GetScalingFactorToRPM(GetItem<string>("VIRT.Config.Unit.Speed").Value) * C * GearFactor;
                        }
                    }
                    catch { }

                    // If any lookup or scaling call in the try block throws, the empty catch
                    // leaves result at 0, so the item shows 0 instead of failing. In the rotary
                    // case, scaling factor 1, C 100 and gear factor 2 give 200.
                    Value = result;
                }


                // Eigene Vorgabe ist nicht erlaubt
                public override bool CanEdit { get { return false; } set { } }
            }

            /// <summary>
            /// Derived, read-only revolutions for the travel range: VIRT.MCAxis.TravelRange times
            /// Gd / Gn. The product is then divided by the diameter for mechanism 1, or multiplied
            /// by a revolution scaling factor for any other mechanism.
            /// </summary>
            protected sealed class DataItemVIRT_MCAxis_RequiredNoOfMotorRevolutions : JetDoubleDataItem
            {
                public DataItemVIRT_MCAxis_RequiredNoOfMotorRevolutions(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.Mechanism");
                    double s = GetItem<double>("VIRT.MCAxis.TravelRange").Value; // TravelRange

                    double Gd = GetItem<double>("MC013003").Value; // GearDenominator
                    double Gn = GetItem<double>("MC013004").Value; // GearNumerator

                    double Dd = GetItem<double>("MC013002").Value; // Diameter

                    bool isLinear = itemMechanism.Value == 1;

                    double result = 0;

                    try {
                        double GearFactor = Gd / Gn;

                        result = s * GearFactor;

                        if (isLinear)
                        {
                            // With s 600, Gd 3, Gn 1 and Dd 100: 600 * 3 = 1800, and 1800 / 100 =
                            // 18. A diameter of 0 or less gives 0.
                            result = Dd > 0 ? result / Dd : 0;
                        }
                        else
                        {
                            // The position unit text is turned into a factor to revolutions, and
                            // the gear-scaled range is multiplied by it.
                            double UnitDimUserFactor = Data.Units.GetScalingFactorToRev(GetItem<string>("VIRT.Config.Unit.Position").Value);
                            result *= UnitDimUserFactor;
                        }
                    }
                    catch { }

                    // As with the motor speed item, an exception anywhere in the calculation
                    // leaves the value at 0.
                    Value = result;
                }

                // Eigene Vorgabe ist nicht erlaubt
                public override bool CanEdit { get { return false; } set { } }
            }

            /// <summary>
            /// Text naming the source of a shadow axis while connected. It is empty while
            /// disconnected.
            /// </summary>
            protected class DataItemVIRT_MCShadowAxis_DataSource : JetDataItem<string>
            {
                private IMotionControlContext _mcContext;

                public DataItemVIRT_MCShadowAxis_DataSource(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                /// <summary>
                /// Provides the axis list used to turn object numbers into names. Until it is set,
                /// every connected result is the "Axis ID=n" form or the timing-drum text.
                /// </summary>
                internal void SetMotionControlContext(IMotionControlContext mcContext)
                {
                    _mcContext = mcContext;
                }

                protected internal override bool IsConnectable
                {
                    get { return true; }
                }

                protected override void UpdateState()
                {
                    string sourceName = string.Empty;

                    if (IsConnected)
                    {
                        var itemDataSource = GetItem<int>("MC010004");
                        int objNo = itemDataSource.Value;

                        // Takes the first axis whose ObjectNumber matches. A missing context
                        // yields null, which leads to the numeric fallback below.
                        var axis = _mcContext?.Axes.FirstOrDefault(ax => ax.ObjectNumber == objNo);

                        // The timing-drum check comes first. With that option enabled, object 0 is
                        // shown as "Timing Drum" even if an axis with number 0 exists. Otherwise,
                        // 3 without a matching axis gives "Axis ID=3".
                        if (Common.SpecialOptions.Motion.TimingDrumSupported && objNo == 0)
                        {
                            sourceName = "Timing Drum";
                        }
                        else
                        {
                            sourceName = (axis == null) ? string.Format("Axis ID={0}", objNo) : axis.Name;
                        }
                    }

                    Value = sourceName;
                }
            }

            /// <summary>
            /// Abstract speed parameter whose allowed range depends on its current unit. The range
            /// is recalculated whenever Unit changes.
            /// </summary>
            protected abstract class SpeedDataItem : McxDoubleDataItem
            {
                protected const string AXIS_MAX_SPEED = "MC013007";
                protected SpeedDataItem(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
                {
                    // Subscribing to its own PropertyChanged makes a later unit change rerun
                    // UpdateState. The explicit call afterwards sets the initial range.
                    PropertyChanged += OnPropertyChanged;

                    UpdateState();
                }

                private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
                {
                    if (Equals(e.PropertyName, PropertyUnit))
                        UpdateState();
                }

                /// <summary>
                /// Handles three cases. A missing unit logs a warning and allows 0 up to
                /// double.MaxValue. "%" gives 0.01 to 100 with default 100. Any other unit takes
                /// the minimum and default from the value info, using 0 and 100 when they are
                /// empty, and the maximum from axis item MC013007: a value of 3000 there caps this
                /// item at 3000.
                /// </summary>
                protected override void UpdateState()
                {
                    string unit = Unit;

                    if (string.IsNullOrEmpty(unit))
                        unit = "?";

                    switch (unit)
                    {
                        case "?":
                            // Logs Unit itself rather than the "?" placeholder, so a null or empty
                            // unit appears as empty text in the warning.
                            Trace.TraceWarning("Unexpected unit '{0}' for data item '{1}')", Unit, ItemInfo.ID);

                            MinValue = 0.0;
                            MaxValue = double.MaxValue;

                            break;

                        case "%":
                            MinValue = 0.01;
                            MaxValue = 100;
                            DefaultValue = 100.0;
                            break;

                        default:
                            var vi = Context.GetValueInfo(ItemInfo);
                            MinValue = string.IsNullOrEmpty(vi.MinValue) ? 0.0 : Common.NumberUtilities.ParseDouble(vi.MinValue);
                            DefaultValue = string.IsNullOrEmpty(vi.DefaultValue) ? 100.0 : Common.NumberUtilities.ParseDouble(vi.DefaultValue);

                            var maxv = GetItem<double>(AXIS_MAX_SPEED);
                            MaxValue = maxv.Value;
                            break;
                    } // End switch
                }

            }

            /// <summary>
            /// Same pattern as SpeedDataItem, but capped by axis item MC013008 and with an extra
            /// "ms" case.
            /// </summary>
            protected abstract class AccelerationDataItem : McxDoubleDataItem
            {
                protected const string AXIS_MAX_ACCELERATION = "MC013008";
                protected AccelerationDataItem(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo)
                {
                    PropertyChanged += OnPropertyChanged;

                    UpdateState();
                }

                private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
                {
                    if (Equals(e.PropertyName, PropertyUnit))
                        UpdateState();
                }

                protected override void UpdateState()
                {
                    string unit = Unit;

                    if (string.IsNullOrEmpty(unit))
                        unit = "?";

                    switch (unit)
                    {
                        case "?":
                            Trace.TraceWarning("Unexpected unit '{0}' for data item '{1}')", Unit, ItemInfo.ID);

                            MinValue = 0.0;
                            MaxValue = double.MaxValue;

                            break;

                        case "%":
                            MinValue = 0.01;
                            MaxValue = 100;
                            DefaultValue = 100.0;
                            break;

                        // "ms" only raises the maximum to double.MaxValue. MinValue and
                        // DefaultValue keep whatever they held before, for example from a previous
                        // unit.
                        case "ms":
                            MaxValue = double.MaxValue;
                            break;

                        default:
                            var vi = Context.GetValueInfo(ItemInfo);
                            MinValue = string.IsNullOrEmpty(vi.MinValue) ? 0.0 : Common.NumberUtilities.ParseDouble(vi.MinValue);
                            DefaultValue = string.IsNullOrEmpty(vi.DefaultValue) ? 100.0 : Common.NumberUtilities.ParseDouble(vi.DefaultValue);

                            var maxv = GetItem<double>(AXIS_MAX_ACCELERATION);
                            MaxValue = maxv.Value;
                            break;
                    } // End switch
                }
            }



            /// <summary>
            /// Range runs from the axis's MC013006 as minimum to MC013005 as maximum, read whenever
            /// UpdateState runs.
            /// </summary>
            protected sealed class DataItemMC010502 : McxDoubleDataItem
            {
                public DataItemMC010502(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMaxPos = GetItem<double>("MC013005");
                    var itemMinPos = GetItem<double>("MC013006");

                    MaxValue = itemMaxPos.Value;
                    MinValue = itemMinPos.Value;
                }
            }

            /// <summary>
            /// Concrete speed items such as this one and DataItemMC011001 only bind an ID; all
            /// range logic comes from SpeedDataItem.
            /// </summary>
            protected sealed class DataItemMC010503 : SpeedDataItem
            {
                public DataItemMC010503(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            /// <summary>
            /// Concrete acceleration items only bind an ID; their range rules, including the "ms"
            /// case, come from AccelerationDataItem.
            /// </summary>
            protected sealed class DataItemMC010504 : AccelerationDataItem
            {
                public DataItemMC010504(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            protected sealed class DataItemMC010505 : AccelerationDataItem
            {
                public DataItemMC010505(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            protected sealed class DataItemMC011001 : SpeedDataItem
            {
                public DataItemMC011001(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            protected sealed class DataItemMC011101 : AccelerationDataItem
            {
                public DataItemMC011101(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            protected sealed class DataItemMC011201 : AccelerationDataItem
            {
                public DataItemMC011201(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            /// <summary>
            /// Available only for mechanism value 1. Outside writes to IsAvailable are ignored, so
            /// the mechanism alone decides.
            /// </summary>
            protected sealed class DataItemMC013002 : McxDoubleDataItem
            {
                public DataItemMC013002(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMechanism = GetItem<int>("VIRT.Config.Axis.Mechanism");
                    var linear = (itemMechanism.Value == 1);

                    // Available only if linear axis is configured
                    base.IsAvailable = linear;
                }

                public override bool IsAvailable
                {
                    get { return base.IsAvailable; }
                    set { } // cannot be modified
                }
            }

            /// <summary>
            /// Reruns UpdateState on each of its own ValueChanged events, so availability follows
            /// its own value: 0 or a negative value hides it, and 5 shows it.
            /// </summary>
            protected sealed class DataItemMC019217 : JetIntDataItem
            {
                public DataItemMC019217(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    ValueChanged += delegate { UpdateState(); };
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    base.IsAvailable = (Value > 0);
                }

                public override bool IsAvailable
                {
                    get { return base.IsAvailable; }
                    set { } // cannot be modified
                }
            }

            /// <summary>
            /// Derives from JetDoubleDataItem rather than McxDoubleDataItem, so this item, like
            /// DataItemMC019226, has no InvokeFunction from this code.
            /// </summary>
            protected sealed class DataItemMC019225 : JetDoubleDataItem
            {
                public DataItemMC019225(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            protected sealed class DataItemMC019226 : JetDoubleDataItem
            {
                public DataItemMC019226(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                }
            }

            /// <summary>
            /// Technology counterpart of the axis user-error item, driven by state MC029002 and
            /// error MC029102, with the same "Red", "NoError" and "Yellow" rule.
            /// </summary>
            protected class DataItemVIRT_MCTechno_UserError : JetIntEnumDataItem
            {
                public DataItemVIRT_MCTechno_UserError(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC029002");
                    var itemError = GetItem<int>("MC029102");
                    var enumItem = ItemInfo.ValueInfo.EnumItem;

                    if (itemState.Value == 4 /* ERROR */ )
                    {
                        Value = enumItem.GetOption("Red").Value;
                    }
                    else if (itemError.Value == 0)
                    {
                        Value = enumItem.GetOption("NoError").Value;
                    }
                    else
                    {
                        Value = enumItem.GetOption("Yellow").Value;
                    }
                }
            }

            /// <summary>
            /// Technology counterpart of the axis error item. State MC029003 picks the branch, and
            /// error code MC029103 separates "NoError" from "Yellow" in states 0 to 4.
            /// </summary>
            protected class DataItemVIRT_MCTechno_TechnoError : JetIntEnumDataItem
            {
                public DataItemVIRT_MCTechno_TechnoError(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC029003");
                    var itemErrorCode = GetItem<int>("MC029103");
                    var itemShutDownErrorCode = GetItem<int>("MC029106");
                    var enumItem = ItemInfo.ValueInfo.EnumItem;

                    switch (itemState.Value)
                    {
                        case 0: // INACTIVE
                        case 1: // STARTUP
                        case 2: // INITIALIZE
                        case 3: // SWITCH_OFF
                        case 4: // RUN
                            {
                                var prop = (itemErrorCode.Value == 0) ? "NoError" : "Yellow";
                                Value = enumItem.GetOption(prop).Value;
                                break;
                            }
                        case 5: // ERROR
                        case 6: // SYSTEM_FAULT
                            {
                                Value = enumItem.GetOption("Red").Value;
                                break;
                            }
                        case 7: // STOP_JALC
                        case 8: // SHUTDOWN_JALC
                            break;
                    }
                }
            }

            /// <summary>
            /// 1 when MC020004 is 10 or more, otherwise 0: 9 gives 0 and 12 gives 1.
            /// </summary>
            protected class DataItemVIRT_MCTechno_LeadingValueType : JetIntEnumDataItem
            {
                public DataItemVIRT_MCTechno_LeadingValueType(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemLeadMode = GetItem<int>("MC020004");

                    Value = (itemLeadMode.Value >= 10) ? 1 : 0;
                }
            }

            /// <summary>
            /// Geometry counterpart of the axis user-error item, using state MC039002 and error
            /// MC039102.
            /// </summary>
            protected class DataItemVIRT_MCGeo_UserError : JetIntEnumDataItem
            {
                public DataItemVIRT_MCGeo_UserError(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC039002");
                    var itemError = GetItem<int>("MC039102");
                    var enumItem = ItemInfo.ValueInfo.EnumItem;

                    if (itemState.Value == 4 /* ERROR */ )
                    {
                        Value = enumItem.GetOption("Red").Value;
                    }
                    else if (itemError.Value == 0)
                    {
                        Value = enumItem.GetOption("NoError").Value;
                    }
                    else
                    {
                        Value = enumItem.GetOption("Yellow").Value;
                    }
                }
            }

            /// <summary>
            /// Geometry counterpart of the axis error item, using state MC039003 and error
            /// MC039103. States 7, 8 and unknown values leave Value as it was.
            /// </summary>
            protected class DataItemVIRT_MCGeo_GeoError : JetIntEnumDataItem
            {
                public DataItemVIRT_MCGeo_GeoError(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC039003");
                    var itemError = GetItem<int>("MC039103");
                    var enumItem = ItemInfo.ValueInfo.EnumItem;

                    switch (itemState.Value)
                    {
                        case 0: // INACTIVE
                        case 1: // STARTUP
                        case 2: // INITIALIZE
                        case 3: // SWITCH_OFF
                        case 4: // RUN
                        {
                            var prop = (itemError.Value == 0) ? "NoError" : "Yellow";
                            Value = enumItem.GetOption(prop).Value;
                            break;
                        }
                        case 5: // ERROR
                        case 6: // SYSTEM_FAULT
                        {
                            Value = enumItem.GetOption("Red").Value;
                            break;
                        }
                        case 7: // STOP_JALC
                        case 8: // SHUTDOWN_JALC
                            break;
                    }
                }
            }

            /// <summary>
            /// Limits follow the axis position limits only while connected. Offline, the whole
            /// double range from double.MinValue to double.MaxValue is allowed.
            /// </summary>
            protected sealed class DataItemMC020503 : McxDoubleDataItem
            {
                public DataItemMC020503(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMaxPos = GetItem<double>("MC013005");
                    var itemMinPos = GetItem<double>("MC013006");

                    MaxValue = IsConnected ? itemMaxPos.Value : double.MaxValue;
                    MinValue = IsConnected ? itemMinPos.Value : double.MinValue;
                }
            }

            /// <summary>
            /// Maximum follows MC013007 while connected and is double.MaxValue offline. The minimum
            /// is not touched here.
            /// </summary>
            protected sealed class DataItemMC021002 : McxDoubleDataItem
            {
                public DataItemMC021002(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMaxVel = GetItem<double>("MC013007");

                    MaxValue = IsConnected ? itemMaxVel.Value : double.MaxValue;
                }
            }

            /// <summary>
            /// Maximum follows MC013008 while connected and is double.MaxValue offline, the same
            /// rule as DataItemMC021202.
            /// </summary>
            protected sealed class DataItemMC021102 : McxDoubleDataItem
            {
                public DataItemMC021102(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMaxAcc = GetItem<double>("MC013008");

                    MaxValue = IsConnected ? itemMaxAcc.Value : double.MaxValue;
                }
            }

            protected sealed class DataItemMC021202 : McxDoubleDataItem
            {
                public DataItemMC021202(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemMaxAcc = GetItem<double>("MC013008");

                    MaxValue = IsConnected ? itemMaxAcc.Value : double.MaxValue;
                }
            }

            /// <summary>
            /// Editable while disconnected, or while connected with MC019010 equal to 0. Online,
            /// any other value locks the item, as it does for DataItemMC023003.
            /// </summary>
            protected sealed class DataItemMC023002 : McxIntDataItem
            {
                public DataItemMC023002(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC019010");

                    CanEdit = !IsConnected || (itemState.Value == 0); // Enabled = 0
                }
            }

            protected sealed class DataItemMC023003 : McxIntDataItem
            {
                public DataItemMC023003(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var itemState = GetItem<int>("MC019010");

                    CanEdit = !IsConnected || (itemState.Value == 0); // Enabled = 0
                }
            }

            /// <summary>
            /// Maximum is whatever MC033001 holds when UpdateState runs. The minimum is left to the
            /// base item.
            /// </summary>
            protected sealed class DataItemMC030503 : McxDoubleDataItem
            {
                public DataItemMC030503(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var maximumVelocity = GetItem<double>("MC033001");
                    MaxValue = maximumVelocity.Value;
                }
            }

            /// <summary>
            /// Shared by the DataItemMC0330xx items. They are editable offline, or online when
            /// MC039003 is 1 or at least 5: 4 locks them, while 1 or 6 unlocks them.
            /// </summary>
            protected abstract class DataItemConfigDynamicsBase : McxDoubleDataItem {
                public DataItemConfigDynamicsBase(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) {
                    UpdateState();
                }

                protected override void UpdateState() {
                    var errorItem = GetItem<int>("MC039003");
                    var canEdit = errorItem.Value == 1;
                    canEdit |= (errorItem.Value >= 5);

                    CanEdit = !IsConnected || canEdit;
                }
            }

            /// <summary>
            /// Each of these subclasses only binds its ID to the edit rule in
            /// DataItemConfigDynamicsBase.
            /// </summary>
            protected class DataItemMC033001 : DataItemConfigDynamicsBase {
                public DataItemMC033001(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033002 : DataItemConfigDynamicsBase {
                public DataItemMC033002(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033003 : DataItemConfigDynamicsBase {
                public DataItemMC033003(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033004 : DataItemConfigDynamicsBase {
                public DataItemMC033004(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033005 : DataItemConfigDynamicsBase {
                public DataItemMC033005(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033006 : DataItemConfigDynamicsBase {
                public DataItemMC033006(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033007 : DataItemConfigDynamicsBase {
                public DataItemMC033007(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033008 : DataItemConfigDynamicsBase {
                public DataItemMC033008(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033009 : DataItemConfigDynamicsBase {
                public DataItemMC033009(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033010 : DataItemConfigDynamicsBase {
                public DataItemMC033010(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033011 : DataItemConfigDynamicsBase {
                public DataItemMC033011(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033012 : DataItemConfigDynamicsBase {
                public DataItemMC033012(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033013 : DataItemConfigDynamicsBase {
                public DataItemMC033013(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033014 : DataItemConfigDynamicsBase {
                public DataItemMC033014(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033015 : DataItemConfigDynamicsBase {
                public DataItemMC033015(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033016 : DataItemConfigDynamicsBase {
                public DataItemMC033016(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            protected class DataItemMC033017 : DataItemConfigDynamicsBase {
                public DataItemMC033017(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo) { }
            }

            /// <summary>
            /// Enum item whose option with value 1 is renamed after the currently selected option
            /// of MC038502.
            /// </summary>
            protected class DataItemMC034001 : JetIntEnumDataItem
            {
                public DataItemMC034001(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    UpdateEnumOptions();
                }

                private void UpdateEnumOptions()
                {
                    // The as-cast yields null when MC038502 is not an enum item. In that case
                    // model is null and nothing changes.
                    var itemModuloType = GetItem<int>("MC038502") as IJetIntEnumDataItem;
                    var model = (itemModuloType != null) ? itemModuloType.EnumItem.GetOption(itemModuloType.Value) : null;

                    if (model != null)
                    {
                        // Finds the option with value 1 in the current option list, so its name
                        // can be compared with the selected option's name.
                        var currentOption = ValidEnumOptions.FirstOrDefault(o => o.Value == 1); // last option

                        if (!Equals(currentOption?.Name, model.Name))
                        {
                            var currentValue = Value;
                            // The copy is taken from the descriptor's original enum each time, so
                            // only option 1 ever differs from the original options.
                            var enumItem = new MutableEnumItem(Context.GetValueInfo(ItemInfo).EnumItem);
                            enumItem.SetOptionName(1, model.Name);

                            ValidEnumOptions = enumItem.Options;
                            // Assigns a different value first and then the saved one, so the value
                            // ends unchanged after two distinct assignments: 1 becomes 2 and then
                            // 1 again, and 3 becomes 1 and then 3 again.
                            Value = (currentValue == 1) ? 2 : 1; // Swap call
                            Value = currentValue;
                        }
                    }
                }
            }

            /// <summary>
            /// Maximum is taken from MC033001 each time UpdateState runs.
            /// </summary>
            protected sealed class DataItemMC034002 : McxDoubleDataItem
            {
                public DataItemMC034002(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var maximumVelocity = GetItem<double>("MC033001");
                    MaxValue = maximumVelocity.Value;
                }
            }

            /// <summary>
            /// Same renaming as DataItemMC034001, but driven by the selected option of MC038503.
            /// </summary>
            protected class DataItemMC034003 : JetIntEnumDataItem
            {
                public DataItemMC034003(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    UpdateEnumOptions();
                }

                private void UpdateEnumOptions()
                {
                    var itemModuloType = GetItem<int>("MC038503") as IJetIntEnumDataItem;
                    var model = (itemModuloType != null) ? itemModuloType.EnumItem.GetOption(itemModuloType.Value) : null;

                    if (model != null)
                    {
                        var currentOption = ValidEnumOptions.FirstOrDefault(o => o.Value == 1); // last option

                        if (!Equals(currentOption?.Name, model.Name))
                        {
                            var currentValue = Value;
                            var enumItem = new MutableEnumItem(Context.GetValueInfo(ItemInfo).EnumItem);
                            enumItem.SetOptionName(1, model.Name);

                            ValidEnumOptions = enumItem.Options;
                            Value = (currentValue == 1) ? 2 : 1; // Swap call
                            Value = currentValue;
                        }
                    }
                }
            }

            /// <summary>
            /// Maximum is taken from MC033002 each time UpdateState runs.
            /// </summary>
            protected sealed class DataItemMC034004 : McxDoubleDataItem
            {
                public DataItemMC034004(ISetupContext itemMgr, DataTypes.IJetDataItemInfo dataItemInfo)
                    : base(itemMgr, dataItemInfo)
                {
                    UpdateState();
                }

                protected override void UpdateState()
                {
                    var maximumVelocity = GetItem<double>("MC033002");
                    MaxValue = maximumVelocity.Value;
                }
            }

            /// <summary>
            /// Editable copy of an enum definition. Options can be renamed without touching the
            /// enum it was built from.
            /// </summary>
            internal class MutableEnumItem : DataTypes.IJetEnumItem
            {
                private readonly List<MutableEnumOption> _optionList;

                public MutableEnumItem(DataTypes.IJetEnumItem enumItem)
                {
                    _optionList = new List<MutableEnumOption>();

                    foreach (var o in enumItem.Options)
                    {
                        _optionList.Add(new MutableEnumOption(o));
                    }
                }

                /// <summary>
                /// Renames the first option with the given value. If no option has that value,
                /// nothing happens.
                /// </summary>
                public void SetOptionName(int optionValue, string optionName)
                {
                    var option = _optionList.FirstOrDefault(o => o.Value == optionValue);

                    if (option != null)
                    {
                        option.Name = optionName;
                    }
                }

                /// <summary>
                /// The copy reports the fixed ID and name "TmpEnum", whatever the source enum was
                /// called.
                /// </summary>
                public string ID
                {
                    get { return "TmpEnum"; }
                }

                public string Name
                {
                    get { return "TmpEnum"; }
                }

                /// <summary>
                /// Returns the internal list itself, so a later SetOptionName is visible to anyone
                /// already holding this sequence.
                /// </summary>
                public IEnumerable<DataTypes.IJetEnumOption> Options
                {
                    get { return _optionList; }
                }

                public DataTypes.IJetEnumOption GetOption(int value)
                {
                    return _optionList.FirstOrDefault(o => o.Value == value);
                }

                /// <summary>
                /// A null ID gives null. Otherwise IDs are compared with object.Equals, which for
                /// strings is an exact, case-sensitive match.
                /// </summary>
                public DataTypes.IJetEnumOption GetOption(string id)
                {
                    return (id != null) ? _optionList.FirstOrDefault(o => object.Equals(o.ID, id)) : null;
                }

                /// <summary>
                /// Snapshot of one option. ID and Value are fixed at construction, and only Name
                /// can change afterwards.
                /// </summary>
                internal class MutableEnumOption : DataTypes.IJetEnumOption
                {
                    public MutableEnumOption(DataTypes.IJetEnumOption option)
                    {
                        ID = option.ID;
                        Name = option.Name;
                        Value = option.Value;
                    }

                    public string ID
                    {
                        get;
                        private set;
                    }

                    public string Name
                    {
                        get;
                        set;
                    }

                    public int Value
                    {
                        get;
                        private set;
                    }
                }
            }
        }

        /// <summary>
        /// A null UID is never allowed. Otherwise the UID is split into object class, function
        /// number and parameter number, and the class is cast to MCObjectClass for the table below.
        /// </summary>
        public static bool IsInvokeFunctionAllowed(MCParamUID mcxParamUID)
        {
            if (mcxParamUID == null)
                return false;

            var cls = mcxParamUID.ObjClass;
            var fct = mcxParamUID.FctNo;
            var par = mcxParamUID.ParamNo;

            return IsInvokeFunctionAllowed((McxProxy.MCObjectClass)cls, fct, par);
        }

        /// <summary>
        /// Permission table. Techno allows function 10, 11 or 12 only with parameter 2, function 30
        /// with parameters 2 to 4, every parameter of 36, and 40 only with parameter 2. Geo allows
        /// every parameter of functions 30 to 36, and 40 with parameter 2, 4 or 5. For example, Geo
        /// 40 with parameter 3 gives false, and Techno 30 with parameter 3 gives true. Any other
        /// class or function is refused.
        /// </summary>
        public static bool IsInvokeFunctionAllowed(McxProxy.MCObjectClass mcCls, int mcFct, int mcPar)
        {
            switch (mcCls)
            {
                case McxProxy.MCObjectClass.Techno:
                    switch (mcFct)
                    {
                        case 10:
                        case 11:
                        case 12:
                            return (mcPar == 2);
                        case 30:
                            return (mcPar >= 2) && (mcPar <= 4);
                        case 36:
                            return true;
                        case 40:
                            return (mcPar == 2);
                        default:
                            return false;
                    }

                case McxProxy.MCObjectClass.Geo:
                    switch (mcFct)
                    {
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                            {
                                return true;
                            }
                        case 40:
                            {
                                return (
                                    mcPar == 2 ||
                                    (mcPar >= 4 && mcPar <= 5));
                            }
                        default:
                            return false;
                    }

                default:
                    return false;
            }
        }
    }
}
