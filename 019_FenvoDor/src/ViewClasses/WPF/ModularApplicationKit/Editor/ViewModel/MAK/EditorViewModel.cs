/*
 * Edits a machine file: it loads the machine XML, matches each saved machine and module against
 * library entries, shows machine, module and I/O editor views, and writes the models back to XML
 * together with generated code files. The constructor loads the file and the library search
 * results, then fills _Machines before it hooks MachinesChanged. Only after that does it wire
 * commands and events and run UpdateValues. Hardware I/O channels become IOPortModel entries, and
 * changeAssignment writes each assigned channel's IO number into the matching module parameter and
 * keeps _makupdateGroup in step. A one-second DispatcherTimer runs OnUpdate, which applies the
 * newest queued setup-mode change and keeps the Jet32 adapter connected while setup mode is on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using DevExpress.Diagram.Core.Layout;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Diagram;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Factory;
using Jet32 = Solnolia.Common.Jet32;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Workspace;
using FenvoDor.ViewClasses.IO;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.Model.MAK.IO;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using FenvoDor.Properties;
using IO = System.IO;
using System.Windows.Threading;
using static Solnolia.Common.SpecialOptions;

using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.ViewModel.MAK
{
    internal class EditorViewModel : ViewModelBase
    {
        private IJet32Adapter _jet32Adapter;
        private BaseModelSearcher itemSearcher;
        /// <summary>
        /// Library modules. The inner dictionary is keyed by module type, which loadModule compares
        /// with the saved Type attribute. Each entry holds the variants of that type, matched by
        /// Name against the saved Variant attribute.
        /// </summary>
        private Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> ModuleModels;
        private MachineEditorView machineEditorView;
        private MachineModel currentMachineModel;
        private string machineName;
        /// <summary>
        /// Machines placed in the editor; MachineEditorView gets this same collection. Its
        /// CollectionChanged handler creates or deletes code files and workspace entries, so adding
        /// or removing an item has effects on disk.
        /// </summary>
        private ObservableCollection<MachineModel> _Machines = new ObservableCollection<MachineModel>();
        private string machineFilePath;
        private UserControl editorControl;
        /// <summary>
        /// The machine document last loaded or saved. SaveData replaces it, and createIOPorts reads
        /// its Assignments element, so after a save the ports are restored from what was just
        /// written.
        /// </summary>
        private XDocument xDoc;
        private HardwareManagerMDIClient _mdiClient;
        private HardwareConfiguration _hwConfig;
        private string workspacePath;
        private Point DiagramPosition;
        private IOPortModel selectedIOPortModel;
        private MAKJetUpdateGroup _makupdateGroup;
        /// <summary>
        /// Channel balance per kind: the hardware channels counted by updateHardwareExternal, less
        /// the channels that removeUsedIO finds used by connected models. A negative value is the
        /// number of channels missing.
        /// </summary>
        private int freeAIC;
        private int freeAOC;
        private int freeDIC;
        private int freeDOC;
        /// <summary>
        /// True once SetModified has raised the hardware manager's modified flag. SaveData resets
        /// it, so the flag is raised again at most once per save.
        /// </summary>
        private bool _Modified;
        /// <summary>
        /// While true, updateHardwareExternal returns at once, so it cannot recount or reopen its
        /// dialog while a module is being added.
        /// </summary>
        private bool _AddingHardware;
        /// <summary>
        /// Hardware nodes with these names get no I/O ports in createIOPorts.
        /// </summary>
        private readonly List<string> notAllowedNames = new List<string> { "JX2-Systembus", "JX3-Systembus", "EtherCAT", "CAN-1", "CAN-2" };
        /// <summary>
        /// When false, loadMachines loads only the first saved Machine element. The value is also
        /// handed to MachineEditorView.
        /// </summary>
        private readonly bool unlimited = SpecialOptions.Eval.ModularApplicationKitUnlimited;
        /// <summary>
        /// Base directory used to make module code paths relative on save and to resolve them on
        /// load. It stays null when the constructor finds no project context.
        /// </summary>
        private string _prjRootDir;

        private readonly IJet32AdapterFactory _jet32AdapterFactory;
        private DispatcherTimer _loopTimer;
        /// <summary>
        /// Deadline after which OnUpdate restarts an adapter that still reports Connecting. The
        /// ConnectionStateChanged handler moves it forward.
        /// </summary>
        private DateTime _nextJet32Reconnection;
        /// <summary>
        /// Seconds between restarts of a connection attempt that stays in Connecting.
        /// </summary>
        private const ushort Jet32_RECONNECT_INTERVAL = 30;
        /// <summary>
        /// Changed only by OnSetupModeChangeHelper and Exit. It gates adapter creation in
        /// CreateJet32Adapter and the reconnect logic in Init and OnUpdate.
        /// </summary>
        private bool _isSetUpMode;

        /// <summary>
        /// Keeps at most one adapter per connection parameter. If the main controller's parameter
        /// differs from the current adapter's, the old adapter is disconnected and dropped. A new
        /// one is created only in setup mode, with a factory and a known parameter.
        /// </summary>
        private void CreateJet32Adapter()
        {
            var connParam = _hwConfig?.MainController?.ConnectionParam;
            var hasConnectionParamChanged = _jet32Adapter != null && connParam != null && _jet32Adapter.ConnectionParameter != connParam;
            if (hasConnectionParamChanged)
            {
                _jet32Adapter.Disconnect();
                OnPropertyChanged(nameof(Jet32AdapterState));

                _jet32Adapter = null;
            }

            // Returns here when an adapter already exists (the parameter was unchanged), outside
            // setup mode, or when there is no parameter to connect with.
            if (_jet32Adapter != null || !_isSetUpMode || _jet32AdapterFactory == null || connParam == null)
            {
                return;
            }

            _jet32Adapter = _jet32AdapterFactory.Create(_hwConfig?.MainController);
            if (_jet32Adapter is null)
            {
                return;
            }

            // The handler reads the _jet32Adapter field when the event fires. Disconnected and
            // Connecting push the reconnect deadline 30 seconds ahead. Connected sets it one year
            // back, so it already lies in the past.
            _jet32Adapter.ConnectionStateChanged += (_, _) =>
            {
                switch (_jet32Adapter.ConnectionState)
                {
                    case JetConnectionState.Connected:
                        _nextJet32Reconnection = DateTime.Now.AddYears(-1);
                        break;
                    case JetConnectionState.Disconnected:
                        _nextJet32Reconnection = DateTime.Now.AddSeconds(Jet32_RECONNECT_INTERVAL);
                        break;
                    case JetConnectionState.Connecting:
                        _nextJet32Reconnection = DateTime.Now.AddSeconds(Jet32_RECONNECT_INTERVAL);
                        break;
                    default:
                        break;
                }
            };
        }

        private const int UPDATE_LOOP_INTERVAL = 1; //in seconds
        /// <summary>
        /// Starts the update timer once; a second call keeps the existing timer. In setup mode an
        /// existing adapter is made to connect, and a missing one is created. OnUpdate calls this
        /// again when a connection attempt overruns its deadline.
        /// </summary>
        public void Init()
        {
            //Loop
            if (_loopTimer is null)
            {
                _loopTimer = new DispatcherTimer
                {
                    Interval = TimeSpan.FromSeconds(UPDATE_LOOP_INTERVAL),
                    IsEnabled = true
                };
                _loopTimer.Tick += OnUpdate;
                _loopTimer.Start();
            }

            if (_isSetUpMode)
            {
                if (_jet32Adapter != null)
                {
                    // A pending attempt is cancelled first, so the Connect below starts a fresh
                    // attempt instead of leaving the old one running.
                    if (_jet32Adapter.ConnectionState == JetConnectionState.Connecting)
                    {
                        //connection is in progress. Stop it.
                        _jet32Adapter.Disconnect();
                    }

                    if (_jet32Adapter.ConnectionState != JetConnectionState.Connected)
                    {
                        _jet32Adapter.Connect();
                    }
                }
                else
                {
                    CreateJet32Adapter();
                }
            }
        }

        /// <summary>
        /// Leaves setup mode outright: pending mode changes are discarded and the adapter is
        /// disconnected and released. The update timer keeps running.
        /// </summary>
        public void Exit()
        {
            _isSetUpMode = false;
            _m_SetupModeChanges.Clear();

            _jet32Adapter?.Disconnect();
            _jet32Adapter = null;
        }

        /// <summary>
        /// Requested setup-mode changes with the time of each request. Only the most recent entry
        /// is applied; OnSetupModeChangeHelper discards the rest.
        /// </summary>
        private readonly Stack<(bool setupMode, DateTime at)> _m_SetupModeChanges = new Stack<(bool setupMode, DateTime at)>();
        /// <summary>
        /// Queues the request and runs one update pass at once, so the change takes effect without
        /// waiting for the next timer tick.
        /// </summary>
        public void SetSetupMode(bool setupMode)
        {
            _m_SetupModeChanges.Push((setupMode, DateTime.Now));
            OnUpdate(this, EventArgs.Empty);
        }
        private void OnSetupModeChangeHelper()
        {
            if (_m_SetupModeChanges.Count > 0)
            {
                // Pop takes the newest request and Clear drops the older ones. For example, pushes
                // of true, false, true apply true once.
                var (setupMode, changedAt) = _m_SetupModeChanges.Pop();
                _m_SetupModeChanges.Clear();

                _isSetUpMode = setupMode;
                // Runs even when the value equals the current mode, so a repeated request
                // re-creates the adapter and reloads values.
                SetSetupModeHelper(_isSetUpMode);
            }
        }

        /// <summary>
        /// Leaving setup mode disconnects and drops the adapter and blanks every live value shown in
        /// the I/O view.
        /// </summary>
        public void SetSetupModeHelper(bool setupMode)
        {
            if (setupMode)
            {
                // The adapter is created before UpdateValues because createIOPorts passes
                // _jet32Adapter to the new update group. Reversing the order would leave the group
                // without an adapter.
                CreateJet32Adapter();

                UpdateValues();

                OnPropertyChanged("Value");
            }
            else
            {
                // Exit sets _isSetUpMode to false and nulls the adapter, and the port values are
                // blanked so no stale readings stay on screen.
                Exit();

                foreach (var ioPort in ioPorts)
                {
                    ioPort.Value = "";
                }
            }

            // Both branches refresh the machines' information properties and report the adapter
            // state.
            setInformations();
            OnPropertyChanged(nameof(Jet32AdapterState));
        }

        /// <summary>
        /// Runs on every timer tick and after SetSetupMode. It first applies any queued mode
        /// change. In setup mode it then reconnects a Disconnected adapter and restarts a
        /// Connecting one whose deadline has passed. A Connected adapter needs nothing here because
        /// values arrive through the update group.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(Jet32AdapterState));
            OnSetupModeChangeHelper();

            if (_isSetUpMode && _jet32Adapter != null)
            {
                switch (_jet32Adapter.ConnectionState)
                {
                    //when connected (-> periodical update when subscribed)
                    case JetConnectionState.Connected:
                        break;
                    case JetConnectionState.Disconnected:
                        _jet32Adapter.Connect();
                        break;
                    case JetConnectionState.Connecting:
                        if (_nextJet32Reconnection < DateTime.Now)
                        {
                            // Init disconnects the stalled attempt and calls Connect again. The
                            // deadline is then pushed 30 seconds ahead so the restart is not
                            // repeated on every tick.
                            Init();
                            _nextJet32Reconnection = DateTime.Now.AddSeconds(Jet32_RECONNECT_INTERVAL);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The order matters. updateHardwareExternal recounts channels and may open its dialog, and
        /// LoadClassesAndVariables rebuilds ClassVariables. createIOPorts runs last because it
        /// restores saved variables by looking them up in ClassVariables.
        /// </summary>
        private void UpdateValues()
        {
            updateHardwareExternal(null, null);
            LoadClassesAndVariables();
            createIOPorts(xDoc.Element("JetSym-MachineFile").Element("Assignments"));
        }

        /// <summary>
        /// Loads the machine file and the library models and builds the machine list. It then wires
        /// commands and event handlers, opens the machine view and builds the I/O ports.
        /// </summary>
        public EditorViewModel(string workspacePath, string machineFilePath, HardwareConfiguration hwConfig, HardwareManagerMDIClient mdiClient)
        {
            _jet32AdapterFactory = new Jet32AdapterFactory();

            this.workspacePath = workspacePath;
            this.machineFilePath = machineFilePath;
            _hwConfig = hwConfig;
            _mdiClient = mdiClient;

            // A null context leaves _prjRootDir null, so relative module code paths cannot be
            // resolved against a project root.
            var prjContext = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(_hwConfig.ProjectName, _hwConfig.Name));
            if (prjContext != null)
            {
                _prjRootDir = prjContext.ProjectRootDir.FullName;
            }

            try
            {
                // An empty machine file is filled with an empty machine list before loading,
                // because an empty file is not valid XML. A missing file shows an error and the
                // editor starts with an empty machine list.
                if (System.IO.File.ReadAllText(machineFilePath).Length == 0)
                {
                    // This product version is written into the new file's root attribute. At this
                    // point _Machines and IOPorts are empty, so the file gets an empty Machines
                    // element and an Assignments element with an empty ExpandedRows attribute.
                    const string productVersion = "6.1.1.11993";
                    SaveData(productVersion); //Create an file with empty list of machines
                }
                // Only FileNotFoundException is caught below. Other read or XML parse errors
                // propagate out of the constructor.
                xDoc = XDocument.Load(machineFilePath);
            }
            catch (System.IO.FileNotFoundException e)
            {
                new ErrorDialogBox("Error", e.GetType().Name + "\n" + e.Message + "\n" + machineFilePath).ShowDialog();
                // The fallback document has both the Machines and the Assignments elements, which
                // loadMachines and createIOPorts look up.
                xDoc = new XDocument(new XElement("JetSym-MachineFile", new XElement("Machines"), new XElement("Assignments")));
            }
            _mdiClient.HWMClient.GetLibraryDescriptorsFromProject(_hwConfig.ProjectName, out var libs);
            // A null library list and an empty one both give a searcher built with null.
            if (libs is null || libs != null && libs.Length == 0)
            {
                itemSearcher = new BaseModelSearcher(workspacePath, null);
            }
            else
            {
                itemSearcher = new BaseModelSearcher(workspacePath, libs);
            }

            MachineModels = itemSearcher.Machines;
            ModuleModels = itemSearcher.Modules;

            // Machines are loaded before MachinesChanged is subscribed further down. Loading
            // therefore adds them without regenerating code files or touching the workspace.
            loadMachines();

            // Blocks until the trigger is signalled, then resets it so a later wait blocks again.
            // Only then is the machine list handed to the overview.
            if (overviewLoadedTrigger.WaitOne())
            {
                overviewLoadedTrigger.Reset();
            }
            setMachineModelsOverviewCommand.Execute(MachineModels);

            setMachineviewCommand = new ActionCommand(setMachineView);
            setModuleviewCommand = new ActionCommand(setModuleView);
            setIOviewCommand = new ActionCommand(setIOView);
            sortDiagramCommand = new ActionCommand(sortDiagram);
            OnlyShowConnectedIOsCommand = new ActionCommand(OnlyShowConnectedIOs);
            deleteModelCommand = new ActionCommand(deleteModel);
            // PropertyModel.PropertyChanged and BaseModel.ModifiedEvent are static events.
            // OnClosing must unsubscribe from them, or the static events keep this view model
            // reachable and its handlers running.
            _hwConfig.HardwareConfigChangedExternal += updateHardwareExternal;

            PropertyModel.PropertyChanged += PropertyModel_PropertyChanged;
            BaseModel.ModifiedEvent += SetModified;
            _Machines.CollectionChanged += MachinesChanged;

            OnPropertyChanged(nameof(InformationText));
            // Opens the machine editor as the initial view. This also creates machineEditorView,
            // which setIOView reads later.
            setMachineView(null);
            //Set the listnames ot each hardware and each label in the plc
            UpdateValues();
        }

        /// <summary>
        /// Static, so it is shared by every instance of this class. Each constructor replaces it,
        /// and OnClosing of any instance sets it to null.
        /// </summary>
        public static ICommand OnlyShowConnectedIOsCommand { get; private set; }
        public double DiagramZoomFactor { get; set; } = 1;
        public ObservableCollection<string> Classes { get; } = new ObservableCollection<string>();
        /// <summary>
        /// Keyed by "Machine.Module", for example "Line1.Pump", with the I/O variables of that
        /// module. Rebuilt by LoadClassesAndVariables.
        /// </summary>
        public Dictionary<string, ObservableCollection<VariableModel>> ClassVariables { get; } = new Dictionary<string, ObservableCollection<VariableModel>>();
        public ObservableCollection<System.Collections.Generic.KeyValuePair<string, ObservableCollection<MachineModel>>> MachineModels { get; set; }

        public ObservableCollection<DiagramItem> SelectedDiagramItems { get; set; } = new ObservableCollection<DiagramItem>();

        /// <summary>
        /// User names of the rows expanded in the I/O view. SaveData joins them with ';', so ["A",
        /// "B"] is saved as "A;B", and createIOPorts splits them back.
        /// </summary>
        private List<string> _ExpandedRowValues = new List<string>();

        [ExcludeFromCodeCoverage]
        public Jet32.JetConnectionState Jet32AdapterState => _jet32Adapter?.ConnectionState ?? Jet32.JetConnectionState.Disconnected;

        public string MachineName
        {
            get { return machineName; }
            // Also raises the two view-specific names, because both return MachineName only in
            // their own view.
            set
            {
                machineName = value;

                OnPropertyChanged(nameof(MachineName));
                OnPropertyChanged(nameof(ModuleViewMachineName));
                OnPropertyChanged(nameof(IOViewMachineName));
            }
        }

        public UserControl EditorControl
        {
            get { return editorControl; }
            set
            {
                editorControl = value;
                OnPropertyChanged(nameof(EditorControl));
            }
        }

        public bool IsMachineSelected => currentMachineModel != null;
        public bool IsMachineView => EditorControl is MachineEditorView;
        public bool IsModuleView => EditorControl is ModuleEditorView;
        public bool IsIOView => EditorControl is IOEditorView;

        public string ModuleViewMachineName
        {
            get
            {
                if (IsModuleView)
                {
                    return MachineName;
                }

                return string.Empty;
            }
        }

        public string IOViewMachineName
        {
            get
            {
                if (IsIOView)
                {
                    return MachineName;
                }

                return string.Empty;
            }
        }

        public IOPortModel SelectedIOPortModel
        {
            get { return selectedIOPortModel; }
            // Raising Variables makes the bound list refilter for the newly selected port.
            set
            {
                selectedIOPortModel = value;

                OnPropertyChanged(nameof(Variables));
            }
        }

        /// <summary>
        /// Builds a new list on every read. The first entry is a placeholder with no name, so the
        /// user can choose no variable. The selected port's class name must be a key of
        /// ClassVariables. A port's ClassName that is null or empty gives null.
        /// </summary>
        public ObservableCollection<VariableModel> Variables
        {
            get
            {
                if (SelectedIOPortModel?.ClassName != null)
                {
                    if (SelectedIOPortModel?.ClassName != string.Empty)
                    {
                        var variables = new ObservableCollection<VariableModel>();
                        variables.Add(new VariableModel(null, IOTypes.NULL, ADTypes.NULL, false));
                        foreach (var variable in ClassVariables[SelectedIOPortModel.ClassName])
                        {
                            // A variable passes when its IO type equals the port's type or is
                            // COMBINED, and the same holds for its AD type. For an INPUT/DIGITAL
                            // port, a DIC variable and a CIC variable (INPUT/COMBINED) pass, while
                            // an AIC variable (ANALOG) does not. Variables already marked used are
                            // left out.
                            if (!variable.IOType.Equals(SelectedIOPortModel.IOType) && !variable.IOType.Equals(IOTypes.COMBINED))
                            {
                                continue;
                            }

                            if (!variable.ADType.Equals(SelectedIOPortModel.ADType) && !variable.ADType.Equals(ADTypes.COMBINED))
                            {
                                continue;
                            }

                            if (!variable.AlreadyUsed)
                            {
                                variables.Add(variable);
                            }
                        }

                        return variables;
                    }
                }

                return null;
            }
        }


        private ObservableCollection<IOPortModel> ioPorts = new ObservableCollection<IOPortModel>();
        public ObservableCollection<IOPortModel> IOPorts
        {
            get { return ioPorts; }
            // Replaces the whole collection and notifies, so bindings switch to the new list built
            // by createIOPorts.
            private set
            {
                ioPorts = value;
                OnPropertyChanged(nameof(IOPorts));
            }
        }

        public string InformationText
        {
            get
            {
                // An empty MachineModels means the library search found no machines, which gives
                // the first text.
                if (!MachineModels.Any())
                {
                    return "No suitable library found. Please add a compatible library.";
                }
                else
                {
                    return "Please drag and drop a machine from the list!";
                }
            }
        }

        /// <summary>
        /// Tears down the editor: machines, commands, searcher, I/O view, event subscriptions,
        /// ports, update group, timer and adapter. IOPorts is null afterwards, which UpdateIos
        /// checks for.
        /// </summary>
        public void OnClosing(string productVersion)
        {
            foreach (var machine in _Machines)
            {
                machine.OnClosing();
            }

            setMachineviewCommand = null;
            setModuleviewCommand = null;
            setIOviewCommand = null;
            sortDiagramCommand = null;
            OnlyShowConnectedIOsCommand = null;

            itemSearcher.OnClosing();
            itemSearcher = null;

            if (EditorControl is IOEditorView ioEditorView)
            {
                ioEditorView.OnClosing();
            }

            _hwConfig.HardwareConfigChangedExternal -= updateHardwareExternal;

            PropertyModel.PropertyChanged -= PropertyModel_PropertyChanged;
            BaseModel.ModifiedEvent -= SetModified;
            Classes.Clear();
            foreach (var ioPort in IOPorts)
            {
                ioPort.OnClosing();
            }

            IOPorts = null;

            if (_makupdateGroup != null)
            {
                // Removes the group from the update groups, so no further values are read for
                // these ports.
                _makupdateGroup.RemoveFromUpdateGroups();
            }

            _loopTimer?.Stop();
            _jet32Adapter?.Disconnect();
        }

        /// <summary>
        /// Writes to the machine file path given to the constructor; only productVersion is passed
        /// on to SaveData.
        /// </summary>
        public void saveModularApplicationKit(string machineFileName, string machineName, string productVersion)
        {
            SaveData(productVersion);
        }

        [ExcludeFromCodeCoverage]
        private void SaveData(string productVersion)
        {
            xDoc = new XDocument();

            var saveMachineFile = new XElement("JetSym-MachineFile");
            saveMachineFile.Add(new XAttribute("FileVersion", 1));
            saveMachineFile.Add(new XAttribute("ProductVersion", productVersion));

            var saveMachines = new XElement("Machines");

            foreach (var machine in _Machines)
            {
                //save parameter to one string
                string yinchString = null;
                // Joins the parameter values with ", ", so values "5", "" and "x" give "5, , x".
                // With no parameters the string stays null, and SetAttributeValue with null writes
                // no Parameter attribute. Loading then leaves the parameters as copied from the
                // library.
                foreach (var param in machine.Parameters)
                {
                    yinchString += param.Value;
                    if (!param.Equals(machine.Parameters.Last()))
                    {
                        yinchString += ", ";
                    }
                }

                var saveMachine = new XElement("Machine");
                saveMachine.SetAttributeValue("Name", machine.Name);
                saveMachine.SetAttributeValue("Type", machine.Type);
                saveMachine.SetAttributeValue("Library", machine.Library);
                saveMachine.SetAttributeValue("UID", machine.UID);
                saveMachine.SetAttributeValue("Position", machine.Position);
                saveMachine.SetAttributeValue("Parameter", yinchString);

                var saveInformation = new XElement("Information");

                foreach (var property in machine.Information)
                {
                    // The property name becomes an XML element name, so it must be a valid XML
                    // name or XElement throws.
                    var saveProperty = new XElement(property.Name);
                    foreach (var param in property.PropertyModels)
                    {
                        saveProperty.SetElementValue(param.Name, param.Value);
                    }
                    saveInformation.Add(saveProperty);
                }
                saveMachine.Add(saveInformation);

                var saveModules = new XElement("Modules");

                AddModulesToMachineFile(saveModules, machine.SubModules);

                saveMachine.Add(saveModules);
                saveMachines.Add(saveMachine);

                // Regenerates each machine's code during every save.
                machine.CreateCode();
            }

            saveMachineFile.Add(saveMachines);

            var saveAssignments = new XElement("Assignments");
            saveAssignments.SetAttributeValue("ExpandedRows", String.Join(";", _ExpandedRowValues));
            foreach (var ioPort in IOPorts)
            {
                // Ports without a class are not stored and come back unassigned on the next load.
                if (ioPort.ClassName != null && ioPort.ClassName != String.Empty)
                {
                    var saveAssignment = new XElement("Assignment");
                    saveAssignment.SetAttributeValue("ModuleName", ioPort.JX3Name);
                    saveAssignment.SetAttributeValue("UserName", ioPort.JX3Username);
                    saveAssignment.SetAttributeValue("Channel", ioPort.JX3Channel);
                    saveAssignment.SetAttributeValue("ClassName", ioPort.ClassName);
                    // A port without a variable gets no VariableName attribute, because a null
                    // value is not written.
                    saveAssignment.SetAttributeValue("VariableName", ioPort.VariableModel?.VariableName);

                    saveAssignments.Add(saveAssignment);
                }
            }

            saveMachineFile.Add(saveAssignments);

            xDoc.Add(saveMachineFile);
            xDoc.Save(machineFilePath);
            _Modified = false;
        }

        [ExcludeFromCodeCoverage]
        private void AddModulesToMachineFile(XElement modulesElement, ObservableCollection<ModuleModel> moduleModels)
        {
            foreach (var module in moduleModels)
            {
                //save parameter to one string
                string yinchString = null;
                foreach (var param in module.Parameters)
                {
                    yinchString += param.Value;
                    if (!param.Equals(module.Parameters.Last()))
                    {
                        yinchString += ", ";
                    }
                }

                var saveModule = new XElement("Module");
                saveModule.SetAttributeValue("Name", module.Name);
                saveModule.SetAttributeValue("Variant", module.ModuleVariant);
                saveModule.SetAttributeValue("Type", module.Type);
                saveModule.SetAttributeValue("ClassName", module.ClassName);
                if (module.CodePath != null)
                {
                    var codePath = module.CodePath;
                    //if directory is Absolute..
                    if (Path.IsPathRooted(codePath))
                    {
                        //make it to RelativePath
                        var uriPrefix = $"{_prjRootDir}{Path.DirectorySeparatorChar}"; // ProjRootDir
                        var uri = new Uri(codePath);
                        // MakeRelativeUri escapes characters such as spaces and uses '/', so the
                        // text is unescaped and the slashes are turned back into path separators.
                        var relativePath = Uri.UnescapeDataString(new Uri(uriPrefix).MakeRelativeUri(uri).ToString()).Replace('/', Path.DirectorySeparatorChar);

                        //save only relativePath
                        saveModule.SetAttributeValue("CodePath", relativePath);
                    }
                    else
                    {
                        //save SimpleRelativePath
                        saveModule.SetAttributeValue("CodePath", codePath);
                    }
                }

                saveModule.SetAttributeValue("UID", module.UID);
                saveModule.SetAttributeValue("Position", module.Position);
                saveModule.SetAttributeValue("Derivation", module.GenerateSTXP);
                saveModule.SetAttributeValue("Parameter", yinchString);
                saveModule.SetAttributeValue("ConnectorPosition", string.Join("/", module.ConnectorPoints));

                // Submodules are saved as SubModule elements. On load the element name alone sets
                // IsSubModule.
                if (!module.IsSubModule)
                {
                    saveModule.Name = "Module";
                }
                else
                {
                    saveModule.Name = "SubModule";
                }

                AddModulesToMachineFile(saveModule, module.SubModules);

                modulesElement.Add(saveModule);
            }
        }

        /// <summary>
        /// Reads the diagram zoom and position of the machine list, then creates the machines. The
        /// root must contain a Machines element. With unlimited, every child element is loaded
        /// whatever its name; otherwise only the first Machine element is.
        /// </summary>
        private void loadMachines()
        {
            XElement machineFile = xDoc.Element("JetSym-MachineFile");
            XElement machinesElement = machineFile?.Element("Machines");

            if (machinesElement.Attribute("Zoom") != null)
            {
                if (machinesElement.Attribute("Zoom")?.Value != "")
                {
                    // Parsed with en-US, so "1.5" means one and a half whatever the system
                    // culture. The position values below use the current culture.
                    DiagramZoomFactor = Convert.ToDouble(machinesElement.Attribute("Zoom")?.Value, new System.Globalization.CultureInfo("en-US"));
                }
            }

            if (machinesElement.Attribute("Position") != null)
            {
                if (machinesElement.Attribute("Zoom")?.Value != "")
                {
                    // Position text "x;y", for example "120;80", gives Point(120, 80).
                    DiagramPosition = new Point(
                        Convert.ToDouble(machinesElement.Attribute("Position")?.Value.Split(';')[0]),
                        Convert.ToDouble(machinesElement.Attribute("Position")?.Value.Split(';')[1]));
                }
            }

            if (unlimited)
            {

                var savedMachines = machinesElement.Elements();
                foreach (var machine in savedMachines)
                {
                    createMachine(machine);
                }
            }
            else
            {
                if (machinesElement.Elements("Machine").Any())
                {
                    var firstmachine = machineFile.Element("Machines")?.Elements("Machine").First();
                    createMachine(firstmachine);
                }
            }
        }

        /// <summary>
        /// Copies the library machine whose Name equals the saved Type and whose UID equals the
        /// saved UID; when several match, the last one wins. No match returns without loading
        /// anything. The copy then takes the saved name, code, position, parameters, information
        /// and modules. It is added to _Machines only after all of them are set.
        /// </summary>
        private void createMachine(XElement machineElement, MachineModel machineModel = null)
        {
            if (machineModel == null)
            {
                foreach (var collection in MachineModels)
                {
                    var machineCollection = collection.Value;
                    foreach (var machine in machineCollection)
                    {
                        if (machine.Name.Equals(machineElement.Attribute("Type").Value) && machine.UID != null)
                        {
                            if (machine.UID.Equals(machineElement.Attribute("UID")?.Value))
                            {
                                machineModel = new MachineModel(machine);
                            }
                        }
                    }
                }
            }

            if (machineModel is null)
            {
                return; // entered Stxl file is empty => entered machine file is empty, but doesn't block further loading.
            }

            machineModel.Name = machineElement.Attribute("Name").Value;
            // The code file sits next to the machine file. Machine file D:\P\m.xml with the name
            // Line1 gives D:\P\Line1.stxp.
            machineModel.CodePath = Path.GetDirectoryName(machineFilePath) + "\\" + machineElement.Attribute("Name")?.Value + ".stxp";
            try
            {
                if (File.Exists(machineModel.CodePath))
                {
                    machineModel.Code = File.ReadAllLines(machineModel.CodePath).ToList();
                }

                machineModel.Position = new Point(
                    Convert.ToDouble(machineElement.Attribute("Position")?.Value.Split(';')[0]),
                    Convert.ToDouble(machineElement.Attribute("Position")?.Value.Split(';')[1]));

                // An empty or missing saved parameter falls back to its default. A ModuleId parameter
                // is also parsed as an integer into ModuleID.
                for (int i = 0; i < machineModel.Parameters.Count; i++)
                {
                    if (machineElement.Attribute("Parameter") != null)
                    {
                        // Saved values are matched to parameters by position. For the text "5, ,
                        // x" and four parameters, the first gets "5", the second and fourth get
                        // their defaults (blank or missing), and the third gets "x". Without the
                        // attribute the parameters keep their library values.
                        if (machineElement.Attribute("Parameter").Value.Split(',').Length <= i || machineElement.Attribute("Parameter").Value.Split(',')[i].Trim().Equals(""))
                        {
                            machineModel.Parameters[i].Value = machineModel.Parameters[i].DefaultValue;
                        }
                        else
                        {
                            machineModel.Parameters[i].Value = machineElement.Attribute("Parameter")?.Value.Split(',')[i].Trim();

                        }
                    }

                    if (machineModel.Parameters[i].Name.Equals("ModuleId", StringComparison.OrdinalIgnoreCase))
                    {
                        // int.Parse throws on a value that is not a whole number. Only
                        // FileNotFoundException is caught here, so the error leaves createMachine.
                        machineModel.ModuleID = int.Parse(machineModel.Parameters[i].Value?.Trim());
                    }
                }

                // The machine element is expected to have an Information child, which SaveData
                // always writes. Only properties and entries that exist in the library model get
                // the saved values; extra saved entries are ignored.
                var savedInformation = machineElement.Element("Information")?.Elements();
                foreach (var savedProperty in savedInformation)
                {
                    var savedProperties = new ObservableCollection<PropertyModel>();
                    foreach (var prop in savedProperty.Elements())
                    {
                        savedProperties.Add(new PropertyModel(prop.Name.ToString(), prop.Value, PropertyModel.PropertyModelType.INFORMATION, false));
                    }

                    foreach (var property in machineModel.Information)
                    {
                        if (property.Name.Equals(savedProperty.Name.ToString()))
                        {
                            foreach (var propertyModel in property.PropertyModels)
                            {
                                foreach (var param in savedProperties)
                                {
                                    if (propertyModel.Name.Equals(param.Name))
                                    {
                                        propertyModel.Value = param.Value;
                                    }
                                }
                            }
                        }
                    }
                }

                // The Modules element is expected too. Both its Module and SubModule children go
                // into the machine's SubModules collection.
                var modules = machineElement.Element("Modules");

                if (modules.Attribute("Zoom") != null && modules.Attribute("Zoom").Value != "")
                {
                    machineModel.DiagramZoomFactor = Convert.ToDouble(modules.Attribute("Zoom").Value, new System.Globalization.CultureInfo("en-US"));
                }

                if (modules.Attribute("Position") != null && modules.Attribute("Position").Value != "")
                {
                    DiagramPosition = new Point(
                        Convert.ToDouble(modules.Attribute("Position").Value.Split(';')[0]),
                        Convert.ToDouble(modules.Attribute("Position").Value.Split(';')[1]));
                }

                loadModules(modules.Elements("Module"), machineModel.SubModules);
                loadModules(modules.Elements("SubModule"), machineModel.SubModules);
                _Machines.Add(machineModel);
            }
            catch (System.IO.FileNotFoundException e)
            {
                // The machine is not added after this error, and loading continues with the next
                // machine.
                new ErrorDialogBox("Error", e.GetType().Name + "\n" + e.Message + "\n" + machineFilePath).ShowDialog();
            }
        }

        /// <summary>
        /// Adds each module that loads into the given collection and returns that same collection.
        /// Modules that fail to load are skipped.
        /// </summary>
        private ObservableCollection<ModuleModel> loadModules(IEnumerable<XElement> savedModules, ObservableCollection<ModuleModel> moduleModels)
        {
            foreach (var savedModule in savedModules)
            {
                var module = loadModule(savedModule);
                if (module != null)
                {
                    moduleModels.Add(module);
                }
            }

            return moduleModels;
        }

        /// <summary>
        /// The module is copied from the library entry whose type and variant match. If nothing
        /// matches, an error is shown and null is returned, and the callers skip that module so the
        /// rest of the file still loads.
        /// </summary>
        private ModuleModel loadModule(XElement moduleElement)
        {
            ModuleModel module = null;
            // Every outer collection is searched, so a later match replaces an earlier one.
            foreach (var collection in ModuleModels)
            {
                var typeAttr = moduleElement.Attribute("Type");
                if (typeAttr != null && collection.Value.TryGetValue(typeAttr.Value, out var moduleCollection))
                {
                    foreach (var mod in moduleCollection)
                    {
                        var variantAttr = moduleElement.Attribute("Variant");
                        if (variantAttr != null && mod.Name.Equals(variantAttr.Value))
                        {
                            module = new ModuleModel(mod);
                        }
                    }
                }
            }

            if (module == null)
            {
                string message = string.Format(Resources.LibraryOrStxlFileMissing + machineFilePath);
                var messageDialog = new ErrorDialogBox(Resources.ErrorTitle, message);
                messageDialog.ShowDialog();
                return null;
            }

            if (moduleElement.Attribute("ClassName") != null)
            {
                module.ClassName = moduleElement.Attribute("ClassName")?.Value;
            }

            // An absolute path is used as saved. A relative one is combined with the project root
            // and normalized, so src\A.stxp under D:\Proj becomes D:\Proj\src\A.stxp, the reverse
            // of the save step.
            if (moduleElement.Attribute("CodePath") != null)
            {
                var filePath = moduleElement.Attribute("CodePath")?.Value;

                //if File's path is Absolute..
                if (filePath != null)
                {
                    if (Path.IsPathRooted(filePath))
                    {
                        //load          (absPath)
                        module.CodePath = filePath;
                    }
                    //if File's path is Relative..
                    else
                    {
                        var relPath = Path.Combine(_prjRootDir, filePath);
                        module.CodePath = Path.GetFullPath(relPath);
                    }
                }
            }

            module.Name = moduleElement.Attribute("Name")?.Value;

            if (moduleElement.Name == "SubModule")
            {
                module.IsSubModule = true;
            }

            // As with machines, a missing Position gives (0, 0).
            module.Position = new Point(
                    Convert.ToDouble(moduleElement.Attribute("Position")?.Value.Split(';')[0]),
                    Convert.ToDouble(moduleElement.Attribute("Position")?.Value.Split(';')[1]));

            if (moduleElement.Attribute("ConnectorPosition") != null)
            {
                if (!string.IsNullOrEmpty(moduleElement.Attribute("ConnectorPosition")?.Value))
                {
                    IList<Point> allConnPoints = new List<Point>();

                    XAttribute connPointAttr = moduleElement.Attribute("ConnectorPosition");

                    if (connPointAttr != null)
                    {
                        // "10;20/30;40" gives the two points (10, 20) and (30, 40).
                        foreach (string connPoint in connPointAttr.Value.Split('/'))
                        {
                            allConnPoints.Add(new Point(Convert.ToDouble(connPoint.Split(';')[0]), Convert.ToDouble(connPoint.Split(';')[1])));
                        }

                        module.ConnectorPoints = new DevExpress.Diagram.Core.DiagramPointCollection(allConnPoints);
                    }
                }
            }

            if (moduleElement.Attribute("Derivation") != null)
            {
                XAttribute derivationAttr = moduleElement.Attribute("Derivation");
                if (derivationAttr != null)
                {
                    // Boolean.Parse accepts "True" or "False" in any case and throws on other
                    // text.
                    module.GenerateSTXP = Boolean.Parse(derivationAttr.Value);
                }
            }

            // Same positional merge as for machines. Here ModuleID is only parsed when the
            // Parameter attribute exists.
            for (int j = 0; j < module.Parameters.Count; j++)
            {
                var paramAttrib = moduleElement.Attribute("Parameter");
                if (paramAttrib != null)
                {
                    if (paramAttrib.Value.Split(',').Length <= j || paramAttrib.Value.Split(',')[j].Trim().Equals(""))
                    {
                        module.Parameters[j].Value = module.Parameters[j].DefaultValue;
                    }
                    else
                    {
                        module.Parameters[j].Value = paramAttrib.Value.Split(',')[j].Trim();
                    }

                    if (module.Parameters[j].Name.Equals("ModuleId", StringComparison.OrdinalIgnoreCase))
                    {
                        module.ModuleID = Int32.Parse(module.Parameters[j].Value.Trim());
                    }
                }
            }

            // Nested SubModule elements are loaded recursively into this module's SubModules, and
            // those that fail to load are skipped.
            foreach (var savedSubModule in moduleElement.Elements("SubModule"))
            {
                var subModule = loadModule(savedSubModule);
                if (subModule != null)
                {
                    module.SubModules.Add(subModule);
                }
            }

            return module;
        }

        /// <summary>
        /// Rebuilds the class list from scratch. Classes starts with "" so the user can choose no
        /// class, followed by every ClassVariables key such as "Line1.Pump".
        /// </summary>
        private void LoadClassesAndVariables()
        {
            ClassVariables.Clear();
            Classes.Clear();
            foreach (var machine in _Machines)
            {
                loadModuleVariables(machine.Name, machine.AutoGeneratedModules);
                loadModuleVariables(machine.Name, machine.SubModules);
            }
            Classes.Add("");
            foreach (var item in ClassVariables)
            {
                Classes.Add(item.Key);
            }
        }

        /// <summary>
        /// Walks the modules recursively, using the machine name as the prefix at every depth. A
        /// parameter becomes a variable when its name starts or ends with a channel marker: "DIC1"
        /// gives INPUT/DIGITAL, "StartDOC" gives OUTPUT/DIGITAL, and "Speed" gives nothing. CIC and
        /// COC give the COMBINED AD type. Dictionary.Add throws if the same "Machine.Module" key
        /// comes twice.
        /// </summary>
        private void loadModuleVariables(string machineModelName, ObservableCollection<ModuleModel> moduleModels)
        {
            foreach (var module in moduleModels)
            {
                var variables = new ObservableCollection<VariableModel>();
                VariableModel variable = null;
                bool needed = false;
                foreach (var param in module.Parameters)
                {
                    if (param.DefaultValue == null || param.DefaultValue == "")
                    {
                        needed = true;
                    }

                    if (param.Name.StartsWith("AIC") || param.Name.EndsWith("AIC"))
                    {
                        variable = new VariableModel(param.Name, IOTypes.INPUT, ADTypes.ANALOG, needed);
                    }
                    else if (param.Name.StartsWith("AOC") || param.Name.EndsWith("AOC"))
                    {
                        variable = new VariableModel(param.Name, IOTypes.OUTPUT, ADTypes.ANALOG, needed);
                    }
                    else if (param.Name.StartsWith("DIC") || param.Name.EndsWith("DIC"))
                    {
                        variable = new VariableModel(param.Name, IOTypes.INPUT, ADTypes.DIGITAL, needed);
                    }
                    else if (param.Name.StartsWith("DOC") || param.Name.EndsWith("DOC"))
                    {
                        variable = new VariableModel(param.Name, IOTypes.OUTPUT, ADTypes.DIGITAL, needed);
                    }
                    else if (param.Name.StartsWith("CIC") || param.Name.EndsWith("CIC"))
                    {
                        variable = new VariableModel(param.Name, IOTypes.INPUT, ADTypes.COMBINED, needed);
                    }
                    else if (param.Name.StartsWith("COC") || param.Name.EndsWith("COC"))
                    {
                        variable = new VariableModel(param.Name, IOTypes.OUTPUT, ADTypes.COMBINED, needed);
                    }


                    if (variable != null)
                    {
                        variables.Add(variable);
                    }

                    variable = null;
                }

                // Modules without I/O parameters add no class.
                if (variables.Count > 0)
                {
                    ClassVariables.Add(machineModelName + "." + module.Name, variables);
                }

                loadModuleVariables(machineModelName, module.SubModules);
            }
        }

        /// <summary>
        /// Passed to each IOPortModel, so a change in a port refreshes the Variables list.
        /// </summary>
        private void variablePropertyChange()
        {
            OnPropertyChanged(nameof(Variables));
        }

        /// <summary>
        /// Runs only for changes made after construction. An added machine gets a code file next to
        /// the workspace, generated code, a workspace include and a channel recount. A removed
        /// machine loses its include and workspace entry, its port assignments and its code file.
        /// </summary>
        private void MachinesChanged(object obj, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // added Machines
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                var newMachineModel = notifyCollectionChangedEventArgs.NewItems[0] as MachineModel;
                if (newMachineModel != null)
                {

                    // Workspace D:\W\ws.xyz with the machine name Line1 gives D:\W\Line1.stxp.
                    newMachineModel.CodePath = Path.ChangeExtension(Path.GetDirectoryName(workspacePath) + "\\" + newMachineModel.Name, "stxp");

                    // Writes Stxp code in Code.
                    newMachineModel.CreateCode();

                    createSTXP(newMachineModel);

                    // Update Variablelist
                    updateHardwareExternal(null, null);
                }
            }

            // removed Machine
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                var oldMachineModel = notifyCollectionChangedEventArgs.OldItems[0] as MachineModel;
                if (oldMachineModel != null)
                {
                    oldMachineModel.removeIncludeToMainWorkspaceSTXP(Path.ChangeExtension(workspacePath, "stxp"));
                    _mdiClient.RemoveSTXPFromWorkspace(oldMachineModel.CodePath);
                    // ClassName is "Machine.Module", so only ports whose class starts with the
                    // removed machine's name and a dot are cleared.
                    var ioPorts = IOPorts.Where(io => io.ClassName.StartsWith(oldMachineModel.Name + "."));
                    foreach (var ioPort in ioPorts)
                    {
                        ioPort.ClassName = String.Empty;
                        ioPort.VariableModel = new VariableModel(null, IOTypes.NULL, ADTypes.NULL, false);
                    }

                    // File.Delete does not throw when the file is already gone.
                    File.Delete(oldMachineModel.CodePath);
                }
            }

            OnPropertyChanged(nameof(InformationText));
        }

        /// <summary>
        /// The sender is the toolbar check item. An unset IsChecked counts as false, and the filter
        /// is applied only while the I/O view is shown.
        /// </summary>
        private void OnlyShowConnectedIOs(object obj)
        {
            var beControl = obj as BarCheckItem;
            if (beControl != null)
            {
                var iOEditorView = EditorControl as IOEditorView;
                if (iOEditorView != null)
                {
                    iOEditorView.SetFilterCriteria(beControl.IsChecked ?? false);
                }
            }
        }

        /// <summary>
        /// Receives changes from every PropertyModel through the static event, but acts only on
        /// information properties in the machine view. When the property belongs to a loaded
        /// machine, the method returns after handling it, so SetModified below runs only for
        /// information properties that no loaded machine owns.
        /// </summary>
        private void PropertyModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var propertyModel = sender as PropertyModel;
            if (propertyModel != null)
            {
                if (IsMachineView && propertyModel.ModelType == PropertyModel.PropertyModelType.INFORMATION)
                {
                    foreach (var machineModel in _Machines)
                    {
                        foreach (var properties in machineModel.Information)
                        {
                            if (properties.PropertyModels.Contains(propertyModel))
                            {
                                if (propertyModel.Name.Equals("Name"))
                                {
                                    // Renaming to Line2 renames the workspace entry and points
                                    // CodePath at the same directory with Line2.stxp.
                                    _mdiClient.RenameSTXPInWorkspace(machineModel.CodePath, propertyModel.Value + ".stxp");
                                    machineModel.CodePath = Path.GetDirectoryName(machineModel.CodePath) + "\\" + propertyModel.Value + ".stxp";
                                    OnPropertyChanged(propertyModel.Name);
                                }

                                return;
                            }
                        }
                    }

                    SetModified();
                }
            }
        }

        /// <summary>
        /// Recounts the free channels and, when any kind runs short, asks the user to add a
        /// hardware module. For node deleted, added or dropped events, it first rebuilds the I/O
        /// ports from the stored assignments and saves the file.
        /// </summary>
        private void updateHardwareExternal(object obj, EventArgsHardwareConfigurationChanged eargs)
        {
            if (_AddingHardware)
            {
                return;
            }

            freeAIC = 0;
            freeAOC = 0;
            freeDIC = 0;
            freeDOC = 0;

            if (eargs != null)
            {
                // When deleted
                if (eargs.Property == "NodeDeleted")
                {
                    createIOPorts(xDoc.Element("JetSym-MachineFile").Element("Assignments"));
                }

                // When added new JX3Node
                if (eargs.Property == "NodeAdded")
                {
                    createIOPorts(xDoc.Element("JetSym-MachineFile").Element("Assignments"));
                }

                // When dropped node changed
                if (eargs.Property == "NodeDropped")
                {
                    createIOPorts(xDoc.Element("JetSym-MachineFile").Element("Assignments"));
                }

                // Any hardware event saves the machine file with this product version.
                SaveData("6.1.1.11993");
            }

            foreach (var hwNode in _hwConfig.GetJx3NodeList())
            {
                // The node named by a NodeDeleted event is left out of the count.
                if (eargs is not null && eargs.Property == "NodeDeleted" && hwNode.UID.Equals(eargs.NodeUID))
                {
                    continue;
                }

                // Each ';'-separated entry of a node's MDIWindowID carries a channel count in its
                // digits and a kind in its letters. "8DI;4DO" adds 8 to freeDIC and 4 to freeDOC.
                // An entry with no digits counts 0, and "DIO" counts as digital inputs because it
                // contains "DI".
                var moduleMdiIDs = _mdiClient.HWMClient.GetXMLControllerDataFromID(hwNode.ID).MDIWindowID.Split(';');
                foreach (var mdiID in moduleMdiIDs)
                {
                    // get all digits in mdiID
                    int moduleCount = 0;
                    foreach (var c in mdiID)
                    {
                        if (char.IsDigit(c))
                        {
                            int number = int.Parse(c.ToString());
                            moduleCount = moduleCount * 10 + number;
                        }
                    }

                    // for each module
                    for (int i = 1; i <= moduleCount; i++)
                    {
                        if (mdiID != null)
                        {
                            if (mdiID.Contains("AI"))
                            {
                                freeAIC++;
                            }
                            else if (mdiID.Contains("AO"))
                            {
                                freeAOC++;
                            }
                            else if (mdiID.Contains("DI"))
                            {
                                freeDIC++;
                            }
                            else if (mdiID.Contains("DO"))
                            {
                                freeDOC++;
                            }
                        }
                    }
                }
            }

            foreach (var machineModel in _Machines)
            {
                removeUsedIO(machineModel, machineModel);
                foreach (var subModel in machineModel.AutoGeneratedModules)
                {
                    removeUsedIO(machineModel, subModel);
                }
            }

            if (freeAIC < 0 || freeAOC < 0 || freeDIC < 0 || freeDOC < 0)
            {
                var message = "Please add JX3-Modules with the following Ports:\n\n";
                if (freeAIC < 0)
                {
                    // A balance of -2 gives "2 analog Inputs" and -1 gives "1 analog Input".
                    message += freeAIC * -1 + " analog Input" + (freeAIC * -1 == 1 ? "\n" : "s\n");
                }

                if (freeAOC < 0)
                {
                    message += freeAOC * -1 + " analog Output" + (freeAOC * -1 == 1 ? "\n" : "s\n");
                }

                if (freeDIC < 0)
                {
                    message += freeDIC * -1 + " digital Input" + (freeDIC * -1 == 1 ? "\n" : "s\n");
                }

                if (freeDOC < 0)
                {
                    message += freeDOC * -1 + " digital Output" + (freeDOC * -1 == 1 ? "\n" : "s\n");
                }

                var primarySystembusModels = new List<HardwareNode>();
                List<HardwareNode> nodesList = _hwConfig.GetAllHardwareNodes();
                var hardwareNode = new HardwareNode();
                foreach (HardwareNode node in nodesList)
                {
                    // Nodes whose ID starts with "C" are offered as targets for the new module.
                    // When such a node's first child is named JX3-Systembus, that child is offered
                    // instead.
                    if (node.ID.StartsWith("C"))
                    {
                        if (node.ArrChildNodes.Count > 0 && node.ArrChildNodes[0].Name.Equals("JX3-Systembus"))
                        {
                            primarySystembusModels.Add(node.ArrChildNodes[0]);
                        }
                        else
                        {
                            primarySystembusModels.Add(node);
                        }
                    }
                }

                // A NodeDropped event never opens the dialog.
                if (eargs == null || (eargs != null && eargs.Property != "NodeDropped"))
                {
                    var congirmationBox = new ConfirmationDialogBox("Missing IOs", message, primarySystembusModels);
                    if (congirmationBox.ShowDialog() == true)
                    {
                        var node = congirmationBox.GetSelectedItem();
                        if (node != null)
                        {
                            // The flag makes updateHardwareExternal return at once until it is
                            // cleared, so neither the direct call nor a notification raised by
                            // AddAdditionalJX3Module recounts or opens the dialog again.
                            // createIOPorts then builds ports for the new hardware.
                            _AddingHardware = true;
                            _mdiClient.HWMClient.AddAdditionalJX3Module(node);
                            updateHardwareExternal(null, null);
                            _AddingHardware = false;

                            createIOPorts(xDoc.Element("JetSym-MachineFile").Element("Assignments"));
                            return;
                        }
                    }

                    // After a cancelled dialog or no selection, the I/O view is rebuilt when it is
                    // the one shown.
                    if (IsIOView)
                    {
                        setIOView(null);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new port list per allowed hardware node from that module's hardware XML. A port
        /// that already exists for the same module name, user name and channel is reused. Otherwise
        /// the saved assignment is restored from assignmentsElement. The list replaces IOPorts only
        /// at the end.
        /// </summary>
        private void createIOPorts(XElement assignmentsElement)
        {
            var expanded = assignmentsElement?.Attribute("ExpandedRows")?.Value;
            if (expanded?.Length > 0)
            {
                _ExpandedRowValues = expanded.Split(';').ToList();
            }

            // A fresh group is made on every call from the current adapter, which is null outside
            // setup mode. changeAssignment adds the update items of assigned ports to it.
            _makupdateGroup = new MAKJetUpdateGroup(new List<IJetUpdateItem>(), _jet32Adapter, 1000, "MAK update group");
            var newIOPorts = new ObservableCollection<IOPortModel>();
            foreach (var hwNode in _hwConfig.GetJx3NodeList())
            {
                if (hwNode.ID.StartsWith("C") || notAllowedNames.Contains(hwNode.Name))
                {
                    continue;
                }

                // The hardware description is read from Modules/JX3/<node name>.xml under the
                // hardware directory.
                var filePath = Path.Combine(ApplicationInfo.HardwareDir.FullName, "Modules/JX3/") + hwNode.Name + ".xml";
                var addressBuilder = new AddressBuilder(hwNode, "", _hwConfig);
                try
                {
                    var xmlModuleFile = XDocument.Load(filePath);
                    var moduleMdiIDs = xmlModuleFile.Element("JetWeb-Hardware").Element("MDIWindowID");

                    if (moduleMdiIDs != null)
                    {
                        // The channel number runs across all entries of the node. The analog and
                        // digital counters go to the address builder and advance only for ports of
                        // their kind.
                        var modulePortsCount = 1;
                        var analogIOsCount = 2;
                        var digitalIOsCount = 1;
                        foreach (var mdiID in moduleMdiIDs.Value.Split(';'))
                        {
                            // get all digits in mdiID
                            int moduleCount = 0;
                            foreach (var c in mdiID)
                            {
                                if (char.IsDigit(c))
                                {
                                    int number = int.Parse(c.ToString());
                                    moduleCount = moduleCount * 10 + number;
                                }
                            }

                            // for each module
                            for (int i = 1; i <= moduleCount; i++)
                            {
                                IOPortModel ioPortModel = null;
                                var className = string.Empty;
                                VariableModel variableModel = null;
                                // Channels are compared as two-digit text: 1 gives "01", 12 gives
                                // "12".
                                var assignment = IOPorts?.FirstOrDefault(io => io.JX3Name.Equals(hwNode.Name) && io.JX3Username.Equals(hwNode.UserName) && io.JX3Channel.Equals(modulePortsCount.ToString("00")));

                                // prevent duplicates
                                if (assignment != null)
                                {
                                    // A reused port is copied with a recomputed address. A digital
                                    // port advances the digital counter and any other port the
                                    // analog one, so the addresses stay in step with a new build.
                                    ioPortModel = assignment.ADType.Equals(ADTypes.DIGITAL) ? new IOPortModel(assignment, addressBuilder.GetMappedIoAddress(digitalIOsCount++).ToString()) : new IOPortModel(assignment, addressBuilder.GetMappedRegister(analogIOsCount++).ToString());
                                    modulePortsCount++;
                                }
                                else
                                {
                                    // creation
                                    if (assignmentsElement.Elements("Assignment").Any())
                                    {
                                        var savedAssignment = assignmentsElement.Elements("Assignment").FirstOrDefault(c => c.Attribute("ModuleName").Value.Equals(hwNode.Name) && c.Attribute("UserName").Value.Equals(hwNode.UserName) && c.Attribute("Channel").Value.Equals(modulePortsCount.ToString("00")));
                                        if (savedAssignment != null)
                                        {
                                            className = savedAssignment.Attribute("ClassName")?.Value;
                                            ObservableCollection<VariableModel> variables;
                                            // The class name is kept even when the saved variable
                                            // no longer exists; only a variable still present in
                                            // ClassVariables is restored.
                                            if (className != null && ClassVariables.TryGetValue(className, out variables))
                                            {
                                                foreach (var variable in variables)
                                                {
                                                    if (variable.VariableName.Equals(savedAssignment.Attribute("VariableName")?.Value))
                                                    {
                                                        variableModel = new VariableModel(savedAssignment.Attribute("VariableName").Value, variable.IOType, variable.ADType, variable.IsNeeded);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    var ioAddress = string.Empty;
                                    var ioType = IOTypes.NULL;
                                    var adType = ADTypes.NULL;
                                    if (mdiID != null)
                                    {
                                        if (mdiID.Contains("AI"))
                                        {
                                            ioAddress = addressBuilder.GetMappedRegister(analogIOsCount++).ToString();
                                            ioType = IOTypes.INPUT;
                                            adType = ADTypes.ANALOG;
                                        }
                                        else if (mdiID.Contains("AO"))
                                        {
                                            ioAddress = addressBuilder.GetMappedRegister(analogIOsCount++).ToString();
                                            ioType = IOTypes.OUTPUT;
                                            adType = ADTypes.ANALOG;
                                        }
                                        else if (mdiID.Contains("DIO"))
                                        {
                                            ioAddress = addressBuilder.GetMappedIoAddress(digitalIOsCount++).ToString();
                                            ioType = IOTypes.COMBINED;
                                            adType = ADTypes.DIGITAL;
                                        }
                                        else if (mdiID.Contains("DI"))
                                        {
                                            ioAddress = addressBuilder.GetMappedIoAddress(digitalIOsCount++).ToString();
                                            ioType = IOTypes.INPUT;
                                            adType = ADTypes.DIGITAL;
                                        }
                                        else if (mdiID.Contains("DO"))
                                        {
                                            ioAddress = addressBuilder.GetMappedIoAddress(digitalIOsCount++).ToString();
                                            ioType = IOTypes.OUTPUT;
                                            adType = ADTypes.DIGITAL;
                                        }
                                    }

                                    // Entries of no known kind create no port and do not advance
                                    // the channel number.
                                    if (ioType != IOTypes.NULL)
                                    {
                                        ioPortModel = new IOPortModel(hwNode.Name, hwNode.UserName, modulePortsCount++.ToString("00"), ioAddress, className, variableModel, ioType, adType, variablePropertyChange, changeAssignment);
                                    }
                                }

                                if (ioPortModel != null)
                                {
                                    newIOPorts.Add(ioPortModel);
                                    // Writes the port's assignment into its module parameter and
                                    // update group. Through SetModified it also marks the file
                                    // modified for every port added.
                                    changeAssignment(ioPortModel);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any error for a node, such as a missing hardware file, shows a dialog. When
                    // the dialog returns true the method stops and IOPorts keeps its old list;
                    // otherwise the next node is processed.
                    if (new ErrorDialogBox("Error", e.GetType().Name + "\n" + e.Message + "\n" + filePath).ShowDialog() == true)
                    {
                        return;
                    }
                }
            }

            IOPorts = newIOPorts;
        }

        /// <summary>
        /// Only a model connected to the machine uses up channels: one per parameter named with
        /// AIC, AOC, DIC or DOC at the start or end. CIC and COC parameters are not counted.
        /// Submodules are checked whether or not their parent is connected.
        /// </summary>
        private void removeUsedIO(MachineModel machineModel, BaseModel model)
        {
            if (machineModel.isConnectedToMachine(machineModel, model))
            {
                foreach (var param in model.Parameters)
                {
                    if (param.Name.StartsWith("AIC") || param.Name.EndsWith("AIC"))
                    {
                        freeAIC--;
                    }
                    else if (param.Name.StartsWith("AOC") || param.Name.EndsWith("AOC"))
                    {
                        freeAOC--;
                    }
                    else if (param.Name.StartsWith("DIC") || param.Name.EndsWith("DIC"))
                    {
                        freeDIC--;
                    }
                    else if (param.Name.StartsWith("DOC") || param.Name.EndsWith("DOC"))
                    {
                        freeDOC--;
                    }
                }
            }

            foreach (var sub in model.SubModules)
            {
                removeUsedIO(machineModel, sub);
            }
        }

        /// <summary>
        /// A machine is added as an include to the main workspace code and registered read-only. A
        /// module gets a generated class file. ClassName Pump with variant PumpBase and parameters
        /// a : INT and b : BOOL gives a class Pump of PumpBase whose function Pump takes a and b
        /// and calls Base.PumpBase(a, b). A "ref " prefix is removed from names in that call.
        /// </summary>
        private void createSTXP(BaseModel baseModel)
        {
            if (baseModel is MachineModel machineModel)
            {
                machineModel.addIncludeToMainWorkspaceSTXP(Path.ChangeExtension(workspacePath, "stxp"));
                _mdiClient.AddReadonlySTXPToWorkspace(machineModel.CodePath, machineModel.Name);
            }
            else if (baseModel is ModuleModel module)
            {
                var code = "Type\n\t" + module.ClassName + " : class ("
                                            + module.ModuleVariant + ")\n\t\t public function "
                                            + module.ClassName + "(\n";
                foreach (var param in module.Parameters)
                {
                    code += $"\t\t\t{param.Name} : {param.Type},\n";
                }

                code += "\t\t )\n\tend_class;\nEnd_Type;\n";

                code += "function " + module.ClassName + "." + module.ClassName + "()\n\tBase."
                    + module.ModuleVariant + "(";
                foreach (var param in module.Parameters)
                {
                    code += param.Equals(module.Parameters.Last()) ? param.Name.Replace("ref ", "") : param.Name.Replace("ref ", "") + ", ";
                }

                code += ");\n";

                code += "end_function";
                // Written next to the machine file as <ClassName>.stxp, replacing any earlier file
                // of that name.
                module.CodePath = Path.GetDirectoryName(machineFilePath) + "\\" + module.ClassName + ".stxp";

                try
                {
                    File.WriteAllText(module.CodePath, code);
                }
                catch (Exception e)
                {
                    // When the error dialog returns true, the file is not registered; otherwise
                    // registration goes ahead.
                    if (new ErrorDialogBox("Error", e.GetType().Name + "\n" + e.Message + "\nwhile writing to " + module.CodePath).ShowDialog() == true)
                    {
                        return;
                    }
                }

                _mdiClient.AddReadonlySTXPToWorkspace(module.CodePath, currentMachineModel?.Name ?? string.Empty);
            }
        }

        /// <summary>
        /// Returns two groups. "Modules" holds the library groups whose first entry's
        /// InstanceDataType is a type the machine requires. "SubModules" holds the groups that
        /// those modules require, each group once. Every group must have at least one entry. The
        /// submodule entries are flagged IsSubModule on the library entries themselves.
        /// </summary>
        public Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>> listModules(MachineModel machine)
        {
            var result = new Dictionary<string, Dictionary<string, ObservableCollection<ModuleModel>>>();
            var requiredModuleModels = new Dictionary<string, ObservableCollection<ModuleModel>>();
            var requiredSubModuleModels = new Dictionary<string, ObservableCollection<ModuleModel>>();

            foreach (var module in ModuleModels)
            {
                var collection = module.Value;
                foreach (var machineCollection in collection)
                {
                    foreach (var requirement in machine.RequiredSubModuleTypes)
                    {
                        if (requirement.Equals(machineCollection.Value[0].InstanceDataType))
                        {
                            requiredModuleModels.Add(machineCollection.Key, machineCollection.Value);

                            foreach (var moduleModel in machineCollection.Value)
                            {
                                foreach (var subRequirement in moduleModel.RequiredSubModuleTypes)
                                {
                                    foreach (var submod in ModuleModels)
                                    {
                                        foreach (var subModuleCollection in submod.Value)
                                        {
                                            var already = false;

                                            foreach (var reqSubMod in requiredSubModuleModels)
                                            {
                                                if (reqSubMod.Key.Equals(subModuleCollection.Key))
                                                {
                                                    already = true;
                                                }
                                            }

                                            if (!already && subRequirement.Equals(subModuleCollection.Value[0].InstanceDataType))
                                            {
                                                foreach (var newSubModule in subModuleCollection.Value)
                                                {
                                                    newSubModule.IsSubModule = true;
                                                }
                                                requiredSubModuleModels.Add(subModuleCollection.Key, subModuleCollection.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            result.Add("Modules", requiredModuleModels);
            result.Add("SubModules", requiredSubModuleModels);

            return result;
        }
        /// <summary>
        /// Applies a tree layout to the module diagram. EditorControl must be a ModuleEditorView,
        /// or moduleEditor is null.
        /// </summary>
        private void sortDiagram(object obj)
        {
            var moduleEditor = EditorControl as ModuleEditorView;
            moduleEditor._DiagramControl.ApplyTreeLayout(null, default(SplitToConnectedComponentsMode?));
        }

        /// <summary>
        /// Removes the machine whose CodePath equals machineName, but only when machineFileName is
        /// this editor's file. MachinesChanged then deletes its code file and clears its ports.
        /// </summary>
        public void updateModularApplicationKit(string machineFileName, string machineName)
        {
            if (machineFilePath.Equals(machineFileName))
            {
                foreach (var machineModel in _Machines)
                {
                    if (machineModel.CodePath.Equals(machineName))
                    {
                        _Machines.Remove(machineModel);
                        if (EditorControl is ModuleEditorView)
                        {
                            setMachineView(null);
                        }

                        // In the module and I/O views MachineName is shown as "(Name)", so this
                        // clears it only when it shows the removed machine.
                        if (MachineName.Equals("(" + machineModel.Name + ")"))
                        {
                            MachineName = string.Empty;
                        }

                        // The return must follow the removal, because going on with the foreach
                        // after changing _Machines would throw.
                        return;
                    }
                }
            }
        }

        // Called on loadstxp (renameMachineInModularAppKit [Name[ 0 ] = library of machine])
        public void renameMachineInModularAppKit(string strPrjName, string oldMachineName, string newMachineName)
        {
            // Matches by file name without extension. Renaming D:\W\A.stxp to D:\W\B.stxp sets the
            // machine A's CodePath to the new path, and both its Name and its Name information
            // property to B.
            foreach (var machineModel in _Machines)
            {
                if (machineModel.Name.Equals(Path.GetFileNameWithoutExtension(oldMachineName)))
                {
                    machineModel.CodePath = newMachineName;

                    foreach (var prop in machineModel.Information)
                    {
                        foreach (var pm in prop.PropertyModels)
                        {
                            if (pm.Name.Equals("Name"))
                            {
                                pm.Value = Path.GetFileNameWithoutExtension(newMachineName);
                                break;
                            }
                        }
                    }

                    machineModel.Name = Path.GetFileNameWithoutExtension(newMachineName);
                }
            }
        }


        /// <summary>
        /// Replaces the library models and refreshes the overview and the information properties.
        /// Machines already placed keep their models.
        /// </summary>
        public void RefreshLibrariesInModularAppKit(string[] libdescs)
        {
            itemSearcher = new BaseModelSearcher(workspacePath, libdescs);

            MachineModels = itemSearcher.Machines;
            ModuleModels = itemSearcher.Modules;
            setMachineModelsOverviewCommand.Execute(MachineModels);
            setInformations();
        }

        /// <summary>
        /// In the module view, a single selected content item whose DataContext is a ModelViewModel
        /// selects its model in the overview; any other selection clears it. In the I/O view,
        /// activating does nothing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void ActivateOverview(bool bActivate)
        {
            if (bActivate && IsMachineView)
            {
                openOverviewCommand.Execute("MachineModel");
            }
            else if (bActivate && IsModuleView)
            {
                openOverviewCommand.Execute("ModuleModel");
                if (SelectedDiagramItems.Count == 1)
                {
                    if (SelectedDiagramItems[0] is DiagramContentItem && SelectedDiagramItems[0] is FrameworkElement contentItem)
                    {
                        if (contentItem.DataContext is ModelViewModel vm)
                        {
                            setSelectedModelModuleOverviewCommand.Execute(vm.Model);
                            return;
                        }
                    }
                }

                setSelectedModelModuleOverviewCommand.Execute(null);
            }
            else if (!bActivate)
            {
                openOverviewCommand.Execute(null);
            }
        }

        /// <summary>
        /// Keeps a renamed node's row expanded in place, so ["A", "B"] with B renamed to C becomes
        /// ["A", "C"]. The change is written on the next save.
        /// </summary>
        public void UpdateExpandedRowsInMachineFile(HardwareNode hwNode)
        {
            if (_ExpandedRowValues.Contains(hwNode.OldUserName))
            {
                _ExpandedRowValues[_ExpandedRowValues.IndexOf(hwNode.OldUserName)] = hwNode.UserName;
            }
        }

        /// <summary>
        /// Selection callback from both diagram editors. A cleared selection in the module view
        /// leaves currentMachineModel set, so the module view still belongs to its machine.
        /// </summary>
        private void SelectionChanged(BaseModel baseModel)
        {
            if (baseModel is MachineModel machineModel)
            {
                currentMachineModel = machineModel;
                OnPropertyChanged(nameof(IsMachineSelected));

                if (IsMachineView)
                {
                    setSelectedModelMachineOverviewCommand.Execute(machineModel);
                }
                else
                {
                    setSelectedModelModuleOverviewCommand.Execute(machineModel);
                }
            }
            else
            {
                if (baseModel is ModuleModel module)
                {
                    setSelectedModelModuleOverviewCommand.Execute(module);
                }
                else if (baseModel == null)
                {
                    if (IsMachineView)
                    {
                        setSelectedModelMachineOverviewCommand.Execute(null);
                        currentMachineModel = null;
                        OnPropertyChanged(nameof(IsMachineSelected));
                    }
                    else
                    {
                        setSelectedModelModuleOverviewCommand.Execute(null);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards deletion to whichever diagram editor is shown.
        /// </summary>
        private void deleteModel(object obj)
        {
            var machineEditor = EditorControl as MachineEditorView;
            if (machineEditor != null)
            {
                machineEditor.OnDeletingItems(machineEditor._DiagramControl, null);
            }

            var moduleEditor = EditorControl as ModuleEditorView;
            if (moduleEditor != null)
            {
                moduleEditor.OnDeletingItems(moduleEditor._DiagramControl, null);
            }
        }

        /// <summary>
        /// The machine editor is created once and reused, so its diagram keeps its state between
        /// view switches.
        /// </summary>
        private void setMachineView(object obj)
        {
            MachineName = string.Empty;
            openOverviewCommand.Execute("MachineModel");
            if (machineEditorView == null)
            {
                machineEditorView = new MachineEditorView(_Machines, _mdiClient, setModuleView, SelectionChanged, SetModified, unlimited);
            }

            setEditorControl(machineEditorView);
            setSelectedModelMachineOverviewCommand.Execute(currentMachineModel);
        }

        private void setModuleView(object obj = null)
        {
            setModuleView();
        }

        /// <summary>
        /// Only runs with a machine selected. A new module editor is created each time, and its
        /// palette comes from listModules.
        /// </summary>
        private void setModuleView()
        {
            if (currentMachineModel != null)
            {
                var moduleCollections = listModules(currentMachineModel);
                openOverviewCommand.Execute("ModuleModel");
                setModuleModelsOverviewCommand.Execute(moduleCollections);
                var moduleEditorView = new ModuleEditorView(currentMachineModel, _mdiClient, SelectionChanged, SetModified);
                setEditorControl(moduleEditorView);
                MachineName = "(" + currentMachineModel.Name + ")";
            }
        }

        private void setIOView(object obj)
        {
            // Opens only with exactly one item selected in the machine diagram. The view receives
            // the _ExpandedRowValues list itself, the one SaveData writes.
            if (machineEditorView._DiagramControl.SelectedItems?.Count == 1)
            {
                IOEditorView ioEditorView = new IOEditorView(_mdiClient, _ExpandedRowValues);
                setEditorControl(ioEditorView);
                openOverviewCommand.Execute("PropertyModel");
                MachineName = "(" + currentMachineModel.Name + ")";
            }
        }

        /// <summary>
        /// The outgoing I/O view is closed on its own dispatcher before the control is swapped. All
        /// the view flags are then raised, because each depends on the control's type.
        /// </summary>
        private void setEditorControl(UserControl control)
        {
            UserControl tmp = EditorControl;

            if (tmp is IOEditorView ioEditorView)
            {
                ioEditorView.Dispatcher.Invoke(() => ioEditorView.OnClosing());
            }

            EditorControl = control;

            OnPropertyChanged(nameof(IsMachineView));
            OnPropertyChanged(nameof(IsModuleView));
            OnPropertyChanged(nameof(IsIOView));
            OnPropertyChanged(nameof(ModuleViewMachineName));
            OnPropertyChanged(nameof(IOViewMachineName));
        }

        internal void SetOnlineInfo(int nOnlineInfo)
        {
        }

        /// <summary>
        /// Fills four entries of each machine's second information group: non-motion libraries, OS
        /// version, MC version and motion libraries. First throws if any of the four entries is
        /// missing or no version point matches.
        /// </summary>
        private void setInformations()
        {
            var prjContext = ServiceProvider.Get<IProjectService>().ProjectContext(new ProjectConfig(_hwConfig.ProjectName, _hwConfig.Name));
            foreach (var machineModel in _Machines)
            {
                var advancedPlanningProperty = machineModel.Information[1].PropertyModels.Where(p => p.Name.Equals("Library")).First();
                var operationslogicProperty = machineModel.Information[1].PropertyModels.Where(p => p.Name.Equals("OS-Version")).First();
                var motioncontrolProperty = machineModel.Information[1].PropertyModels.Where(p => p.Name.Equals("MC-Version")).First();
                var motionapiProperty = machineModel.Information[1].PropertyModels.Where(p => p.Name.Equals("Motion-API")).First();

                // Libraries are joined as "name version" with ", ", so X 1.0 and Y 2.0 give "X
                // 1.0, Y 2.0". The group match ignores case.
                var advancedPlanning = prjContext.Libraries.Where(ld => !ld.ExclusiveGroup.ToLower().Equals("motion"));
                var benMedia = String.Empty;
                foreach (var library in advancedPlanning)
                {
                    benMedia += library.Equals(advancedPlanning.Last()) ? library.Name + " " + library.ExtendedVersion : library.Name + " " + library.ExtendedVersion + ", ";
                }

                advancedPlanningProperty.Value = benMedia;

                var osVersion = _hwConfig.MainController.OSVersion;
                operationslogicProperty.Value = osVersion.ToString();

                var controller = Solnolia.Common.Hardware.ControllerType.GetByName(_hwConfig.MainController.Name);
                // The version point is matched by OS version as Major * 100 + Minor, so 2.5 looks
                // for 205.
                var versionPoint = controller.VersionPoints.First(v => v.OS.Equals(osVersion.Major * 100 + osVersion.Minor));
                motioncontrolProperty.Value = versionPoint.MC != null ? versionPoint.MC.ToString() : String.Empty;

                var motionControl = prjContext.Libraries.Where(ld => ld.ExclusiveGroup.ToLower().Equals("motion"));
                var benRap = String.Empty;
                foreach (var library in motionControl)
                {
                    benRap += library.Equals(motionControl.Last()) ? library.Name + " " + library.ExtendedVersion : library.Name + " " + library.ExtendedVersion + ", ";
                }

                motionapiProperty.Value = benRap;
            }

            OnPropertyChanged(nameof(InformationText));
        }

        /// <summary>
        /// Called for the selected port when no port is passed. An unassigned port clears, in each
        /// machine, the first top-level parameter holding its IO number and drops its update item.
        /// An assigned port finds its module from the "Machine.Module" class name and writes its IO
        /// number into the parameter named after the variable.
        /// </summary>
        private void changeAssignment(IOPortModel ioPortModel = null)
        {
            if (ioPortModel == null)
            {
                ioPortModel = SelectedIOPortModel;
            }

            PropertyModel io = null;
            if (ioPortModel.ClassName == string.Empty || string.IsNullOrEmpty(ioPortModel.VariableModel?.VariableName))
            {
                foreach (var machine in _Machines)
                {
                    io = null;
                    foreach (var autoModule in machine.AutoGeneratedModules)
                    {
                        io = autoModule.Parameters.FirstOrDefault(param => param.Value != null && param.Value.Equals(ioPortModel.JX3IONumber));
                        if (io != null)
                        {
                            break;
                        }
                    }

                    foreach (var subModule in machine.SubModules)
                    {
                        io ??= subModule.Parameters.FirstOrDefault(param => param.Value != null && param.Value.Equals(ioPortModel.JX3IONumber));
                        if (io != null)
                        {
                            break;
                        }
                    }

                    if (io != null)
                    {
                        io.Value = string.Empty;
                        // List.Remove finds the item only if getMAKJetUpdateItem gives an object
                        // equal to the one that was added.
                        _makupdateGroup.Items.Remove(ioPortModel.getMAKJetUpdateItem(_jet32Adapter, ValueReadHandler));
                    }
                }
            }
            else if (ioPortModel.ClassName != string.Empty)
            {
                if (!string.IsNullOrEmpty(ioPortModel.VariableModel?.VariableName))
                {
                    var machine = _Machines.FirstOrDefault(m => m.Name.Equals(ioPortModel.ClassName.Split('.')[0]));
                    if (machine != null)
                    {
                        var module = machine.AutoGeneratedModules.FirstOrDefault(autoModule => autoModule.Name.Equals(ioPortModel.ClassName.Split('.')[1])) ?? machine.SubModules.FirstOrDefault(subModule => subModule.Name.Equals(ioPortModel.ClassName.Split('.')[1])) ?? findModule(machine.AutoGeneratedModules, ioPortModel.ClassName.Split('.')[1]) ?? findModule(machine.SubModules, ioPortModel.ClassName.Split('.')[1]);
                        if (module == null)
                        {
                            return;
                        }

                        io = module.Parameters.FirstOrDefault(param => param.Name.Equals(ioPortModel.VariableModel.VariableName));
                        if (io != null)
                        {
                            io.Value = ioPortModel.JX3IONumber;
                            _makupdateGroup.Items.Add(ioPortModel.getMAKJetUpdateItem(_jet32Adapter, ValueReadHandler));
                        }
                    }
                }
            }

            SetModified();
        }

        /// <summary>
        /// Depth-first: a module is checked before its submodules, and the first match is returned.
        /// </summary>
        private ModuleModel findModule(ObservableCollection<ModuleModel> modules, string name)
        {
            foreach (var modul in modules)
            {
                if (modul.Name.Equals(name))
                {
                    return modul;
                }

                var sreachedModul = findModule(modul.SubModules, name);
                if (sreachedModul != null)
                {
                    return sreachedModul;
                }
            }

            return null;
        }

        /// <summary>
        /// The text after the last space of the update item's ID is matched against each port's IO
        /// number to find the port that gets the value.
        /// </summary>
        private void ValueReadHandler(object sender, string value, string type)
        {
            var updateItem = sender as MAKJetUpdateItem;
            if (updateItem != null)
            {
                ioPorts.FirstOrDefault(ioPort => ioPort.JX3IONumber.Equals(updateItem.ID.Split(' ').Last())).Value = value;
            }
        }

        /// <summary>
        /// Called by the editors and through the static BaseModel.ModifiedEvent. A changed machine,
        /// or a module connected to the current machine, triggers a channel recount;
        /// currentMachineModel must then be set. A module with GenerateSTXP gets its code file
        /// regenerated.
        /// </summary>
        private void SetModified(object obj = null, EventArgs e = null)
        {
            if (obj is MachineModel || (obj is ModuleModel module && currentMachineModel.isConnectedToMachine(currentMachineModel, module)))
            {
                updateHardwareExternal(null, null);
            }

            if (obj is ModuleModel mod)
            {
                if (mod.GenerateSTXP)
                {
                    createSTXP(mod);
                }
            }

            if (!_Modified)
            {
                _mdiClient.HWMClient.SetModifiedFlag(true);
                _Modified = true;
            }

            if (!(EditorControl is IOEditorView))
            {
                // Skipped while the I/O view is shown, so the ports being edited there are not
                // reset.
                UpdateIos();
            }
        }

        /// <summary>
        /// Rebuilds the classes and then clears the class of every port whose class no longer
        /// exists, for example after its module was removed.
        /// </summary>
        private void UpdateIos()
        {
            LoadClassesAndVariables();
            var classNames = new List<string>();
            foreach (var item in ClassVariables.Keys)
            {
                classNames.Add(item);
            }

            if (IOPorts != null)
            {
                foreach (var ioPort in IOPorts)
                {
                    if (!classNames.Any(s => s.Equals(ioPort.ClassName)))
                    {
                        ioPort.ClassName = String.Empty;
                    }
                }
            }
        }
    }
}
