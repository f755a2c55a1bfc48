/*
 * Hosts the WPF page for one JX4 EtherCAT module inside a borderless Windows Forms window, in
 * master mode when the hardware node's ID equals the module ID of the JX4 overview node type and
 * in slave mode otherwise. Init builds the model, view-model and service factories, creates the
 * data service for the computed station address, builds the page model and view model, and only
 * then initializes the data service and wires the setup-mode, hardware-node, model,
 * configuration-change, symbol and visibility events. Page edits flow back through
 * ModuleModel_PropertyChanged into the hardware node, while hardware-node changes flow forward
 * into the model. The constructor must run before Init, and FormIsClosing detaches the handlers
 * and drops the references.
 */
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Master.ViewModel;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.Model;
using Solnolia.Common.Hardware.EtherCAT.JX4.Slave.ViewModel;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Controls.WPF;
using FenvoDor.EtherCatJX4.Master.ViewModel;
using FenvoDor.EtherCatJX4.Slave.ViewModel;
using FenvoDor.EtherCatJX4.Common.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using UserControl = System.Windows.Controls.UserControl;
using SdoEntityFactory = FenvoDor.EtherCatJX4.Common.Model.Factories.SdoEntityFactory;
using SdoSubItemFactory = FenvoDor.EtherCatJX4.Common.Model.Factories.SdoSubItemFactory;
using PdoEntityFactory = FenvoDor.EtherCatJX4.Common.Model.Factories.PdoEntityFactory;
using PdoSubItemFactory = FenvoDor.EtherCatJX4.Common.Model.Factories.PdoSubItemFactory;
using JetUpdateItemWPFFactory = FenvoDor.EtherCatJX4.Common.Model.Jet32.JetUpdateItemWPFFactory;
using Jet32RemoteAccessSDOFactory = Solnolia.Common.Jet32.RemoteAccess.SDOAccess.Jet32RemoteAccessSDOFactory;
using SdoRequestItemFactory = Solnolia.Common.Jet32.RemoteAccess.SDOAccess.SdoRequestItemFactory;
using Jet32RemoteAccessPDOFactory = Solnolia.Common.Jet32.RemoteAccess.PDOAccess.Jet32RemoteAccessPDOFactory;
using PdoRequestItemFactory = Solnolia.Common.Jet32.RemoteAccess.PDOAccess.PdoRequestItemFactory;
using JetUpdateGroupWPFFactory = FenvoDor.EtherCatJX4.Common.Model.Jet32.JetUpdateGroupWPFFactory;
using Jx4SdoPdoLoaderFactory = FenvoDor.EtherCatJX4.Common.Model.Loader.Jx4SdoPdoLoaderFactory;
using JX4ModuleOverviewViewModelFactory = FenvoDor.EtherCatJX4.Common.ViewModel.Factories.JX4ModuleOverviewViewModelFactory;
using PdoItemViewModelFactory = FenvoDor.EtherCatJX4.Common.ViewModel.Factories.PdoItemViewModelFactory;
using SdoItemViewModelFactory = FenvoDor.EtherCatJX4.Common.ViewModel.Factories.SdoItemViewModelFactory;
using JX4MasterModelFactory = FenvoDor.EtherCatJX4.Master.Model.Factories.JX4MasterModelFactory;
using JX4MasterModelSlaveLoaderFactory = FenvoDor.EtherCatJX4.Master.Model.Factories.JX4MasterModelSlaveLoaderFactory;
using RuntimeDataServiceFactory = FenvoDor.EtherCatJX4.Master.Model.Services.RuntimeDataServiceFactory;
using JX4MasterParameterViewModelFactory = FenvoDor.EtherCatJX4.Master.ViewModel.Factories.JX4MasterParameterViewModelFactory;
using JX4MasterTopologyViewModelFactory = FenvoDor.EtherCatJX4.Master.ViewModel.Factories.JX4MasterTopologyViewModelFactory;
using JX4ModulViewModelFactory = FenvoDor.EtherCatJX4.Master.ViewModel.Factories.JX4ModulViewModelFactory;
using JX4SlaveModelFactory = FenvoDor.EtherCatJX4.Slave.Model.Factories.JX4SlaveModelFactory;
using JX4SlaveParameterViewModelFactory = FenvoDor.EtherCatJX4.Slave.ViewModel.Factories.JX4SlaveParameterViewModelFactory;
using JX4SlaveProcessDataViewModelFactory = FenvoDor.EtherCatJX4.Slave.ViewModel.Factories.JX4SlaveProcessDataViewModelFactory;
using Jet32AdapterFactory = Solnolia.Common.Jet32.Factory.Jet32AdapterFactory;

namespace FenvoDor.EtherCatJX4
{
    /// <summary>
    /// Form that bridges the hardware tree (HardwareNode, HardwareConfiguration) and the JX4 page
    /// view model. Most members read or write the shared fields below, so _isMaster, ModuleModel
    /// and ModulePageViewModel must all be set by Init before any event handler can do useful work.
    /// </summary>
    public class EtherCatJX4Host : Form
    {
        /// <summary>
        /// The node this page edits. Init, InitMaster and InitSlave each attach a different
        /// PropertyChanged handler to it.
        /// </summary>
        private readonly HardwareNode _hwNode;
        /// <summary>
        /// Parent whose ArrChildNodes supply the previous-address and previous-port choices.
        /// FillPreviousPortAddr produces an empty list when it is null.
        /// </summary>
        private readonly HardwareNode _parentHwNode;
        /// <summary>
        /// Searched for the master node, name collisions and external change events. Set to null in
        /// FormIsClosing.
        /// </summary>
        private HardwareConfiguration _hwConfig;
        private HardwareManagerMDIClient _mdiClient;
        private ProjectContext _prjCtx;
        /// <summary>
        /// Executed after every previous-address or previous-port edit so the project is flagged as
        /// modified.
        /// </summary>
        private ActionCommand _setProjectModifiedCommand;
        /// <summary>
        /// Assigned in Init to the data service's SetSetupMode. It stays null until Init has run,
        /// so callers must not use it before then.
        /// </summary>
        public Action<bool> SetSetupMode;
        /// <summary>
        /// Created at the end of Init. It switches the data service on or off as the element host's
        /// visibility changes.
        /// </summary>
        private VisibilityObserver _visibilityObserver;
        /// <summary>
        /// Set early in Init. GetStationAddress and the choice between InitMaster and InitSlave
        /// both read it, so it must be assigned first.
        /// </summary>
        private bool _isMaster;
        private Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services.IJX4DataService _jx4DataService;

        /// <summary>
        /// GUI host for JX4 EtherCat module
        /// </summary>
        /// <param name="parentHwNode"></param>
        /// <param name="hwNode"></param>
        /// <param name="hwConfig"></param>
        /// <param name="mdiClient"></param>
        /// <param name="setProjectModifiedCommand"></param>
        /// <param name="prjCtx"></param>
        public EtherCatJX4Host(HardwareNode parentHwNode,
            HardwareNode hwNode,
            HardwareConfiguration hwConfig,
            HardwareManagerMDIClient mdiClient, ActionCommand setProjectModifiedCommand, ProjectContext prjCtx)
        {
            // Creates elementHostJX4, which Init later fills with the WPF page.
            InitializeComponent();

            // The constructor only stores its arguments. All wiring and hardware access happen in
            // Init, which the caller must invoke separately.
            _hwNode = hwNode;
            _parentHwNode = parentHwNode;
            _hwConfig = hwConfig;
            _mdiClient = mdiClient;
            _setProjectModifiedCommand = setProjectModifiedCommand;
            _prjCtx = prjCtx;
        }

        /// <summary>
        /// Initializes the GUI Host
        /// </summary>
        public void Init()
        {
            // Base folder in which InitMaster and InitSlave look for the module's "_Setup.xml"
            // file.
            string hardwareDir = Solnolia.Common.ApplicationInfo.HardwareDir.FullName;

            // Model Factories
            var sdoEntityFactory = new SdoEntityFactory();
            var sdoSubItemFactory = new SdoSubItemFactory();
            var pdoEntityFactory = new PdoEntityFactory();
            // The PDO sub-item factory receives the SDO sub-item factory, so PDO sub-items are
            // built with its help.
            var pdoSubItemFactory = new PdoSubItemFactory(sdoSubItemFactory);
            var jetUpdateItemWPFFactory = new JetUpdateItemWPFFactory();
            // The Jet32 remote-access and request-item factories are consumed only by the
            // SdoPdoDataService created below.
            var jet32RemoteAccessSDOFactory = new Solnolia.Common.Jet32.RemoteAccess.SDOAccess.Jet32RemoteAccessSDOFactory();
            var sdoRequestItemFactory = new Solnolia.Common.Jet32.RemoteAccess.SDOAccess.SdoRequestItemFactory();
            var jet32RemoteAccessPDOFactory = new Solnolia.Common.Jet32.RemoteAccess.PDOAccess.Jet32RemoteAccessPDOFactory();
            var pdoRequestItemFactory = new Solnolia.Common.Jet32.RemoteAccess.PDOAccess.PdoRequestItemFactory();
            var jetUpdateGroupWPFFactory = new JetUpdateGroupWPFFactory();
            var jx4SdoPdoLoaderFactory = new Jx4SdoPdoLoaderFactory();

            // VM Factories
            var jx4ModuleOverviewViewModelFactory = new JX4ModuleOverviewViewModelFactory();
            var pdoItemViewModelFactory = new PdoItemViewModelFactory();
            var sdoItemViewModelFactory = new SdoItemViewModelFactory();
            var jx4MasterModelFactory = new JX4MasterModelFactory();
            var jx4MasterModelSlaveLoaderFactory = new JX4MasterModelSlaveLoaderFactory();
            var runtimeDataServiceFactory = new RuntimeDataServiceFactory();
            var jx4MasterParameterViewModelFactory = new JX4MasterParameterViewModelFactory();
            var jx4MasterTopologyViewModelFactory = new JX4MasterTopologyViewModelFactory();
            var jx4ModulViewModelFactory = new JX4ModulViewModelFactory();
            var jx4SlaveModelFactory = new JX4SlaveModelFactory();
            var jx4SlaveParameterViewModelFactory = new JX4SlaveParameterViewModelFactory();
            var jx4SlaveProcessDataViewModelFactory = new JX4SlaveProcessDataViewModelFactory();

            // Service. Factories
            var jet32AdapterFactory = new Jet32AdapterFactory();

            // Master mode is chosen by comparing IDs, not by the node's position in the tree.
            // Every other JX4 node ID is treated as a slave.
            _isMaster = _hwNode.ID == Solnolia.Common.Hardware.EtherCAT.General.ModulType.EtherCatModulInfoProvider
                .GetModulInfo(Solnolia.Common.Hardware.EtherCAT.General.ModulType.EtherCatModulType.jetJX4EBC_HD100MOverviewNode)
                .ModulId;
            // This must come after _isMaster is set, because a slave reads its master's address
            // instead of its own.
            int stationAddr = GetStationAddress();

            // Combines the update-item, update-group and SDO/PDO remote-access factories into one
            // service, which the JX4 data service then uses.
            var sdoPdoDataService = new Common.Services.SdoPdoDataService(jetUpdateItemWPFFactory, jet32RemoteAccessSDOFactory, sdoRequestItemFactory,
                   jet32RemoteAccessPDOFactory, pdoRequestItemFactory, jetUpdateGroupWPFFactory);

            // The data service is bound to a single station address. The cast keeps only the low
            // 16 bits of the int, which is the default unchecked behavior.
            _jx4DataService = new Common.Services.JX4DataService((UInt16)stationAddr, _hwConfig, jet32AdapterFactory, sdoPdoDataService);

            // Bundles every model and view-model factory into one object, which InitMaster and
            // InitSlave pass on to the view models they create.
            var jX4Factories = new JX4Factories(pdoEntityFactory, pdoSubItemFactory,
                sdoEntityFactory, sdoSubItemFactory, jx4SdoPdoLoaderFactory,
                jx4ModuleOverviewViewModelFactory,
                pdoItemViewModelFactory, sdoItemViewModelFactory, jx4MasterModelFactory,
                jx4MasterModelSlaveLoaderFactory, runtimeDataServiceFactory,
                jx4MasterParameterViewModelFactory, jx4MasterTopologyViewModelFactory,
                jx4ModulViewModelFactory, jx4SlaveModelFactory, jx4SlaveParameterViewModelFactory,
                jx4SlaveProcessDataViewModelFactory
                );

            // Besides returning the view, InitMaster and InitSlave also assign ModuleModel and
            // ModulePageViewModel, which the following steps rely on.
            ModulePageView = _isMaster ? InitMaster(hardwareDir, jX4Factories, _jx4DataService) : InitSlave(hardwareDir, jX4Factories, _jx4DataService);

            _jx4DataService.Init(); // Init jx4DataService after Page Model is initialized

            // Exposes the data service's setup-mode switch so the owner can push later setup-mode
            // changes through this delegate.
            SetSetupMode = _jx4DataService.SetSetupMode;

            // Places the WPF page into the Windows Forms element host created by
            // InitializeComponent.
            elementHostJX4.Child = ModulePageView;

            // A change to ArrChildNodes on this node is forwarded to the master view model. Slaves
            // ignore it.
            _hwNode.PropertyChanged += ModuleNode_PropertyChanged;
            // Applies the MDI client's current setup mode once, so the data service starts in the
            // correct mode.
            SetSetupMode(_mdiClient.GetSetupMode());

            // The view model is initialized only after the data service, the view and the setup
            // mode are all in place.
            ModulePageViewModel.Init();

            // Symbol names are shown only on slave pages. ProcessSymbols returns at once unless
            // the view model is a slave page view model.
            if (!_isMaster)
            {
                // A fresh list is passed each time a lookup is made. The returned master supplies
                // the bus node name for the prefix.
                var hwNodeMaster = _hwConfig.FindParentFromChild(_hwNode, new List<HardwareNode>());

                // With a master named "Ecat1" and a slave user name "Io2", the prefix becomes
                // "Ecat1.Io2.".
                var symbolDevicePrefix = $"{hwNodeMaster.BusNodeName}.{_hwNode.UserName}.";
                var symbolService = Solnolia.Common.Services.ServiceProvider.Get<ISymbolService>();
                var projectConfig = new ProjectConfig(_hwConfig.ProjectName, _hwConfig.Name);

                // Reading the symbols and subscribing to updates happen under the service's lock,
                // so no update can slip in between the first read and the subscription. The
                // handler holds the form only weakly, re-reads the full symbol set on every update
                // while the page is open, and is never unsubscribed.
                lock (symbolService.SyncObject)
                {
                    var projectSymbols = symbolService.ProjectSymbols(projectConfig);
                    ProcessSymbols(symbolDevicePrefix, projectSymbols);

                    var weakHost = new WeakReference<EtherCatJX4Host>(this);
                    symbolService.SymbolsUpdated += (sender, args) =>
                    {
                        // The handler returns without work once the form has been collected, or
                        // once FormIsClosing has set ModulePageViewModel to null.
                        if (!weakHost.TryGetTarget(out var host) || host.ModulePageViewModel == null)
                            return;
                        var symbols = symbolService.ProjectSymbols(projectConfig);
                        host.ProcessSymbols(symbolDevicePrefix, symbols);
                    };
                }
            }

            // The model's name and previous-address/port edits are written back to the hardware
            // node by ModuleModel_PropertyChanged.
            if (ModuleModel != null)
            {
                ModuleModel.PropertyChanged += ModuleModel_PropertyChanged;
            }

            // Deleting, adding or dropping nodes elsewhere in the configuration rebuilds the
            // previous-address choices of a master page.
            _hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChangedExternal;


            // The observer is started last, so the first visibility notification finds the data
            // service fully initialized.
            _visibilityObserver = new VisibilityObserver(this.elementHostJX4);
            _visibilityObserver.VisibilityChanged += OnVisibilityChanged;
            _visibilityObserver.Start();
        }

        /// <summary>
        /// Turns data-service activity on while the element host is visible and off while it is
        /// hidden.
        /// </summary>
        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            _jx4DataService?.SetEnabled(_visibilityObserver.IsVisible);
        }

        /// <summary>
        /// Processes all symbols of project and provides the relevant ones to a slave VM for display
        /// </summary>
        /// <param name="symbolDevicePrefix">A string identifying the slave reference by the "Node.Device" format. This is how symbols are identified in the symbol value</param>
        /// <param name="projectSymbols">The symbols to process</param>
        private void ProcessSymbols(string symbolDevicePrefix, ISymbols projectSymbols)
        {
            //filter the symbols to only keep global Variables and PDO symbols and build a Dictionary containing the Name string value pairs
            if (!(ModulePageViewModel is IJX4SlavePageViewModel jx4SlaveViewModel)) return; //cast failed

            // Maps a lower-cased "node.device.pdo.entry" key to one or more symbol names. The
            // slave view model matches these keys against its own PDO entries.
            var possibleNames = new Dictionary<string, string>();
            foreach (var symbol in projectSymbols)
            {
                // Only global, non-platform variables that are offered for IntelliSense and carry
                // a nonzero PDO protocol pass these filters. Every other symbol is skipped.
                if (symbol.IsPlatforms())
                    continue;
                if (!symbol.IsVar())
                    continue;
                if (!symbol.IsGlobal())
                    continue;
                if (!symbol.IsIntellisense())
                    continue;
                if (symbol.PDOProtocol == 0)
                    continue;

                var key = $"{symbol.PDONode}.{symbol.PDODevice}.{symbol.PDOPDO}.{symbol.PDOEntry}";
                // When two symbols share a key, their names are joined. For example, "A" followed
                // by "B" is stored as "A | B". The remove-then-add simply replaces the stored
                // value.
                if (possibleNames.TryGetValue(key.ToLower(), out var tmpValue))
                {
                    tmpValue += " | " + symbol.GetName();
                    possibleNames.Remove(key.ToLower());
                    possibleNames.Add(key.ToLower(), tmpValue);  //tedious but now supports multiple symbols for the same PDO entry
                }
                else
                {
                    possibleNames.Add(key.ToLower(), symbol.GetName());
                }
            }

            // The full dictionary is handed over on every call, both on first load and on each
            // symbol update.
            jx4SlaveViewModel.UpdateSymbols(symbolDevicePrefix, possibleNames);
        }

        /// <summary>
        /// Writes page edits back into the hardware node. A master handles its bus node name and
        /// previous address and port. A slave handles only its user name.
        /// </summary>
        private void ModuleModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is IJX4MasterModel)
            {
                var jx4MasterModel = (IJX4MasterModel)sender;
                // A new master name is applied only if no bus node in the configuration already
                // uses it. Otherwise the view model reverts the name.
                if (_hwNode.BusNodeName != jx4MasterModel.ModuleName)
                {
                    var busNodeNames = new HashSet<string>();
                    _hwConfig.CollectBusNodeNames(busNodeNames, true);
                    if (!(busNodeNames.Contains(jx4MasterModel.ModuleName)))
                    {
                        // A master's bus node name and user name are kept equal. The project is
                        // then marked modified, and the highlighted name in the hardware tree is
                        // refreshed.
                        _hwNode.BusNodeName = jx4MasterModel.ModuleName;
                        _hwNode.UserName = jx4MasterModel.ModuleName;
                        string project = _prjCtx.ProjectName;
                        string config = _mdiClient.HWMClient.ActiveConfiguration;
                        _mdiClient.HWMClient.SetProjectModified(project, true, false);
                        _mdiClient.HWMClient.RefreshHightlightedUserName(project, config, _hwNode);
                    }
                    else
                    {
                        ModulePageViewModel.ResetInvalidModuleName();
                    }
                }

                // These are the model property names that carry the previous-address and
                // previous-port selections. Any other property name leaves the EtherCAT
                // configuration alone.
                const string EcWrapperPreviousAddressKey = "PreviousAddress";
                const string EcWrapperPreviousPortKey = "PreviousPort";
                // Null for slave pages, so the previous-address and previous-port handling below
                // runs only for masters.
                var bla = ModulePageViewModel as IJX4MasterPageViewModel;

                if(bla != null)
                { 
                    if (e.PropertyName == EcWrapperPreviousAddressKey) //first PrevAddr, then PrevPort
                    {
                        // Entries carry a station number shifted up by 999, and this code shifts
                        // it back. If GetPrevPortAddr yields 1004, the stored previous station
                        // address is 5. The previous node's UID is then derived from that address.
                        if (!String.IsNullOrEmpty(bla.OverviewViewModel.PreviousAddress))
                        {
                            int addr = HardwareNode.GetPrevPortAddr(" - ", bla.OverviewViewModel.PreviousAddress);
                            _hwNode.EtherCATConfig.PreviousPortStationAddr = addr - 999;
                            _hwNode.ComputeECATPreviousHardwareNodeUidFromStationAddress(_hwConfig);
                            
                        }
                        else
                        {
                            // The empty first entry means "no previous device". A value of -1
                            // makes the restore checks in InitMaster and HandleAddDeleteEvent skip
                            // this node.
                            _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                            _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                        }

                        // Rebuilds the port choices for the newly selected address before the
                        // previous port is cleared.
                        UpdatePorts(bla.OverviewViewModel);

                        //erneute Prüfung, da es durch UpdatePorts() zu Problemen kommen kann
                        var vm = ModulePageViewModel as IJX4MasterPageViewModel;

                        if (vm != null)
                        {
                            // After the address changes, the previous port is cleared, so a port
                            // must be chosen again for the new device.
                            vm.OverviewViewModel.PreviousPort = "";
                        }

                        _setProjectModifiedCommand.Execute(null);
                    }
                    else if(e.PropertyName == EcWrapperPreviousPortKey)
                    {   //PreviousPortStationAddr already set in VM whilst PrevAddr change event has been triggered
                        // Relies on PreviousPortStationAddr having been set by an earlier
                        // PreviousAddress change. The label is converted into a port of the device
                        // at that address.
                        _hwNode.EtherCATConfig.PreviousPort = _hwNode.EtherCATConfig.ConvertLabelToPort(_parentHwNode, _hwNode.EtherCATConfig.PreviousPortStationAddr, bla.OverviewViewModel.PreviousPort);
                        _setProjectModifiedCommand.Execute(null);
                    }
                }
            }
            else if (sender is IJX4SlaveModel)
            {
                // A slave's name must be unique among all user names in the configuration, rather
                // than among bus node names.
                IJX4SlaveModel jx4SlaveModel = sender as IJX4SlaveModel;
                if (_hwNode.UserName != jx4SlaveModel.ModuleName)
                {
                    var userNames = new List<string>();
                    _hwConfig.CollectUserNames(userNames, new List<HardwareNode>());
                    if (!(userNames.Contains(jx4SlaveModel.ModuleName)))
                    {
                        _hwNode.UserName = jx4SlaveModel.ModuleName;
                        string project = _prjCtx.ProjectName;
                        string config = _mdiClient.HWMClient.ActiveConfiguration;
                        _mdiClient.HWMClient.SetProjectModified(project, true, false);
                        _mdiClient.HWMClient.RefreshHightlightedUserName(project, config, _hwNode);
                    }
                    else
                    {
                        ModulePageViewModel.ResetInvalidModuleName();
                    }
                }
            }
        }

        /// <summary>
        /// Returns SlaveModuleNr plus the station-address offset. A master uses its own node, and a
        /// slave uses its master's node, so every slave of a master shares the master's address.
        /// </summary>
        private int GetStationAddress()
        {
            int stationAddress;
            if (_isMaster)
            {
                stationAddress = _hwNode.SlaveModuleNr + _hwNode.EtherCatConfigStationAddressOffset;
            }
            else /*is slave*/
            {
                // find the slaves
                var hwNodeMaster = _hwConfig.FindParentFromChild(_hwNode, new List<HardwareNode>());
                hwNodeMaster.ArrChildNodes.IndexOf(_hwNode);

                // Master address + offset is base for the slave addresses
                stationAddress = hwNodeMaster.SlaveModuleNr + hwNodeMaster.EtherCatConfigStationAddressOffset;
            }

            return stationAddress;
        }

        /// <summary>
        /// This method initializes the GUI Host in master mode.
        /// This includes the master model and the master view model
        /// </summary>
        /// <param name="hardwareDir"></param>
        /// <param name="jx4Factories"></param>
        /// <param name="jx4DataService"></param>
        /// <returns></returns>
        private UserControl InitMaster(string hardwareDir, Solnolia.Common.Hardware.EtherCAT.JX4.IJX4Factories jx4Factories, Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services.IJX4DataService jx4DataService)
        {
            // Fills a new master model from the hardware node. CommDeviceId and DeviceId both take
            // the node's DeviceID.
            var jx4MasterModel = jx4Factories.Jx4MasterModelFactory.Create();

            jx4MasterModel.ModuleName = _hwNode.BusNodeName;
            jx4MasterModel.TypeName = _hwNode.Name;
            jx4MasterModel.StationAddress = _hwNode.SlaveModuleNr + _hwNode.EtherCatConfigStationAddressOffset;
            jx4MasterModel.DeviceId = _hwNode.DeviceID;
            jx4MasterModel.CommDeviceId = _hwNode.DeviceID;

            // Observe changes of the station address
            _hwNode.PropertyChanged += MasterNode_PropertyChanged;


            var slaveLoaderService =
                jx4Factories.Jx4MasterModelSlaveLoaderFactory.Create(jx4MasterModel, _hwNode);

            var runtimeDataService =
                jx4Factories.RuntimeDataServiceFactory.Create(jx4DataService, jx4MasterModel, jx4Factories);

            // For a TypeName of "JX4-X", the path is hardwareDir\Modules\EtherCAT\JX4-X_Setup.xml.
            var masterSetupFilePath = System.IO.Path.Combine(hardwareDir, @"Modules\EtherCAT\" + jx4MasterModel.TypeName + "_Setup.xml");
            // ModuleModel is set before the view model is built, because later handlers read it.
            ModuleModel = jx4MasterModel;

            var viewModel = new JX4MasterPageViewModel(masterSetupFilePath, jx4DataService, jx4MasterModel, jx4Factories, slaveLoaderService, runtimeDataService);
            ModulePageViewModel = viewModel;

            // The address list must be filled before the saved selection below can be matched
            // against it.
            FillPreviousPortAddr(viewModel.OverviewViewModel);
            
            //load previous EtherCAT port label (displayed port)
            if (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1)
            {
                if (jx4MasterModel.PreviousAddressList != null)
                {
                    // Re-applies the +999 shift used in the list entries. A saved address of 5 is
                    // searched as the prefix "1004".
                    int readPrevPortAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;

                    foreach (string tmpAddr in jx4MasterModel.PreviousAddressList)
                    {
                        // Every entry starting with that number is applied in turn, so the last
                        // match is the one that sticks.
                        if (tmpAddr.StartsWith(readPrevPortAddr.ToString()))
                        {
                            jx4MasterModel.PreviousAddress = tmpAddr;
                            UpdatePorts(viewModel.OverviewViewModel);
                            jx4MasterModel.PreviousPort = _hwNode.ConvertPortToLabel(_parentHwNode, _hwNode.EtherCATConfig);
                        }
                    }
                }
            }
            
            // Master and slave use the same view class. Only the DataContext differs.
            return new Common.View.JX4ModulePageView { DataContext = ModulePageViewModel };
        }

        /// <summary>
        /// The three node-change kinds are handled identically. Events raised off the UI thread are
        /// marshalled with a synchronous Invoke before the lists are rebuilt.
        /// </summary>
        private void HwConfigOnHardwareConfigChangedExternal(object sender,
       EventArgsHardwareConfigurationChanged eventargs)
        {
            if (eventargs.Property == "NodeDeleted")
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(HandleAddDeleteEvent));
                    return;
                }
                HandleAddDeleteEvent();
            }

            if (eventargs.Property == "NodeAdded")
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(HandleAddDeleteEvent));
                    return;
                }
                HandleAddDeleteEvent();
            }

            if (eventargs.Property == "NodeDropped")
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(HandleAddDeleteEvent));
                    return;
                }
                HandleAddDeleteEvent();
            }
        }

        /// <summary>
        /// Repeats the restore logic from InitMaster, but through the overview view model, so the
        /// choices reflect the changed configuration. On slave pages it does nothing.
        /// </summary>
        private void HandleAddDeleteEvent()
        {
            if (ModulePageViewModel is IJX4MasterPageViewModel jx4MasterViewModel)
            {
                FillPreviousPortAddr(jx4MasterViewModel.OverviewViewModel);

                //load previous EtherCAT port label (displayed port)
                if (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1)
                {
                    if (jx4MasterViewModel.OverviewViewModel.PreviousAddressList != null)
                    {
                        int readPrevPortAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;

                        foreach (string tmpAddr in jx4MasterViewModel.OverviewViewModel.PreviousAddressList)
                        {
                            if (tmpAddr.StartsWith(readPrevPortAddr.ToString()))
                            {
                                jx4MasterViewModel.OverviewViewModel.PreviousAddress = tmpAddr;
                                UpdatePorts(jx4MasterViewModel.OverviewViewModel);
                                jx4MasterViewModel.OverviewViewModel.PreviousPort = _hwNode.ConvertPortToLabel(_parentHwNode, _hwNode.EtherCATConfig);
                            }
                        }
                    }
                }
            }
        }

        //('SlaveModuleNr', 'SlaveNodeName', 'Label') list
        private void FillPreviousPortAddr(IJX4ModuleOverviewViewModel jx4ModuleOverviewViewModel)
        {
            // Each sibling that selects previous ports contributes one entry, plus one more per
            // sub-device, numbered consecutively. SlaveModuleNr 5 with two sub-devices yields
            // entries starting "1004", "1005" and "1006", each followed by the same name suffix.
            var displayList = new ObservableCollection<string>();

            if (_parentHwNode != null)
            {
                int tmpAddr;

                foreach (HardwareNode tmpHwNode in _parentHwNode.ArrChildNodes)
                {
                    if (tmpHwNode.EtherCATConfig.SelectPreviousPorts())
                    {
                        tmpAddr = tmpHwNode.SlaveModuleNr + 999; //Add 999 for correct displaying and ordering reasons
                        displayList.Add($"{tmpAddr}{tmpHwNode.GetNameForEtherCat(" - ")}");

                        for (int i = 0; i < tmpHwNode.EtherCATConfig.SubDevices.Count; i++)
                        {
                            tmpAddr += 1;
                            displayList.Add($"{tmpAddr}{tmpHwNode.GetNameForEtherCat(" - ")}");
                        }
                    }
                }
            }

            // A leading empty entry lets the user choose no previous device, which the model
            // handler turns into -1.
            if (displayList.Count > 0)
            {
                displayList.Insert(0, String.Empty);
            }

            // With no candidates, the selector is only disabled. The existing PreviousAddressList
            // is not replaced.
            if (displayList.Count > 0)
            {
                jx4ModuleOverviewViewModel.PreviousAddressList = displayList;
                jx4ModuleOverviewViewModel.PreviousAddressEnabled = true;
            }
            else
            {
                jx4ModuleOverviewViewModel.PreviousAddressEnabled = false;
            }
        }

        //fill the ComboBox based on the selected master/sub device
        private void UpdatePorts(IJX4ModuleOverviewViewModel jx4ModuleOverviewViewModel)
        {
            // Rebuilds the port choices for the selected previous address. An empty address yields
            // an empty list.
            var displayList = new ObservableCollection<string>();
            
            if (String.IsNullOrEmpty(jx4ModuleOverviewViewModel.PreviousAddress))
            {
                jx4ModuleOverviewViewModel.PreviousPortList = displayList;
                return;
            }

            // Undoes the 999 shift. An address text yielding 1006 selects station 7.
            int selectedAddr = HardwareNode.GetPrevPortAddr(" - ", jx4ModuleOverviewViewModel.PreviousAddress) - 999;
            List<string> portLabels;

            // The first sibling whose own number or sub-device range covers the address supplies
            // the ports, and the loop then stops.
            foreach (HardwareNode tmpHwNode in _parentHwNode.ArrChildNodes)
            {
                if (tmpHwNode.SlaveModuleNr == selectedAddr)
                {
                    FillPortsArray(tmpHwNode.EtherCATConfig.Ports, out portLabels);
                    
                    foreach (string tmpPort in portLabels)
                    {
                        displayList.Add(tmpPort);
                    }
                    break;
                }
                else if (tmpHwNode.EtherCATConfig.SubDevices.Count > 0 && selectedAddr > tmpHwNode.SlaveModuleNr && selectedAddr <= tmpHwNode.SlaveModuleNr + tmpHwNode.EtherCATConfig.SubDevices.Count)
                {
                    int index = selectedAddr - tmpHwNode.SlaveModuleNr - 1;
                    FillPortsArray(tmpHwNode.EtherCATConfig.SubDevices[index].Ports, out portLabels);
                    
                    foreach (string tmpPort in portLabels)
                    {
                        displayList.Add(tmpPort);
                    }
                    break;
                }
            }

            jx4ModuleOverviewViewModel.PreviousPortList = displayList;

            // The saved port label is filled in only when the view model has none, ports exist,
            // and the configuration holds a stored port.
            if (String.IsNullOrEmpty(jx4ModuleOverviewViewModel.PreviousPort) && displayList.Count > 0 && !String.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort))
            {
                jx4ModuleOverviewViewModel.PreviousPort = _hwNode.ConvertPortToLabel(_parentHwNode, _hwNode.EtherCATConfig);
            }
        }

        //fill the display list with port labels
        private void FillPortsArray(List<Port> ports, out List<string> portLabels)
        {
            // Collects the labels of MII ports, always skipping the first port in the list. For
            // port types [MII, MII, EBUS, MII], the labels at positions 1 and 3 are returned.
            portLabels = new List<string>();
            int i = 0;

            foreach (Port port in ports)
            {
                if (port.Type == "MII" && i>0) //ignore the first port 
                {
                    portLabels.Add(port.Label);
                }
                i++;
            }
        }

        /// <summary>
        /// Returns the slave's one-based position in masterNode.SlaveNodes, or 0 when the list is
        /// empty. With three slaves, the second returns 2. A node that is not found returns Count +
        /// 1, here 4.
        /// </summary>
        private int CalculateModuleID(HardwareNode slaveNode, HardwareNode masterNode)
        {
            if (masterNode.SlaveNodes.Count < 1)
                return 0;

            int index = 1;

            foreach (var tmpSlave in masterNode.SlaveNodes)
            {
                if (tmpSlave == slaveNode)
                {
                    return index;
                }

                index++;
            }
            return index;
        }

        private UserControl InitSlave(string hardwareDir, Solnolia.Common.Hardware.EtherCAT.JX4.IJX4Factories jx4Factories, Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services.IJX4DataService jx4DataService)
        {
            // Fills a new slave model from the node and its master. The slave takes over the
            // master's station address and device ID.
            var jx4SlaveModel = jx4Factories.Jx4SlaveModelFactory.Create();

            // find the master
            var hwNodeMaster = _hwConfig.FindParentFromChild(_hwNode, new List<HardwareNode>());
            // find the slave position
            int slaveNummer = hwNodeMaster.SlaveNodes.IndexOf(_hwNode);

            jx4SlaveModel.ModuleName = _hwNode.UserName;
            jx4SlaveModel.TypeName = _hwNode.Name;
            jx4SlaveModel.StationAddress = hwNodeMaster.SlaveModuleNr + hwNodeMaster.EtherCatConfigStationAddressOffset;
            // This overwrites the slave node's device ID with the master's. The DeviceID handler
            // is attached only afterwards, so it does not react to this write.
            if (_hwNode.DeviceID != hwNodeMaster.DeviceID)
            {
                _hwNode.DeviceID = hwNodeMaster.DeviceID;
            }
            jx4SlaveModel.DeviceId = hwNodeMaster.DeviceID;
            jx4SlaveModel.ModuleId = CalculateModuleID(_hwNode, hwNodeMaster);
            jx4SlaveModel.CommDeviceId = hwNodeMaster.DeviceID;

            jx4SlaveModel.SlaveNumber = (UInt32)slaveNummer;

            // Observe changes of the device and module ID
            _hwNode.PropertyChanged += _hwNode_PropertyChanged;
            // Observe changes of the station address in the Master
            hwNodeMaster.PropertyChanged += MasterNode_PropertyChanged;

            var slaveSetupFilePath = System.IO.Path.Combine(hardwareDir, @"Modules\EtherCAT\" + jx4SlaveModel.TypeName + @"_Setup.xml");

            ModuleModel = jx4SlaveModel;
            ModulePageViewModel = new JX4SlavePageViewModel(slaveSetupFilePath, jx4DataService, jx4SlaveModel, jx4Factories);

            return new Common.View.JX4ModulePageView { DataContext = ModulePageViewModel };
        }

        /// <summary>
        /// In slave mode, a DeviceID change reloads the model's device ID from the master, and a
        /// ModuleID change recomputes the position. Both do nothing when no master is found.
        /// </summary>
        private void _hwNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is HardwareNode)
            {
                switch (e.PropertyName)
                {
                    case "DeviceID":
                        var hwMasterNode = _hwConfig.FindParentFromChild(_hwNode, new List<HardwareNode>());
                        if (hwMasterNode != null)
                        {
                            ModuleModel.DeviceId = hwMasterNode.DeviceID;
                        }
                        break;

                    case "ModuleID":
                        var hwMasterNode2 = _hwConfig.FindParentFromChild(_hwNode, new List<HardwareNode>());
                        if (hwMasterNode2 != null)
                        {
                            ModuleModel.ModuleId = CalculateModuleID(_hwNode, hwMasterNode2);
                        }
                        break;

                }
            }
        }
        /// <summary>
        /// Recomputes the model's station address from the sending node's SlaveModuleNr and offset.
        /// Other property changes are ignored.
        /// </summary>
        private void MasterNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            HardwareNode masterNode = sender as HardwareNode;
            if (masterNode != null)
            {
                switch (e.PropertyName)
                {
                    case "SlaveModuleNr":
                        // The slave uses the station address of the master for internal computations, so update it if the station address of the master changes
                        ModuleModel.StationAddress = masterNode.SlaveModuleNr + masterNode.EtherCatConfigStationAddressOffset;
                        break;
                }
            }
        }
        /// <summary>
        /// Forwards ArrChildNodes changes to the master view model. For slaves the cast yields null
        /// and nothing happens.
        /// </summary>
        private void ModuleNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ArrChildNodes":
                    var viewModel = ModulePageViewModel as IJX4MasterPageViewModel;
                    viewModel?.OnHardwareConfigChanged();
                    break;
            }
        }

        /// <summary>
        /// The view model exits first, while the service and the view still exist. Then the
        /// visibility observer stops and the node and model handlers are detached. Finally, the
        /// references are cleared, which also makes the symbol-update handler return early.
        /// </summary>
        public void FormIsClosing()
        {
            if (ModulePageViewModel != null)
            {
                ModulePageViewModel.Exit();
            }

            if (_visibilityObserver != null)
            {
                _visibilityObserver.Stop();
                _visibilityObserver.VisibilityChanged -= OnVisibilityChanged;
                _visibilityObserver = null;
            }

            _hwNode.PropertyChanged -= ModuleNode_PropertyChanged;
            _hwNode.PropertyChanged -= _hwNode_PropertyChanged;

            if (ModuleModel != null)
            {
                ModuleModel.PropertyChanged -= ModuleModel_PropertyChanged;
            }

            _hwConfig = null;
            _mdiClient = null;
            ModulePageViewModel = null;
            ModulePageView = null;
            elementHostJX4.Child = null;
        }


        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The WPF page created by InitMaster or InitSlave and shown in elementHostJX4.
        /// </summary>
        private UserControl ModulePageView { get; set; }

        private System.Windows.Forms.Integration.ElementHost elementHostJX4;
        /// <summary>
        /// Set by InitMaster or InitSlave. It is a master or slave page view model, which many
        /// handlers distinguish by casting.
        /// </summary>
        private IJX4ModulePageViewModel ModulePageViewModel { get; set; }
        /// <summary>
        /// The master or slave model. Its PropertyChanged feeds ModuleModel_PropertyChanged.
        /// </summary>
        private IJX4ModuleModel ModuleModel { get; set; }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Event handlers are detached in
            // FormIsClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHostJX4 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostJX4
            // 
            this.elementHostJX4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostJX4.Location = new System.Drawing.Point(0, 0);
            this.elementHostJX4.Name = "elementHostJX4";
            this.elementHostJX4.Size = new System.Drawing.Size(1600, 800);
            this.elementHostJX4.TabIndex = 0;
            this.elementHostJX4.Child = null;
            // 
            // EtherCatJX4Host
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1600, 800);
            this.Controls.Add(this.elementHostJX4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EtherCatJX4Host";
            this.Text = "EtherCatJX4Host";
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
