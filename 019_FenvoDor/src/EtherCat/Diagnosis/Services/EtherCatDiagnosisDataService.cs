/*
 * Polls EtherCAT diagnosis data once per second on a WPF DispatcherTimer and writes the results
 * into the injected diagnosis model. Each tick first applies the latest pending setup-mode
 * request. In setup mode it then keeps the RAS client and the Jet32 adapter connecting and queries
 * main-device state and topology counters through callbacks. After that it builds sub-device views
 * from the hardware configuration and from the live bus, fuses them index by index into composite
 * views with mismatch notes, and replaces the model list only when something changed.
 * User-confirmed state changes and a status-log export run on the same shared state (setup flag,
 * notes lock, adapter). Init must run before any polling happens, and Exit tears the connections
 * down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Utils;
using EcWrapperDotNet;
using FenvoDor.Properties;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Model;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services;
using Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Wrapper.Interfaces;
using RASClient.Contracts.EthercatRasClient;
using RASClient.Contracts.Enums;
using RASClient.Contracts.Model;
using RASClient.Contracts.Model.Factories;
using IJet32AdapterFactory = Solnolia.Common.Hardware.EtherCAT.Diagnosis.Services.Factories.IJet32AdapterFactory;

namespace FenvoDor.EtherCat.Diagnosis.Services
{
    public class EtherCatDiagnosisDataService : IEtherCatDiagnosisDataService, INotifyPropertyChanged
    {
        /// <summary>
        /// Vendor ID compared against each configured module's vendor: a different vendor makes the
        /// module name come from its first device, and in the composite view it bypasses
        /// per-submodule code validation.
        /// </summary>
        private const int ObdenorAutomation_VendorID = 0xB3;
        /// <summary>
        /// Nominal tick period in seconds; the tick handler subtracts the measured workload time
        /// from it to set the next interval.
        /// </summary>
        private const int UPDATE_LOOP_INTERVAL = 1;

        private readonly IEtherCatDiagnosisModel _model;
        private readonly IHardwareConfiguration _hwConfig;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IEtherCATInfoServiceFactory _etherCATInfoServiceFactory;
        private readonly ISystemWrapperFactory _systemWrapperFactory;
        private readonly IECatSubDeviceViewFactory _ecatSubDeviceViewFactory;
        private readonly IECatSubModuleViewFactory _ecatSubModuleViewFactory;
        private readonly IECatSubModuleViewComparerFactory _ecatSubModulViewComparerFactory;
        private readonly IJet32AdapterFactory _jet32AdapterFactory;
        /// <summary>
        /// Created lazily from the current main controller in Init or when setup mode is entered,
        /// and disconnected and set back to null in Exit.
        /// </summary>
        private IJet32Adapter _jet32Adapter;
        /// <summary>
        /// Guards the ErrorNotification subscription so that repeated Init calls add the handler at
        /// most once, and Exit removes it only if it was added.
        /// </summary>
        private bool _rasClientErrorHandlerConnected;
        private IMainController _mainController;
        private DispatcherTimer _loopTimer;
        private Stopwatch _loopStopwatch;
        /// <summary>
        /// Expiry time of the cached main controller; it starts at construction time, so the first
        /// read always refreshes.
        /// </summary>
        private DateTime _nextmMainControllerRefresh = DateTime.Now;

        public event EventHandler<bool> SetupModeChanged;
        public event EventHandler<EcRasNotificationArgs> EcRasNotification;
        public event EventHandler<bool> ConfigurationMismatchDetected;

        /// <summary>
        /// Re-reads the main controller from the hardware configuration when the cache is null or
        /// older than two seconds. Example: a read at t=0 fetches it, t=1.5 returns the cached
        /// object, t=2.1 fetches again. A null result is re-fetched on every access.
        /// </summary>
        private IMainController MainController
        {
            get
            {
                if (_mainController == null || _nextmMainControllerRefresh < DateTime.Now)
                {
                    _mainController = _hwConfig?.MainController;
                    _nextmMainControllerRefresh = DateTime.Now.AddSeconds(2.0);
                }
                return _mainController;
            }
        }

        private bool _IsSetUpMode;

        /// <summary>
        /// Changed only by OnSetupModeChangeHelper and Exit; every query, note and connection step
        /// below checks it.
        /// </summary>
        private bool IsSetUpMode
        {
            get => _IsSetUpMode;
            set => _IsSetUpMode = value;
        }

        /// <summary>
        /// Pending setup-mode requests. Only the most recently pushed one is applied, and the rest
        /// are discarded when it is popped.
        /// </summary>
        private readonly Stack<(bool, DateTime)> m_SetupModeChanges = new Stack<(bool, DateTime)>();
        /// <summary>
        /// DoMainDeviceStatusChange does nothing unless this is true. Every place that writes the
        /// polled main-device state back into the model clears it, so a view refresh caused by
        /// polling is not taken as a user request.
        /// </summary>
        private bool _isMainStateChangedByUI;
        private DateTime _lockChangingNotesUntil;

        /// <summary>
        /// True for one second after being set to true. While it is true, the composite views keep
        /// their notes instead of getting mismatch texts, which hides transient mismatches right
        /// after a user-requested state change. Setting it to false moves the expiry to now, so the
        /// getter returns false at once.
        /// </summary>
        private bool IsLockChangingNotes
        {
            get => _lockChangingNotesUntil > DateTime.Now;
            set
            {
                if (value)
                    _lockChangingNotesUntil = DateTime.Now.AddSeconds(1.0);
                else
                    _lockChangingNotesUntil = DateTime.Now;
            }
        }

        /// <summary>
        /// OnUpdate returns immediately while this is false, so neither the timer nor SetSetupMode
        /// does any work. Pending setup-mode requests stay on the stack until it is true again.
        /// </summary>
        public bool HasVisibleObserver { get; set; }

        /// <summary>
        /// Only the model is null-checked. The other dependencies may be null, and most uses below
        /// guard them with null-conditional access.
        /// </summary>
        public EtherCatDiagnosisDataService(IEtherCatDiagnosisModel model, IJet32AdapterFactory jet32AdapterFactory,
                                            IHardwareConfiguration hwConfig,
                                            IMessageBoxService messageBoxService,
                                            IEtherCATInfoServiceFactory etherCATInfoServiceFactory,
                                            ISystemWrapperFactory systemWrapperFactory,
                                            IECatSubDeviceViewFactory ecatSubDeviceViewFactory,
                                            IECatSubModuleViewFactory ecatSubModuleViewFactory,
                                            IECatSubModuleViewComparerFactory ecatSubModuleViewComparerFactory)
        {
            _mainController = null;
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _jet32AdapterFactory = jet32AdapterFactory;
            _jet32Adapter = null;
            _hwConfig = hwConfig;
            _messageBoxService = messageBoxService;
            _etherCATInfoServiceFactory = etherCATInfoServiceFactory;
            _systemWrapperFactory = systemWrapperFactory;
            _ecatSubDeviceViewFactory = ecatSubDeviceViewFactory;
            _ecatSubModuleViewFactory = ecatSubModuleViewFactory;
            _ecatSubModulViewComparerFactory = ecatSubModuleViewComparerFactory;

            // Starts with the notes lock expired, so the first update can write mismatch notes.
            IsLockChangingNotes = false;

            this.HasVisibleObserver = true;
        }

        /// <summary>
        /// Re-raises the RAS client's error notifications with this service as sender; subscribed
        /// in Init and removed in Exit.
        /// </summary>
        private void _rasClient_ErrorNotification(object sender, EcRasNotificationArgs e)
        {
            EcRasNotification?.Invoke(this, e);
        }

        /// <summary>
        /// Runs the fusion asynchronously: the bus views come back through a callback, and only
        /// then are counts, mismatch events and the model list updated. Without a hardware
        /// configuration it does nothing.
        /// </summary>
        private void UpdateSubDeviceViews(List<IECatSubDeviceView> configItemViews)
        {
            if (_hwConfig == null)
                return;

            CreateBusSubDeviceViews((busItems, succeeded) =>
            {
                var fusedItems = CreateCompositeSubDeviceViews(configItemViews, busItems);
                // Counts composite entries whose state is not Unknown. A composite state is only
                // taken from the bus for a matching or mismatching bus item, so unmatched
                // configured entries do not count as connected.
                int statOperational = 0;
                foreach (var item in fusedItems)
                {
                    if (item.State != StateOfEtherCat.Unknown)
                        statOperational++;
                }
                if (_model.NumberOfSubDevicesInConfiguration != configItemViews.Count)
                    _model.NumberOfSubDevicesInConfiguration = configItemViews.Count;
                if (_model.NumberOfSubDevicesCurrentlyConnected != statOperational)
                    _model.NumberOfSubDevicesCurrentlyConnected = statOperational;

                // Stays null when neither branch applies. Example: 3 configured and 2 connected in
                // setup mode sets it to true, raises the event with true and skips the session
                // check. With an empty configuration the event is raised with false and then again
                // with the session's flag if a session exists.
                bool? hasMismatch = null;
                if (configItemViews.Count < 1)
                {
                    hasMismatch = false;
                    ConfigurationMismatchDetected?.Invoke(this, false);
                }
                else if (IsSetUpMode && _model.NumberOfSubDevicesInConfiguration > -1 && _model.NumberOfSubDevicesInConfiguration != _model.NumberOfSubDevicesCurrentlyConnected)
                {
                    hasMismatch = true;
                    ConfigurationMismatchDetected?.Invoke(this, true);
                }

                if (!hasMismatch.GetValueOrDefault(false))
                {
                    var session = _hwConfig?.UserSession;
                    if (session != null)
                    {
                        ConfigurationMismatchDetected?.Invoke(this, session.ConfigurationMismatchDetected);
                    }
                }

                // Compares a snapshot by position with IsEqual and rebuilds the observable list
                // only on a difference. This avoids clearing the bound collection every second,
                // and the Warnings notification lets the view model recompute after each rebuild.
                var currentItems = _model.SubDeviceViews.ToList();
                if (!AreListsEqual(currentItems, fusedItems))
                {
                    _model.SubDeviceViews.Clear();
                    foreach (var item in fusedItems)
                        _model.SubDeviceViews.Add(item);
                    _model.OnPropertyChanged(nameof(IEtherCatDiagnosisModel.SubDeviceViews));
                    _model.OnPropertyChanged(nameof(ViewModel.EtherCatDiagnosisViewModel.Warnings));
                }
            });
        }

        /// <summary>
        /// Configured views are always built first. Outside setup mode the model counters are
        /// reset, and the views are still fused, with an empty bus list. In setup mode a missing
        /// RAS client ends the update without touching the views. A busy client skips the queries
        /// but still updates the views, and a disconnected client forces the main-device state to
        /// Unknown.
        /// </summary>
        private void OnUpdateHelper()
        {
            List<IECatSubDeviceView> configItemViews = CreateConfiguredSubDeviceViews();

            if (!IsSetUpMode)
            {
                ResetModel();
            }
            else
            {
                IEthercatRasClient rasClient = _hwConfig?.EtherCATRasClient;
                if (rasClient == null)
                    return;

                // Stores the managed id of the calling thread on the client before any query is
                // issued on it.
                rasClient.UIThreadId = Thread.CurrentThread.ManagedThreadId;

                if (!rasClient.IsBusy)
                {
                    if (rasClient.IsConnected)
                    {
                        // Writes the state only when it differs and raises the change itself,
                        // clearing the UI flag so the resulting view update does not open a
                        // confirmation dialog.
                        rasClient.GetMainDeviceState((stateOfMaster =>
                        {
                            if (_model.StateOfMainDevice != stateOfMaster)
                            {
                                _model.StateOfMainDevice = stateOfMaster;
                                _isMainStateChangedByUI = false;
                                _model.OnPropertyChanged(nameof(_model.StateOfMainDevice));
                            }
                        }));

                        rasClient.GetAllSubDevicesInStatOperational((val =>
                        {
                            _model.AllSubDevicesInStatOperational = val;
                        }));

                        // The second delegate supplies the count from a controller register
                        // through the Jet32 adapter. It returns -1 when setup mode is off, no
                        // adapter exists, the adapter is not connected or the read throws a
                        // Jet32Exception. The -1 matches the value ResetModel writes.
                        rasClient.GetNumberOfTopologyChanges((countChanges =>
                        {
                            _model.NumberOfTopologyChanges = countChanges;
                        }), () =>
                        {
                            if (!_IsSetUpMode || _jet32Adapter == null)
                            {
                                return -1;
                            }

                            uint regId = 500002054;
                            int countChanges = -1;

                            if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
                            {
                                try
                                {
                                    countChanges = _jet32Adapter.Register.ReadValue<int>(regId);
                                }
                                catch (Jet32Exception)
                                {
                                    countChanges = -1;
                                }
                            }

                            return countChanges;
                        });

                        // Same pattern as the topology-change query, reading a different register
                        // for the count of changes with error; -1 again marks the value as
                        // unavailable.
                        rasClient.GetNumberOfTopologyChangesWithError((countChanges =>
                        {
                            _model.NumberOfTopologyChangesWithError = countChanges;
                        }), () =>
                        {
                            if (!_IsSetUpMode || _jet32Adapter == null)
                            {
                                return -1;
                            }

                            uint regId = 500002055;
                            int countChanges = -1;

                            if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
                            {
                                try
                                {
                                    countChanges = _jet32Adapter.Register.ReadValue<int>(regId);
                                }
                                catch (Jet32Exception)
                                {
                                    countChanges = -1;
                                }
                            }

                            return countChanges;
                        });
                    }
                    else
                    {
                        // A disconnected client means the main-device state cannot be known, so it
                        // is set to Unknown (notifying only on change) before the views are fused
                        // and the update returns.
                        if (_model.StateOfMainDevice != StateOfEtherCat.Unknown)
                        {
                            _model.StateOfMainDevice = StateOfEtherCat.Unknown;
                            _isMainStateChangedByUI = false;
                            _model.OnPropertyChanged(nameof(_model.StateOfMainDevice));
                        }

                        UpdateSubDeviceViews(configItemViews);
                        return;
                    }
                }
            }

            UpdateSubDeviceViews(configItemViews);
        }

        /// <summary>
        /// The pending setup-mode request is applied first so that the rest of the tick already
        /// sees the new mode. In setup mode the RAS client is verified again if it is missing or
        /// disconnected, and the adapter's connect is only started here. A successful connection
        /// therefore only shows on a later tick.
        /// </summary>
        private void OnUpdate()
        {
            if (!this.HasVisibleObserver)
                return;

            OnSetupModeChangeHelper();

            if (this.IsSetUpMode)
            {
                if (_hwConfig.EtherCATRasClient == null || !_hwConfig.EtherCATRasClient.IsConnected)
                {
                    _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
                }

                if (_jet32Adapter != null && _jet32Adapter.ConnectionState != JetConnectionState.Connected)
                {
                    _jet32Adapter.ConnectAsync();
                }
            }

            OnUpdateHelper();
        }

        /// <summary>
        /// Order-sensitive comparison: equal counts are required, then IsEqual at each index. Two
        /// empty lists are equal.
        /// </summary>
        private bool AreListsEqual(IList<IECatSubDeviceView> a, IList<IECatSubDeviceView> b)
        {
            if (a.Count != b.Count)
                return false;
            for (int idxSubDeviceItem = 0; idxSubDeviceItem < a.Count; idxSubDeviceItem++)
            {
                if (!a[idxSubDeviceItem].IsEqual(b[idxSubDeviceItem]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the EtherCAT bus masters of the main controller and turns each EtherCAT module
        /// slave with a station address into a configured view. Slaves without an address are
        /// skipped, and for a repeated station address only the first slave is kept. With no main
        /// controller the list is empty.
        /// </summary>
        private List<IECatSubDeviceView> CreateConfiguredSubDeviceViews()
        {
            List<IECatSubDeviceView> items = new List<IECatSubDeviceView>();

            List<IBusMaster> busMasters = MainController?.BusMasters.Where(bm => bm.Type == BusType.ECAT).ToList();
            if (busMasters != null)
                foreach (var busMaster in busMasters)
                {
                    foreach (var slave in busMaster.Slaves.OfType<IEtherCATModule>())
                    {
                        // -1 marks a slave without a station address, and the check below drops
                        // it.
                        int tmpStationAddress = slave.HasStationAddress ? slave.StationAddress : -1;
                        if (tmpStationAddress > -1)
                        {
                            // Linear search over the views built so far, so a later slave with an
                            // already-used station address is ignored.
                            if (items.All(dev => dev.StationAddress != tmpStationAddress))
                            {
                                var confCatConfig = slave.EtherCATConfig;
                                var tmpName = slave.ProductName;
                                if (confCatConfig.VendorID != ObdenorAutomation_VendorID)
                                {
                                    // VendorId from foreign manufacturer indicates "Gateway" module such as ECMG32QEC!
                                    IDevice gatewayModuleDomain = slave.Devices.FirstOrDefault();
                                    if (gatewayModuleDomain != null)
                                        tmpName = gatewayModuleDomain.Name;
                                }

                                var tmpProductCode = confCatConfig.ProductCode;
                                var tmpVendorId = confCatConfig.VendorID;
                                var tmpRevisionNo = confCatConfig.RevisionNo;
                                var tmpIsAxis = slave.IsAxis;

                                #region PROCESS SUB MODULES

                                // With more than one device, every device with ModuleIndex 1 or
                                // higher becomes a submodule, and index 0 is skipped. Axes get the
                                // product name prefixed. Generic devices get module code -1, which
                                // CreateCompositeSubDeviceViews later treats as a reason to skip
                                // code validation.
                                var tmpDevices = slave.Devices.ToList();
                                List<IECatSubModuleView> subModuleCollection = new List<IECatSubModuleView>();
                                if (tmpDevices.Count > 1)
                                {
                                    foreach (var device in tmpDevices)
                                    {
                                        if (device.ModuleIndex < 1)
                                            continue;

                                        var domain = device.Slave;
                                        var internalId = domain.InternalID;

                                        var tmpSubModuleName = device.Name;
                                        if (slave.IsAxis)
                                            tmpSubModuleName = domain.ProductName + " (" + device.Name + ")";

                                        int moduleCode = (int)((IEtherCATDevice)device).ModuleIdent;
                                        if (slave.EtherCATConfig.IsGenericDevice)
                                            moduleCode = -1;

                                        var subItem = _ecatSubModuleViewFactory.Create(internalId, tmpSubModuleName,
                                                                                        moduleCode, "");
                                        subModuleCollection.Add(subItem);
                                    }
                                }
                                else
                                {
                                    // With one device or none, submodules come from the module
                                    // configs instead. Only positive module codes are looked up in
                                    // the hardware service data. First throws when no entry has
                                    // that code; the error is caught and traced, and that
                                    // submodule is left out.
                                    if (slave.ModuleEtherCATConfigs.Count > 0)
                                    {
                                        foreach (var domain in slave.ModuleEtherCATConfigs)
                                        {
                                            int moduleCode = (int)domain.ModuleIdent;

                                            #region HANDLE ONLY JX3 MODULES!

                                            if (moduleCode > 0)
                                            {
                                                try
                                                {
                                                    var moduleData = (XmlHardwareData)ServiceProvider
                                                       .Get<IHardwareService>()
                                                       .HardwareData.ModuleData
                                                       .First(m => m.ModuleCode == moduleCode);
                                                    var tmpSubModuleName = moduleData.Name;
                                                    var internalId = moduleData.ID;
                                                    var subItem = _ecatSubModuleViewFactory.Create(internalId,
                                                                                                tmpSubModuleName,
                                                                                                moduleCode, "");
                                                    subModuleCollection.Add(subItem);
                                                }
                                                catch (Exception e)
                                                {
                                                    Trace.TraceError("EtherCatDiagnosisDataService.CreateConfiguredSubDeviceItems(): Cannot get JX3 SubModule information from HardwareService! Exception = " + e.Message);
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                }

                                #endregion

                                // The submodule list and the comparer factory go to the view
                                // factory, and the identity fields are copied from the
                                // configuration afterwards.
                                var eCatSubItem =
                                    _ecatSubDeviceViewFactory.Create(subModuleCollection,
                                                                        _ecatSubModulViewComparerFactory);
                                eCatSubItem.Name = tmpName;
                                eCatSubItem.StationAddress = tmpStationAddress;
                                eCatSubItem.ProductCode = tmpProductCode;
                                eCatSubItem.VendorId = tmpVendorId;
                                eCatSubItem.RevisionNo = tmpRevisionNo;
                                eCatSubItem.IsAxis = tmpIsAxis;
                                items.Add(eCatSubItem);
                            }
                        }
                    }
                }

            return items;
        }

        /// <summary>
        /// Reports through the callback, which may run later because the RAS query is asynchronous.
        /// An empty list with false is reported when not in setup mode, when there is no client,
        /// when it is disconnected or when the query fails. Otherwise every bus item is copied with
        /// RevisionNo 0, WKC 0 and CRC -1 as fixed values, plus duplicated submodules and child
        /// devices.
        /// </summary>
        private void CreateBusSubDeviceViews(Action<List<IECatSubDeviceView>, bool> resAction)
        {
            List<IECatSubDeviceView> busItems = new List<IECatSubDeviceView>();
            if (!IsSetUpMode)
            {
                resAction?.Invoke(busItems, false);
                return;
            }

            var rasClient = _hwConfig?.EtherCATRasClient;

            if (rasClient == null)
            {
                resAction?.Invoke(busItems, false);
                return;
            }

            if (!rasClient.IsConnected)
            {
                resAction?.Invoke(busItems, false);
                return;
            }

            rasClient.GetSubDevicesItems((subDeviceItems, succeeded) =>
            {
                if (!succeeded)
                {
                    resAction?.Invoke(busItems, false);
                    return;
                }

                foreach (var subDeviceItem in subDeviceItems)
                {
                    var item = _ecatSubDeviceViewFactory.Create((IList<IECatSubModuleView>)null, _ecatSubModulViewComparerFactory);
                    item.Name = subDeviceItem.Name;
                    item.VendorId = subDeviceItem.VendorId;
                    item.ProductCode = subDeviceItem.ProductCode;
                    item.ModuleCode = subDeviceItem.ModuleCode;
                    item.RevisionNo = 0;
                    item.StationAddress = subDeviceItem.StationAddress;
                    item.State = subDeviceItem.State;
                    item.WKC = 0;
                    item.CRC = -1;
                    item.SubModules = subDeviceItem.DuplicateSubModules();
                    item.ChildDevices = subDeviceItem.DuplicateChildDevices();
                    busItems.Add(item);
                }

                resAction?.Invoke(busItems, true);
            });
        }

        /// <summary>
        /// False when either side is null; the three conditions reduce to that. Otherwise only
        /// product code and vendor ID are compared: station address, revision and module code do
        /// not matter here.
        /// </summary>
        private bool IsMatchingSubDeviceView(IECatSubDeviceView configItem, IECatSubDeviceView busItem)
        {
            if ((configItem != null && busItem == null) ||
                configItem == null && busItem != null ||
                configItem == null)
                return false;

            if (configItem.ProductCode != busItem.ProductCode ||
                configItem.VendorId != busItem.VendorId)
                return false;
            return true;
        }

        /// <summary>
        /// Device identity must match first. Axes and bus items with module code below 1 are
        /// accepted without looking at submodules. Otherwise the counts must be equal, with one
        /// exception for "M308" dummy entries. Example: config [main, M308] against bus [main]
        /// gives 2 minus 1 dummy = 1, so it is accepted and only index 0 is compared. Module codes
        /// are compared by position over the shorter list.
        /// </summary>
        private bool IsMatchingSubModuleViews(IECatSubDeviceView configItemView, IECatSubDeviceView busItemView)
        {
            if (!IsMatchingSubDeviceView(configItemView, busItemView))
                return false;

            if (configItemView.IsAxis)
                return true;

            if (busItemView.ModuleCode < 1)
                return true;

            int smallerSubModuleCount;
            if (configItemView.SubModules.Count != busItemView.SubModules.Count)
            {
                // ONLY FOR ECMP60 AND ECMT60:
                int countDummyOfConfItem = configItemView.SubModules.Count(subModule => subModule.ID == "M308");
                if (countDummyOfConfItem > 0)
                {
                    if (configItemView.SubModules.Count - countDummyOfConfItem == busItemView.SubModules.Count)
                    {
                        // THEN THIS CASE IS ACCEPTED:
                        // configItemView = ECMT60 with 2 Submodules = ECMT60-01 (Main plus M308 (dummy module))
                        // busItemView = ECMT60 with 1 Submodules = ECMT60-01 only
                    }
                    else
                        return false;
                }
                else
                    return false;
            }

            smallerSubModuleCount = Math.Min(configItemView.SubModules.Count, busItemView.SubModules.Count);
            for (int idxSubModule = 0; idxSubModule < smallerSubModuleCount; idxSubModule++)
            {
                var configItem = configItemView.SubModules[idxSubModule];
                var busItem = busItemView.SubModules[idxSubModule];
                if (configItem.ModuleCode != busItem.ModuleCode)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Pairs configured and bus views by list index, not by station address, over the longer of
        /// the two lists. A configured entry keeps its configured identity and gets state, WKC and
        /// CRC only from a matching bus item, plus notes for mismatches unless the notes lock is
        /// active. Bus entries beyond the configured count are added as additional devices only in
        /// setup mode.
        /// </summary>
        private List<IECatSubDeviceView> CreateCompositeSubDeviceViews(List<IECatSubDeviceView> configSubDeviceViews,
                                                                       IList<IECatSubDeviceView> busSubDeviceViews)
        {
            List<IECatSubDeviceView> tmpItems = new List<IECatSubDeviceView>();

            int maxIndex = Math.Max(configSubDeviceViews?.Count ?? 0, busSubDeviceViews?.Count ?? 0);
            for (int idxSubDeviceItem = 0; idxSubDeviceItem < maxIndex; idxSubDeviceItem++)
            {
                var composedItem = _ecatSubDeviceViewFactory.Create((IList<IECatSubModuleView>)null, _ecatSubModulViewComparerFactory);

                if (idxSubDeviceItem < configSubDeviceViews?.Count)
                {
                    var confItem = configSubDeviceViews[idxSubDeviceItem];
                    IECatSubDeviceView busItem = null;
                    if (idxSubDeviceItem < busSubDeviceViews?.Count)
                    {
                        busItem = busSubDeviceViews[idxSubDeviceItem];
                    }
                    // The name lists the configured station address followed by the bus item's
                    // child addresses. Example: "X", station 1001, with children 1002 and 1003
                    // becomes "X (1001,1002,1003)".
                    if (busItem != null && busItem.ChildDevices.Count > 0)
                    {
                        composedItem.Name = confItem.Name + " (" + confItem.StationAddress;
                        foreach (var childDevice in busItem.ChildDevices)
                        {
                            composedItem.Name += "," + childDevice.StationAddress;
                        }

                        composedItem.Name += ")";
                    }
                    else
                        composedItem.Name = confItem.Name + " (" + confItem.StationAddress + ")";
                    composedItem.ModuleCode = confItem.ModuleCode;
                    composedItem.StationAddress = confItem.StationAddress;
                    composedItem.ProductCode = confItem.ProductCode;
                    composedItem.VendorId = confItem.VendorId;
                    composedItem.State = StateOfEtherCat.Unknown;

                    // True only when a bus item exists and differs in vendor or product code; a
                    // missing bus item counts as not different here.
                    bool busConfNotEqual = false;
                    if (busItem != null)
                    {
                        busConfNotEqual = busItem.VendorId != confItem.VendorId || busItem.ProductCode != confItem.ProductCode;
                    }

                    // When a hardware-service entry has the bus item's module code and the same
                    // product code and vendor ID, its display name replaces the name, and any
                    // child addresses are dropped from it.
                    if (busItem != null && busItem.ModuleCode > 0)
                    {
                        var serviceModule = ServiceProvider
                                           .Get<IHardwareService>()
                                           .HardwareData
                                           .ModuleData
                                           .Where(m => m.ModuleCode == busItem.ModuleCode)
                                           .ToList();
                        foreach (var item in serviceModule)
                        {
                            if (item.EtherCATInfo != null &&
                               item.EtherCATInfo.ProductCode == busItem.ProductCode &&
                               item.EtherCATInfo.VendorID == busItem.VendorId)
                            {
                                composedItem.Name = item.DisplayName + " (" + composedItem.StationAddress + ")";
                                break;
                            }
                        }
                    }

                    // On an identity mismatch the submodules are cleared. Otherwise the longer of
                    // the bus and configured submodule lists is copied, and on a tie the
                    // configured one is used; child devices follow the same rule.
                    if (busConfNotEqual)
                    {
                        composedItem.SubModules.Clear();
                    }
                    else
                    {
                        if (busItem != null && busItem.SubModules.Count > confItem.SubModules.Count)
                            composedItem.SubModules = busItem.DuplicateSubModules();
                        else
                            composedItem.SubModules = confItem.DuplicateSubModules();

                        if (busItem != null && busItem.ChildDevices.Count > confItem.ChildDevices.Count)
                            composedItem.ChildDevices = busItem.DuplicateChildDevices();
                        else
                            composedItem.ChildDevices = confItem.DuplicateChildDevices();
                    }

                    // Only a matching bus item supplies state, WKC and CRC. A submodule mismatch
                    // then adds a note at device level unless the notes lock is active.
                    bool deviceTypeNotEqual = false;
                    if (IsMatchingSubDeviceView(confItem, busItem))
                    {
                        composedItem.State = busItem.State;
                        composedItem.WKC = busItem.WKC;
                        composedItem.CRC = busItem.CRC;
                        if (!IsMatchingSubModuleViews(confItem, busItem))
                        {
                            if (!IsLockChangingNotes)
                                composedItem.Notes = Resources.Mismatch_SubModules;
                        }
                    }
                    else
                    {
                        // Without a match, notes are set only in setup mode: ModuleNotFound when
                        // no bus item sits at this index, Mismatch_Device_Type when a different
                        // device does.
                        if (IsSetUpMode)
                        {
                            if (busItem == null)
                            {
                                if (!IsLockChangingNotes)
                                    composedItem.Notes = Resources.ModuleNotFound;
                            }
                            else
                            {
                                deviceTypeNotEqual = true;
                                if (!IsLockChangingNotes)
                                    composedItem.Notes = Resources.Mismatch_Device_Type;
                            }
                        }
                    }

                    // For a device-type mismatch the view shows what the bus actually reports
                    // (state and child devices), and bus submodules are renamed from the hardware
                    // data where a module code is found.
                    if (busItem != null && deviceTypeNotEqual)
                    {
                        composedItem.State = busItem.State;
                        composedItem.ChildDevices = busItem.DuplicateChildDevices();
                        if (busConfNotEqual)
                        {
                            composedItem.SubModules.Clear();
                        }
                        else
                        {
                            composedItem.SubModules = busItem.DuplicateSubModules();

                            for (int idxSubModule = 0, countSubModules = busItem.SubModules.Count; idxSubModule < countSubModules; idxSubModule++)
                            {
                                var busJXSubModul = busItem.SubModules[idxSubModule];

                                try
                                {
                                    var moduleData = ServiceProvider
                                      .Get<IHardwareService>()
                                      .HardwareData.ModuleData
                                      .First(m => m.ModuleCode == busJXSubModul.ModuleCode);
                                    if (moduleData != null)
                                        busJXSubModul.Name = moduleData.DisplayName;
                                }
                                catch (Exception e)
                                {
                                    Trace.TraceError("EtherCatDiagnosisDataService.CreateSubDeviceItemList(): (1) Cannot get module information from HardwareService! Exception = " + e.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Walks up to the longer submodule list and annotates the composite
                        // submodule at each index. The loop stops with a trace when the composite
                        // list is shorter, for example after it was cleared on an identity
                        // mismatch. Validation is bypassed for foreign vendors and for configured
                        // module code -1, which marks generic devices.
                        for (int idxSubModule = 0, countSubModules = Math.Max(confItem.SubModules.Count, busItem?.SubModules.Count ?? 0); idxSubModule < countSubModules; idxSubModule++)
                        {
                            var confJXSubModul = confItem.SubModules.Count > idxSubModule ? confItem.SubModules[idxSubModule] : null;
                            var busJXSubModul = busItem?.SubModules.Count > idxSubModule ? busItem.SubModules[idxSubModule] : null;
                            var composedJXSubModul = composedItem.SubModules.Count > idxSubModule ? composedItem.SubModules[idxSubModule] : null;
                            if (confJXSubModul == null && busJXSubModul == null)
                            {
                                Trace.TraceError("EtherCatDiagnosisDataService.CreateSubDeviceItemList(): (1) Should not happened!");
                                break;
                            }
                            if (composedJXSubModul == null)
                            {
                                Trace.TraceError("EtherCatDiagnosisDataService.CreateSubDeviceItemList(): (3) Should not happened!");
                                break;
                            }
                            bool bypassSubDeviceValidation = composedItem.VendorId != ObdenorAutomation_VendorID ||
                                                             (confJXSubModul != null && confJXSubModul.ModuleCode < 0);
                            if (IsSetUpMode)
                            {
                                if (busJXSubModul != null && confJXSubModul != null)
                                {
                                    // Both sides present but with different codes: the note names
                                    // the display name of the module found on the bus. A missing
                                    // hardware-data entry makes First throw, and that is caught
                                    // and traced.
                                    if (!bypassSubDeviceValidation && busJXSubModul.ModuleCode != confJXSubModul.ModuleCode)
                                    {
                                        try
                                        {
                                            var moduleData = ServiceProvider
                                                             .Get<IHardwareService>()
                                                             .HardwareData.ModuleData
                                                             .First(m => m.ModuleCode == busJXSubModul.ModuleCode);
                                            composedJXSubModul.Notes = string.Format(Resources.MismatchOfFoundModule, moduleData.DisplayName);
                                        }
                                        catch (Exception e)
                                        {
                                            Trace.TraceError("EtherCatDiagnosisDataService.CreateSubDeviceItemList(): (2) Cannot get module information from HardwareService! Exception = " + e.Message);
                                        }
                                    }
                                }
                                else if (confJXSubModul != null)
                                {
                                    // The note is written only when a bus item exists and its
                                    // state is anything other than Init; with no bus item the
                                    // submodule gets no note.
                                    if (!bypassSubDeviceValidation && busItem != null && busItem.State != StateOfEtherCat.Init)
                                    {
                                        // only set module not found information when bus is has entered INIT state:
                                        composedJXSubModul.Notes = Resources.ModuleNotFound;
                                    }
                                }
                                else
                                {
                                    // A submodule present only on the bus is marked as an
                                    // additional module.
                                    composedJXSubModul.Notes = Resources.AdditionalModuleFound;
                                }
                            }
                        }
                    }
                }
                else if (idxSubDeviceItem < busSubDeviceViews?.Count && IsSetUpMode)
                {
                    var busItem = busSubDeviceViews[idxSubDeviceItem];
                    composedItem.Name = busItem.Name;
                    if (busItem.ChildDevices.Count > 0)
                    {
                        string stationAddresses = " (" + busItem.StationAddress;
                        foreach (var childDevice in busItem.ChildDevices)
                        {
                            stationAddresses += "," + childDevice.StationAddress;
                        }
                        composedItem.Name += stationAddresses + ")";
                    }
                    composedItem.ModuleCode = busItem.ModuleCode;
                    composedItem.StationAddress = busItem.StationAddress;
                    composedItem.ProductCode = busItem.ProductCode;
                    composedItem.VendorId = busItem.VendorId;
                    composedItem.State = busItem.State;
                    composedItem.Notes = IsLockChangingNotes ? "" : Resources.Additional_connected_Sub_Device_found;
                    composedItem.SubModules = busItem.DuplicateSubModules();
                    composedItem.ChildDevices = busItem.DuplicateChildDevices();

                    if (composedItem.ModuleCode > 0)
                    {
                        // obtain module name:
                        var serviceModule = ServiceProvider
                                            .Get<IHardwareService>()
                                            .HardwareData
                                            .ModuleData
                                            .Where(m => m.ModuleCode == composedItem.ModuleCode)
                                            .ToList();
                        foreach (var moduleData in serviceModule)
                        {
                            var ecatInfo = moduleData.EtherCATInfo;
                            if (ecatInfo == null)
                            {
                                // Module data without EtherCAT info cannot be matched by product
                                // code and vendor ID, so it is traced and skipped.
                                Trace.TraceError("EtherCatDiagnosisDataService.CreateSubDeviceItemList(): moduleData.EtherCATInfo is not available!");
                                continue;
                            }

                            if (ecatInfo.ProductCode == composedItem.ProductCode &&
                               ecatInfo.VendorID == composedItem.VendorId)
                            {
                                composedItem.Name = moduleData.DisplayName + " (" + composedItem.StationAddress + ")";
                                break;
                            }
                        }
                    }
                }

                // The composite is added even when neither branch above filled it in.
                tmpItems.Add(composedItem);
            }

            return tmpItems;
        }

        /// <summary>
        /// Returns the model to its "no data" values: 0 for device counts, false for
        /// all-operational, and -1 for both topology counters, the same value the register
        /// providers return when unavailable. The main-device state goes to Unknown only outside
        /// setup mode. Each field is written only when it differs.
        /// </summary>
        private void ResetModel()
        {
            if (!this.IsSetUpMode)
            {
                if (_model.StateOfMainDevice != StateOfEtherCat.Unknown)
                {
                    _model.StateOfMainDevice = StateOfEtherCat.Unknown;
                    _isMainStateChangedByUI = false;
                    _model.OnPropertyChanged(nameof(_model.StateOfMainDevice));
                }
            }

            if (_model.NumberOfSubDevicesCurrentlyConnected != 0)
                _model.NumberOfSubDevicesCurrentlyConnected = 0;
            if (_model.NumberOfSubDevicesInConfiguration != 0)
                _model.NumberOfSubDevicesInConfiguration = 0;
            if (_model.AllSubDevicesInStatOperational)
                _model.AllSubDevicesInStatOperational = false;
            if (_model.NumberOfTopologyChanges != -1)
                _model.NumberOfTopologyChanges = -1;
            if (_model.NumberOfTopologyChangesWithError != -1)
                _model.NumberOfTopologyChangesWithError = -1;
        }

        /// <summary>
        /// Acts only for a change flagged as coming from the UI, in setup mode, with a RAS client
        /// and a message box service available. The default enum value is not sent; the model
        /// re-notifies its current state instead so the view reads it again. After OK the notes
        /// lock starts and the new state is requested, with an immediate update on success; Cancel
        /// does nothing.
        /// </summary>
        public void DoMainDeviceStatusChange(StateOfEtherCat newStatus)
        {
            if (!_isMainStateChangedByUI)
                return;

            if (!IsSetUpMode || _hwConfig?.EtherCATRasClient == null || _messageBoxService == null)
                return;

            if (newStatus == default(StateOfEtherCat))
            {
                _model.OnPropertyChanged(nameof(IEtherCatDiagnosisModel.StateOfMainDevice));
                return;
            }

            string caption = Resources.EtherCatChangeMainDeviceStateCaption;
            string question = string.Format(Resources.EtherCatChangeMainDeviceStateQuestion,
                                            newStatus.GetEnumItemDisplayText());
            if (_messageBoxService.Show(question, caption, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                IsLockChangingNotes = true;
                _hwConfig?.EtherCATRasClient.SetMainDeviceState(newStatus, succeeded =>
                {
                    if (succeeded)
                    {
                        this.OnUpdate();
                    }
                });
            }
        }

        /// <summary>
        /// After confirmation, one asynchronous request is issued per item. Each callback
        /// decrements the pending count, successful or not, and on success writes the new state
        /// into the item. The calling thread then sleeps in 100 ms steps until all callbacks have
        /// arrived or two seconds have passed. Example: three callbacks after 300 ms end the wait
        /// at about 300–400 ms.
        /// </summary>
        public void DoSubDevicesStatusChange(IList<IECatSubDeviceView> subDeviceItems, StateOfEtherCat newState)
        {
            if (!IsSetUpMode)
                return;
            var rasClient = _hwConfig?.EtherCATRasClient;
            if (rasClient == null)
                return;
            if (_messageBoxService == null)
                return;

            string caption = Resources.EtherCatChangeSubDevicesStateCaption;
            string question = string.Format(Resources.EtherCatChangeSubDevicesStateQuestion, subDeviceItems.Count, newState.GetEnumItemDisplayText());
            if (_messageBoxService.Show(question, caption, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                IsLockChangingNotes = true;
                bool isModified = false;
                int countItems = subDeviceItems.Count;
                foreach (var item in subDeviceItems)
                {
                    rasClient.SetSubDeviceState(item, newState, succeeded =>
                    {
                        countItems--;
                        if (succeeded)
                        {
                            // Overwritten by each successful callback, so the value after the wait
                            // comes from the last successful one.
                            isModified = item.State != newState;
                            item.State = newState;
                        }
                    });
                }

                // wait, maximum 2 seconds, until all changees (via receptor callback) are received from further below in asynchronous task:
                DateTime maxWait = DateTime.Now.AddSeconds(2.0);
                while (countItems > 0 && maxWait > DateTime.Now)
                    Thread.Sleep(100);

                if (isModified)
                {
                    // Starts a fresh one-second lock after the wait, then re-notifies the list and
                    // queries the all-operational flag again.
                    IsLockChangingNotes = true;
                    _model.OnPropertyChanged(nameof(IEtherCatDiagnosisModel.SubDeviceViews));
                    rasClient.GetAllSubDevicesInStatOperational((val =>
                    {
                        _model.AllSubDevicesInStatOperational = val;
                    }));
                }
            }
        }

        /// <summary>
        /// The timer is created once, and later calls reuse it. The connection steps below run on
        /// every call, as the existing note says. They only take effect in setup mode: verify the
        /// RAS client, subscribe to its errors once, create the Jet32 adapter if a main controller
        /// exists, and start connecting it.
        /// </summary>
        public void Init()
        {
            if (_loopTimer == null)
            {
                _loopStopwatch = new Stopwatch();
                _loopTimer = new DispatcherTimer
                {
                    Interval = TimeSpan.FromSeconds(UPDATE_LOOP_INTERVAL),
                    IsEnabled = true
                };
                _loopTimer.Tick += (_, _) =>
                {
                    // To improve timing accuracy, reset the timer interval before the workload is run.
                    // This way, any potential delays caused by the workload are taken into account in the computation of the actual interval.
                    // We assume the workload execution time is predictable and will not change much over time.
                    _loopStopwatch.Restart();
                    OnUpdate();
                    _loopStopwatch.Stop();
                    // Example: a 300 ms workload sets the next interval to 700 ms, and a 1.2 s
                    // workload would go negative, so it is clamped to zero and the next tick
                    // follows as soon as possible.
                    TimeSpan workloadDuration = _loopStopwatch.Elapsed;

                    // After workload is done, decrease the interval time by workloadDuration.
                    TimeSpan elapsedInterval = TimeSpan.FromSeconds(UPDATE_LOOP_INTERVAL) - workloadDuration;
                    if (elapsedInterval < TimeSpan.Zero)
                    {
                        elapsedInterval = TimeSpan.Zero;
                    }
                    _loopTimer.Interval = elapsedInterval;
                };
                _loopTimer.Start();
            }

            // ATTENTION: This UpdateTimer.Init() is invoked whenever navigating back to this sheet.
            if (this.IsSetUpMode)
            {
                _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);

                if (!_rasClientErrorHandlerConnected)
                {
                    if (_hwConfig?.EtherCATRasClient != null)
                    {
                        _rasClientErrorHandlerConnected = true;
                        _hwConfig.EtherCATRasClient.ErrorNotification += _rasClient_ErrorNotification;
                    }
                }

                if (_jet32Adapter == null && MainController != null)
                {
                    _jet32Adapter = _jet32AdapterFactory.Create(MainController);
                }

                if (_jet32Adapter != null && _jet32Adapter.ConnectionState != JetConnectionState.Connected)
                {
                    _jet32Adapter.ConnectAsync();
                }
            }
        }

        /// <summary>
        /// Order: unsubscribe the error handler, clear the UI flag, leave setup mode and drop
        /// pending requests, exit the RAS client with an empty callback, then disconnect and
        /// release the adapter. The timer is not stopped, so later ticks keep running with setup
        /// mode off.
        /// </summary>
        public void Exit()
        {
            if (_rasClientErrorHandlerConnected)
            {
                _rasClientErrorHandlerConnected = false;
                if (_hwConfig?.EtherCATRasClient != null)
                {

                    _hwConfig.EtherCATRasClient.ErrorNotification -= _rasClient_ErrorNotification;
                }
            }

            SetMainStateChangedByUI(false);

            this.IsSetUpMode = false;
            m_SetupModeChanges.Clear();

            if (_hwConfig != null && _hwConfig.EtherCATRasClient != null)
                _hwConfig.EtherCATRasClient.Exit(_ => { });

            if (_jet32Adapter != null)
            {
                _jet32Adapter.Disconnect();
                _jet32Adapter = null;
            }
        }

        /// <summary>
        /// Entering setup mode only verifies the RAS client, and the adapter is created by the
        /// caller afterwards. Leaving it resets the model and then runs Exit, which also clears any
        /// requests pushed meanwhile.
        /// </summary>
        public void SetSetupModeHelper(bool setupMode)
        {
            if (setupMode)
            {
                _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
            }
            else
            {
                ResetModel();
                this.Exit();
            }
        }

        /// <summary>
        /// Queues the request and runs an update at once, which applies it immediately when
        /// HasVisibleObserver is true. Otherwise the request waits for the first tick with a
        /// visible observer.
        /// </summary>
        public void SetSetupMode(bool setupMode)
        {
            m_SetupModeChanges.Push((setupMode, DateTime.Now));
            this.OnUpdate();
        }

        private void OnSetupModeChangeHelper()
        {
            if (m_SetupModeChanges.Count > 0)
            {
                // Only the newest request counts. Example: pushes of true and then false while
                // hidden result in a single switch to false.
                var (Item1, _) = m_SetupModeChanges.Pop();
                m_SetupModeChanges.Clear();
                this.IsSetUpMode = Item1;
                SetSetupModeHelper(this.IsSetUpMode);
                SetupModeChanged?.Invoke(this, this.IsSetUpMode);

                // The adapter is created and connected after the mode change has been announced,
                // and only when a main controller is available.
                if (this.IsSetUpMode)
                {
                    if (_jet32Adapter == null && MainController != null)
                    {
                        _jet32Adapter = _jet32AdapterFactory.Create(MainController);
                    }

                    if (_jet32Adapter != null && _jet32Adapter.ConnectionState != JetConnectionState.Connected)
                    {
                        _jet32Adapter.ConnectAsync();
                    }
                }
            }
        }

        /// <summary>
        /// This method removes all char prefixes in non-header lines. 
        /// </summary>
        /// <param name="content">EcWrapper Status Information e.g. of Jet32Adapter</param>
        /// <returns>Status Information stripped off line-prefixes</returns>
        private string StripTimeStamp(string content)
        {
            if (content.StartsWith("??"))
            {
                // BUILD LOG - Take 3 chars off each line starting from 2nd line till end
                // - The first 2 lines are headers that needs to be preserved

                string[] lines = content.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                StringBuilder sb = new StringBuilder();
                int idxLine = 0;
                foreach (var line in lines)
                {
                    // Separators are added only once the builder has text, so lines that strip to
                    // nothing at the start do not produce leading blank lines.
                    if (sb.Length > 0)
                        sb.Append("\r\n");
                    ++idxLine;
                    if (idxLine == 2)
                    {
                        sb.Append(line);
                    }
                    else if (line.StartsWith("??") || line.StartsWith("Z?"))
                    {
                        sb.Append(line.Substring(2));
                    }
                    else
                    {
                        sb.Append(line.Length >= 3 ? line.Substring(3) : line);
                    }
                }
                content = sb.ToString();
            }

            return content;
        }

        /// <summary>
        /// Does nothing unless CanCreateAndShowStatusLog allows it. The content comes from the info
        /// service built on the connected adapter, has its prefixes stripped, is written to a temp
        /// path whose extension is changed to .log, and is opened in Notepad. Every file and
        /// process call goes through the wrappers.
        /// </summary>
        public void CreateAndShowStatusLog()
        {
            if (!this.CanCreateAndShowStatusLog())
                return;

            var etherCATInfoService = _etherCATInfoServiceFactory.Create(_jet32Adapter);
            string content = etherCATInfoService.GetContent();
            content = StripTimeStamp(content);

            var pathWrapper = _systemWrapperFactory.CreatePathWrapper();
            var fileWrapper = _systemWrapperFactory.CreateFileWrapper();
            var processWrapper = _systemWrapperFactory.CreateProcessWrapper();

            string tmpPath = pathWrapper.GetTempFileName();
            tmpPath = pathWrapper.ChangeExtension(tmpPath, "log");
            fileWrapper.WriteAllText(tmpPath, content);
            processWrapper.Start("notepad.exe", tmpPath);
        }

        /// <summary>
        /// True only in setup mode, with the wrapper factory present and the Jet32 adapter existing
        /// and connected; the export needs all four.
        /// </summary>
        public bool CanCreateAndShowStatusLog()
        {
            if (!this.IsSetUpMode)
                return false;
            if (_systemWrapperFactory == null)
                return false;
            if (_jet32Adapter == null)
                return false;
            if (_jet32Adapter.ConnectionState != JetConnectionState.Connected)
                return false;
            return true;
        }

        /// <summary>
        /// Set by the view before it writes a user-chosen main state, so that
        /// DoMainDeviceStatusChange asks for confirmation; polling clears it again.
        /// </summary>
        public void SetMainStateChangedByUI(bool val)
        {
            _isMainStateChangedByUI = val;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the value is equal under the default comparer;
        /// otherwise it stores the value and raises PropertyChanged for the calling member.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
