/*
 * Builds, for one geo view model and one chosen filter, a single update group holding the data
 * items that filter needs, and exposes it through IUpdateItems. The constructor stores the view
 * model and filter and immediately calls CreateUpdateGroups. That method first adds a common set
 * of status and error items, then a filter-specific set chosen by a switch. SetVisible later
 * toggles the Disabled flag of the built groups. The view model is also exposed through
 * IMcxGeoDataContext, which is the case GeoSetupPage handles when this object becomes a page's
 * DataContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGeo;

namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    public class McxGeoDataContext : IMcxGeoDataContext, IUpdateItems
    {
        private readonly McxGeoViewModel _viewModel;
        private readonly McxGeoUpdateFilter _updateFilter;
        /// <summary>
        /// Starts as an empty array but is replaced in the constructor, so once construction
        /// succeeds UpdateItems holds exactly one group.
        /// </summary>
        private readonly IJetUpdateGroup[] _updateGroups = Array.Empty<IJetUpdateGroup>();
        /// <summary>
        /// A null viewModel fails here already, because CreateUpdateGroups reads its members while
        /// the constructor runs.
        /// </summary>
        public McxGeoDataContext(McxGeoViewModel viewModel, McxGeoUpdateFilter updateFilter)
        {
            _viewModel = viewModel;
            _updateFilter = updateFilter;
            // Groups are built only once. Later changes to the view model's members or GeoType do
            // not rebuild them, since this readonly field is not assigned anywhere else.
            _updateGroups = CreateUpdateGroups(_viewModel, _updateFilter);
        }
        /// <summary>
        /// Selects which filter-specific items CreateUpdateGroups adds on top of the common set.
        /// The member name also becomes part of the group name.
        /// </summary>
        public enum McxGeoUpdateFilter
        {
            Units,
            WorkspaceAndLimits,
            KinematicsOld,
            Kinematics,
            ManualOperation,
            Diagnostics
        }

        public McxGeoViewModel ViewModel => _viewModel;
        public McxGeoSettings Settings => _viewModel.Settings;
        public McxGeoUpdateFilter Filter => _updateFilter;
        public IJetUpdateGroup[] UpdateItems => _updateGroups;

        /// <summary>
        /// Sets Disabled to the opposite of visible on each group; for example, SetVisible(false)
        /// marks the single group Disabled = true.
        /// </summary>
        public void SetVisible(bool visible)
        {
            foreach (IJetUpdateGroup group in _updateGroups)
            {
                group.Disabled = !visible;
            }
        }

        /// <summary>
        /// Adds, in argument order, only those items that implement IJetUpdateItem. OfType also
        /// drops null entries, so a failed lookup or a null property is skipped silently rather
        /// than added. Duplicates are not filtered, so an item passed twice is added twice.
        /// </summary>
        private static void AddAll(ICollection<IJetUpdateItem> collection, params IJetDataItemBase[] items)
        {
            foreach (var item in items.OfType<IJetUpdateItem>().ToList())
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Returns an array with one group. For example, a view model whose Name is Geo1, combined
        /// with the filter Units, gives the group name "Geo1 - Units".
        /// </summary>
        private static IJetUpdateGroup[] CreateUpdateGroups(McxGeoViewModel geoViewModel, McxGeoUpdateFilter updateFilter)
        {
            HardwareConfigurationUtilities.IsMcxV3(geoViewModel.McxInfo.Version);
            string name = geoViewModel.Name + " - " + Enum.GetName(typeof(McxGeoUpdateFilter), updateFilter);
            // The group is created by the view model itself; every item added below goes into its
            // Items collection.
            var mainGroup = geoViewModel.CreateUpdateGroupForItems(name);
            // Operating mode, operating state, the error and message counts, and two items found
            // by ID go into the group for every filter. Each ID lookup searches all items in all
            // of the view model's own update groups and takes the first whose ItemInfo.ID matches.
            // If none matches, FirstOrDefault returns null and AddAll skips it.
            AddAll(mainGroup.Items,
                   geoViewModel.Status.OperatingMode,
                   geoViewModel.Status.OperatingState,
                   geoViewModel.ErrorData.ErrorCount,
                   geoViewModel.ErrorData.MessageCount,
                   geoViewModel.UpdateItems
                               .SelectMany(g => g.Items)
                               .OfType<IJetDataItemBase>()
                               .FirstOrDefault(i => i.ItemInfo.ID == "MC039102"),
                   geoViewModel.UpdateItems
                               .SelectMany(g => g.Items)
                               .OfType<IJetDataItemBase>()
                               .FirstOrDefault(i => i.ItemInfo.ID == "MC039103")
                  );

            // Each filter adds its own items after the common ones; a value matching no case adds
            // nothing more.
            switch (updateFilter)
            {
                case McxGeoUpdateFilter.Units:
                    AddAll(mainGroup.Items,
                           geoViewModel.UnitsParam.Position,
                           geoViewModel.UnitsParam.Speed,
                           geoViewModel.UnitsParam.Acceleration,
                           geoViewModel.UnitsParam.Jerk,
                           geoViewModel.UnitsParam.Orientation,
                           geoViewModel.SlopeParam.SpeedDimension,
                           geoViewModel.SlopeParam.AccelerationDimension
                          );
                    break;

                // Workspace and orientation limits, path dynamics limits and the singularity
                // distance are grouped here with the live actual position X/Y/Z and orientation U.
                case McxGeoUpdateFilter.WorkspaceAndLimits:
                    AddAll(mainGroup.Items,
                           geoViewModel.DynamicsParam.WorkspaceLimitMinX,
                           geoViewModel.DynamicsParam.WorkspaceLimitMaxX,
                           geoViewModel.DynamicsParam.WorkspaceLimitMinY,
                           geoViewModel.DynamicsParam.WorkspaceLimitMaxY,
                           geoViewModel.DynamicsParam.WorkspaceLimitMinZ,
                           geoViewModel.DynamicsParam.WorkspaceLimitMaxZ,
                           geoViewModel.DynamicsParam.OrientationLimitMinU,
                           geoViewModel.DynamicsParam.OrientationLimitMaxU,
                           geoViewModel.DynamicsParam.MaxPathVelocity,
                           geoViewModel.DynamicsParam.MaxPathAcceleration,
                           geoViewModel.DynamicsParam.MaxPathJerk,
                           geoViewModel.DynamicsParam.OrientationFilter,
                           geoViewModel.DynamicsParam.SingularityDistance1,
                           geoViewModel.ProcessData.ActualPositionX,
                           geoViewModel.ProcessData.ActualPositionY,
                           geoViewModel.ProcessData.ActualPositionZ,
                           geoViewModel.ProcessData.ActualOrientationU
                          );
                    break;

                // Parameters are chosen per member by its role. The item list is recreated for
                // each member and flushed to the group at the end of that member's iteration.
                case McxGeoUpdateFilter.KinematicsOld:
                    foreach (McxGeoMemberViewModel member in geoViewModel.Members)
                    {
                        var items = new List<IJetDataItemBase> { };
                        switch (member.MemberRole)
                        {
                            // All three Cartesian roles read the same CartesianMember parameter
                            // set.
                            case GeoMemberRole.CartX:
                            case GeoMemberRole.CartY:
                            case GeoMemberRole.CartZ:
                                items.Add(member.KinematicsParam.CartesianMember.InvertDirection);
                                items.Add(member.KinematicsParam.CartesianMember.Offset);
                                break;
                            // Both 2D delta arms read the same DeltaMember parameter set,
                            // including both arm lengths.
                            case GeoMemberRole.Delta2DArmLeft:
                            case GeoMemberRole.Delta2DArmRight:
                                items.Add(member.KinematicsParam.DeltaMember.InvertDirection);
                                items.Add(member.KinematicsParam.DeltaMember.Offset);
                                items.Add(member.KinematicsParam.DeltaMember.LengthUpperArm);
                                items.Add(member.KinematicsParam.DeltaMember.LengthForeArm);
                                break;
                            case GeoMemberRole.ScaraElbow:
                                items.Add(member.KinematicsParam.ScaraElbow.InvertDirection);
                                items.Add(member.KinematicsParam.ScaraElbow.Offset);
                                items.Add(member.KinematicsParam.ScaraElbow.ArmLength);
                                break;
                            case GeoMemberRole.ScaraShoulder:
                                items.Add(member.KinematicsParam.ScaraShoulder.InvertDirection);
                                items.Add(member.KinematicsParam.ScaraShoulder.Offset);
                                items.Add(member.KinematicsParam.ScaraShoulder.ArmLength);
                                break;
                            case GeoMemberRole.ScaraVertical:
                                items.Add(member.KinematicsParam.ScaraVertical.InvertDirection);
                                items.Add(member.KinematicsParam.ScaraVertical.Offset);
                                break;
                            case GeoMemberRole.ScaraWristD:
                                items.Add(member.KinematicsParam.ScaraWrist.InvertDirection);
                                items.Add(member.KinematicsParam.ScaraWrist.Offset);
                                items.Add(member.KinematicsParam.ScaraWrist.TcpOffsetX);
                                items.Add(member.KinematicsParam.ScaraWrist.TcpOffsetY);
                                break;
                            // Delta3D and Serial6Ax roles, and any role not listed, contribute no
                            // items in this filter.
                            case GeoMemberRole.Delta3DArmA:
                            case GeoMemberRole.Delta3DArmB:
                            case GeoMemberRole.Delta3DArmC:
                            case GeoMemberRole.Delta3DWristD:
                            case GeoMemberRole.Delta3DWristE:
                            case GeoMemberRole.Delta3DWristF:
                            case GeoMemberRole.Serial6AxA:
                            case GeoMemberRole.Serial6AxB:
                            case GeoMemberRole.Serial6AxC:
                            case GeoMemberRole.Serial6AxD:
                            case GeoMemberRole.Serial6AxE:
                            case GeoMemberRole.Serial6AxF:
                            default:
                                break;
                        }
                        // For roles with no items the list is empty and nothing is added.
                        AddAll(mainGroup.Items, items.ToArray());
                    }
                    break;

                case McxGeoUpdateFilter.Kinematics:
                    var itemList = new List<IJetDataItemBase> { };
                    // The items depend on the configured GeoType, read once when the group is
                    // built.
                    switch (geoViewModel.Config.GeoType)
                    {
                        // Each known type adds its items and then jumps to the Unknown case, which
                        // is the only place the list reaches the group; Unknown on its own adds an
                        // empty list. A GeoType outside the listed values throws
                        // ArgumentOutOfRangeException, which propagates out of the constructor.
                        case GeoType.Cartesian:
                            itemList.Add(geoViewModel.ConfigKinematics.Cartesian.WristLength);
                            goto case GeoType.Unknown;
                        case GeoType.Scara:
                            itemList.Add(geoViewModel.ConfigKinematics.Scara.UpperArmLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Scara.ForeArmLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Scara.TcpOffsetX);
                            itemList.Add(geoViewModel.ConfigKinematics.Scara.TcpOffsetY);
                            goto case GeoType.Unknown;
                        case GeoType.Delta2D:
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.UpperArmLeftLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.ForeArmLeftLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.UpperArmRightLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.ForeArmRightLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.ShoulderRightOffsetX);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.ShoulderRightOffsetY);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.TcpOffsetX);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.TcpOffsetY);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta2D.ToolLength);
                            goto case GeoType.Unknown;
                        case GeoType.Delta3D:
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.TcpOffsetX);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.TcpOffsetY);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.TcpOffsetZ);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.TcpRadius);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.MotorRadius);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.UpperArmALength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.ForeArmALength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.UpperArmBLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.ForeArmBLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.UpperArmCLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Delta3D.ForeArmCLength);
                            goto case GeoType.Unknown;
                        case GeoType.Serial6Ax:
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.ArmALength);
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.OffsetAB);
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.OffsetAD);
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.ArmBLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.ArmCLength);
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.OffsetCD);
                            itemList.Add(geoViewModel.ConfigKinematics.Serial6Ax.ArmELength);
                            goto case GeoType.Unknown;
                        case GeoType.Unknown:
                            AddAll(mainGroup.Items, itemList.ToArray());
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;

                case McxGeoUpdateFilter.ManualOperation:
                    // Collects the PTP move targets, linear move targets, slope and override
                    // values, and the actual position, orientation and set speed. Each member's
                    // actual position is added to the group before this list.
                    var itemsManualOperation = new List<IJetDataItemBase>
                    {
                        // MovePtp
                        geoViewModel.MovePtpParam.PositioningMode,
                        geoViewModel.MovePtpParam.TargetPositionX,
                        geoViewModel.MovePtpParam.TargetPositionY,
                        geoViewModel.MovePtpParam.TargetPositionZ,
                        geoViewModel.MovePtpParam.TargetOrientationU,
                        geoViewModel.MovePtpParam.TargetOrientationV,
                        geoViewModel.MovePtpParam.TargetOrientationW,
                        geoViewModel.MovePtpParam.Speed,
                        geoViewModel.MovePtpParam.TargetWindow,
                        geoViewModel.SlopeParam.SpeedOverride,
                        // MoveLinear
                        geoViewModel.MoveLinearParam.PositioningMode,
                        geoViewModel.MoveLinearParam.TargetPositionX,
                        geoViewModel.MoveLinearParam.TargetPositionY,
                        geoViewModel.MoveLinearParam.TargetPositionZ,
                        geoViewModel.MoveLinearParam.TargetOrientationU,
                        geoViewModel.MoveLinearParam.TargetOrientationV,
                        geoViewModel.MoveLinearParam.TargetOrientationW,
                        geoViewModel.SlopeParam.Speed,
                        geoViewModel.SlopeParam.Acceleration,
                        geoViewModel.ProcessData.ActualPositionX,
                        geoViewModel.ProcessData.ActualPositionY,
                        geoViewModel.ProcessData.ActualPositionZ,
                        geoViewModel.ProcessData.ActualOrientationU,
                        geoViewModel.ProcessData.ActualOrientationV,
                        geoViewModel.ProcessData.ActualOrientationW,
                        geoViewModel.ProcessData.SetSpeed
                    };

                    // Adds one actual-position item per member, in member order.
                    foreach (McxGeoMemberViewModel m in geoViewModel.Members)
                    {
                        AddAll(mainGroup.Items, m.ProcessData.ActualPosition);
                    }

                    AddAll(mainGroup.Items, itemsManualOperation.ToArray());
                    break;

                // Adds the motion type, slope state and sync event status items to the common set.
                case McxGeoUpdateFilter.Diagnostics:
                    var itemsDiagnostics = new List<IJetDataItemBase>
                    {
                        geoViewModel.Status.TypeOfMotion,
                        geoViewModel.Status.SlopeState,
                        geoViewModel.Status.SyncEvents
                    };
                    AddAll(mainGroup.Items, itemsDiagnostics.ToArray());
                    break;
            }

            // Wraps the single group in an array to match the IJetUpdateGroup[] type returned by
            // UpdateItems.
            return new IJetUpdateGroup[] { mainGroup };
        }
    }
}
