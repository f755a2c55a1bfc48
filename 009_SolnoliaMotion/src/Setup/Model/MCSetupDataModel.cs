/*
 * Represents one motion-controller object (an axis, a techno or geo group, or the global setup) as
 * a setup data model, and builds access paths for its data items. The protected Configure overload
 * must be called first: it derives the object class and number from the Jet module, records
 * whether the configured MCX version is V3, and attaches the MCX connection. GetAccessors then
 * turns each item into a register number and picks an MCX parameter proxy, a plain register
 * accessor, or both kinds with an STX accessor. Items come from the config model if present, else
 * from a nested DataItem type found by reflection, else from the base class.
 */
#region Using directives

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Text;

using DevExpress.Mvvm.Native;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using static Solnolia.Motion.Setup.Model.DataItems.JetDataItemManager;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

#endregion

namespace Solnolia.Motion.Setup.Model {
    #region Class MCSetupDataModel

    public class MCSetupDataModel : SetupDataModelBase {
        #region MCObjectInfo

        /// <summary>
        /// Identifies an MC object by class and number; Techno numbers above 300 and Geo numbers
        /// above 600 have that offset removed, so Techno 305 becomes 5 while Geo 600 stays 600
        /// because the test is strictly greater.
        /// </summary>
        public class MCObjectInfo {
            public MCObjectInfo(MCObjectClass mcClass, int mcObjectNo) {
                MCClass = mcClass;
                ObjectNo = mcObjectNo;

                switch (mcClass) {
                    case MCObjectClass.Techno: {
                        if (mcObjectNo > 300) {
                            mcObjectNo = mcObjectNo - 300;
                        }

                        break;
                    }
                    case MCObjectClass.Geo: {
                        if (mcObjectNo > 600) {
                            mcObjectNo = mcObjectNo - 600;
                        }

                        break;
                    }
                }
                ObjectNo = mcObjectNo;
            }

            #region Overrides of Object

            public MCObjectClass MCClass { get; private set; }

            public int ObjectNo { get; private set; }

            /// <summary>
            /// Kept consistent with Equals, which compares the same two fields; an enum value of 2
            /// with object 5 gives 200005, so distinct objects map to distinct hashes while numbers
            /// stay between 0 and 99999.
            /// </summary>
            public override int GetHashCode() {
                return (int) MCClass * 100000 + ObjectNo;
            }

            public override bool Equals(object obj) {
                MCObjectInfo other = obj as MCObjectInfo;
                if (other == null) return false;
                return this.MCClass == other.MCClass && this.ObjectNo == other.ObjectNo;
            }

            public override string ToString()
            {
                return string.Format("{0} {1}", Enum.GetName(typeof(MCObjectClass), MCClass), ObjectNo);
            }

            #endregion

            /// <summary>
            /// Setup is valid only as object 0 (the global object), while every other class needs a
            /// positive number; the default Setup with -1 therefore marks a model that Configure
            /// has not yet identified.
            /// </summary>
            public bool IsValid { get { return (MCClass == MCObjectClass.Setup && ObjectNo == 0)
                                                || (MCClass != MCObjectClass.Setup && ObjectNo > 0); } }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Held so its ValueChanged subscription stays attached; a new controller version is
        /// reported as a configuration change.
        /// </summary>
        private readonly IJetDataItem<string> _mcVersion;


        private MCObjectInfo _mcObjectInfo;

        /// <summary>
        /// Created without a connection; Configure attaches the real Jet32 connection through
        /// SetConnection.
        /// </summary>
        private readonly McxConnection _mcxConn;
        private readonly McxCommunication _mcxComm;

        private readonly McxDataItemModel _dataItems;

        #endregion

        #region Construction

        /// <summary>
        /// The connection is created before the communication object because McxCommunication wraps
        /// it, and all parameter proxies share that communication object.
        /// </summary>
        public MCSetupDataModel(IConfigDataModel configDataModel) : base(configDataModel) {
            _mcxConn = new McxConnection(null);
            _mcxComm = new McxCommunication(_mcxConn);
            _dataItems = new McxDataItemModel(SetupContext);

            // Placeholder identity that is invalid until Configure replaces it.
            _mcObjectInfo = new MCObjectInfo(MCObjectClass.Setup, -1);

            // The cast throws InvalidCastException if the created item is not a string item.
            _mcVersion = (IJetDataItem<string>) CreateJetDataItem("VIRT.MC.Version");
            _mcVersion.ValueChanged += delegate { NotifyConfigurationChanged(); };
        }

        #endregion

        #region Properties

        internal McxConnection Connection { get { return _mcxConn; } }

        #endregion

        #region Object handling

        public override string ToString() {
            return string.Format("DataModel: {0} - ObjNo: {1}", GetType().Name, ObjectInfo);
        }

        /// <summary>
        /// Equals compares class and number, so assigning an equal but new instance raises no
        /// configuration change.
        /// </summary>
        protected MCObjectInfo ObjectInfo {
            get { return _mcObjectInfo; }
            set {
                if (!Equals(_mcObjectInfo, value)) {
                    _mcObjectInfo = value;
                    NotifyConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// A module that is neither an axis nor an axis group leaves ObjectInfo unchanged; an axis
        /// without IsMC is also skipped. Axis groups that are neither global, techno nor geo get
        /// the invalid Setup -1 identity. The MCX connection is set before base.Configure runs.
        /// </summary>
        protected void Configure(IJet32Connection connection, IJetModule jetModule, IMotionControlContext mcContext) {
            _configuredMcxVersion = mcContext == null ? null : mcContext.ConfiguredMcxVersion;
            _isMcxV3 = HardwareConfigurationUtilities.IsMcxV3(_configuredMcxVersion);

            IAxis axis = jetModule as IAxis;
            IAxisGroup axisGroup = jetModule as IAxisGroup;

            if (axis != null && axis.Info.IsMC) {
                ObjectInfo = new MCObjectInfo(MCObjectClass.Axis, axis.ObjectNumber);
            } else if (axisGroup != null) {
                if (HardwareConfigurationUtilities.IsMCGlobal(axisGroup)) {
                    ObjectInfo = new MCObjectInfo(MCObjectClass.Setup, 0);
                } else if (axisGroup.IsTechno) {
                    ObjectInfo = new MCObjectInfo(MCObjectClass.Techno, MotionUtilities.GetMcObjectNo(axisGroup));
                } else if (axisGroup.IsGeo) {
                    ObjectInfo = new MCObjectInfo(MCObjectClass.Geo, MotionUtilities.GetMcObjectNo(axisGroup));
                } else {
                    ObjectInfo = new MCObjectInfo(MCObjectClass.Setup, -1);
                }
            }

            _mcxConn.SetConnection(connection);
            base.Configure(connection, jetModule);
        }

        /// <summary>
        /// Blocks the base entry point so every configuration goes through the overload that also
        /// receives the motion-control context.
        /// </summary>
        public override void Configure(IJet32Connection connection, IJetModule jetModule) {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Reads the version item through the indexer; a missing item or an empty string yields an
        /// empty Version (0.0), which is then used for the setup register offset.
        /// </summary>
        protected Version MCVersion
        {
            get
            {
                if (this["VIRT.MC.Version"] is IJetDataItem<string> verItem)
                {
                    if (!string.IsNullOrEmpty(verItem.Value))
                    {
                        return NumberUtilities.ParseVersion(verItem.Value);
                    }
                }

                return new Version();
            }
        }

        /// <summary>
        /// Each new group receives the model's current Jet32 connection when it is created.
        /// </summary>
        protected override JetDataItemGroup CreateItemGroupInstance(string name) {
            return new McxDataItemGroup(name, this) { Jet32Connection = Jet32Connection };
        }

        #endregion

        #region DataItemInfo

        /// <summary>
        /// MC-specific item infos come first, followed by those of the base model.
        /// </summary>
        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos() {
            List<IJetDataItemInfo> allItems = MCDataItemInfo.Items.ToList();
            allItems.AddRange(base.GetDataItemInfos());
            return allItems;
        }

        public override bool IsSupported(IJetDataItemInfo itemInfo) {
            return true;
        }

        public override bool IsWriteable(IJetDataItemInfo itemInfo) {
            return false;
        }

        #endregion

        #region Unit System

        public override string GetUnit(IJetDataItemInfo itemInfo) {
            return Units.GetUnit(JetModule, itemInfo);
        }

        public override string GetTargetInfo(IJetDataItemInfo item) {
            return base.GetTargetInfo(item);
        }

        /// <summary>
        /// Builds the description passed to MCX proxies, for example "Register: 1200 Bit: 3
        /// (read-only)" for a read-only bit item, or "Register: 1200 = " plus the enum value for a
        /// status item.
        /// </summary>
        private static string GetRegisterInfo(IJetDataItemInfo parameter, uint registerNo) {
            IJetBitItemInfo bitParam = parameter as IJetBitItemInfo;
            IJetStatusItemInfo statusParam = parameter as IJetStatusItemInfo;

            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("Register: {0}", registerNo));
            if (bitParam != null)
            {
                sb.Append(string.Format(" Bit: {0}", bitParam.Bit));
            } else if (statusParam != null)
            {
                sb.Append(" = " + statusParam.EnumOption.Value);
            }

            if (parameter != null && parameter.IsReadOnly) {
                sb.Append(" (read-only)");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Derived items are looked up through their base item, so they share its register number.
        /// UInt32.MaxValue marks an item without a register and suppresses all register-based
        /// accessors, while the STX accessor is still added when one exists.
        /// </summary>
        public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo) {
            List<IJet32RemoteAccess> remoteAccessors = new List<IJet32RemoteAccess>();

            var controller = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;
            IJetDataItemInfo itemBase = itemInfo;
            if (itemInfo is IJetDerivedDataItemInfo) {
                itemBase = ((IJetDerivedDataItemInfo) itemInfo).BaseItem;
            }
            // This is -1 while the model is unconfigured, and it is also the number passed to MC0
            // proxies.
            int objNo = ObjectInfo.ObjectNo;
            uint registerNo = MCDataItemInfo.GetRegisterNo(controller, objNo, itemBase) + MCDataItemInfo.GetSetupRegisterOffset(itemBase, MCVersion);

            if (registerNo != UInt32.MaxValue && JetModule != null) {
                // "MC00" is tested before "MC0" because it also matches that prefix; on MCX V3
                // these items are addressed as object 0 instead of the configured object number.
                if (itemInfo.ID.StartsWith("MC00") && _isMcxV3) {
                    string itemDescription = GetRegisterInfo(itemInfo, registerNo);
                    IJet32RemoteAccess proxy = CreateParameterProxy(itemInfo.ID, 0, itemDescription);
                    remoteAccessors.Add(proxy);
                }
                else if (itemInfo.ID.StartsWith("MC0")) {
                    string itemDescription = GetRegisterInfo(itemInfo, registerNo);
                    IJet32RemoteAccess proxy = CreateParameterProxy(itemInfo.ID, objNo, itemDescription);
                    remoteAccessors.Add(proxy);
                } else if (itemInfo.ID.StartsWith("MCX.")) {
                    IJet32RemoteAccess proxy = CreateParameterProxy(itemInfo.ID, 0, string.Empty);
                    remoteAccessors.Add(proxy);
                } else {
                    // Any other ID is read directly from the computed register through the Jet32
                    // connection.
                    ParameterInfo parameterInfo = new ParameterInfo(itemInfo);
                    remoteAccessors.Add(new Jet32RemoteAccessRegister(Jet32Connection, true, registerNo, parameterInfo, true));
                }
            }

            IJet32RemoteAccess stxProxy = CreateStxAccessor(itemInfo);
            if (stxProxy != null) {
                remoteAccessors.Add(stxProxy);
            }

            return remoteAccessors;
        }

        /// <summary>
        /// All proxies go through the shared _mcxComm, so they use whatever connection Configure
        /// attached.
        /// </summary>
        private IJet32RemoteAccess CreateParameterProxy(string itemID, int objNo, string regInfo) {
            return Mcx.CreateParameterProxy(_mcxComm, itemID, objNo, int.MaxValue, regInfo, true);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Set in Configure from the configured MCX version; false before Configure runs.
        /// </summary>
        private bool _isMcxV3;

        /// <summary>
        /// Items already present in the config model are reused rather than duplicated. Otherwise,
        /// a nested DataItem type with a matching name is created with the setup context and item
        /// info, and if no such type exists the base class creates the item.
        /// </summary>
        protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo) {
            if (ConfigModel.Exists(itemInfo.ID)) {
                return (JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);
            }

            JetDataItemBase jetDataItem = null;

            Type itemType = FindType(itemInfo.ID);
            if (itemType != null) {
                jetDataItem = (JetDataItemBase) Activator.CreateInstance(itemType, SetupContext, itemInfo);
            } else {
                jetDataItem = base.CreateJetDataItem(itemInfo);
            }

            return jetDataItem;
        }

        /// <summary>
        /// For ID "VIRT.MC.Version" on this class the name tried is the full class name plus
        /// "+DataItemVIRT_MC_Version". The loop walks from the runtime type toward object, so a
        /// derived model's nested type is found before one declared here. Only the executing
        /// assembly is searched.
        /// </summary>
        private Type FindType(string id) {
            Type type = null;

            // Resolve any specialized type of the current setup dictionary instance.
            for (Type surrogate = GetType(); type == null && surrogate != null; surrogate = surrogate.BaseType) {
                string typeName = string.Format("{0}+DataItem{1}", surrogate.FullName, id.Replace('.', '_'));
                type = Assembly.GetExecutingAssembly().GetType(typeName);
            }

            return type;
        }


        #endregion

        #region Nested Items

        /// <summary>
        /// Reads indexed MC0 parameters over the MCX link instead of through the base group's
        /// mechanism.
        /// </summary>
        protected class McxDataItemGroup : JetDataItemGroup {
            private readonly MCSetupDataModel _mcDataModel;

            internal McxDataItemGroup(string name, MCSetupDataModel dataModel)
                : base(name, dataModel) {
                _mcDataModel = dataModel;
            }

            /// <summary>
            /// The result holds idxTo - idxFrom + 1 entries; idxFrom 2 and idxTo 5 read indices 2
            /// through 5 into slots 0 through 3. The object class comes from the parsed data ID,
            /// while the object number comes from the owning model's ObjectInfo.
            /// </summary>
            public override TValue[] GetIndexedValue<TValue>(string indexJetID, string dataJetID, int idxFrom,
                int idxTo) {
                TValue[] result = new TValue[idxTo - idxFrom + 1];

                int objNo = _mcDataModel.ObjectInfo.ObjectNo;
                if (dataJetID.StartsWith("MC0")) {
                    McxCommunication mcxProvider = _mcDataModel._mcxComm;
                    // If no communication object exists, the array keeps default values.
                    if (mcxProvider != null) {
                        MCDataItemInfo.MCParamUID uid = MCDataItemInfo.MCParamUID.Parse(dataJetID);
                        int objClass = uid.ObjClass;
                        int fctNo = uid.FctNo;
                        int paramNo = uid.ParamNo;
                        MCObjectClass mcObjClass = (MCObjectClass) Enum.ToObject(typeof(MCObjectClass), objClass);

                        // Integer targets are read as int and every other type as double, and then
                        // converted with Convert.ChangeType, so TValue must be convertible from
                        // that type.
                        bool isInt = typeof (TValue) == typeof (int);

                        for (int idxCount = 0; idxCount < result.Length; idxCount++) {
                            if (isInt) {
                                result[idxCount] = (TValue)Convert.ChangeType(mcxProvider.ReadValue<int>(mcObjClass, objNo, fctNo, paramNo, idxFrom + idxCount), typeof(TValue));
                            } else {
                                result[idxCount] = (TValue)Convert.ChangeType(mcxProvider.ReadValue<double>(mcObjClass, objNo, fctNo, paramNo, idxFrom + idxCount), typeof(TValue));
                            }
                        }
                    }
                } else {
                    result = base.GetIndexedValue<TValue>(indexJetID, dataJetID, idxFrom, idxTo);
                }

                return result;
            }
        }

        #endregion
        #region Dictionary Items

        #region DataItemVIRT_MC_Version

        /// <summary>
        /// Derives the controller OS version from MC.VersionHigh and MC.VersionLow and exposes it
        /// as a four-part version string.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        protected sealed class DataItemVIRT_MC_Version : JetDataItem<string> {
            private string _osVersion = string.Empty;

            public DataItemVIRT_MC_Version(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo) {
                UpdateState();
            }

            #region Overrides of JetDataItem

            protected internal override bool IsConnectable { get { return true; } }

            /// <summary>
            /// Listeners re-read Value after any connection change because Value depends on
            /// IsConnected.
            /// </summary>
            protected override void OnConnectionStateChanged(object sender, EventArgs args) {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            /// <summary>
            /// Runs only when online. A failure while reading either part is traced and leaves the
            /// cached string empty, and listeners are notified only when the string actually
            /// changes.
            /// </summary>
            protected override void UpdateState() {
                if (ConnectionState == JetConnectionState.Online) {
                    string existingVersion = _osVersion;

                    Version version = null;
                    try
                    {
                        var hiPart = GetItem<int>("MC.VersionHigh");
                        var loPart = GetItem<int>("MC.VersionLow");

                        var versionHigh = hiPart.Value;
                        var versionLow = loPart.Value;

                        MCVersionInfo ver = new MCVersionInfo(versionHigh, versionLow);
                        version = ver.Version;
                    }
                    catch
                    {
                        Trace.TraceWarning("Failed to get MC version.");
                    }
                    _osVersion = version == null ? string.Empty : version.ToString(4);

                    if (!Equals(existingVersion, _osVersion)) {
                        NotifyValueChanged();
                    }
                }
            }

            #endregion

            #region Implementation of IJetDataItem<string>

            /// <summary>
            /// Disconnected items report an empty string. The setter does not change the cached
            /// version, which comes only from UpdateState.
            /// </summary>
            public override string Value {
                get { return IsConnected ? _osVersion : string.Empty; }
                set { Equals(Value, value); }
            }

            #endregion
        }

        #endregion
        #region DataItemVIRT_MC_HasFaultyObjects

        [SuppressMessage("ReSharper", "InconsistentNaming")]
        protected sealed class DataItemVIRT_MC_HasFaultyObjects : JetDataItem<bool> {
            public DataItemVIRT_MC_HasFaultyObjects(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo) {
                UpdateState();
            }

            #region Overrides of JetDataItem

            protected internal override bool IsConnectable { get { return true; } }

            protected override void OnConnectionStateChanged(object sender, EventArgs args) {
                base.OnConnectionStateChanged(sender, args);
                NotifyValueChanged();
            }

            /// <summary>
            /// Reports a fault when the count item MC009101 is above zero: a count of 3 gives true,
            /// and 0 gives false.
            /// </summary>
            protected override void UpdateState() {
                var faultycount = GetItem<int>("MC009101");

                base.Value = faultycount.Value > 0;
            }

            #endregion

            #region Implementation of IJetDataItem<bool>

            public override bool Value
            {
                // Reports false while disconnected, whatever the last computed state was.
                get { return IsConnected ? base.Value : false; }
                set { Equals(Value, value); }
            }

            #endregion
        }

        #endregion
        #region DataItemVIRT_MC_Logger

        /// <summary>
        /// Holds the current motion messages, with the item's integer value equal to the number of
        /// messages.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        protected sealed class DataItemVIRT_MC_Logger : JetDataItem<int>, IMessageProvider {
            private readonly List<MotionMessage> _msgList;

            public DataItemVIRT_MC_Logger(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo) {
                _msgList = new List<MotionMessage>();
            }

            #region Implementation of IMessageProvider

            /// <summary>
            /// Replaces the whole list rather than appending, then sets Value to the new count, so
            /// an empty input gives 0.
            /// </summary>
            public void UpdateMessageList(IEnumerable<MotionMessage> msgList) {
                _msgList.Clear();
                _msgList.AddRange(msgList);
                Value = _msgList.Count;
            }

            /// <summary>
            /// Returns a copy, so callers cannot change the stored list.
            /// </summary>
            public List<MotionMessage> Messages {
                get {
                    return new List<MotionMessage>(_msgList);
                }
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Set by Configure; it stays null when no motion-control context is passed.
        /// </summary>
        private Version _configuredMcxVersion;

        #endregion
    }

    #endregion
}
