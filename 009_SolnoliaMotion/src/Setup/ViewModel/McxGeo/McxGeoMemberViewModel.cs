/*
 * View model for one member of a geo object on an MCX controller, linking that member to its axis.
 * The constructor builds data-item groups from the shared `_itemProvider`: kinematic parameters
 * (only when the controller is not MCX V3), axis status and axis process values. The nested setup
 * context decides which data items are supported and which remote accessors address them. MC0331
 * items are addressed by the member's object ID, and MC0332 items by a zero-based role index, only
 * on V3. `GetUnitConfig` routes axis items and the offset item to the axis configuration, so those
 * values use axis units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

using KinematicType = Solnolia.Motion.Data.Kinematic.KinematicType;

namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
    public class McxGeoMemberViewModel : McxObjectViewModel<IMcxGeoMemberConfig>, IMcxGeoMemberViewModel
    {
        /// <summary>
        /// Axis this member drives; it supplies `AxisName` and the unit configuration for
        /// axis-related items in `GetUnitConfig`.
        /// </summary>
        private readonly IMcxAxisConfig _axisConfig;

        private readonly string DisplayName;

        public McxGeoMemberViewModel(IMcxInfo mcxInfo, IMcxGeoMemberConfig geoMemberConfig,
            IMcxUnitConfig geoUnitConfig, IMcxAxisConfig axisConfig, McxConnection mcxConnection, ApiReference apiReference) 
            : base(mcxInfo, geoMemberConfig, geoUnitConfig, mcxConnection, apiReference)
        {
            _axisConfig = axisConfig;

            // The version decides whether kinematic parameters exist here: on V3 `KinematicsParam`
            // stays null, so consumers must check it before use.
            bool isMcxV3 = HardwareConfigurationUtilities.IsMcxV3(McxInfo.Version);

            KinematicsParam = isMcxV3 ? null : new GeoConfigKinematics(_itemProvider);
            Status = new AxisReadStatus(_itemProvider);
            ProcessData = new AxisReadValue(_itemProvider);

            // Label shown by `ToString`: the role text followed by the object ID, e.g. ObjectID 2
            // ends in "(ID 2)".
            DisplayName = $"{McxEnumToString.ToString(geoMemberConfig.MemberRole)} (ID {geoMemberConfig.ObjectID})";
            MemberRole = geoMemberConfig.MemberRole;
            // One-based role index as returned by `KinematicType`; the setup context subtracts 1
            // from the same value to address MC0332 items.
            MemberIndex = KinematicType.GetMemberRoleIndex(geoMemberConfig.MemberRole);
        }

        public override string ToString() => DisplayName;

        public string AxisName => _axisConfig.Name;
        public GeoMemberRole MemberRole { get; }
        public int MemberIndex { get; }

        protected override McxObjectSetupContext<IMcxGeoMemberConfig> CreateSetupContext(IMcxGeoMemberConfig objectConfig,
            McxConnection mcxConnection)
        {
            // Passes the `GetUnitConfig` override below as a delegate, so the setup context
            // resolves units through the axis routing rather than only the geo unit.
            return new McxGeoMemberSetupContext(McxInfo, objectConfig, GetUnitConfig, GetDataItemInfo, GetDataItem, mcxConnection, _apiReference);
        }

        protected override IMcxUnitConfig GetUnitConfig(IJetDataItemInfo itemInfo)
        {
            string id = itemInfo.ID;
            // All MC01 items (the MC019xxx status and process values) and MC033102, which is the
            // `Offset` item built by `GetItemID(2)`, take the axis units. Other MC0331 items such
            // as arm lengths (MC033104) fall through to the base, which uses the geo unit
            // configuration.
            if (id.StartsWith("MC01") || id.Equals("MC033102"))
                return _axisConfig;

            return base.GetUnitConfig(itemInfo);
        }

        /// <summary>
        /// Shortcut to the operating state inside `Status`, exposed directly on the view model.
        /// </summary>
        public IJetNumericDataItem<int> StatusOperatingState => Status.OperatingState;

        public GeoConfigKinematics KinematicsParam { get; }

        public AxisReadStatus Status { get; }

        public AxisReadValue ProcessData { get; }

        protected class McxGeoMemberSetupContext : McxObjectSetupContext<IMcxGeoMemberConfig>
        {
            /// <summary>
            /// Cached once so `IsSupported` does not repeat the version check for every item.
            /// </summary>
            private readonly bool _isMcxV3;

            public McxGeoMemberSetupContext(IMcxInfo mcxInfo, IMcxGeoMemberConfig geoMemberConfig,
                Func<IJetDataItemInfo, IMcxUnitConfig> fctGetUnitConfig, Func<string, IJetDataItemInfo> fctGetItemInfo,
                Func<string, IJetDataItemBase> fctGetItem, McxConnection mcxConnection, ApiReference apiReference)
                : base(mcxInfo, geoMemberConfig, fctGetUnitConfig, fctGetItemInfo, fctGetItem, mcxConnection, apiReference)
            {
                _isMcxV3 = HardwareConfigurationUtilities.IsMcxV3(mcxInfo.Version);
            }

            public override bool IsSupported(IJetDataItemInfo itemInfo)
            {
                // Only MC0332 items depend on the version: e.g. MC033202 is rejected on non-V3
                // controllers, while MC0331 and every other prefix are always accepted.
                return !itemInfo.ID.StartsWith("MC0332") || _isMcxV3;
            }

            /// <summary>
            /// MC0331 items are addressed by the geo object plus this member's own object ID, not
            /// by its role.
            /// </summary>
            public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
            {
                //map from [1 - nMembers] to [0 - (nMembers - 1)]
                if (itemInfo.ID.StartsWith("MC0331"))
                    return GetAccessors(itemInfo, _objectConfig.GeoObjectID, _objectConfig.ObjectID);
                // MC0332 items are addressed by role position instead, shifted to zero-based: a
                // role index of 1 gives accessor index 0. Any other prefix uses the base
                // addressing.
                if (itemInfo.ID.StartsWith("MC0332"))
                    return GetAccessors(itemInfo, _objectConfig.GeoObjectID, KinematicType.GetMemberRoleIndex(_objectConfig.MemberRole) - 1);
                return base.GetAccessors(itemInfo);
            }
        }

        /// <summary>
        /// Parameters shared by every member role; each item ID lies in the MC0331 group and
        /// differs only in the two-digit parameter number.
        /// </summary>
        public class GeoConfigKinematicsMemberBase
        {
            protected string GetItemID(int paramNo)
            {
                // The group number is fixed, and both numbers are padded to two digits: paramNo 4
                // gives "MC033104".
                int geoBusIndex = 31;
                return $"MC03{geoBusIndex:00}{paramNo:00}";
            }

            public GeoConfigKinematicsMemberBase(IItemProvider itemProvider)
            {
                // Parameter 2 is the offset and parameter 3 the direction inversion flag, common
                // to all role variants.
                Offset = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(2));
                InvertDirection = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>(GetItemID(3));
            }

            public IJetNumericDataItem<double> Offset { get; }
            public IJetNumericDataItem<int> InvertDirection { get; }
        }

        public class GeoConfigKinematicsCartesianMember : GeoConfigKinematicsMemberBase
        {
            public GeoConfigKinematicsCartesianMember(IItemProvider itemProvider) : base(itemProvider) { }
        }

        public class GeoConfigKinematicsScaraShoulder : GeoConfigKinematicsMemberBase
        {
            public GeoConfigKinematicsScaraShoulder(IItemProvider itemProvider) : base(itemProvider)
            {
                // Parameter 4 is read as the shoulder arm length here; other roles read the same
                // item ID under a different meaning.
                ArmLength = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(4));
            }

            public IJetNumericDataItem<double> ArmLength { get; }
        }

        public class GeoConfigKinematicsScaraElbow : GeoConfigKinematicsMemberBase
        {
            public GeoConfigKinematicsScaraElbow(IItemProvider itemProvider) : base(itemProvider)
            {
                // Same item ID as the shoulder's arm length (parameter 4), interpreted for the
                // elbow role.
                ArmLength = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(4));
            }
            public IJetNumericDataItem<double> ArmLength { get; }
        }

        public class GeoConfigKinematicsScaraWrist : GeoConfigKinematicsMemberBase
        {
            public GeoConfigKinematicsScaraWrist(IItemProvider itemProvider) : base(itemProvider)
            {
                // For the wrist, parameters 4 and 5 hold the tool center point offset in X and Y.
                TcpOffsetX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(4));
                TcpOffsetY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(5));
            }
            public IJetNumericDataItem<double> TcpOffsetX { get; }
            public IJetNumericDataItem<double> TcpOffsetY { get; }
        }
        public class GeoConfigKinematicsScaraVertical : GeoConfigKinematicsMemberBase
        {
            public GeoConfigKinematicsScaraVertical(IItemProvider itemProvider) : base(itemProvider) { }
        }

        public class GeoConfigKinematicsDeltaMember : GeoConfigKinematicsMemberBase
        {
            public GeoConfigKinematicsDeltaMember(IItemProvider itemProvider) : base(itemProvider)
            {
                // For delta members, parameters 4 and 5 hold the upper arm and forearm lengths.
                LengthUpperArm = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(4));
                LengthForeArm = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(GetItemID(5));
            }

            public IJetNumericDataItem<double> LengthUpperArm { get; }
            public IJetNumericDataItem<double> LengthForeArm { get; }
        }

        /// <summary>
        /// Builds every role variant at once, whatever this member's actual role, so all six
        /// request the same MC0331 items 02 to 05. A consumer picks the variant matching
        /// `MemberRole`.
        /// </summary>
        public class GeoConfigKinematics
        {
            public GeoConfigKinematics(IItemProvider itemProvider)
            {
                CartesianMember = new GeoConfigKinematicsCartesianMember(itemProvider);
                ScaraShoulder = new GeoConfigKinematicsScaraShoulder(itemProvider);
                ScaraElbow = new GeoConfigKinematicsScaraElbow(itemProvider);
                ScaraWrist = new GeoConfigKinematicsScaraWrist(itemProvider);
                ScaraVertical = new GeoConfigKinematicsScaraVertical(itemProvider);
                DeltaMember = new GeoConfigKinematicsDeltaMember(itemProvider);
            }

            public GeoConfigKinematicsCartesianMember CartesianMember { get; }
            public GeoConfigKinematicsScaraShoulder ScaraShoulder { get; }
            public GeoConfigKinematicsScaraElbow ScaraElbow { get; }
            public GeoConfigKinematicsScaraWrist ScaraWrist { get; }
            public GeoConfigKinematicsScaraVertical ScaraVertical { get; }
            public GeoConfigKinematicsDeltaMember DeltaMember { get; }
        }

        /// <summary>
        /// Status items come from the MC0190 range; the MC01 prefix sends them to the axis unit
        /// configuration.
        /// </summary>
        public class AxisReadStatus
        {
            public AxisReadStatus(IItemProvider itemProvider)
            {
                OperatingMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019002");
                OperatingState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019003");
                InTargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC019009");
                SyncState = itemProvider.GetUpdateItem<IJetIntEnumDataItem>("MC019010");
            }

            public IJetNumericDataItem<int> OperatingMode { get; }
            public IJetNumericDataItem<int> OperatingState { get; }
            public IJetNumericDataItem<int> InTargetWindow { get; }
            public IJetIntEnumDataItem SyncState { get; }
        }

        /// <summary>
        /// Set speed, actual position and following error come from the MC0192 range; like the
        /// status items, they are scaled with the axis units.
        /// </summary>
        public class AxisReadValue
        {
            public AxisReadValue(IItemProvider itemProvider)
            {
                SetSpeed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019206");
                ActualPosition = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019208");
                FollowingError = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC019209");
            }

            public IJetNumericDataItem<double> SetSpeed { get; }
            public IJetNumericDataItem<double> ActualPosition { get; }
            public IJetNumericDataItem<double> FollowingError { get; }
        }
    }
}
