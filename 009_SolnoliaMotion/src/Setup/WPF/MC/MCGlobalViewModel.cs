/*
 * View-model layer for a motion-control status screen. Update reads the hardware configuration and
 * picks or reuses a controller connection. It then builds one MCObjectInfo per MC axis, techno
 * group and geo group, in that order, and points each one at the shared connection. Each
 * MCObjectInfo has its own MCSetupDataModel and data item group, and turns three controller values
 * into state flags and an error message. MCGlobalViewModel watches a controller fault count and
 * flags the matching MCObjectInfo entries. Update sets _connection and _hwConfig, so it has to run
 * before SetOnline and before fault entries of techno or geo type arrive.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using static Solnolia.Common.CodeGen.ClassMap;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Controls.WPF;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model;
using System.Windows;

namespace Solnolia.Motion.Setup.WPF.MC
{
    /// <summary>
    /// Each view control in this namespace creates its own instance and uses it as its DataContext.
    /// </summary>
    public class MCGlobalViewModel : ISetupDataModel, IJetDataItemInfoSource, INotifyPropertyChanged
    {
        /// <summary>
        /// Resource string IDs passed to MotionResources.Strings.GetString: the first is used when
        /// the fault count is above zero, the second otherwise.
        /// </summary>
        private const int MsgObjectsWithDetectedError = 63022;
        private const int MsgNoObjectWithDetectedError = 63023;

        private readonly MCSetupDataModel _mcDataModel;
        private readonly MCLogger _mcLogger;
        private readonly IJetDataItemGroup _group;
        private readonly IJetDataItem<string> _mcVersion;
        private readonly IJetDataItem<int> _faultyObjects;
        /// <summary>
        /// Entries are kept and reconfigured across Update calls, so their subscriptions survive a
        /// configuration change.
        /// </summary>
        private readonly ObservableCollection<MCObjectInfo> _mcObjects = new ObservableCollection<MCObjectInfo>(); 
        private readonly ICommand _cmdUploadProcessImages;
        private readonly ICommand _cmdShowOnlineHelp;
        private IHardwareConfiguration _hwConfig;
        private IJet32Adapter _connection;
        private bool _hasFaultyObject;
        private string _errorStatus;
        
        public MCGlobalViewModel()
        {
            var adapter = new AxisConfigDataModel();
            _mcDataModel = new MCSetupDataModel(adapter);
            _mcLogger = new MCLogger();
            _group = _mcDataModel.CreateGroup("Motion Control");
            _hasFaultyObject = false;
            // The status starts in the no-fault state and only changes when the fault count item
            // raises ValueChanged.
            _errorStatus = MotionResources.Strings.GetString(MsgNoObjectWithDetectedError);
            _cmdUploadProcessImages = new ActionCommand(UploadProcessImages, CanExecute);
            _cmdShowOnlineHelp = new ActionCommand(ShowOnlineHelp, CanExecute);

            _mcVersion = (IJetDataItem<string>) _group.GetDataItem("VIRT.MC.Version");
            // This item holds the fault count: its value is both the trigger for fault handling
            // and the number of indexed fault entries to read.
            _faultyObjects = (IJetDataItem<int>) _group.GetDataItem("MC009101");
            _faultyObjects.ValueChanged += OnFaultyObjectCountChanged;

            // In the designer no hardware configuration is supplied, so sample rows stand in for
            // the list that Update would build.
            if (IsInDesignMode)
            {
                FillSampleData(_mcObjects);
            }
        }

        /// <summary>
        /// Runs on every change of the fault count. It recomputes the flag and base status text,
        /// clears every IsFaulty, then re-marks entries by walking the controller's indexed fault
        /// list. With a count of 0 everything ends cleared and the loop is skipped.
        /// </summary>
        private void OnFaultyObjectCountChanged(object sender, ValueChangedEventArgs args)
        {
            // Read once so the flag and the loop bound agree, even if the item changes during the
            // loop.
            int faultyObjCount = _faultyObjects.Value;

            HasFaultyObject = faultyObjCount > 0;
            ErrorStatus = MotionResources.Strings.GetString(HasFaultyObject
                ? MsgObjectsWithDetectedError
                : MsgNoObjectWithDetectedError);

            // Clear all isFaulty flags
            foreach (MCObjectInfo obj in _mcObjects)
            {
                // Clearing first lets objects that are no longer reported drop their flag. For
                // example, if the count falls from 2 to 1, only the one entry still listed is
                // re-marked.
                obj.IsFaulty = false;
            }

            // After the loop, the names of all flagged entries are appended to ErrorStatus, joined
            // by ", ". Distinct removes repeated names, for example when two entries share a name.
            if (HasFaultyObject)
            {
                // These three items form an indexed window: writing an index to the first selects
                // which fault entry the other two report.
                var idxItem = _mcDataModel.GetDataItemInfo("MC009102");
                var typeItem = _mcDataModel.GetDataItemInfo("MC009103");
                var objItem = _mcDataModel.GetDataItemInfo("MC009104");

                // Within each iteration the write must come before the reads. Otherwise the type
                // and number would still describe the previous entry.
                for (int i = 0; i < faultyObjCount; i++)
                {
                    // Select an entry
                    _mcDataModel.SetValue(idxItem, i, true);

                    // Get the object type and number
                    int objType = _mcDataModel.GetValue<int>(typeItem, true);
                    int mcObjNo = _mcDataModel.GetValue<int>(objItem, true);

                    MCObjectInfo mcObject = null;

                    switch (objType)
                    {
                        case 1: // Axis
                            // Axis numbers from the controller are compared directly with
                            // ObjectNo.
                            mcObject = _mcObjects.FirstOrDefault(o => o.ObjectType == Common.CodeGen.ClassMap.ObjectType.Axis && 
                                                                      o.ObjectNo == mcObjNo);
                            break;
                        case 2: // Techno group
                            // Techno group numbers are shifted by the controller's OffsetTechnoID
                            // to match ObjectNo. For example, with an offset of 100, a reported 2
                            // matches ObjectNo 102.
                            int objNoTec = mcObjNo + _hwConfig.Controller.ControllerType.Motion.MC.OffsetTechnoID;
                            mcObject = _mcObjects.FirstOrDefault(o => o.ObjectType == Common.CodeGen.ClassMap.ObjectType.TechnoGear &&
                                                                      o.ObjectNo == objNoTec);
                            break;
                        case 3: // Geo group
                            // Geo groups use the same shift with OffsetGeoID.
                            int objNoGeo = mcObjNo + _hwConfig.Controller.ControllerType.Motion.MC.OffsetGeoID;
                            mcObject = _mcObjects.FirstOrDefault(o => o.ObjectType == Common.CodeGen.ClassMap.ObjectType.GeoGear &&
                                                                      o.ObjectNo == objNoGeo);
                            break;
                        // An unrecognised type leaves mcObject null, so that entry flags nothing.
                        default:
                            break;
                    }

                    // A reported object with no matching entry in the current list is skipped.
                    if (mcObject != null)
                    {
                        mcObject.IsFaulty = true;
                    }
                }

                // Update status message
                ErrorStatus += " " + string.Join(", ", _mcObjects.Where(obj => obj.IsFaulty)
                                                               .Select(obj => obj.Name)
                                                               .Distinct());
            }
        }

        public override string ToString()
        {
            return "Motion Control";
        }

        /// <summary>
        /// Queries the designer flag through a throwaway DependencyObject, which reads the
        /// property's default value for the current host.
        /// </summary>
        private bool IsInDesignMode =>
            DesignerProperties.GetIsInDesignMode(new System.Windows.DependencyObject());
 
        /// <summary>
        /// Builds 3 types by numbers 1 to 4, giving 12 rows named like "Axis_1" and "GeoGear_4".
        /// </summary>
        private static void FillSampleData(ObservableCollection<MCObjectInfo> collection)
        {
            ObjectType[] objTypes = { ObjectType.Axis, ObjectType.TechnoGear, ObjectType.GeoGear };
            foreach (var objType in objTypes)
            {
                for (int objNo = 1; objNo < 5; objNo++)
                {
                    MCObjectInfo mcObj = new MCObjectInfo($"{Enum.GetName(typeof(ObjectType), objType)}_{objNo}",
                                                          objType,
                                                          objNo);
                    collection.Add(mcObj);
                }
            }
        }

        /// <summary>
        /// Rebuilds everything from a hardware configuration: connection, global data model, the
        /// MCObjectInfo list and the logger, in that order. Later steps use the connection picked
        /// here.
        /// </summary>
        public void Update(IHardwareConfiguration hwConfig)
        {
            _hwConfig = hwConfig;
            var controller = hwConfig.Controller;
            // The adapter is replaced only when the connection parameters differ, so calling
            // Update again with the same controller keeps the existing adapter.
            if (_connection == null ||
                !Equals(_connection.ConnectionParameter, controller.ConnectionParam))
            {
                _connection = Jet32Adapter.Get(controller.ConnectionParam);
            }
            // SingleOrDefault yields null when no group is the MC global one, and throws when more
            // than one is.
            IAxisGroup mcGlobal = hwConfig.GetAxisGroupList().SingleOrDefault(x => x.IsMCGlobal());
            _mcDataModel.Configure(_connection, mcGlobal);

            // Create a sorted list of all available axis, techno groups and geo groups
            // The order of the list defines the sequence of the created items in the UI
            var jetModules = new List<IJetModule>();
            jetModules.AddRange(hwConfig.GetAxisList().Where(ax => ax.IsMC())
                                       .OrderBy(ax => ax.ObjectNumber)
                                       .ToList());
            jetModules.AddRange(hwConfig.GetAxisGroupList().Where(gr => gr.IsMCTechno())
                                       .OrderBy(gr => gr.ObjectNumber)
                                       .ToList());
            jetModules.AddRange(hwConfig.GetAxisGroupList().Where(gr => gr.IsMCGeo())
                                       .OrderBy(gr => gr.ObjectNumber)
                                       .ToList());

            // The list is resized in place rather than rebuilt. For example, with 5 modules and 3
            // entries, 2 blank entries are added, then all 5 are configured by index below.
            while (jetModules.Count > _mcObjects.Count)
            {
                _mcObjects.Add(new MCObjectInfo());
            }

            // Surplus entries are taken from the front and disposed. Since every survivor is
            // reconfigured by index next, which instance goes does not matter.
            while (jetModules.Count < _mcObjects.Count)
            {
                MCObjectInfo item = _mcObjects[0];
                _mcObjects.RemoveAt(0);
                item.Dispose();
            }

            for (int i = 0; i < jetModules.Count; i++)
            {
                // Index i of the sorted module list maps to entry i, so the UI order follows the
                // module order built above.
                _mcObjects[i].Configure(_connection, jetModules[i]);
            }

            // The logger gets the same configuration and connection as the objects.
            _mcLogger.Configure(_hwConfig, _connection);
        }

        public ICommand UploadCommand { get => _cmdUploadProcessImages; }

        public ICommand HelpCommand { get => _cmdShowOnlineHelp; }

        public ObservableCollection<MCObjectInfo> MCObjects { get => _mcObjects; }

        /// <summary>
        /// Uses the connection chosen in Update, then switches cyclic updates on or off in every
        /// entry to match.
        /// </summary>
        public void SetOnline(bool online)
        {
            if (online)
            {
                _connection.Connect();
            }
            else
            {
                _connection.Disconnect();
            }

            foreach (MCObjectInfo obj in _mcObjects)
            {
                obj.CyclicUpdateEnabled = online;
            }
        }

        /// <summary>
        /// The data item queries and group creation below all delegate to the global data model
        /// configured in Update.
        /// </summary>
        public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            return _mcDataModel.GetDataItemInfos();
        }

        public IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            return _mcDataModel.GetDataItemInfo(jetID);
        }

        public bool Connected { get => _mcDataModel.Connected; }

        public JetConnectionState ConnectionState { get => _mcDataModel.ConnectionState; }

        public IJetModule JetModule { get => _mcDataModel.JetModule; }

        public IJetDataItemGroup CreateGroup(string name)
        {
            return _mcDataModel.CreateGroup(name);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies only on an actual change, so repeated fault count updates with the same sign do
        /// not re-raise the event.
        /// </summary>
        public bool HasFaultyObject
        {
            get => _hasFaultyObject;
            set
            {
                if (_hasFaultyObject != value)
                {
                    _hasFaultyObject = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The static Equals handles a null old or new value without throwing.
        /// </summary>
        public string ErrorStatus
        {
            get => _errorStatus;
            set
            {
                if (!Equals(_errorStatus, value))
                {
                    _errorStatus = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Exposes the logger's collection itself, so bindings see its additions directly.
        /// </summary>
        public ObservableCollection<MotionMessage> LogMessages { get => _mcLogger.Messages; }

        private bool CanExecute(object obj)
        {
            return true;
        }
        
        private void ShowOnlineHelp(object obj)
        {
            MessageBox.Show("*** TODO: Show Online Help");
        }

        private void UploadProcessImages(object obj)
        {
            MessageBox.Show("*** TODO: Upload Process Images");
        }

        /// <summary>
        /// CallerMemberName fills in the name of the calling property setter.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One row of the status list: an MC axis, techno group or geo group with state flags derived
    /// from its own controller data items.
    /// </summary>
    public class MCObjectInfo : INotifyPropertyChanged, IComparable<MCObjectInfo>, IDisposable
    {
        private const int MsgObjectsWithDetectedError = 63022;

        private readonly MCSetupDataModel _mcDataModel;
        private readonly IJetDataItemGroup _group;
        private readonly IJetDataItem<int> _opMode;
        private readonly IJetDataItem<int> _opState;
        private readonly IJetDataItem<int> _errNo;
        private readonly ICommand _cmdProcessImage;
        private readonly ICommand _cmdClearErrors;
        
        private ObjectType _objectType;  // MC_AXIS, MC_TECHNO, MC_GEO
        private string _name;
        private string _details;
        private int _objectNo;
        private bool _isInactive;
        private bool _isDisabled;
        private bool _isEnabled;
        private bool _isRunning;
        private bool _isSuspended;
        private bool _hasAxisError;
        private bool _hasUserError;
        private bool _isFaulty;
        private string _errorMsg;

        public event PropertyChangedEventHandler PropertyChanged;
        
        public MCObjectInfo()
        {
            _name = string.Empty;
            _details = string.Empty;
            // -1 marks an entry not yet tied to an MC module. GetMcOjectNo also returns -1 for
            // non-MC modules.
            _objectNo = -1;
            _isInactive = false;
            _isDisabled = false;
            _isEnabled = false;
            _isRunning = false;
            _isSuspended = false;
            _hasAxisError = false;
            _hasUserError = false;
            _isFaulty = false;

            _cmdProcessImage = new ActionCommand(CreateProcessImage, CanExecute);
            _cmdClearErrors = new ActionCommand(ClearErrors, CanExecute);

            var adapter = new AxisConfigDataModel();
            _mcDataModel = new MCSetupDataModel(adapter);
            // Every instance gets its own data model and group, so the items below read values for
            // the module given to Configure.
            _group = _mcDataModel.CreateGroup("MCGlobal-Member");

            _opMode = (IJetDataItem<int>) _group.GetDataItem("MC019002");
            _opState = (IJetDataItem<int>) _group.GetDataItem("MC019003");
            _errNo = (IJetDataItem<int>) _group.GetDataItem("MC019107");

            // Connection changes and changes to any of the three items all go to UpdateState,
            // which recomputes every flag at once.
            _mcDataModel.ConnectionStateChanged += OnStateChanged;
            _opMode.ValueChanged += OnStateChanged;
            _opState.ValueChanged += OnStateChanged;
            _errNo.ValueChanged += OnStateChanged;
        }

        /// <summary>
        /// Used for sample rows. The values go through the private setters, so PropertyChanged is
        /// raised.
        /// </summary>
        public MCObjectInfo(string name, ObjectType objectType, int objectNo) : this()
        {
            Name = name;
            ObjectType = objectType;
            ObjectNo = objectNo;
        }

        public override string ToString()
        {
            return $"MCObj: {Name} ({ObjectNo})";
        }

        /// <summary>
        /// The data model is reconfigured before the labels are set. Cyclic updates then follow
        /// whether the new connection is already connected.
        /// </summary>
        internal void Configure(IJet32Connection connection, IJetModule jetModule)
        {
            _mcDataModel.Configure(connection, jetModule);
            Name = jetModule.Name;
            Details = GetDetails(jetModule);
            ObjectType = GetMcOjectType(jetModule);
            ObjectNo = GetMcOjectNo(jetModule);
            CyclicUpdateEnabled = _mcDataModel.Connected;
        }

        private void OnStateChanged(object sender, System.EventArgs args)
        {
            UpdateState();
        }

        /// <summary>
        /// When disconnected, every flag is false. Otherwise the state value selects one of the
        /// first six flags: 0 inactive, 1 disabled, 2 enabled, 3 running, 4 suspended, and 5 or 6
        /// axis error. HasUserError depends on the mode instead, so it can be true alongside any of
        /// them.
        /// </summary>
        private void UpdateState()
        {
            bool connected = _mcDataModel.Connected;
            int mcState = _opState.Value;
            int mcMode = _opMode.Value;
            int errNo = _errNo.Value;

            IsInactive = (connected && mcState == 0);
            IsDisabled = (connected && mcState == 1);
            IsEnabled = (connected && mcState == 2);
            IsRunning = (connected && mcState == 3);
            IsSuspended = (connected && mcState == 4);
            HasAxisError = (connected && (mcState == 5 || mcState == 6));
            HasUserError = (connected && mcMode == 4);

            // The message combines the shared resource text with the text for the current error
            // number. For example, a state of 5 with error number 7 shows both parts.
            if (HasAxisError || HasUserError)
            {
                ErrorMessage = MotionResources.Strings.GetString(MsgObjectsWithDetectedError) + " " +
                                   MotionResources.GetMCErrorMsg(errNo);
            }
            else
            {
                ErrorMessage = string.Empty;
            }
        }

        /// <summary>
        /// No backing field: the value lives on the group, so it reflects whatever the group holds.
        /// </summary>
        public bool CyclicUpdateEnabled
        {
            get => _group.CyclicUpdateEnabled;
            set => _group.CyclicUpdateEnabled = value;
        }

        public string Name
        {
            get => _name;
            private set
            {
                if (!Equals(_name, value))
                {
                    _name = value;
                    OnPropertyChanged();
                }
            }
        }

        public string Details
        {
            get => _details;
            private set
            {
                if (!Equals(_details, value))
                {
                    _details = value;
                    OnPropertyChanged();
                }
            }
        }

        public ObjectType ObjectType
        {
            get => _objectType;
            private set
            {
                if (!Equals(_objectType, value))
                {
                    _objectType = value;
                    OnPropertyChanged();
                }
            }
        }
        public int ObjectNo
        {
            get => _objectNo;
            private set
            {
                if (!Equals(_objectNo, value))
                {
                    _objectNo = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsInactive
        {
            get => _isInactive;
            private set
            {
                if (!Equals(_isInactive, value))
                {
                    _isInactive = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsDisabled
        {
            get => _isDisabled;
            private set
            {
                if (!Equals(_isDisabled, value))
                {
                    _isDisabled = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            private set
            {
                if (!Equals(_isEnabled, value))
                {
                    _isEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsRunning
        {
            get => _isRunning;
            private set
            {
                if (!Equals(_isRunning, value))
                {
                    _isRunning = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsSuspended
        {
            get => _isSuspended;
            private set
            {
                if (!Equals(_isSuspended, value))
                {
                    _isSuspended = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool HasAxisError
        {
            get => _hasAxisError;
            private set
            {
                if (!Equals(_hasAxisError, value))
                {
                    _hasAxisError = value;
                    OnPropertyChanged();
                    // HasError is computed, so each setter that feeds it also announces it.
                    OnPropertyChanged("HasError");
                }
            }
        }

        public bool HasUserError
        {
            get => _hasUserError;
            private set
            {
                if (!Equals(_hasUserError, value))
                {
                    _hasUserError = value;
                    OnPropertyChanged();
                    OnPropertyChanged("HasError");
                }
            }
        }

        public bool IsFaulty
        {
            get => _isFaulty;
            internal set
            {
                if (!Equals(_isFaulty, value))
                {
                    _isFaulty = value;
                    OnPropertyChanged();
                    OnPropertyChanged("HasError");
                }
            }
        }

        /// <summary>
        /// True if any of the three error sources is set, including a fault flagged by the global
        /// view model.
        /// </summary>
        public bool HasError
        {
            get => HasAxisError || HasUserError || IsFaulty;
        }

        public string ErrorMessage
        {
            get => _errorMsg;
            private set
            {
                if (!Equals(_errorMsg, value))
                {
                    _errorMsg = value;
                    OnPropertyChanged();
                }
            }
        }

        public ICommand CreateProcessImageCommand { get => _cmdProcessImage; }

        public ICommand ClearErrorsCommand { get => _cmdClearErrors; }

        private bool CanExecute(object obj)
        {
            return true;
        }

        private void CreateProcessImage(object obj)
        {
            MessageBox.Show("*** TODO: Create Process Image");
        }

        private void ClearErrors(object obj)
        {
            MessageBox.Show("*** TODO: Clear errors");
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Orders by ObjectType enum order first, then ObjectNo, matching the type-then-number
        /// grouping Update builds.
        /// </summary>
        public int CompareTo(MCObjectInfo other)
        {
            var result = this.ObjectType.CompareTo(other.ObjectType);
            if (result == 0)
            {
                result = this.ObjectNo.CompareTo(other.ObjectNo);
            }

            return result;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Groups show their member names, for example "(X1, X2)", or nothing when empty. Axes show
        /// a family label, the referenced object number, or the drive type name; the "NoDrive" type
        /// gives an empty string.
        /// </summary>
        private static string GetDetails(IJetModule module)
        {
            string details = string.Empty;
            if (module is IAxisGroup gearGroup)
            {
                var memberList = gearGroup.Members.Select(member => member.Name).ToList();
                if (memberList.Count > 0)
                {
                    details = $"({string.Join(", ", memberList)})";
                }
            }
            else if (module is IAxis axis)
            {
                if (Equals(axis.ModuleFamily, "MC-VirtualAxis"))
                {
                    details = "(virtual)";
                }
                else if (Equals(axis.ModuleFamily, "MC-ShadowAxis"))
                {
                    details = $"(Data Source: {axis.ReferencedObjectNumber})";
                }
                else if (Equals(axis.ModuleFamily, "MC-ExternalAxis") ||
                         Equals(axis.ModuleFamily, "MC-ExternalAxisJX2"))
                {
                    details = "(external)";
                }
                else
                {
                    string driveTypeName = axis.Info.DriveType.Name;
                    if (!Equals(driveTypeName, "NoDrive"))
                    {
                        details = $"({driveTypeName})";
                    }
                }
            }

            return details;
        }

        /// <summary>
        /// A non-MC axis maps to Undefined. Groups are checked for techno first, then geo.
        /// </summary>
        private static ObjectType GetMcOjectType(IJetModule module)
        {
            var axis = module as IAxis;
            var group = module as IAxisGroup;

            if (axis != null)
            {
                if (!axis.IsMC()) return ObjectType.Undefined;
                return ObjectType.Axis;
            }
            else
            {
                if (group.IsMCTechno()) return ObjectType.TechnoGear;
                if (group.IsMCGeo()) return ObjectType.GeoGear;
            }

            return ObjectType.Undefined;
        }

        /// <summary>
        /// Returns -1 unless the module is MC and is either an axis or a group.
        /// </summary>
        private static int GetMcOjectNo(IJetModule module)
        {
            int objNo = -1;
            if (module.IsMC())
            {
                var axis = module as IAxis;
                var group = module as IAxisGroup;

                if (axis != null)
                {
                    objNo = axis.ObjectNumber;
                }
                else if (group != null)
                {
                    objNo = group.ObjectNumber;
                }
            }

            return objNo;
        }
    }
}
