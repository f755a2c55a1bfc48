/*
 * Runs the motion setup page for one axis group. It keeps the group's kinematic type, the axis
 * slots shown for assignment and the tab panels, and it raises PropertyChanged with string names
 * so that WPF bindings re-read derived properties. The constructor picks the starting type from
 * the stored group data and subscribes to external hardware-configuration changes; for groups that
 * are not MC global it also subscribes to the group and its axes. Close undoes these
 * subscriptions. Choosing a type goes through SelectAxisGroupType: ConfigureMotionGroup rewrites
 * the group data, AxisInputs is rebuilt from the group's axes, the setup panels are refreshed and
 * the tree error check runs. Bound commands add, edit, remove and reselect axes and mark the
 * project modified.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using Solnolia.Common.Workspace;
using Solnolia.Controls.WPF;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using static FenvoDor.ViewClasses.HardwareManagerView;
using FenvoDor.ViewClasses.WPF.ChangeNameDialog;
using Solnolia.Motion;
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Motion.Setup.View.Wpf.McxGeo;
using Solnolia.Motion.Setup.View.Wpf.McxTechno;
using Solnolia.Motion.Setup.View.Xpf;
using Solnolia.Motion.Setup.View.Xpf.ViewModels;
using Solnolia.Motion.Setup.ViewModel.McxGlobal;
using FenvoDor.MotionSetup.View.Xpf;
using KinematicType = Solnolia.Motion.Data.Kinematic.KinematicType;
using ChangeNameDialog = FenvoDor.ViewClasses.WPF.ChangeNameDialog.ChangeNameDialog;
using HardwareConfigCheck = FenvoDor.Properties.HardwareConfigCheck;

namespace FenvoDor.MotionSetup.ViewModel
{
    internal class MotionSetupPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gives the axes list, hardware node lookups and controller motion limits. The constructor
        /// subscribes to its external-change event and Close unsubscribes.
        /// </summary>
        private readonly HardwareConfiguration _hwConfig;
        /// <summary>
        /// All saving, project-modified marks, tree error states and MDI windows go through this
        /// client and its HWMClient.
        /// </summary>
        private readonly HardwareManagerMDIClient _mdiClient;
        private readonly AxisGroupData _axisGroupData;
        private readonly ProjectContext _prjCtx;
        private readonly AxisGroupConfigurationData _axisGroupConfigData;
        /// <summary>
        /// Holds the member list of the current geometric type. Only SelectAxisGroupType sets it,
        /// and only when the selected type is not Technology.
        /// </summary>
        private IKinematicType _kinematicType;
        /// <summary>
        /// Backing field of SelectedAxisGroupTypeID. Only SelectAxisGroupType writes it, after
        /// configuration has succeeded, so a rejected or cancelled choice leaves it unchanged.
        /// </summary>
        private AxisGroupTypeID _SelectedAxisGroupTypeID;
        private readonly AxisGroupSetup _axisGroupSetup;
        /// <summary>
        /// The TabItems getter creates these three views on first use and reuses them afterwards.
        /// SetSetupMode and TabItems disable them while setup mode is on.
        /// </summary>
        private OverviewView _overview;
        private ProfileView _profileView;
        private AxisAssignmentView _axisAssignmentView;
        /// <summary>
        /// Created once, by the TabItems getter, when the group is MC global.
        /// </summary>
        private McxGlobalSettings _mcxGlobalSettings;
        /// <summary>
        /// The dispatcher of the thread that built this instance. Dispatcher.FromThread returns
        /// null when that thread has no dispatcher.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Static, so every instance shares one resource manager, created on the first read of
        /// ResourceManager.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// The tab currently displayed. Its content's view model is told to hide when another tab
        /// replaces it.
        /// </summary>
        private object _shownTabItem;
        /// <summary>
        /// Visibility of the whole page. UpdateVisible passes it on to the view model of the shown
        /// tab.
        /// </summary>
        private bool _isVisible;
        /// <summary>
        /// While true, the overview, profile and axis-assignment views are disabled.
        /// </summary>
        private bool _setupMode;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds a new collection from _hwConfig.AxesData on every read. AddAdditionalEtherCat
        /// relies on this when it compares an earlier copy with a fresh read to detect an added
        /// axis.
        /// </summary>
        public ObservableCollection<AxisData> AxisData
        {
            get
            {
                return new ObservableCollection<AxisData>(_hwConfig.AxesData);
            }
        }

        /// <summary>
        /// Assigned in the constructor and set to null by Close.
        /// </summary>
        public ICommand AddCommand { get; private set; }
        public ICommand AddFollowerCommand { get; private set; }
        public ICommand EditNameCommand { get; private set; }
        public ICommand EditCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand SelectedAxisChangedCommand { get; private set; }
        public ICommand SelectedAxisGroupTypeIDClickedCommand { get; private set; }
        public ICommand SelectedFavoriteAxisGroupTypeIDCommand { get; private set; }

        /// <summary>
        /// Lazily loads the HardwareConfigCheck resources from that class's assembly. The instance
        /// is kept in the static field for all later reads.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("FenvoDor.Properties.HardwareConfigCheck", typeof(HardwareConfigCheck).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Static value shared by every instance. The getter returns whatever was last set.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        /// <summary>
        /// One entry per axis slot on the assignment tab. SelectAxisGroupType rebuilds it,
        /// AddFollowerAxis appends to it and DeleteAxis removes from it. IsInvalidConfiguration
        /// scans it for errors.
        /// </summary>
        private readonly ObservableCollection<AxisInput> _axisInputs = new ObservableCollection<AxisInput>();

        public MotionSetupPageViewModel(HardwareConfiguration hwConfig, HardwareManagerMDIClient mdiClient,
            AxisGroupData axisGroupData, ProjectContext prjCtx)
        {
            _hwConfig = hwConfig;
            _mdiClient = mdiClient;
            _axisGroupData = axisGroupData;
            _prjCtx = prjCtx;
            AddCommand = new ActionCommand(AddAdditionalEtherCat);
            AddFollowerCommand = new ActionCommand(AddFollowerAxis);
            EditNameCommand = new ActionCommand(EditName);
            EditCommand = new ActionCommand(EditAxis);
            DeleteCommand = new ActionCommand(DeleteAxis);
            SelectedAxisChangedCommand = new ActionCommand(SelectedAxisChanged);
            // The type is set through the property, which may refuse or abort. In that case
            // SelectedAxisGroupTypeID still equals oldType. The project is marked modified only
            // when an earlier valid type existed and the stored type really changed, so the first
            // choice after NoValidKinematics does not count as a modification.
            SelectedAxisGroupTypeIDClickedCommand = new ActionCommand(obj =>
            {
                AxisGroupTypeID oldType = SelectedAxisGroupTypeID;
                SelectedAxisGroupTypeID = (AxisGroupTypeID) obj;
                if (oldType != AxisGroupTypeID.NoValidKinematics && oldType != SelectedAxisGroupTypeID)
                {
                    _mdiClient.HWMClient.SetProjectModified(_prjCtx.ProjectName, true, true);
                }
            });
            // The favorite is written to SpecialOptions, which lives beyond this page. The client
            // is then asked to refresh the favorite shown in motion setup.
            SelectedFavoriteAxisGroupTypeIDCommand = new ActionCommand(obj =>
            {
                SelectedFavoriteAxisGroupTypeID = (AxisGroupTypeID) obj;
                mdiClient.HWMClient.RefreshFavoriteKinematicInMotionSetup();
            });

            _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
            // Must exist before SelectedAxisGroupTypeID is set below, because SelectAxisGroupType
            // calls RefreshAxisGroupSetup, which uses it.
            _axisGroupSetup = new AxisGroupSetup(_axisGroupData, prjCtx);

            // Subscribed for every group kind, MC global included. Close removes it.
            _hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChangedExternal;

            // An MC global group gets no type selection, no configuration data and no group or
            // axis subscriptions.
            if (!_axisGroupData.IsMCGlobal)
            {
                var type = AxisGroupTypeID.NoValidKinematics;
                if (_axisGroupData.IsTechno)
                {
                    type = AxisGroupTypeID.Technology;
                }
                else if (_axisGroupData.IsGeo)
                {
                    // For geometric groups the stored kinematics ID is cast straight to
                    // AxisGroupTypeID. If that kinematic type is unknown or unsupported by the
                    // controller's MCX version, the constructor throws and the page cannot be
                    // built.
                    type = (AxisGroupTypeID) _axisGroupData.Kinematics;
                    var kinematicById = KinematicType.GetByID(_axisGroupData.Kinematics);
                    var version = HardwareConfigurationUtilities.GetMcxVersion(_hwConfig);
                    if (kinematicById is null || !kinematicById.IsSupported(version))
                    {
                        throw new ArgumentException("Unsupported kinematics");
                    }
                }

                // Goes through SelectAxisGroupType. Unless the type equals the field's initial
                // value, this reconfigures the group and builds AxisInputs from the stored axes.
                SelectedAxisGroupTypeID = type;

                // The configuration data is keyed by group type. SystemID comes from the
                // kinematics for path control and from the function for technology control, and
                // the client then fills in the rest.
                _axisGroupConfigData = new AxisGroupConfigurationData
                {
                    AxisGroupType = axisGroupData.AxisGroupType
                };
                if (axisGroupData.PathControl)
                {
                    _axisGroupConfigData.SystemID = axisGroupData.Kinematics;
                }
                else if (axisGroupData.TechnologyControl)
                {
                    _axisGroupConfigData.SystemID = axisGroupData.Function;
                }

                _mdiClient.GetAxisGroupConfigurationData(_axisGroupConfigData);

                // Re-syncs PathControl and TechnologyControl with AxisGroupType and refreshes all
                // type-dependent bindings.
                PropertyChangedIsChecked();

                // A Name or AxesCount change on the group, or any property change on an axis in
                // the list at this moment, refreshes the setup panels.
                axisGroupData.PropertyChanged += OnAxisGroupPropertyChanged;
                foreach (var axis in axisGroupData.Axes)
                {
                    axis.PropertyChanged += OnAxisGroupMemberPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Turns the group's object number into an ID within its kind by subtracting the
        /// controller's offset. For example, ObjectNumber 105 with OffsetGeoID 100 gives 5 for a
        /// geometric group. A group that is neither geo nor techno returns the number unchanged.
        /// </summary>
        private int GetMcxObjectID()
        {
            var mcInfo = _hwConfig.Controller.ControllerType.Motion.MC;
            int objectId = _axisGroupData.ObjectNumber;
            if (_axisGroupData.IsGeo)
            {
                objectId -= mcInfo.OffsetGeoID;
            }
            else if (_axisGroupData.IsTechno)
            {
                objectId -= mcInfo.OffsetTechnoID;
            }
            return objectId;
        }

        /// <summary>
        /// Other property names are ignored. An ObjectNumber change only makes the displayed ID
        /// re-read through GetMcxObjectID.
        /// </summary>
        private void OnAxisGroupPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                case "AxesCount":
                    RefreshAxisGroupSetup();
                    break;

                case "ObjectNumber":
                    NotifyPropertyChanged("AxisGroupDataObjectNumber");
                    break;
            }
        }

        private void OnAxisGroupMemberPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshAxisGroupSetup();
        }

        /// <summary>
        /// Reacts to hardware changes raised through HardwareConfigChangedExternal. Null event args
        /// do nothing. Otherwise the switch decides whether the setup panels need a refresh. After
        /// the switch, every event re-resolves each slot's selected axis and re-notifies AxisData,
        /// AxisAssignmentMissing and MotionConfiguration_IsEnabled.
        /// </summary>
        private void HwConfigOnHardwareConfigChangedExternal(object sender,
            EventArgsHardwareConfigurationChanged eventargs)
        {
            if (eventargs != null)
            {
                var axisInputChanged = false;
                switch (eventargs.Property)
                {
                    // Clears any slot whose selected axis no longer appears in the current axes
                    // list, so that no slot keeps pointing at a deleted node.
                    case "NodeDeleted":
                        foreach (var axisInput in _axisInputs)
                        {
                            if (!_hwConfig.AxesData.Contains(axisInput.SelectedAxis))
                            {
                                axisInput.SelectedAxis = null;
                            }
                        }

                        break;
                    // The when-guards try the added node first as an axis and then as an axis
                    // group. A node that is neither matches no case but still gets the common
                    // updates below. Only an MC global group needs its panels refreshed for
                    // additions.
                    case "NodeAdded" when IsAxis(eventargs.NodeUID):
                        NotifyPropertyChanged("AxisData");
                        axisInputChanged = HardwareConfigurationUtilities.IsMCGlobal(_axisGroupData);
                        break;
                    case "NodeAdded" when IsAxisGroup(eventargs.NodeUID):
                        axisInputChanged = HardwareConfigurationUtilities.IsMCGlobal(_axisGroupData);
                        break;
                    // A change of axis type or mechanical design can alter slot errors, so the
                    // panels are always refreshed.
                    case "AxisMechanicalDesign":
                    case "AxisType":
                        NotifyPropertyChanged("AxisData");
                        axisInputChanged = true;
                        break;
                    case "OsVersion":
                    {
                        var selectedAxisGroupTypeId = SelectedAxisGroupTypeID;
                        if (selectedAxisGroupTypeId is not (AxisGroupTypeID.NoValidKinematics or AxisGroupTypeID.Technology))
                        {
                            var kinematicType = KinematicType.GetByID((int) selectedAxisGroupTypeId);
                            var version = HardwareConfigurationUtilities.GetMcxVersion(_hwConfig);
                        }
                    }
                        break;
                    case "ReferencedObjectNumber":
                        axisInputChanged = HardwareConfigurationUtilities.IsMCGlobal(_axisGroupData);
                        break;
                }

                // Runs for every non-null event, whichever case matched.
                foreach (var axisInput in _axisInputs)
                {
                    axisInput.UpdateSelectedAxis();
                }

                if (axisInputChanged)
                {
                    RefreshAxisGroupSetup();
                }

                NotifyPropertyChanged("AxisData");
                NotifyPropertyChanged("AxisAssignmentMissing");
                NotifyPropertyChanged("MotionConfiguration_IsEnabled");
            }
        }

        /// <summary>
        /// Resolves UID to node to key to axis. A missing node or an empty key returns false
        /// without calling FindAxis.
        /// </summary>
        private bool IsAxis(int hwNodeUID)
        {
            var hwNode = _hwConfig.FindHardwareNodeWithUid(hwNodeUID);
            var key = hwNode?.Key ?? string.Empty;
            var axis = string.IsNullOrEmpty(key) ? null : _hwConfig.FindAxis(key);
            return axis != null;
        }

        /// <summary>
        /// Same lookup chain as IsAxis, ending in FindAxisGroup.
        /// </summary>
        private bool IsAxisGroup(int hwNodeUID)
        {
            var hwNode = _hwConfig.FindHardwareNodeWithUid(hwNodeUID);
            var key = hwNode?.Key ?? string.Empty;
            var axisGroup = string.IsNullOrEmpty(key) ? null : _hwConfig.FindAxisGroup(key);
            return axisGroup != null;
        }

        #region Public Interface

        /// <summary>
        /// Only raises the notification, so bindings re-read the favorite from SpecialOptions.
        /// </summary>
        public void RefreshFavoriteKinematicInMotionSetup()
        {
            NotifyPropertyChanged("SelectedFavoriteAxisGroupTypeID");
        }

        /// <summary>
        /// Forwards the mode to the setup and disables whichever views already exist. Views created
        /// later pick up the mode in the TabItems getter.
        /// </summary>
        public void SetSetupMode(bool setupMode)
        {
            _setupMode = setupMode;
            _axisGroupSetup.SetSetupMode(_setupMode);
            if (_overview != null)
            {
                _overview.IsEnabled = !_setupMode;
            }

            if (_profileView != null)
            {
                _profileView.IsEnabled = !_setupMode;
            }

            if (_axisAssignmentView != null)
            {
                _axisAssignmentView.IsEnabled = !_setupMode;
            }
        }

        public void CancelCommandExecution()
        {
            _axisGroupSetup.CancelCommandExecution();
        }

        /// <summary>
        /// Rebuilds the setup panels from the current slot state.
        /// </summary>
        public void Reload()
        {
            RefreshAxisGroupSetup();
        }

        /// <summary>
        /// The dialog validates names with CheckAxisGroupRename. On OK, OldName is captured first
        /// and passed only to the second ChangedAxisGroupData call, which happens after the group
        /// data and its object number have been saved. The first call passes no old name.
        /// </summary>
        private void EditName(object obj)
        {
            var dialog = new ChangeNameDialog(_axisGroupData, CheckAxisGroupRename);
            if (dialog.ShowDialog() == true)
            {
                string oldName = _axisGroupData.OldName;
                _mdiClient.SaveAxisGroupData(_prjCtx.ProjectName, _prjCtx.ProjectConfigName);
                _mdiClient.ChangedAxisGroupData(_axisGroupData, null, false);
                _mdiClient.HWMClient.SaveAxisGroupObjectNumber(_axisGroupData, _prjCtx.ProjectName,
                    _prjCtx.ProjectConfigName);
                _mdiClient.ChangedAxisGroupData(_axisGroupData, oldName, true);
                NotifyPropertyChanged("AxisGroupDataName");
            }
        }

        /// <summary>
        /// Returns null to accept the name and an error text to reject it. With no hardware
        /// configuration every name is accepted. InvalidIdentifierException maps to NameNotValid,
        /// and any other exception's message is shown as the error.
        /// </summary>
        private string CheckAxisGroupRename(string newName)
        {
            try
            {
                var oldName = _axisGroupData.Name;
                if (_hwConfig != null && !_hwConfig.CanRename(oldName, newName))
                {
                    return Resources.NameNotValid;
                }
            }
            catch (InvalidIdentifierException)
            {
                return Resources.NameNotValid;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Arguments that are not an AxisInput do nothing. Adds an EtherCAT axis when the
        /// controller supports EtherCAT and an EtherNet axis otherwise. If the axis count then
        /// differs from the earlier copy, the last axis is taken as the new one. For example, 4
        /// axes before and 5 after assigns the fifth to the slot.
        /// </summary>
        private void AddAdditionalEtherCat(object obj)
        {
            if (obj is AxisInput axisInput)
            {
                var axes = new List<AxisData>(AxisData);
                if (_hwConfig.Controller.ControllerType.Motion.EtherCAT.IsSupported)
                {
                    _mdiClient.HWMClient.AddAdditionalEtherCat(_mdiClient.Project, _mdiClient.Config);
                }
                else
                {
                    _mdiClient.HWMClient.AddAdditionalEtherNet(_mdiClient.Project, _mdiClient.Config);
                }

                if (AxisData.Count != axes.Count)
                {
                    var newAxis = AxisData.Last();
                    axisInput.SelectedAxis = newAxis;
                }

                _mdiClient.HWMClient.SetProjectModified(_prjCtx.ProjectName, true, true);
            }
        }

        /// <summary>
        /// The new slot has no type member, compound or axis. The compound that AxisInput exposes
        /// is added to the group. MasterAxisInputs and FollowerAxisInputs are notified because both
        /// are recomputed from AxisInputs on each read.
        /// </summary>
        private void AddFollowerAxis(object obj)
        {
            var axisInput = new AxisInput(SelectedAxisGroupTypeID, SelectedAxisChangedCommand, null, null);
            _axisInputs.Add(axisInput);
            _axisGroupData.AddAxis(axisInput.AxisCompound);
            NotifyPropertyChanged("AxisInputs");
            NotifyPropertyChanged("MasterAxisInputs");
            NotifyPropertyChanged("FollowerAxisInputs");
            NotifyPropertyChanged("AxisAssignmentMissing");
            NotifyPropertyChanged("MotionConfiguration_IsEnabled");
        }

        /// <summary>
        /// The hardware node is looked up by the selected axis's name as key. The project is marked
        /// modified whatever the argument is.
        /// </summary>
        private void EditAxis(object obj)
        {
            if (obj is AxisInput axisInput)
            {
                var selectedAxis = axisInput.SelectedAxis;
                if (selectedAxis != null)
                {
                    var key = selectedAxis.Name;
                    var node = _hwConfig.FindHardwareNodeWithKey(key);
                    if (node != null)
                    {
                        _mdiClient.HWMClient.OpenMDIWindow(node, false, false);
                    }
                }
            }

            _mdiClient.HWMClient.SetProjectModified(_prjCtx.ProjectName, true, true);
        }

        /// <summary>
        /// The compound is removed from the group, by name, only if the group holds it. The slot
        /// itself is removed regardless. The assignment notifications and the tree error check run
        /// even when the argument is not a slot.
        /// </summary>
        private void DeleteAxis(object obj)
        {
            var temp = AxisAssignmentMissing;
            if (obj is AxisInput axisInput)
            {
                if (_axisGroupData.Axes.Contains(axisInput.AxisCompound))
                {
                    _axisGroupData.RemoveAxis(axisInput.AxisCompound.Name);
                }

                _axisInputs.Remove(axisInput);
                NotifyPropertyChanged("AxisInputs");
                NotifyPropertyChanged("MasterAxisInputs");
                NotifyPropertyChanged("FollowerAxisInputs");
                _mdiClient.HWMClient.SetProjectModified(_prjCtx.ProjectName, true, true);
            }

            NotifyPropertyChanged("AxisAssignmentMissing");
            NotifyPropertyChanged("MotionConfiguration_IsEnabled");
            PerformHardwareConfigCheck();
        }

        /// <summary>
        /// When extended kinematics is on, the slot's compound joins the group only if the slot now
        /// has an axis, the group does not yet hold the compound and its coordinate is a member
        /// index of the current kinematic type. After that, the project is marked modified, tree
        /// errors are updated, the panels are refreshed and the MC global data for this project and
        /// configuration is refreshed.
        /// </summary>
        private void SelectedAxisChanged(object obj)
        {
            var axisInput = obj as AxisInput;

            if (axisInput.SelectedAxis != null
                && KinematicType.EXTENDED_KINEMATICS
                && !_axisGroupData.Axes.Contains(axisInput.AxisCompound)
                && _kinematicType.Members.FirstOrDefault(m => m.MemberIndex == axisInput.AxisCompound.Coordinate) != null)
            {
                _axisGroupData.Axes.Add(axisInput.AxisCompound);
            }

            var temp = AxisAssignmentMissing;
            _mdiClient.HWMClient.SetProjectModified(_prjCtx.ProjectName, true, true);
            PerformHardwareConfigCheck();
            RefreshAxisGroupSetup();
            NotifyPropertyChanged("AxisAssignmentMissing");
            NotifyPropertyChanged("MotionConfiguration_IsEnabled");

            _mdiClient.HWMClient.RefreshMCGlobal(_hwConfig.ProjectName, _hwConfig.Name);
        }

        /// <summary>
        /// The setup receives true only when no slot reports an error. The TabItems and ToolBar
        /// notifications then make bindings re-read the panels and toolbar.
        /// </summary>
        private void RefreshAxisGroupSetup()
        {
            _axisGroupSetup.Refresh(!IsInvalidConfiguration);
            NotifyPropertyChanged("TabItems");
            NotifyPropertyChanged("ToolBar");
        }

        /// <summary>
        /// The control flags are derived from the type string: "MC-Geo" sets PathControl, "MC-Tec"
        /// sets TechnologyControl, and any other string clears both.
        /// </summary>
        private void PropertyChangedIsChecked()
        {
            NotifyPropertyChanged("SelectedAxisGroupTypeID");
            NotifyPropertyChanged("AxisGroupKinematics");
            NotifyPropertyChanged("ImageSource");
            NotifyPropertyChanged("TypeName");
            NotifyPropertyChanged("IDName");
            _axisGroupData.PathControl = _axisGroupData.AxisGroupType == "MC-Geo";
            _axisGroupData.TechnologyControl = _axisGroupData.AxisGroupType == "MC-Tec";
            NotifyPropertyChanged("AxisGroupType");
            NotifyPropertyChanged("TabItems");
            NotifyPropertyChanged("ToolBar");
            NotifyPropertyChanged("AxisAssignmentMissing");
            NotifyPropertyChanged("MotionConfiguration_IsEnabled");
        }

        /// <summary>
        /// SelectAxisGroupType reads the result this way: null aborts the type change, true keeps
        /// the named axes and false drops them.
        /// </summary>
        private bool? showReuseAxisInformation()
        {
            var msgBox = new TripleStateMessageBox();
            msgBox.ShowDialog();
            return msgBox.Result;
        }

        #endregion

        #region Properties

        public AxisGroupData AxisGroupData
        {
            get { return _axisGroupData; }
        }

        /// <summary>
        /// Returns the group itself only for an MC global group and null otherwise. It is unrelated
        /// to the _mcxGlobalSettings field.
        /// </summary>
        public AxisGroupData McxGlobalSettings
        {
            get
            {
                return _axisGroupData.IsMCGlobal ? _axisGroupData : null;
            }
        }

        public Control ToolBar
        {
            get { return _axisGroupSetup.ToolBar; }
        }

        /// <summary>
        /// Setting the same tab again does nothing and raises no notification. Otherwise the
        /// outgoing tab's view model is told to hide, checking the four view-model kinds in a fixed
        /// order and acting on the first match. The incoming tab then receives the page's current
        /// visibility through UpdateVisible.
        /// </summary>
        public object ShownTabItem
        {
            get
            {
                return _shownTabItem;
            }
            set
            {
                if (value != _shownTabItem)
                {
                    if (_shownTabItem is DevExpress.Xpf.Core.DXTabItem dxTabItem)
                    {
                        if (dxTabItem.Content is Control control)
                        {
                            if (control.DataContext is IKinematicBaseViewModel kinematicBaseViewModel)
                            {
                                kinematicBaseViewModel.SetVisible(false);
                            }
                            else if (control.DataContext is McxStatusViewModel mcxStatusViewModel)
                            {
                                mcxStatusViewModel.SetVisible(false);
                            }
                            else if (control.DataContext is IMcxGeoDataContext mcxGeoDataContext)
                            {
                                mcxGeoDataContext.SetVisible(false);
                            }
                            else if (control.DataContext is IMcxTechnoDataContext mcxTechnoDataContext)
                            {
                                mcxTechnoDataContext.SetVisible(false);
                            }
                        }
                    }

                    _shownTabItem = value;
                    if (_shownTabItem is DevExpress.Xpf.Core.DXTabItem dxTab)
                    {
                        if (dxTab.Content is Control control)
                        {
                            if (control.DataContext is IKinematicBaseViewModel
                                || control.DataContext is McxStatusViewModel
                                || control.DataContext is IMcxGeoDataContext
                                || control.DataContext is IMcxTechnoDataContext)
                            {
                                UpdateVisible();
                            }
                        }
                    }

                    NotifyPropertyChanged("ShownTabItem");
                }
            }
        }

        /// <summary>
        /// Acts only when visibility actually changes, then passes it on to the shown tab's view
        /// model.
        /// </summary>
        public void SetVisible(bool visible)
        {
            if (visible != _isVisible)
            {
                _isVisible = visible;
                UpdateVisible();
            }
        }

        /// <summary>
        /// Checks the same four view-model kinds in the same order as the ShownTabItem setter and
        /// stops at the first match. Content that is not a DXTabItem or not a Control is ignored.
        /// </summary>
        private void UpdateVisible()
        {
            if (_shownTabItem is DevExpress.Xpf.Core.DXTabItem dxTabItem)
            {
                if (dxTabItem.Content is Control control)
                {
                    if (control.DataContext is IKinematicBaseViewModel kinematicBaseViewModel)
                    {
                        kinematicBaseViewModel.SetVisible(_isVisible);
                        return;
                    }
                }
            }

            if (_shownTabItem is DevExpress.Xpf.Core.DXTabItem dxTabItem2)
            {
                if (dxTabItem2.Content is Control control)
                {
                    if (control.DataContext is McxStatusViewModel mcxStatusViewModel)
                    {
                        mcxStatusViewModel.SetVisible(_isVisible);
                        return;
                    }
                }
            }

            if (_shownTabItem is DevExpress.Xpf.Core.DXTabItem dxTabItem3)
            {
                if (dxTabItem3.Content is Control control)
                {
                    if (control.DataContext is IMcxGeoDataContext mcxGeoDataContext)
                    {
                        mcxGeoDataContext.SetVisible(_isVisible);
                        return;
                    }
                }
            }

            if (_shownTabItem is DevExpress.Xpf.Core.DXTabItem dxTabItem4)
            {
                if (dxTabItem4.Content is Control control)
                {
                    if (control.DataContext is IMcxTechnoDataContext mcxTechnoDataContext)
                    {
                        mcxTechnoDataContext.SetVisible(_isVisible);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new dictionary on each read, so callers get a fresh set of entries. An MC
        /// global group shows only the setup panels, with no read-only flag and no enabling
        /// binding. Other groups get three fixed tabs first, with only the assign-axes tab flagged
        /// read-only. The setup panels follow, bound to MotionConfiguration_IsEnabled so they stay
        /// disabled while axes are missing. Dictionary.Add throws on a repeated key, so panel keys
        /// must differ from each other and from the fixed tab titles.
        /// </summary>
        public Dictionary<string, (Control control, bool tabItemReadOnly, Binding tabItemIsEnabled)> TabItems
        {
            get
            {
                var tabItems = new Dictionary<string, (Control control, bool tabItemReadOnly, Binding tabItemIsEnabled)>();
                if (_axisGroupData.IsMCGlobal)
                {
                    if (_mcxGlobalSettings is null)
                    {
                        _mcxGlobalSettings = new McxGlobalSettings(_hwConfig);
                    }

                    foreach (var panel in _axisGroupSetup.Panels)
                    {
                        tabItems.Add(panel.Key, (panel.Value, false, null));
                    }
                }
                else
                {
                    if (_overview == null)
                    {
                        _overview = new OverviewView();
                    }

                    // Re-applied on every read, so a view created after SetSetupMode still
                    // reflects the current mode.
                    _overview.IsEnabled = !_setupMode;

                    if (_profileView == null)
                    {
                        _profileView = new ProfileView();
                    }

                    _profileView.IsEnabled = !_setupMode;

                    if (_axisAssignmentView == null)
                    {
                        _axisAssignmentView = new AxisAssignmentView();
                    }

                    _axisAssignmentView.IsEnabled = !_setupMode;

                    tabItems.Add(Resources.MotionSetup_TabItems_Select_motion_profile, (_profileView, false, null));
                    tabItems.Add(Resources.MotionSetup_TabItem_Overview, (_overview, false, null));
                    tabItems.Add(Resources.MotionSetup_TabItem_Assign_axes, (_axisAssignmentView, true, null));
                    foreach (var panel in _axisGroupSetup.Panels)
                    {
                        tabItems.Add(panel.Key, (panel.Value, false, new Binding("MotionConfiguration_IsEnabled")));
                    }
                }

                return tabItems;
            }
        }

        public string AxisGroupDataName
        {
            get { return _axisGroupData.Name; }
        }

        public string AxisGroupType
        {
            get { return _axisGroupData.AxisGroupType; }
        }

        public string AxisGroupKinematics
        {
            // Enum.GetName returns null when the stored kinematics value has no named
            // AxisGroupTypeID member.
            get { return Enum.GetName(typeof(AxisGroupTypeID), (AxisGroupTypeID)_axisGroupData.Kinematics); }
        }

        /// <summary>
        /// Every group that is not geometric, technology or otherwise, is labelled as techno.
        /// </summary>
        public string IDName
        {
            get
            {
                if (_axisGroupData.IsGeo)
                    return "Geo ID";
                else
                    return "Techno ID";
            }
        }

        /// <summary>
        /// The value is derived rather than stored; see GetMcxObjectID.
        /// </summary>
        public int AxisGroupDataObjectNumber
        {
            get
            {
                return GetMcxObjectID();
            }
        }

        /// <summary>
        /// Every set marks the project modified, even when the text is unchanged.
        /// </summary>
        public string AxisGroupDataComment
        {
            get { return _axisGroupData.Comment; }
            set
            {
                _axisGroupData.Comment = value;
                _mdiClient.HWMClient.SetProjectModified(_prjCtx.ProjectName, true, true);
            }
        }

        /// <summary>
        /// The first matching shape wins. A group that matches none falls back to the same icon as
        /// Cartesian.
        /// </summary>
        public string ImageSource
        {
            get
            {
                if (_axisGroupData.IsCartesian())
                {
                    return "../Resources/Obdenor_Icon_Cartesian2D_RGB_black_96px.svg";
                }
                else if (_axisGroupData.IsDelta2D())
                {
                    return "../Resources/Obdenor_Icon_Deltapicker_RGB_black_96px.svg";
                }
                else if (_axisGroupData.IsDelta3D())
                {
                    return "../Resources/Obdenor_Icon_Tripod_RGB_black_96px.svg";
                }
                else if (_axisGroupData.IsScara())
                {
                    return "../Resources/Obdenor_Icon_Scara_RGB_black_96px.svg";
                }
                else if (_axisGroupData.IsMCTechno())
                {
                    return "../Resources/Obdenor_Icon_Gearboxes_RGB_black_96px.svg";
                }
                else
                {
                    return "../Resources/Obdenor_Icon_Cartesian2D_RGB_black_96px.svg";
                }
            }
        }

        /// <summary>
        /// Checks shapes in the same order as ImageSource. A group that matches none gets an empty
        /// name.
        /// </summary>
        public string TypeName
        {
            get
            {
                if (_axisGroupData.IsCartesian())
                {
                    return Resources.MotionSetup_TypeName_Cartesian;
                }
                else if (_axisGroupData.IsDelta2D())
                {
                    return Resources.MotionSetup_TypeName_Deltapicker;
                }
                else if (_axisGroupData.IsDelta3D())
                {
                    return Resources.MotionSetup_TypeName_Tripod;
                }
                else if (_axisGroupData.IsScara())
                {
                    return Resources.MotionSetup_TypeName_Scara;
                }
                else if (_axisGroupData.IsMCTechno())
                {
                    return Resources.MotionSetup_TypeName_Gearbox_and_Camdisk;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The setter does not store the value itself. SelectAxisGroupType may refuse or abort. The
        /// notification is raised either way, so a bound selector re-reads the getter and falls
        /// back to the type that is still stored.
        /// </summary>
        public AxisGroupTypeID SelectedAxisGroupTypeID
        {
            get
            {
                return _SelectedAxisGroupTypeID;
            }
            set
            {
                SelectAxisGroupType(value);
                NotifyPropertyChanged("SelectedAxisGroupTypeID");
            }
        }

        /// <summary>
        /// Stored as an int in SpecialOptions.Motion, not in this instance, so the value is shared
        /// wherever that option is read.
        /// </summary>
        public AxisGroupTypeID SelectedFavoriteAxisGroupTypeID
        {
            get { return (AxisGroupTypeID)SpecialOptions.Motion.MotionTypeFavorite; }
            set
            {
                SpecialOptions.Motion.MotionTypeFavorite = (int)value;
                NotifyPropertyChanged("SelectedFavoriteAxisGroupTypeID");
            }
        }

        public Boolean MotionConfiguration_IsEnabled
        {
            get { return !AxisAssignmentMissing; }
        }

        /// <summary>
        /// True when the setup reports itself invalid or when any axis slot has an error.
        /// </summary>
        public Boolean AxisAssignmentMissing
        {
            get
            {
                if (!_axisGroupSetup.IsValid)
                {
                    return true;
                }

                return IsInvalidConfiguration;
            }
        }

        /// <summary>
        /// An empty slot list counts as valid.
        /// </summary>
        private bool IsInvalidConfiguration
        {
            get
            {
                foreach (var axis in AxisInputs)
                {
                    if (axis.HasError) return true;
                }

                return false;
            }
        }

        public ObservableCollection<AxisInput> AxisInputs
        {
            get { return _axisInputs; }
        }

        /// <summary>
        /// Each read returns a new filtered copy. Changes to that copy do not reach AxisInputs, so
        /// callers must notify after changing the underlying slots.
        /// </summary>
        public ObservableCollection<AxisInput> MasterAxisInputs
        {
            get
            {
                return new ObservableCollection<AxisInput>(
                    AxisInputs.Where(a => a.IsMaster));
            }
        }

        public ObservableCollection<AxisInput> FollowerAxisInputs
        {
            get
            {
                return new ObservableCollection<AxisInput>(
                    AxisInputs.Where(a => !a.IsMaster));
            }
        }
        #endregion

        /// <summary>
        /// The name must match a bound property exactly, because bindings re-read only the property
        /// with that name.
        /// </summary>
        protected void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Choosing the stored type again is a no-op.
        /// </summary>
        private void SelectAxisGroupType(AxisGroupTypeID type)
        {
            if (SelectedAxisGroupTypeID == type)
            {
                return;
            }

            // Only geometric types are validated against the controller's MCX version.
            // NoValidKinematics and Technology skip the check.
            bool doConfigure = ((type != AxisGroupTypeID.NoValidKinematics) && (type != AxisGroupTypeID.Technology));
            
            if (doConfigure)
            {
                var kinematicType = KinematicType.GetByID((int) type);
                var version = HardwareConfigurationUtilities.GetMcxVersion(_hwConfig);
                if (kinematicType is null || !kinematicType.IsSupported(version))
                {
                    // An unknown or unsupported type shows a warning and returns before any group
                    // data changes.
                    MessageBox.Show("Future Option", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
 
            // As we come from that kinematic type - no need in checking, can be reused
            bool? reuseMembers = true;
            // When the previous type was valid, the user is asked only if some axis already has a
            // name. With no named axes, reuseMembers becomes false and ConfigureMotionGroup
            // removes them. A cancelled dialog (null) returns before any change.
            if (SelectedAxisGroupTypeID != AxisGroupTypeID.NoValidKinematics)
            {
                reuseMembers = _axisGroupData.Axes.Any(ax => !string.IsNullOrEmpty(ax.Name)) 
                    ? showReuseAxisInformation() 
                    : false;
                
                if (!reuseMembers.HasValue) return;
                ConfigureMotionGroup(type, reuseMembers.GetValueOrDefault());
            }
            else
            {
                ConfigureMotionGroup(type, true);
            }

            // The new type is stored only after ConfigureMotionGroup has rewritten the group data,
            // so the slots below are built against the new type.
            _SelectedAxisGroupTypeID = type;

            // A technology group always gets one slot per compound. If no compound has Coupling 0,
            // one is inserted at index 0 with Coordinate -1 so the first slot has one. Each slot
            // is matched to the first axis with the same name, or to no axis if none matches.
            if (_axisGroupData.IsTechno)
            {
                AxisInputs.Clear();
                if (_axisGroupData.Axes.Where(a => a.Coupling.Equals(0)).Count().Equals(0))
                {
                    _axisGroupData.Axes.Insert(0, new AxisCompound { Coupling = 0, Coordinate = -1 });
                }

                foreach (var axisCompound in _axisGroupData.Axes)
                {
                    AxisInputs.Add(
                        new AxisInput(SelectedAxisGroupTypeID, SelectedAxisChangedCommand, axisCompound,
                            AxisData.FirstOrDefault(a => a.Name.Equals(axisCompound.Name))));
                }
            }
            else
            {
                // A geometric group gets one slot per kinematic member, numbered from 1 by k. Each
                // slot holds the compound whose Coordinate equals the member index, or is left
                // empty. For example, members 1, 2 and 3 with compounds at coordinates 1 and 3
                // fill slots 1 and 3 and leave slot 2 empty.
                _kinematicType = KinematicType.GetByID((int) type);
                AxisInputs.Clear();
                int k = 0;
                foreach (var kinematic in _kinematicType.Members)
                {
                    var axisCompound = _axisGroupData.Axes.FirstOrDefault(a => a.Coordinate.Equals(kinematic.MemberIndex));

                    if (axisCompound is not null)
                    {
                        AxisInputs.Add(
                            new AxisInput(++k, kinematic.MemberRole, SelectedAxisGroupTypeID, SelectedAxisChangedCommand, axisCompound,
                                AxisData.FirstOrDefault(a => a.Name.Equals(axisCompound.Name))));
                    }
                    else
                    {
                        AxisInputs.Add(
                            new AxisInput(++k, kinematic.MemberRole, SelectedAxisGroupTypeID, SelectedAxisChangedCommand, null, null));
                    }
                }
            }

            // Panels are refreshed first so that the bindings notified next, and the tree error
            // check, see the new configuration.
            RefreshAxisGroupSetup();

            PropertyChangedIsChecked();

            PerformHardwareConfigCheck();
        }

        /// <summary>
        /// A compound is valid only when its name resolves to an axis in the hardware
        /// configuration. A null compound or a null configuration gives false.
        /// </summary>
        private bool IsValid(AxisCompound axisCompound)
        {
            if (axisCompound is not null)
            {
                return _hwConfig?.GetAxisByName(axisCompound.Name) is not null;
            }

            return false;
        }

        /// <summary>
        /// Rewrites the group's type fields and axis compounds for the new type. The kind-specific
        /// defaults (object number, units, couplings or coordinates) are applied only when the
        /// group is switching to that kind, not when it already had it.
        /// </summary>
        private void ConfigureMotionGroup(AxisGroupTypeID type, bool reuseMembers)
        {
            // Remove axes before changing configuration data
            if (!reuseMembers)
            {
                _axisGroupData.RemoveAxes();
            }

            if (type == AxisGroupTypeID.Technology)
            {
                // Records whether the group already was technology before the fields below change
                // it.
                bool old = _axisGroupData.IsTechno;
                _axisGroupData.AxisGroupType = "MC-Tec";
                _axisGroupData.TechnologyControl = true;
                _axisGroupData.PathControl = false;
                _axisGroupData.Kinematics = (int) AxisGroupTypeID.Technology;
                _axisGroupData.Function = 1;
                // On a switch into technology: the object number is re-checked and every unit is
                // set to 1. The first axis gets coupling None and each later axis gets Master. All
                // coordinates become -1.
                if (!old)
                {
                    UpdateObjectNo();
                    _axisGroupData.UnitPosition = 1;
                    _axisGroupData.UnitSpeed = 1;
                    _axisGroupData.UnitAcceleration = 1;
                    _axisGroupData.UnitJerk = 1;
                    _axisGroupData.UnitSpeedSpecifiedIn = 1;
                    _axisGroupData.UnitAccelerationSpecifiedIn = 1;
                    bool first = true;
                    foreach (var axis in _axisGroupData.Axes)
                    {
                        var defaultCoupling = first ? TechnoCouplingType.None : TechnoCouplingType.Master;
                        axis.Coordinate = -1;
                        axis.Coupling = (int) defaultCoupling;
                        axis.ActualValue = false;
                        first = false;
                    }
                }
            }
            else
            {
                // Records whether the group already was geometric before the fields below change
                // it.
                bool old = _axisGroupData.IsGeo;
                _axisGroupData.AxisGroupType = "MC-Geo";
                _axisGroupData.TechnologyControl = false;
                _axisGroupData.PathControl = true;
                _axisGroupData.Kinematics = (int) type;
                _axisGroupData.Function = 1;
                // The axis count is the kinematics ID divided by 1000 (integer division), raised
                // to at least the member count. For example, 2005 gives 2, and a type with three
                // members raises it to 3.
                int axesCount = _axisGroupData.Kinematics / 1000;
                var coordinates = KinematicType.GetByID(_axisGroupData.Kinematics).Members.Select(m => m.MemberIndex)
                    .ToList();
                axesCount = Math.Max(axesCount, coordinates.Count);
                // On a switch into geometry: the axis list is padded with empty compounds or
                // trimmed from the end to axesCount. Coordinates are then renumbered 1..n, each
                // with Coupling -1. For example, 4 axes and axesCount 3 removes the fourth and
                // numbers the rest 1, 2, 3.
                if (!old)
                {
                    UpdateObjectNo();
                    _axisGroupData.UnitPosition = 1;
                    _axisGroupData.UnitSpeed = 1;
                    _axisGroupData.UnitAcceleration = 1;
                    _axisGroupData.UnitJerk = 1;
                    _axisGroupData.UnitSpeedSpecifiedIn = 1;
                    _axisGroupData.UnitAccelerationSpecifiedIn = 1;

                    // add axes 
                    while (_axisGroupData.Axes.Count() < axesCount)
                    {
                        _axisGroupData.AddAxis(new AxisCompound());
                    }

                    while (_axisGroupData.Axes.Count() > axesCount)
                    {
                        var idx = _axisGroupData.Axes.Count() - 1;
                        _axisGroupData.Axes.RemoveAt(idx);
                    }

                    int coordinate = 1;
                    foreach (var axis in _axisGroupData.Axes)
                    {
                        axis.Coordinate = coordinate++;
                        axis.Coupling = -1;
                        axis.ActualValue = false;
                    }
                }
                else
                {
                    // The group already was geometric: each axis is kept if its coordinate is
                    // still a member index. Each matched index is removed from the list, so a
                    // second axis with the same coordinate is dropped. The loop runs over a copy
                    // because Axes is modified. For example, members 1, 2, 3 and axes at 1 and 4
                    // drop axis 4 and leave 2 and 3 to be added.
                    foreach (var axis in new List<AxisCompound>(_axisGroupData.Axes))
                    {
                        var coordinate = axis.Coordinate;
                        if (coordinates.Contains(coordinate))
                        {
                            coordinates.Remove(coordinate);
                            continue;
                        }

                        _axisGroupData.Axes.Remove(axis);
                    }

                    // Adds an empty compound for every member index that no kept axis covers.
                    foreach (var coordinate in coordinates)
                    {
                        _axisGroupData.AddAxis(new AxisCompound
                        {
                            Coordinate = coordinate,
                            Coupling = -1,
                            ActualValue = false
                        });
                    }
                }
            }

            // A compound whose name no longer resolves to a hardware axis keeps its slot position
            // but has its name cleared.
            foreach (var axisCompound in new List<AxisCompound>(_axisGroupData.Axes))
            {
                if (!IsValid(axisCompound))
                {
                    axisCompound.Name = string.Empty;
                }
            }
        }
        
        /// <summary>
        /// Asks the client to recompute the tree error state for this project and configuration.
        /// </summary>
        private void PerformHardwareConfigCheck()
        {
            _mdiClient.HWMClient.SetTreeNodeErrorState(_prjCtx.ProjectName, _prjCtx.ProjectConfigName);
        }

        /// <summary>
        /// Keeps the current object number if it already lies in the controller's range for the
        /// group's kind. Otherwise it asks for an unused number. It runs after AxisGroupType has
        /// been set, so the search is given the new type.
        /// </summary>
        private void UpdateObjectNo()
        {
            var mcInfo = _hwConfig.Controller.ControllerType.Motion.MC;
            if (_axisGroupData.IsTechno)
            {
                if (mcInfo.TechnoID.IsInRange(_axisGroupData.ObjectNumber))
                {
                    return;
                }
            }

            if (_axisGroupData.IsGeo)
            {
                if (mcInfo.GeoID.IsInRange(_axisGroupData.ObjectNumber))
                {
                    return;
                }
            }

            var hardwareConfigurationWrapper = new HardwareConfigurationWrapper(_hwConfig);
            var objectNumber = hardwareConfigurationWrapper.FindUnusedAxisGroupObjectNumber(_axisGroupData.AxisGroupType, _axisGroupData.Name);
            _axisGroupData.ObjectNumber = objectNumber;
        }

        /// <summary>
        /// Matches the dragged node's hardware key against axis names. With no match, it returns
        /// null.
        /// </summary>
        public AxisData GetNewAxisByDragNDrop()
        {
            return this.AxisData.FirstOrDefault(a =>
                a.Name.Equals((DragNDropNode.Tag as NodeTag).HardwareNode.Key));
        }

        /// <summary>
        /// The teardown runs in this order: the group and axis handlers are unsubscribed, each tab
        /// control implementing IMotionSetupControl gets OnClose, the setup is closed, and the
        /// views are released. The hardware event is unsubscribed and the commands are cleared
        /// last, after which the bound commands no longer act.
        /// </summary>
        public void Close()
        {
            _axisGroupData.PropertyChanged -= OnAxisGroupPropertyChanged;
            foreach (var axis in _axisGroupData.Axes)
            {
                axis.PropertyChanged -= OnAxisGroupMemberPropertyChanged;
            }
            
            foreach (var tabItem in TabItems)
            {
                if (tabItem.Value.control is IMotionSetupControl control)
                {
                    control.OnClose();
                }
            }

            _axisGroupSetup.Close();
            _overview = null;
            _profileView = null;
            _axisAssignmentView = null;
            TabItems.Clear();
            
            _hwConfig.HardwareConfigChangedExternal -= HwConfigOnHardwareConfigChangedExternal;
            
            AddCommand = null;
            AddFollowerCommand = null;
            DeleteCommand = null;
            EditCommand = null;
            EditNameCommand = null;
            SelectedAxisChangedCommand = null;
            SelectedAxisGroupTypeIDClickedCommand = null;
            SelectedFavoriteAxisGroupTypeIDCommand = null; 
        }
    }
}
