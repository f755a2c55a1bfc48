/*
 * Setup data model for one drive axis. It merges the device-property item infos with the base
 * list. Support, writability, value info and units are decided through DevicePropertyInfo and
 * Units, using the axis configuration, and RPC accessors are addressed by DeviceId.
 * CreateJetDataItem prefers an item already held by the configuration model, then a nested
 * DataItem class found by name, then the base factory. After connecting, it reads the motor type
 * from the last downloaded INI file and hands it to DM041116.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using DriveType = Solnolia.Common.Hardware.DriveType;

using Solnolia.Motion.Data;

using Solnolia.Common;
using Solnolia.Common.Resources;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.Setup.JetDataItemManager;

namespace Solnolia.Motion.Setup
{
    public partial class DriveSetupDataModel : SetupDataModelBase
    {
        private readonly IEnumerable<IJetDataItemInfo> _dataItemInfoList;

        #region helpers

        private static bool CheckDeviceManagerVersion(Version actualVersion, Version requiredVersion)
        {
            var result = true;
            if ((actualVersion != null) && (actualVersion.CompareTo(DevicePropertyInfo.Version_0_0_0_0) > 0))
            {
                result &= (actualVersion.CompareTo(requiredVersion) >= 0);
            }

            return result;
        }

        private AxisConfigDataModel AxisConfigModel
        {
            get { return (AxisConfigDataModel)ConfigModel; }
        }

        #endregion

        #region [DM000101] Device Manager Version
        private readonly JetIntDataItem _dmVersion;

        /// <summary>
        /// Configures the connection and sets the DeviceId for easier RPC access.
        /// </summary>
        public void Configure(IJet32Connection newConnection, IJetModule jetModule, int deviceId)
        {
            // Set before base.Configure, so that any RPC accessor built from GetAccessors during
            // configuration already carries the new device ID.
            DeviceId = deviceId;
            base.Configure(newConnection, jetModule);
        }

        private int DeviceId { get; set; }
        #endregion

        #region ctor
        public DriveSetupDataModel(AxisConfigDataModel configDataModel) : base(configDataModel)
        {
            // Union drops duplicate infos under default equality, keeping the device-property
            // entries first.
            _dataItemInfoList = DevicePropertyInfo.Items.ToList()
                .Union(base.GetDataItemInfos()).ToList();

            ConnectionStateChanged += OnConnectionStateChanged;

            _dmVersion = (JetIntDataItem)CreateJetDataItem("DM000101");
            // A change of the device-manager version is reported as a configuration change,
            // because the version-gated items depend on it.
            _dmVersion.ValueChanged += delegate { NotifyConfigurationChanged(); };
        }

        private void OnConnectionStateChanged(object src, EventArgs e)
        {
            switch (ConnectionState)
            {
                case JetConnectionState.Connected:
                    {
                        UpdateOnlineMotorType();
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads the motor ID from the INI file named by VIRT.Config.LastDownloadedIniFilePath and
        /// passes it to DM041116, even when no file is found.
        /// </summary>
        private void UpdateOnlineMotorType()
        {
            var dataItem41116 = (DataItemDM041116)CreateJetDataItem("DM041116");

            // If the file is missing, has no matching line or cannot be read, motor ID 500 is
            // passed on.
            var motorFromIni = 500;

            try
            {
                var photoPath = ConfigModel.GetItem("VIRT.Config.LastDownloadedIniFilePath");
                var iniPath = ((IJetDataItem<string>)photoPath).Value;
                if (File.Exists(iniPath))
                {
                    // Only lines starting with #INFO or containing 11-16 are searched, and the
                    // first one containing MOTOR_TYPE is used.
                    var lines = File.ReadAllLines(iniPath)
                        .Where(l => l.Trim().StartsWith("#INFO") || l.Contains("11-16"))
                        .ToList();
                    var motorLine = lines.FirstOrDefault(l => l.Contains("MOTOR_TYPE"));

                    if (!string.IsNullOrEmpty(motorLine))
                    {
                        var parts = motorLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length > 4)
                        {
                            // The fifth whitespace-separated token is the ID: in "#INFO 11-16
                            // MOTOR_TYPE x 42" it is 42. A failed TryParse sets motorFromIni to 0,
                            // not 500.
                            int.TryParse(parts[4], out motorFromIni);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            // Called outside the try, so a failure inside SetOnlineMotorType that escapes its own
            // handler reaches the connection event.
            dataItem41116.SetOnlineMotorType(motorFromIni);
        }
        #endregion

        #region overrides of SetupDataModelBase
        public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            return _dataItemInfoList;
        }

        public override bool IsSupported(IJetDataItemInfo itemInfo)
        {
            var result = DevicePropertyInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType,
                                                        AxisConfigModel.ConfiguredOSVersion);
            return result;
        }

        public override bool IsWriteable(IJetDataItemInfo itemInfo)
        {
            var result = DevicePropertyInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
            return result;
        }

        public override string GetUnit(IJetDataItemInfo itemInfo)
        {
            return Units.GetUnit(JetModule, itemInfo);
        }

        public override IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
        {
            var result = DevicePropertyInfo.GetValueInfo(itemInfo, AxisConfigModel.DriveType);
            return result;
        }

        /// <summary>
        /// Returns none, one or two accessors: an RPC accessor for non-virtual items on an axis
        /// with known controller info, followed by whatever CreateStxAccessor supplies.
        /// </summary>
        public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
        {
            var result = new List<IJet32RemoteAccess>();

            var controllerType = ConnectionParameter?.ControllerInfo;
            var axis = JetModule as IAxis;
            if ((controllerType != null) && (axis != null) && !JetDataItemInfos.IsVirtualDataItem(itemInfo))
            {
                var derivedItemInfo = itemInfo as IJetDerivedDataItemInfo;
                // Derived infos, such as the wrappers in this model, take their RPC address and
                // type from the base item, while the accessor still receives the wrapper info
                // itself.
                var baseItemInfo = (derivedItemInfo == null) ? itemInfo : derivedItemInfo.BaseItem;
                var rpcInfo = DevicePropertyInfo.GetRpcInfo(baseItemInfo);
                var accessor = new Jet32RemoteAccessRpcJM1xxx(Jet32Connection, itemInfo, DeviceId,
                    rpcInfo.Entity, rpcInfo.PropertyGroup, rpcInfo.Index, rpcInfo.PropertyId, baseItemInfo.Type, true);
                result.Add(accessor);
            }

            var stxAccessor = CreateStxAccessor(itemInfo);
            if (stxAccessor != null)
            {
                result.Add(stxAccessor);
            }

            return result;
        }

        protected override JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            // An item the configuration model already holds is returned as the shared instance
            // instead of being built again.
            if (ConfigModel.Exists(itemInfo.ID))
            {
                return (JetDataItemBase)ConfigModel.GetItem(itemInfo.ID);
            }

            JetDataItemBase result;
            var dataType = FindType(itemInfo.ID);
            // Indexed diagnostics IDs have no class of their own; any ID with the DM000199 or
            // DM060199 prefix uses the shared diagnostics class.
            if ((dataType == null) && itemInfo.ID.StartsWith("DM000199"))
            {
                dataType = FindType("DM000199");
            }
            if ((dataType == null) && itemInfo.ID.StartsWith("DM060199"))
            {
                dataType = FindType("DM060199");
            }
            if (dataType != null)
            {
                // The nested class needs a public constructor taking the setup context and the
                // item info, as each DataItem class here provides.
                result = (JetDataItemBase)Activator.CreateInstance(dataType, SetupContext, itemInfo);
            }
            else
            {
                result = base.CreateJetDataItem(itemInfo);
            }

            return result;
        }

        private Type FindType(string id)
        {
            // Builds the nested type name with dots replaced by underscores: VIRT.DP.MotorName
            // becomes DriveSetupDataModel+DataItemVIRT_DP_MotorName. GetType() returns the runtime
            // type, so a subclass of this model would search among its own nested types, and only
            // in this assembly.
            var typeName = string.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
            var res = System.Reflection.Assembly.GetExecutingAssembly().GetType(typeName);
            return res;
        }
        #endregion

        #region derived data items
        /// <summary>
        /// Forwards everything to the base info except that it is never read-only, never Osci, has
        /// an empty group and has no bit items. As a derived info, it lets GetAccessors address the
        /// device through BaseItem.
        /// </summary>
        internal class JetDataItemInfoWrapperRW : IJetDerivedDataItemInfo
        {
            private readonly IJetDataItemInfo _baseInfo;

            public JetDataItemInfoWrapperRW(IJetDataItemInfo baseInfo)
            {
                _baseInfo = baseInfo;
            }

            public IJetDataItemInfo BaseItem
            {
                get
                {
                    return _baseInfo;
                }
            }

            public string ID
            {
                get
                {
                    return _baseInfo.ID;
                }
            }

            public string Type
            {
                get
                {
                    return _baseInfo.Type;
                }
            }

            public string Unit
            {
                get
                {
                    return _baseInfo.Unit;
                }
            }

            public string Name
            {
                get
                {
                    return _baseInfo.Name;
                }
            }

            public string SymbolicName
            {
                get
                {
                    return _baseInfo.SymbolicName;
                }
            }

            public bool IsReadOnly
            {
                get
                {
                    // Overrides the base info's read-only flag, so the wrapped item can still be
                    // written.
                    return false;
                }
            }

            public bool Osci
            {
                get
                {
                    return false;
                }
            }

            public string Group
            {
                get
                {
                    return string.Empty;
                }
            }

            public IValueInfo ValueInfo
            {
                get
                {
                    return _baseInfo.ValueInfo;
                }
            }

            public IEnumerable<string> DependentUpon
            {
                get
                {
                    return _baseInfo.DependentUpon;
                }
            }

            public IEnumerable<IJetBitItemInfo> BitItemInfos
            {
                get { return new List<IJetBitItemInfo>(); }
            }
        }
        #endregion

    }
}
