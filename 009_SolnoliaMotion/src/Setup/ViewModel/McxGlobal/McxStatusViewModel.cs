/*
 * Builds the list of motion objects shown in a controller status view and keeps their error and
 * state display current. The list holds axes, techno groups and geo groups. The status view model
 * wraps each axis, techno and geo view model of the controller in a display object. It registers
 * each object's state, mode and error-count data items in one polling update group, which runs
 * only while the view is visible. The display objects react to value-change events by recomputing
 * their error flags and messages. Group wrappers resolve their member axes from the axis wrappers
 * created first. CombiCommand merges each command pair (enable/disable, activate/deactivate) into
 * one toggle command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Mvvm;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.ViewModel.McxAxis;
using Solnolia.Motion.Setup.ViewModel.McxGeo;
using Solnolia.Motion.Setup.ViewModel.McxGlobal;
using Solnolia.Motion.Setup.ViewModel.McxTechno;
using static Solnolia.Motion.MotionResources;

// ReSharper disable InconsistentlySynchronizedField

using ConnectionState = Solnolia.Common.Jet32.JetConnectionState;
using MCState = Solnolia.Motion.McxProxy.OperatingState;
using MCMode = Solnolia.Motion.McxProxy.OperatingMode;

namespace Solnolia.Motion.Setup.ViewModel.McxGlobal
{
    public class McxStatusViewModel : INotifyPropertyChanged, IUpdateItems
    {
        /// <summary>
        /// Resource string IDs passed to Strings.GetString to get the status text with and without
        /// faulty objects.
        /// </summary>
        private const int ErrStatusError = 63022;
        private const int ErrStatusNoError = 63023;

        /// <summary>
        /// Backing list for MotionObjects, filled in the constructor: all axis wrappers first, then
        /// techno groups, then geo groups.
        /// </summary>
        private readonly ObservableCollection<IMcxMotionObject> _motionObjectModels = new ObservableCollection<IMcxMotionObject>();

        /// <summary>
        /// Captured from the constructing thread; RaisePropertyChanged marshals notifications back
        /// to it, so the constructor must run on the UI thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private readonly McxViewModel _mcxViewModel;
        /// <summary>
        /// The group starts disabled, so nothing is polled until SetVisible(true) is called.
        /// </summary>
        private readonly MotionObjectUpdateGroup _updateGroup = new MotionObjectUpdateGroup();

        private bool _hasFaultyObject;
        /// <summary>
        /// Initialised to the no-error text so the view shows a status before the first fault-list
        /// change arrives.
        /// </summary>
        private string _errorStatus = Strings.GetString(ErrStatusNoError);

        public event PropertyChangedEventHandler PropertyChanged;

        public McxStatusViewModel(McxViewModel mcxViewModel)
        {
            _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
            _mcxViewModel = mcxViewModel;

            foreach (McxAxisViewModel viewModel in _mcxViewModel.Axes)
            {
                AddMotionObjectModel(viewModel, null);
            }

            // Snapshot of the axis wrappers only, taken before any group is added, so group member
            // lookups see axes and never other groups.
            List<IMcxMotionObject> axis = _motionObjectModels.ToList();
            foreach (McxTechnoViewModel viewModel in _mcxViewModel.Technos)
            {
                AddMotionObjectModel(viewModel, axis);
            }

            foreach (McxGeoViewModel viewModel in _mcxViewModel.Geos)
            {
                AddMotionObjectModel(viewModel, axis);
            }

            // The cast yields null if the item is not an IJetUpdateItem, and AddItem ignores null,
            // so a non-pollable item is silently left out.
            _updateGroup.AddItem(FaultyObjectCount as IJetUpdateItem);
            _mcxViewModel.ProcessData.FaultyObjects.CollectionChanged += OnFaultyObjectsChanged;

            // Raised once after filling, because the list was built before any binding could
            // observe individual additions.
            RaisePropertyChanged(nameof(MotionObjects));
        }

        /// <summary>
        /// Returns a new array on each access, but it always wraps the same single update group
        /// instance.
        /// </summary>
        public IJetUpdateGroup[] UpdateItems => new IJetUpdateGroup[] { _updateGroup };

        /// <summary>
        /// Hiding the view disables polling of every registered item; showing it re-enables
        /// polling.
        /// </summary>
        public void SetVisible(bool visible)
        {
            foreach (var updateGroup in UpdateItems)
            {
                updateGroup.Disabled = !visible;
            }
        }

        public IJetDataItem<string> Version => _mcxViewModel.Version;

        public IJetNumericDataItem<int> FaultyObjectCount => _mcxViewModel.ProcessData.FaultyObjectCount;
        public ObservableCollection<IMcxMotionObjectViewModel> FaultyObjects => _mcxViewModel.ProcessData.FaultyObjects;

    /// <summary>
    /// Notifies only on a real change, so repeated fault-list events with an unchanged count cause
    /// no extra UI updates.
    /// </summary>
    public bool HasFaultyObject
        {
            get => _hasFaultyObject;
            set
            {
                if (_hasFaultyObject != value)
                {
                    _hasFaultyObject = value;
                    RaisePropertyChanged(nameof(HasFaultyObject));
                }
            }
        }

        public string ErrorStatus
        {
            get => _errorStatus;
            set
            {
                if (!Equals(_errorStatus, value))
                {
                    _errorStatus = value;
                    RaisePropertyChanged(nameof(ErrorStatus));
                }
            }
        }

        public ObservableCollection<IMcxMotionObject> MotionObjects => _motionObjectModels;

        /// <summary>
        /// Uses the polled FaultyObjectCount value, not the collection size, to decide the state.
        /// Names are de-duplicated: faulty objects named A, B, A give the error text followed by "
        /// A, B".
        /// </summary>
        private void OnFaultyObjectsChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            int count = FaultyObjectCount.Value;
            HasFaultyObject = count > 0;
            if (HasFaultyObject)
            {
                IEnumerable<string> names = _mcxViewModel.ProcessData.FaultyObjects.Select(m => m.Name);
                ErrorStatus = Strings.GetString(ErrStatusError) + " " + string.Join(", ", names.Distinct());                    
            }
            else
            {
                ErrorStatus = Strings.GetString(ErrStatusNoError);
            }
        }

        /// <summary>
        /// Listeners are invoked synchronously when already on the dispatcher thread. Otherwise
        /// they are queued with BeginInvoke and run later, after this call returns.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var eventListeners = PropertyChanged;
            if (eventListeners != null)
            {
                Action invokePropertyChange = () => { eventListeners.Invoke(this, new PropertyChangedEventArgs(propertyName)); };
                if (_dispatcher.CheckAccess())
                {
                    invokePropertyChange.Invoke();
                }
                else
                {
                    _dispatcher?.BeginInvoke(invokePropertyChange);
                }
            }
        }

        /// <summary>
        /// Picks the wrapper by runtime type: axes get a plain McxMotionObject, techno and geo get
        /// an McxMotionGroup built against the axis snapshot. The four status data items are
        /// registered for every view model passed in.
        /// </summary>
        private void AddMotionObjectModel(IMcxMotionObjectViewModel viewModel, IList<IMcxMotionObject> axisList)
        {
            if (viewModel is McxAxisViewModel)
            {
                _motionObjectModels.Add(new McxMotionObject(viewModel, GetAxisName));
            }
            else if (viewModel is McxTechnoViewModel techno)
            {
                var technoWrapper = new McxMotionGroup(techno, GetAxisName, axisList);
                _motionObjectModels.Add(technoWrapper);
            }
            else if (viewModel is McxGeoViewModel geo)
            {
                var geoWrapper = new McxMotionGroup(geo, GetAxisName, axisList);
                _motionObjectModels.Add(geoWrapper);
            }

            _updateGroup.AddItem(viewModel.StatusOperatingState as IJetUpdateItem);
            _updateGroup.AddItem(viewModel.StatusOperatingMode as IJetUpdateItem);
            _updateGroup.AddItem(viewModel.ErrorData.ErrorCount as IJetUpdateItem);
            _updateGroup.AddItem(viewModel.ErrorData.MessageCount as IJetUpdateItem);
        }

        /// <summary>
        /// Maps an object ID to its axis name for info texts. An unknown ID 7 yields "(Axis 7)".
        /// SingleOrDefault throws if two axes share the ID.
        /// </summary>
        private string GetAxisName(int objID)
        {
            var axis = _mcxViewModel.Axes.SingleOrDefault(m => m.ObjectId == objID);
            return axis?.Name ?? $"(Axis {objID})";
        }

        /// <summary>
        /// Polling group shared by all status items, with a 500 ms interval, divider 100 and
        /// optimisation off.
        /// </summary>
        private class MotionObjectUpdateGroup : IJetUpdateGroup
        {
            private readonly List<IJetUpdateItem> _items = new List<IJetUpdateItem>();

            public MotionObjectUpdateGroup()
            {
                Name = "Motion Control - Status View";
                Disabled = true;
                Optimize = false;
                UpdateIntervalMs = 500;
                UpdateDivider = 100;
            }

            /// <summary>
            /// Skips null items and items whose ID starts with "VIRT.", so those items are never
            /// polled.
            /// </summary>
            public void AddItem(IJetUpdateItem updateItem)
            {
                if (updateItem != null && !updateItem.ID.StartsWith("VIRT."))
                {
                    _items.Add(updateItem);
                }
            }

            public void Clear()
            {
                _items.Clear();
            }

            public string Name { get; }
            public bool Disabled { get; set; }
            public bool Optimize { get; set; }
            public int UpdateIntervalMs { get; set; }
            public uint UpdateDivider { get; set; }
            public ICollection<IJetUpdateItem> Items => _items;

            /// <summary>
            /// Debug text such as "Motion Control - Status View (#12 items)".
            /// </summary>
            public override string ToString()
            {
                return $"{Name} (#{_items.Count} items)";
            }
        }
    }

    /// <summary>
    /// Display wrapper for one motion object. It caches operating state and mode as ints, using -1
    /// while offline or before the first read. It derives process and user error flags and mirrors
    /// the object's error list as text. Dispose must be called to detach it from the view model's
    /// events.
    /// </summary>
    public class McxMotionObject : IMcxMotionObject, INotifyPropertyChanged, IComparable<McxMotionObject>, IDisposable
    {
        private readonly IMcxMotionObjectViewModel _viewModel;
        /// <summary>
        /// Decided once from the controller version; it changes how HasUserError is computed in
        /// UpdateState.
        /// </summary>
        private readonly bool _isMcxV3;

        private string _info;
        private int _opState, _opMode;
        private bool _hasProcessError, _hasUserError;
        private string _errorMsg;
        private string _errorsAndWarningsText;

        public event PropertyChangedEventHandler PropertyChanged;

        public McxMotionObject(IMcxMotionObjectViewModel viewModel, Func<int, string> fctGetAxisName)
        {
            _viewModel = viewModel;
            _isMcxV3 = McxConstants.IsMcxV3(_viewModel.McxInfo.Version);

            _info = GetSimpleInfo(viewModel, fctGetAxisName);
            _opState = -1;
            _opMode = -1;
            _hasProcessError = false;
            _hasUserError = false;
            _errorMsg = string.Empty;
            _errorMsg = string.Empty;

            // With this special option the detailed info, such as member names or drive type,
            // replaces the simple type name.
            if (SpecialOptions.Motion.Eval.Mcx3MotionSetupWPF)
                _info = GetDetailInfo(viewModel, fctGetAxisName);

            // All four value changes funnel into UpdateState; changes to the message list go to
            // OnErrorMessagesChanged instead.
            _viewModel.StatusOperatingMode.ValueChanged += OnStateChanged;
            _viewModel.StatusOperatingState.ValueChanged += OnStateChanged;
            _viewModel.ErrorData.ErrorCount.ValueChanged += OnStateChanged;
            _viewModel.ErrorData.MessageCount.ValueChanged += OnStateChanged;
            _viewModel.ErrorData.ErrorsAndWarnings.CollectionChanged += OnErrorMessagesChanged;

            // Reads the current values once. Because the cached state and mode start at -1, an
            // object that is already online produces change notifications here.
            UpdateState();
        }

        public void Dispose()
        {
            _viewModel.StatusOperatingMode.ValueChanged -= OnStateChanged;
            _viewModel.StatusOperatingState.ValueChanged -= OnStateChanged;
            _viewModel.ErrorData.ErrorCount.ValueChanged -= OnStateChanged;
            _viewModel.ErrorData.MessageCount.ValueChanged -= OnStateChanged;
            _viewModel.ErrorData.ErrorsAndWarnings.CollectionChanged -= OnErrorMessagesChanged;
        }

        public override string ToString()
        {
            return $"{Name} ({ObjectNo})";
        }

        private void OnStateChanged(object sender, EventArgs args)
        {
            UpdateState();
        }

        /// <summary>
        /// Offline means the connection state of the operating-state item is Off; the mode item's
        /// connection is not checked.
        /// </summary>
        private bool IsOnline => _viewModel.StatusOperatingState.ConnectionState != ConnectionState.Off;

        /// <summary>
        /// Computes the new state under the lock and raises notifications after releasing it, so
        /// handlers never run while the lock is held.
        /// </summary>
        private void UpdateState()
        {
            bool opStateChanged = false;
            bool opModeChanged = false;

            lock (this)
            {
                bool isOnline = IsOnline;

                // Offline objects report -1 for state and mode regardless of the last polled
                // values.
                int newOpState = isOnline ? _viewModel.StatusOperatingState.Value : -1;
                int newOpMode = isOnline ? _viewModel.StatusOperatingMode.Value : -1;

                if (_opState != newOpState)
                {
                    _opState = newOpState;
                    // A process error is either the error state or the reference-off state. Any
                    // other state, including -1, clears it.
                    _hasProcessError = _opState == (int)MCState.MCIsError || _opState == (int)MCState.MCRefOff;
                    opStateChanged = true;
                }

                if (_opMode != newOpMode)
                {
                    _opMode = newOpMode;
                    _hasUserError = _opMode == (int) MCMode.MCUserError;
                    opModeChanged = true;
                }

                // On V3 controllers the user-error flag comes from the error count instead of the
                // mode and is suppressed while a process error is set. For example, state
                // MCIsError with 2 errors gives HasProcessError true and HasUserError false. Mode
                // notifications are then raised on every call.
                if (_isMcxV3)
                {
                    int errorCount = _viewModel.ErrorData.ErrorCount.Value;
                    _hasUserError = errorCount != 0 && !_hasProcessError;
                    opModeChanged = true;
                }

                // Going offline blanks both message properties so stale errors are not shown.
                if (!isOnline)
                {
                    ErrorMessage = string.Empty;
                    ErrorsAndWarningsText = string.Empty;
                }
            }

            // HasError depends on both flags, so it is notified for a change of either.
            if (opStateChanged)
            {
                OnPropertyChanged(nameof(HasProcessError));
                OnPropertyChanged(nameof(HasError));
                OnPropertyChanged(nameof(OperatingState));
            }

            if (opModeChanged)
            {
                OnPropertyChanged(nameof(HasUserError));
                OnPropertyChanged(nameof(HasError));
                OnPropertyChanged(nameof(OperatingMode));
            }
        }

        /// <summary>
        /// ErrorMessage shows the trimmed text of the first process or user error entry and stays
        /// empty while offline. ErrorsAndWarningsText lists every entry, trimmed, one per line,
        /// whether online or not.
        /// </summary>
        private void OnErrorMessagesChanged(object sender, EventArgs args)
        {
            lock (this)
            {
                if (IsOnline)
                {
                    MotionMessage errMsg = _viewModel.ErrorData.ErrorsAndWarnings
                        .FirstOrDefault(m => m.Type == MotionMessage.MessageType.MCProcessError ||
                                             m.Type == MotionMessage.MessageType.MCUserError);
                    ErrorMessage = errMsg == null ? string.Empty : errMsg.Text.Trim();

                }
                else
                {
                    ErrorMessage = string.Empty;
                }

                ErrorsAndWarningsText = string.Join(Environment.NewLine, _viewModel.ErrorData.ErrorsAndWarnings.Select(m => m.Text.Trim()));
            }
        }

        public string Name => _viewModel.Name;

        public string Info
        {
            get => _info;
            private set
            {
                if (!Equals(_info, value))
                {
                    _info = value;
                    OnPropertyChanged(nameof(Info));
                }
            }
        }

        public MCObjectClass ObjectType => _viewModel.ObjectUid.Class;

        public int ObjectNo => _viewModel.ObjectUid.ID;

        /// <summary>
        /// True for techno and geo objects; plain axes report false.
        /// </summary>
        public bool IsAxisGroup => 
            _viewModel.ObjectUid.Class == MCObjectClass.Techno ||
            _viewModel.ObjectUid.Class == MCObjectClass.Geo;

        public int OperatingState => _opState;

        public int OperatingMode => _opMode;

        public bool HasProcessError => _hasProcessError;

        public bool HasUserError => _hasUserError;

        public bool HasError => _hasProcessError || _hasUserError;

        public string ErrorMessage
        {
            get => _errorMsg;
            private set
            {
                if (!Equals(_errorMsg, value))
                {
                    _errorMsg = value;
                    OnPropertyChanged(nameof(ErrorMessage));
                }
            }
        }

        public string ErrorsAndWarningsText
        {
            get => _errorsAndWarningsText;
            private set
            {
                if (!Equals(_errorsAndWarningsText, value))
                {
                    _errorsAndWarningsText = value;
                    OnPropertyChanged(nameof(ErrorsAndWarningsText));
                }
            }
        }

        public ICommand CmdClearErrors => _viewModel.CmdClearErrors;
        public ICommand CmdEnable => _viewModel.CmdEnable;
        public ICommand CmdDisable => _viewModel.CmdDisable;
        /// <summary>
        /// Plain axes have no activate command. McxMotionGroup overrides these to forward the
        /// group's commands.
        /// </summary>
        public virtual ICommand CmdActivate => null;
        public virtual ICommand CmdDeactivate => null;

        /// <summary>
        /// A new toggle instance is created on each read. It runs Enable if Enable can execute,
        /// otherwise Disable.
        /// </summary>
        public ICommand CmdEnableDisable => new CombiCommand(_viewModel.CmdEnable, _viewModel.CmdDisable);
        public virtual ICommand CmdActivateDeactivate => new CombiCommand(null, null);

        /// <summary>
        /// Raised on the calling thread, which may be a polling thread; unlike the status view
        /// model, this class does not marshal to a dispatcher.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Orders by object class first, then by object number. Two axes numbered 3 and 5 compare
        /// as -1.
        /// </summary>
        public int CompareTo(McxMotionObject other)
        {
            int result = ObjectType.CompareTo(other.ObjectType);
            if (result == 0)
            {
                result = ObjectNo.CompareTo(other.ObjectNo);
            }

            return result;
        }

        /// <summary>
        /// Returns "Techno" for techno groups, the kinematic type name for geo groups, the axis
        /// type name for axes, and an empty string for anything else.
        /// </summary>
        private static string GetSimpleInfo(IMcxMotionObjectViewModel viewModel, Func<int, string> fctGetAxisName)
        {
            string technology = string.Empty;

            if (viewModel is McxTechnoViewModel)
            {
                technology = "Techno";
            }
            else if (viewModel is McxGeoViewModel geo)
            {
                technology = geo.KinematicType.Name;
            }
            else if (viewModel is McxAxisViewModel axis)
            {
                technology = axis.Config.AxisType.Name;
            }

            return technology;
        }

        /// <summary>
        /// Always returns the text wrapped in parentheses. A techno group with members named X and
        /// Y gives "(X, Y)". An axis whose drive type is "NoDrive" gives "()".
        /// </summary>
        private static string GetDetailInfo(IMcxMotionObjectViewModel viewModel, Func<int, string> fctGetAxisName)
        {
            string classInfo = string.Empty;

            if (viewModel is McxTechnoViewModel techno)
            {
                List<string> memberNames = techno.Members
                    .Select(member => fctGetAxisName(member.ObjectId))
                    .ToList();
                if (memberNames.Count > 0)
                {
                    classInfo = string.Join(", ", memberNames);
                }
            }
            else if (viewModel is McxGeoViewModel geo)
            {
                List<string> memberNames = geo.Members
                    .Select(member => fctGetAxisName(member.ObjectId))
                    .ToList();
                if (memberNames.Count > 0)
                {
                    classInfo = string.Join(", ", memberNames);
                }
            }
            else if (viewModel is McxAxisViewModel axis)
            {
                IMcxAxisConfig cfg = axis.Config;

                AxisType axisType = cfg.AxisType;
                if (Equals(axisType.ModuleFamily, "MC-VirtualAxis"))
                { // special handling of VAxes:
                    classInfo = "virtual";
                }
                else if (Equals(axisType.ModuleFamily, "MC-ShadowAxis"))
                { // Shadow axes
                    // Shadow axes show the name of the object they take their data from, resolved
                    // through the name lookup.
                    classInfo = "Data Source: " + fctGetAxisName(cfg.ReferencedObjectNo);
                }
                else if (Equals(axisType.ModuleFamily, "MC-ExternalAxis") || Equals(axisType.ModuleFamily, "MC-ExternalAxisJX2"))
                { // no extra information needed for external axes:
                    classInfo = "external";
                }
                else
                {
                    string driveType = axisType.DriveType.Name;
                    if (!Equals(driveType, "NoDrive"))
                    {
                        classInfo = driveType;
                    }
                }
            }

            return $"({classInfo})";
        }
    }

    /// <summary>
    /// Presents one axis in the context of a group, carrying the group's UID and the member role.
    /// State, errors and commands are read live from the wrapped axis object, while Name and Info
    /// are fixed at construction.
    /// </summary>
    public class McxGroupMember : IMcxMotionObject, INotifyPropertyChanged
    {
        private readonly McxObjectUID _mcxGroup;
        private readonly GroupMemberRole _mcxGroupMemberRole;
        private readonly IMcxMotionObject _mcxAxisObject;

        public event PropertyChangedEventHandler PropertyChanged;

        public McxGroupMember(McxObjectUID mcxGroup, GroupMemberRole mcxGroupMemberRole, IMcxMotionObject mcxAxisObject)
        {
            _mcxGroup = mcxGroup;
            _mcxGroupMemberRole = mcxGroupMemberRole;
            _mcxAxisObject = mcxAxisObject;
            Name = mcxAxisObject.Name ?? "";
            Info = mcxAxisObject.Info;
            // With the special option the member's info shows its role in parentheses instead of
            // the axis info.
            if (SpecialOptions.Motion.Eval.Mcx3MotionSetupWPF)
                Info = "(" + McxEnumToString.ToString(mcxGroupMemberRole) + ")";
            // Relays every property change of the axis with this member as sender, so bindings on
            // the member refresh together with the axis.
            _mcxAxisObject.PropertyChanged += (sender, args) => { PropertyChanged?.Invoke(this, args); };
        }

        public McxObjectUID Group => _mcxGroup;

        public GroupMemberRole Role => _mcxGroupMemberRole;

        public string Name { get; }

        public string Info { get; }

        /// <summary>
        /// A member row is never itself a group, even though it stands inside one.
        /// </summary>
        public bool IsAxisGroup => false;

        public int OperatingState => _mcxAxisObject.OperatingState;

        public int OperatingMode => _mcxAxisObject.OperatingMode;

        public bool HasProcessError => _mcxAxisObject.HasProcessError;

        public bool HasUserError => _mcxAxisObject.HasUserError;

        public string ErrorMessage => _mcxAxisObject.ErrorMessage;

        public string ErrorsAndWarningsText => _mcxAxisObject.ErrorsAndWarningsText;

        public ICommand CmdClearErrors => _mcxAxisObject.CmdClearErrors;

        public ICommand CmdEnable => _mcxAxisObject.CmdEnable;

        public ICommand CmdDisable => _mcxAxisObject.CmdDisable;

        public ICommand CmdActivate => null;

        public ICommand CmdDeactivate => null;

        public ICommand CmdEnableDisable => new CombiCommand(_mcxAxisObject.CmdEnable, _mcxAxisObject.CmdDisable);

        public ICommand CmdActivateDeactivate => new CombiCommand(null, null);
    }

    /// <summary>
    /// Group wrapper that adds a member list and forwards the group's activate and deactivate
    /// commands. Members are built once in the constructor from the axis snapshot passed in.
    /// </summary>
    public class McxMotionGroup : McxMotionObject, IMcxMotionGroupObject
    {
        private readonly IMcxMotionGroupViewModel _viewModel;
        private readonly ObservableCollection<McxGroupMember> _groupMembers;

        public McxMotionGroup(McxTechnoViewModel viewModel, Func<int, string> fctGetAxisName, IList<IMcxMotionObject> axisList)
            :base(viewModel, fctGetAxisName)
        {
            _viewModel = viewModel;
            _groupMembers = new ObservableCollection<McxGroupMember>();

            foreach (var member in viewModel.Members)
            {
                // Finds the axis wrapper with this member's object number; SingleOrDefault gives
                // null if none matches and throws if several do.
                McxMotionObject axisMotionObject = axisList.OfType<McxMotionObject>().SingleOrDefault(ax => ax.ObjectNo == member.ObjectId);
                GroupMemberRole groupMemberRole = GroupMemberRole.None;
                // When several flags are set, master wins over electronic gear, which wins over
                // cam. With no flag set the role stays None.
                if (member.IsMaster) { groupMemberRole = GroupMemberRole.TechnoMaster; }
                else if (member.IsElGear) { groupMemberRole = GroupMemberRole.TechnoElGear; }
                else if (member.IsCam) { groupMemberRole = GroupMemberRole.TechnoCam; }

                var technoMember = new McxGroupMember(viewModel.ObjectUid, groupMemberRole, axisMotionObject);
                _groupMembers.Add(technoMember);
            }
        }

        public McxMotionGroup(McxGeoViewModel viewModel, Func<int, string> fctGetAxisName, IList<IMcxMotionObject> axisList)
            : base(viewModel, fctGetAxisName)
        {
            _viewModel = viewModel;
            _groupMembers = new ObservableCollection<McxGroupMember>();

            foreach (var member in viewModel.Members)
            {
                McxMotionObject axisMotionObject = axisList.OfType<McxMotionObject>().SingleOrDefault(ax => ax.ObjectNo == member.ObjectId);

                // Geo members take their role by casting the configured role value directly to
                // GroupMemberRole.
                var groupMemerRole = ((GroupMemberRole) member.Config.MemberRole);
                var geoMember = new McxGroupMember(viewModel.ObjectUid, groupMemerRole, axisMotionObject);
                _groupMembers.Add(geoMember);
            }
        }

        /// <summary>
        /// Groups replace the null activate commands of the base class with the group view model's
        /// commands.
        /// </summary>
        public override ICommand CmdActivate => _viewModel.CmdActivate;
        public override ICommand CmdDeactivate => _viewModel.CmdDeactivate;
        public override ICommand CmdActivateDeactivate => new CombiCommand(_viewModel.CmdActivate, _viewModel.CmdDeactivate);

        public ObservableCollection<McxGroupMember> Members => _groupMembers;
    }

    /// <summary>
    /// Combines two commands into one toggle. A null command is replaced by NoCommand, which can
    /// never execute. The toggle can execute if either part can, and Execute runs the first part
    /// that can, preferring the first.
    /// </summary>
    class CombiCommand : ICommand
    {
        class NoCommand : ICommand
        {
            /// <summary>
            /// One shared instance serves every missing command; it never raises CanExecuteChanged.
            /// </summary>
            public static ICommand Instance = new NoCommand();
            public event EventHandler CanExecuteChanged;
            public bool CanExecute(object parameter)
            {
                return false;
            }
            public void Execute(object parameter)
            {}
        }

        private readonly ICommand _cmd1, _cmd2;

        public event EventHandler CanExecuteChanged;

        public CombiCommand(ICommand cmd1, ICommand cmd2)
        {
            _cmd1 = cmd1 ?? NoCommand.Instance;
            _cmd2 = cmd2 ?? NoCommand.Instance;
            // Relays CanExecuteChanged from either part, so bound controls re-query CanExecute.
            _cmd1.CanExecuteChanged += (o,e) => NotifyCanExecuteChanged();
            _cmd2.CanExecuteChanged += (o, e) => NotifyCanExecuteChanged();
            // Computed from the original arguments, so it is true only when both commands were
            // supplied.
            IsAvailable = (cmd1 != null) && (cmd2 != null);
        }

        private void NotifyCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter)
        {
            return _cmd1.CanExecute(parameter) || _cmd2.CanExecute(parameter);
        }

        /// <summary>
        /// The first command takes precedence. For an enable/disable pair, Enable runs whenever it
        /// can execute; Disable runs only when Enable cannot, and neither runs when both are
        /// blocked.
        /// </summary>
        public void Execute(object parameter)
        {
            if (_cmd1.CanExecute(parameter))
            {
                _cmd1.Execute(parameter);
            }
            else if (_cmd2.CanExecute(parameter))
            {
                _cmd2.Execute(parameter);
            }
        }

        public bool IsAvailable { get; }
    }
}
