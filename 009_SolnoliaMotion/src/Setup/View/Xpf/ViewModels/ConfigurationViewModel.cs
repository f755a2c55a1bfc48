/*
 * Presents the configuration page state for one motion group. The 3D chart properties and the
 * chart command are forwarded to a KinematicBaseViewModel built in the constructor, and its
 * property-change notifications are raised again as this object's own. On every read, the
 * UpdateItems getter rebuilds one root update group holding the parameters shown for the group.
 * For geometric groups these are workspace and path limits plus kinematics settings, chosen by
 * controller version and by geometry type or member role; for technology groups they are
 * per-member gain, gearing and coupling values. The result is cached in _updateGroups, which
 * SetVisible then enables or disables, so UpdateItems must be read before SetVisible has any
 * effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Media.Media3D;
using DevExpress.Mvvm;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Xpf.ViewModels;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Setup.ViewModel.McxTechno;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels;

internal class ConfigurationViewModel : INotifyPropertyChanged, IUpdateItems, IKinematicBaseViewModel
{
    /// <summary>
    /// Holds the groups produced by the last UpdateItems read. It is empty until that read, so
    /// calling SetVisible earlier changes nothing.
    /// </summary>
    private IJetUpdateGroup[] _updateGroups = [];
    /// <summary>
    /// Holds the chart state and the SetField logic this class delegates to; it is created once per
    /// instance in the constructor.
    /// </summary>
    private readonly IKinematicBaseViewModel _kinematicBaseViewModel;

    public ICommand<Kinematics3DChartButtonCommands> OnChart3dButtonClickCommand => _kinematicBaseViewModel.OnChart3dButtonClickCommand;

    public IAsyncCommand OnCoupleClickedCommand { get; }

    public ConfigurationViewModel(IMcxMotionGroupViewModel viewModel)
    {
        ViewModel = viewModel;

        _kinematicBaseViewModel = new KinematicBaseViewModel(viewModel);
        // Raises each change of the delegate again under the same property name, with this object
        // as sender, so views bound to the forwarding properties below refresh. The one-argument
        // call resolves to the protected overload, because that overload needs no default
        // argument.
        _kinematicBaseViewModel.PropertyChanged += (_, args) => OnPropertyChanged(args.PropertyName);

        OnCoupleClickedCommand = new AsyncCommand<object>(OnCoupleClicked, CanOnCoupleClicked, true);
    }

    public void Init()
    {
        _kinematicBaseViewModel.Init();
    }

    public void SetVisible(bool visible)
    {
        // Hiding disables every cached group and showing enables them again. Groups built by a
        // later UpdateItems read keep their own state until SetVisible is called again.
        foreach (var jetUpdateGroup in _updateGroups.ToArray())
        {
            jetUpdateGroup.Disabled = !visible;
        }
    }

    /// <summary>
    /// Enabled only when the parameter is a McxTechnoMemberViewModel whose couple or decouple
    /// command can run now. Null or any other parameter type yields false.
    /// </summary>
    private bool CanOnCoupleClicked(object param)
    {
        if (param is McxTechnoMemberViewModel member)
        {
            if (member.CmdCouplingCouple.CanExecute() || member.CmdCouplingDecouple.CanExecute())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Couple is checked and run first, then Decouple is checked on its own. That second check
    /// happens after Couple may already have run, and each command runs only if its CanExecute
    /// returns true when reached.
    /// </summary>
    private async Task OnCoupleClicked(object param)
    {
        if (param is McxTechnoMemberViewModel member)
        {
            if (member.CmdCouplingCouple.CanExecute())
            {
                member.CmdCouplingCouple.Execute();
            }

            if (member.CmdCouplingDecouple.CanExecute())
            {
                member.CmdCouplingDecouple.Execute();
            }
        }
    }

    public IMcxMotionGroupViewModel ViewModel { get; }

    public bool Is3D => _kinematicBaseViewModel.Is3D;

    public bool IsScara => _kinematicBaseViewModel.IsScara;

    public Transform3D? Chart3DContentTransform
    {
        get => _kinematicBaseViewModel.Chart3DContentTransform;
        set => _kinematicBaseViewModel.Chart3DContentTransform = value;
    }

    public double Chart3DZoomPercent
    {
        get => _kinematicBaseViewModel.Chart3DZoomPercent;
        set => _kinematicBaseViewModel.Chart3DZoomPercent = value;
    }

    public double Chart3DHorizontalScrollPercent
    {
        get => _kinematicBaseViewModel.Chart3DHorizontalScrollPercent;
        set => _kinematicBaseViewModel.Chart3DHorizontalScrollPercent = value;
    }

    public double Chart3DVerticalScrollPercent
    {
        get => _kinematicBaseViewModel.Chart3DVerticalScrollPercent;
        set => _kinematicBaseViewModel.Chart3DVerticalScrollPercent = value;
    }

    public Size3D Chart3DAspectRatio => _kinematicBaseViewModel.Chart3DAspectRatio;

    public Kinematics3DChartButtonCommands Kinematics3DChartOption
    {
        get => _kinematicBaseViewModel.Kinematics3DChartOption;
        set => _kinematicBaseViewModel.Kinematics3DChartOption = value;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged with this object as sender; when no name is passed, the compiler
    /// fills in the calling member's name.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lets a caller raise the event with a different sender; a null sender falls back to this
    /// object.
    /// </summary>
    public void OnPropertyChanged(string? propertyName = null, object? sender = null)
    {
        PropertyChanged?.Invoke(sender ?? this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Passes this object as sender unless the caller supplies one. The delegate then performs the
    /// assignment, and its result is returned.
    /// </summary>
    public bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null, object? sender = null)
    {
        sender ??= this;
        return _kinematicBaseViewModel.SetField(ref field, value, propertyName, sender);
    }

    public IJetUpdateGroup[]? UpdateItems
    {
        get
        {
            // Returns null when the instance was built without a motion group.
            if (ViewModel is null)
            {
                return null;
            }

            // The cache is rebuilt from scratch on every read, so each read creates new update
            // group objects and drops the previous set.
            _updateGroups = [];
            if (ViewModel is McxGeoViewModel geo)
            {
                // Base name for every group built below; helper groups append "-Config" or "-"
                // plus the member name.
                var rootUgName = geo.Name + " - Configuration";
                IJetDataItemBase[] items =
                [
                    geo.DynamicsParam.WorkspaceLimitMinX, geo.DynamicsParam.WorkspaceLimitMaxX, geo.DynamicsParam.WorkspaceLimitMinY,
                    geo.DynamicsParam.WorkspaceLimitMaxY, geo.DynamicsParam.WorkspaceLimitMinZ, geo.DynamicsParam.WorkspaceLimitMaxZ,
                    geo.DynamicsParam.OrientationLimitMinU, geo.DynamicsParam.OrientationLimitMaxU, geo.DynamicsParam.MaxPathVelocity,
                    geo.DynamicsParam.MaxPathAcceleration, geo.DynamicsParam.MaxPathJerk, geo.Status.OperatingMode, geo.Status.OperatingState
                ];
                // Only the root group is returned. Items from the helper groups created below are
                // added to its Items list.
                var rootUg = geo.CreateUpdateGroupForItems(rootUgName, items);

                // Version 3 controllers take kinematics values from group-wide settings chosen by
                // geometry type; other versions take them per member role.
                if (HardwareConfigurationUtilities.IsMcxV3(geo.McxInfo.Version))
                {
                    IJetDataItemBase[] configKinematicsItems = [];
                    // Each known geometry fills its list and jumps to the Unknown case, which
                    // holds the shared merge step. Unknown on its own merges an empty list, and
                    // any other GeoType value throws ArgumentOutOfRangeException.
                    switch (geo.Config.GeoType)
                    {
                        default: throw new ArgumentOutOfRangeException();
                        case GeoType.Cartesian:
                            configKinematicsItems =
                            [
                                geo.ConfigKinematics.Cartesian.WristLength,
                            ];
                            goto case GeoType.Unknown;
                        case GeoType.Scara:
                            configKinematicsItems =
                            [
                                geo.ConfigKinematics.Scara.UpperArmLength, geo.ConfigKinematics.Scara.ForeArmLength,
                                geo.ConfigKinematics.Scara.TcpOffsetX, geo.ConfigKinematics.Scara.TcpOffsetY,
                            ];
                            goto case GeoType.Unknown;
                        case GeoType.Delta2D:
                            configKinematicsItems =
                            [
                                geo.ConfigKinematics.Delta2D.UpperArmLeftLength, geo.ConfigKinematics.Delta2D.ForeArmLeftLength,
                                geo.ConfigKinematics.Delta2D.UpperArmRightLength, geo.ConfigKinematics.Delta2D.ForeArmRightLength,
                                geo.ConfigKinematics.Delta2D.ShoulderRightOffsetX, geo.ConfigKinematics.Delta2D.ShoulderRightOffsetY,
                                geo.ConfigKinematics.Delta2D.TcpOffsetX, geo.ConfigKinematics.Delta2D.TcpOffsetY,
                                geo.ConfigKinematics.Delta2D.ToolLength,
                            ];
                            goto case GeoType.Unknown;
                        case GeoType.Delta3D:
                            configKinematicsItems =
                            [
                                geo.ConfigKinematics.Delta3D.TcpOffsetX, geo.ConfigKinematics.Delta3D.TcpOffsetY, geo.ConfigKinematics.Delta3D.TcpOffsetZ,
                                geo.ConfigKinematics.Delta3D.TcpRadius, geo.ConfigKinematics.Delta3D.MotorRadius,
                                geo.ConfigKinematics.Delta3D.UpperArmALength, geo.ConfigKinematics.Delta3D.ForeArmALength,
                                geo.ConfigKinematics.Delta3D.UpperArmBLength, geo.ConfigKinematics.Delta3D.ForeArmBLength,
                                geo.ConfigKinematics.Delta3D.UpperArmCLength, geo.ConfigKinematics.Delta3D.ForeArmCLength,
                            ];
                            goto case GeoType.Unknown;
                        case GeoType.Serial6Ax:
                            configKinematicsItems =
                            [
                                geo.ConfigKinematics.Serial6Ax.ArmALength, geo.ConfigKinematics.Serial6Ax.OffsetAB, geo.ConfigKinematics.Serial6Ax.OffsetAD,
                                geo.ConfigKinematics.Serial6Ax.ArmBLength, geo.ConfigKinematics.Serial6Ax.ArmCLength, geo.ConfigKinematics.Serial6Ax.OffsetCD,
                                geo.ConfigKinematics.Serial6Ax.ArmELength,
                            ];
                            goto case GeoType.Unknown;
                        case GeoType.Unknown:
                            // This helper group only collects update items for the kinematics
                            // values; its items are then added one by one to the root group.
                            var ugForConfig = geo.CreateUpdateGroupForItems(rootUgName + "-Config", configKinematicsItems.ToArray());
                            foreach (var updateItem in ugForConfig.Items)
                            {
                                rootUg.Items.Add(updateItem);
                            }

                            break;
                    }
                }
                else
                {
                    // Each member contributes the items for its role, under a group named after
                    // the member.
                    foreach (var member in geo.Members)
                    {
                        List<IJetDataItemBase> memberItems = [];
                        switch (member.MemberRole)
                        {
                            case GeoMemberRole.CartX:
                            case GeoMemberRole.CartY:
                            case GeoMemberRole.CartZ:
                                memberItems.Add(member.KinematicsParam.CartesianMember.InvertDirection);
                                memberItems.Add(member.KinematicsParam.CartesianMember.Offset);
                                break;
                            case GeoMemberRole.Delta2DArmLeft:
                            case GeoMemberRole.Delta2DArmRight:
                                memberItems.Add(member.KinematicsParam.DeltaMember.InvertDirection);
                                memberItems.Add(member.KinematicsParam.DeltaMember.Offset);
                                memberItems.Add(member.KinematicsParam.DeltaMember.LengthUpperArm);
                                memberItems.Add(member.KinematicsParam.DeltaMember.LengthForeArm);
                                break;
                            case GeoMemberRole.ScaraElbow:
                                memberItems.Add(member.KinematicsParam.ScaraElbow.InvertDirection);
                                memberItems.Add(member.KinematicsParam.ScaraElbow.Offset);
                                memberItems.Add(member.KinematicsParam.ScaraElbow.ArmLength);
                                break;
                            case GeoMemberRole.ScaraShoulder:
                                memberItems.Add(member.KinematicsParam.ScaraShoulder.InvertDirection);
                                memberItems.Add(member.KinematicsParam.ScaraShoulder.Offset);
                                memberItems.Add(member.KinematicsParam.ScaraShoulder.ArmLength);
                                break;
                            case GeoMemberRole.ScaraVertical:
                                memberItems.Add(member.KinematicsParam.ScaraVertical.InvertDirection);
                                memberItems.Add(member.KinematicsParam.ScaraVertical.Offset);
                                break;
                            case GeoMemberRole.ScaraWristD:
                                memberItems.Add(member.KinematicsParam.ScaraWrist.InvertDirection);
                                memberItems.Add(member.KinematicsParam.ScaraWrist.Offset);
                                memberItems.Add(member.KinematicsParam.ScaraWrist.TcpOffsetX);
                                memberItems.Add(member.KinematicsParam.ScaraWrist.TcpOffsetY);
                                break;
                            case GeoMemberRole.ScaraWristE:
                            case GeoMemberRole.ScaraWristF:
                            case GeoMemberRole.ScaraFlange:
                            case GeoMemberRole.ScaraTool:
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
                            // These roles, and any role not listed, add no items. A group is still
                            // created for the member below, with an empty item array.
                            default:
                                break;
                        }

                        // For example, for a group named G and a member M, the name is "G -
                        // Configuration-M".
                        var ug = member.CreateUpdateGroupForItems(rootUgName + "-" + member.Name, memberItems.ToArray());
                        foreach (var updateItem in ug.Items)
                        {
                            rootUg.Items.Add(updateItem);
                        }
                    }
                }

                // The geometric branch ends with exactly one group, the root.
                _updateGroups = [rootUg];
            }
            else if (ViewModel is McxTechnoViewModel techno)
            {
                var rootUgName = techno.Name + " - Configuration";
                IJetDataItemBase[] items =
                [
                    techno.Status.OperatingMode, techno.Status.OperatingState
                ];
                // At group level, technology groups add only operating mode and operating state;
                // all other values come from the members.
                var rootUg = techno.CreateUpdateGroupForItems(rootUgName, items);

                foreach (var member in techno.Members)
                {
                    // Every member, master included, contributes its filter gain.
                    List<IJetDataItemBase> memberItems = [member.FilterParam.Gain];

                    // Only non-master members add gearing factor and divisor, coupling mode,
                    // operating status, PTP target position and sync state.
                    if (!member.IsMaster)
                    {
                        memberItems.Add(member.GearingParam.Factor);
                        memberItems.Add(member.GearingParam.Divisor);
                        memberItems.Add(member.TechnoStatus.CouplingMode);
                        memberItems.Add(member.TechnoStatus.OperatingMode);
                        memberItems.Add(member.TechnoStatus.OperatingState);
                        memberItems.Add(member.AxisMovePtpParam.TargetPosition);
                        memberItems.Add(member.Status.SyncState);
                    }

                    // Named the same way as geometric member groups; the items are merged into the
                    // single root group.
                    var ug = member.CreateUpdateGroupForItems(rootUgName + "-" + member.Name, memberItems.ToArray());
                    foreach (var updateItem in ug.Items)
                    {
                        rootUg.Items.Add(updateItem);
                    }
                }

                _updateGroups = [rootUg];
            }
            else
            {
                // Other motion group types supply their own groups. A null result becomes an empty
                // array, so this branch never returns null.
                _updateGroups = ViewModel.UpdateItems ?? Array.Empty<IJetUpdateGroup>();
            }
            return _updateGroups;
        }
    }
}
