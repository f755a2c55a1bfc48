/*
 * Presents one configured axis to the setup UI. It wires an axis-specific setup context, live
 * status and process-value data items, and the enable, disable and clear-errors commands, all
 * built from the inherited item provider and the given connection. The constructor builds the
 * settings, status, process data and commands, then restores offline values from a per-axis temp
 * file if one exists. Parameter files are loaded and saved through McxAxisParameterFile with an
 * online flag taken from the connection state of the operating-state item. Temporary offline
 * values are always handled with that flag set to false. The nested setup context decides which
 * data items the axis supports and which may be edited.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Media = System.Windows.Media;

using McxConnectionState = Solnolia.Common.Jet32.JetConnectionState;

namespace Solnolia.Motion.Setup.ViewModel.McxAxis
{
    public class McxAxisViewModel : McxMotionObjectViewModel<IMcxAxisConfig>
    {
        private readonly McxAxisSettings    _axisSettings;
        private readonly McxAxisCommands    _commands;
        private readonly FileInfo           _tmpParamFile;

        public McxAxisViewModel(IMcxProjectContext projectContext, IMcxAxisConfig axisConfig, McxConnection mcxConnection)
            : base(projectContext, axisConfig, axisConfig, mcxConnection)
        {
            // The format file name comes from the axis name, so two axes with the same name in one
            // temp directory share a format file.
            _axisSettings = new McxAxisSettings(axisConfig.Name, projectContext.TempFileDir);
            McxCommunication  mcxCommunication = new McxCommunication(mcxConnection);

            Status = new AxisReadStatus(_itemProvider);
            ProcessData = new AxisReadValue(_itemProvider);
            // The config's ObjectID is the axis ID that every command sends to the controller.
            _commands = new McxAxisCommands(axisConfig.ObjectID, mcxConnection, _itemProvider);

            // For an axis named X1 this is Temp_X1.ini_ in the project's temp directory.
            _tmpParamFile = new FileInfo(Path.Combine(projectContext.TempFileDir.FullName, "Temp_" + axisConfig.Name + ".ini_"));

            // Runs last, so the view model handed to the loader already has its settings, status,
            // process data and commands.
            LoadTempOfflineValues();
        }

        public McxAxisSettings Settings => _axisSettings;

        /// <summary>
        /// Builds the axis-specific context from this view model's McxInfo, its unit, item-info and
        /// item lookup delegates, and its API reference, together with the connection passed in.
        /// </summary>
        protected override McxObjectSetupContext<IMcxAxisConfig> CreateSetupContext(
            IMcxAxisConfig axisConfig, McxConnection mcxDataProxy)
            => new McxAxisSetupContext(this.McxInfo, axisConfig, GetUnitConfig, GetDataItemInfo, GetDataItem, mcxDataProxy, _apiReference);

        public AxisReadStatus Status { get; }

        public AxisReadValue ProcessData { get; }

        /// <summary>
        /// Forwards to the single McxAxisCommands instance, so repeated reads return the same
        /// command objects.
        /// </summary>
        public override ICommand CmdEnable => _commands.CmdEnable;
        public override ICommand CmdDisable => _commands.CmdDisable;
        public override ICommand CmdClearErrors => _commands.CmdClearErrors;

        /// <summary>
        /// Offline means the operating-state item reports connection state None; any other
        /// connection state counts as online.
        /// </summary>
        private bool IsOnline => Status.OperatingState.ConnectionState != McxConnectionState.None;

        protected override void LoadFromFile(FileInfo parameterFile)
        {
            McxAxisParameterFile.LoadParameterFile(this, parameterFile, IsOnline);
        }

        protected override void SaveToFile(FileInfo parameterFile)
        {
            McxAxisParameterFile.SaveParameterFile(this, parameterFile, IsOnline);
        }

        private void LoadTempOfflineValues()
        {
            // Without the temp file nothing is loaded, and the view model keeps the values it was
            // built with.
            if (File.Exists(_tmpParamFile.FullName))
            {
                McxAxisParameterFile.LoadParameterFile(this, _tmpParamFile, false);
            }
        }

        public override void SaveTempOfflineValues()
        {
            try
            {
                McxAxisParameterFile.SaveParameterFile(this, _tmpParamFile, false);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Adds axis rules to the generic setup context: item availability depends on the axis
        /// drive type and OS version, and for external axes a fixed list of items stays writeable
        /// whatever the base rules say.
        /// </summary>
        protected class McxAxisSetupContext : McxObjectViewModel<IMcxAxisConfig>.McxObjectSetupContext<IMcxAxisConfig>
        {
            private static readonly string[] ItemsOverrideEditingRules =
            {
                "MC013002",
                "MC013003",
                "MC013004",
                "MC013005",
                "MC013006"
            };

            private readonly McxAxisUserApi _mcxAxisUserApi;

            public McxAxisSetupContext(IMcxInfo mcxInfo, IMcxAxisConfig axisConfig,
                Func<IJetDataItemInfo, IMcxUnitConfig> fctGetUnitConfig,
                Func<string, IJetDataItemInfo> fctGetItemInfo,
                Func<string, IJetDataItemBase> fctGetItem,
                McxConnection mcxConnection,
                ApiReference apiReference)
                : base(mcxInfo, axisConfig, fctGetUnitConfig, fctGetItemInfo, fctGetItem, mcxConnection, apiReference)
            {
                // Built on the inherited _mcxCommunication; the base constructor has already run
                // at this point.
                _mcxAxisUserApi = new McxAxisUserApi(_mcxCommunication);
            }

            public override bool IsSupported(IJetDataItemInfo itemInfo)
            {
                // A null AxisType passes no drive type, which IsAvailable allows for, as the check
                // below also allows for a missing axis type.
                bool isSupported = MCDataItemInfo.IsAvailable(McxVersion, itemInfo.ID,  _objectConfig.AxisType?.DriveType, _objectConfig.OSVersion);
                
                // Only checked when the axis type is known, and &= can only clear the result: if
                // IsAvailable returns true and the axis is a receiver axis, the item becomes
                // unsupported. Equals on two strings compares them exactly and is case-sensitive.
                if (_objectConfig.AxisType != null  &&  Equals(itemInfo.ID, "VIRT.MCShadowAxis.DataSource"))
                {
                    isSupported &= !_objectConfig.AxisType.IsReceiverAxis;
                }
            
                return isSupported;

            }

            public override bool IsWriteable(IJetDataItemInfo itemInfo)
            {
                // Short-circuits: when the override matches, base.IsWriteable is not consulted at
                // all; otherwise the base result stands.
                return OverrideEditingRules(_objectConfig, itemInfo)
                    || base.IsWriteable(itemInfo);
            }

            private static bool OverrideEditingRules(IMcxAxisConfig axisConfig, IJetDataItemInfo itemInfo)
            {
                AxisType axisType = axisConfig.AxisType;
                // Requires a known axis type that is external (JX2 or plain) and an ID found in
                // the list; Contains compares the strings exactly and is case-sensitive.
                return axisType != null
                       && (axisType.IsExternalAxisJX2 || axisType.IsExternalAxis)
                       && ItemsOverrideEditingRules.Contains(itemInfo.ID);
            }
        }

        /// <summary>
        /// The status data items are fetched once in the constructor, and the properties always
        /// return those same objects. The OperatingState item is also the one whose connection
        /// state IsOnline reads.
        /// </summary>
        public class AxisReadStatus
        {
            public AxisReadStatus(IItemProvider itemProvider)
            {
                OperatingMode  = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019002");
                OperatingState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019003");
                SlopeState     = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019005");
                InTargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019009");
                SyncState      = itemProvider.GetUpdateItem<IJetIntEnumDataItem>("MC019010");
            }

            public IJetNumericDataItem<int>  OperatingMode  { get; }
            public IJetNumericDataItem<int>  OperatingState { get; }
            public IJetNumericDataItem<int>  SlopeState     { get; }
            public IJetNumericDataItem<int>  InTargetWindow { get; }
            public IJetIntEnumDataItem       SyncState      { get; }
        }

        /// <summary>
        /// Same pattern as AxisReadStatus: each process-value item is fetched once and returned as
        /// the same object afterwards.
        /// </summary>
        public class AxisReadValue
        {
            public AxisReadValue(IItemProvider itemProvider)
            {
                SetSpeed        = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019206");
                ActualPosition  = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019208");
                FollowingError  = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019209");
                ActiveInTechnoID = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019217");
                ActiveCamProfile = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019218");
                ActiveInGeoID    = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019228");
            }

            public IJetNumericDataItem<double>  SetSpeed        { get; }
            public IJetNumericDataItem<double>  ActualPosition  { get; }
            public IJetNumericDataItem<double>  FollowingError  { get; }
            public IJetNumericDataItem<int>     ActiveInTechnoID { get; }
            public IJetNumericDataItem<int>     ActiveCamProfile { get; }
            public IJetNumericDataItem<int>     ActiveInGeoID    { get; }
        }
    }
}
