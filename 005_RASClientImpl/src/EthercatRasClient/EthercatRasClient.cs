/*
 * Wraps an asynchronous EtherCAT RAS client wrapper, made by a factory, behind a callback API for
 * connecting, reading and setting main and sub-device states, and listing sub-devices with their
 * submodules. Connect creates, initialises and opens the wrapper. IsConnected then follows the
 * open result and the wrapper's notifications, and almost every query checks it first and answers
 * with a default when it is false. Sub-device listing runs on a worker task: it gets the
 * found-device count, walks devices by decrementing position, groups junction children under their
 * junction and matches submodule identities against hardware data. Errors from
 * FireErrorNotification go to subscribers, the trace and, when enabled, the event log.
 */
using System;
using System.Collections.Generic;
using RASClient.Contracts.EthercatRasClient;
using RASClient.Contracts.EthercatRasClient.Wrapper.Factories;
using RASClient.Contracts.EthercatRasClient.Wrapper;
using EcWrapperDotNet;
using System.Threading.Tasks;
using RASClient.Contracts.Model;
using RASClient.Contracts.Model.Factories;
using RASClient.Contracts.Enums;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using System.Threading;
using System.Diagnostics;
using System.Linq;


namespace RASClient.Impl.EthercatRasClient
{
    public class EthercatRasClient : IEthercatRasClient
    {
        /// <summary>
        /// Slave ID that marks a position with no usable device; both device walks report it as a
        /// licence error with event id 15 and skip that device.
        /// </summary>
        private const uint INVALID_SLAVE_ID = 0xFFFFFFFF;
        private const string EventLogSource = "JetSym";
        private const string EventLogName = "Application";
        /// <summary>
        /// Added to each caller's event id for event log entries, so event id 4 is logged as 1004.
        /// </summary>
        private const int EventLogBaseEventId = 1000;
        /// <summary>
        /// Guards so that only one GetSubDevicesItems or GetSubDevicesItemStates walk runs at a
        /// time; a call made while one is running gets an empty result at once.
        /// </summary>
        private bool _GetSubDevicesItemsIsRunning = false;
        private bool _GetSubDevicesItemStatesRunning = false;       
        private IEthercatRasConnectParam _connectParam;
        private readonly ICEcRasClientDotNetWrapperFactory _wrapperRasClientFactory;
        private ICEcRasClientDotNetWrapper _wrapRasClient;
        private readonly IECatSubDeviceViewFactory _ecatSubDeviceViewFactory;
        private readonly IECatSubModuleViewFactory _ecatSubModuleViewFactory;
        private readonly IECatSubModuleViewComparerFactory _ecatSubModulViewComparerFactory;
        /// <summary>
        /// Set while a Connect is in progress, from the checks until the open callback or a failed
        /// check, so that a second Connect in that time fails at once.
        /// </summary>
        private bool _isConnecting;
        private bool _isConnected;
        public event EventHandler<EcRasNotificationArgs> ErrorNotification;
        public event EventHandler<bool> IsConnectedChanged;

        /// <summary>
        /// Thread id handed to the wrapper in Connect; -1 is the default.
        /// </summary>
        private int _uiThreadId = -1;

        public int UIThreadId
        {
            get
            {
                return _uiThreadId;
            }
            set
            {
                if (_uiThreadId != value)
                {
                    _uiThreadId = value;
                    TraceInfo("UIThreadId => set: " + _uiThreadId);
                }
            }
        }

        private readonly bool activateTrace = true;

        public bool IsConnected
        {
            get { return _isConnected; }
            // Raises IsConnectedChanged only when the value actually changes, so repeated
            // notifications with the same state do not fire the event again.
            protected set
            {
                if (_isConnected != value)
                {
                    _isConnected = value;
                    IsConnectedChanged?.Invoke(this, _isConnected);
                    TraceInfo("IsConnected => " + _isConnected);
                }
            }
        }

        public IEthercatRasConnectParam ConnectParam
        {
            get
            {
                return _connectParam;
            }
            set
            {
                _connectParam = value;
            }
        }

        public EthercatRasClient(ICEcRasClientDotNetWrapperFactory wrapperRasClientFactory,
                                 IEthercatRasConnectParam connectParam,
                                 IECatSubDeviceViewFactory ecatSubDeviceViewFactory,
                                 IECatSubModuleViewFactory ecatSubModuleViewFactory,
                                 IECatSubModuleViewComparerFactory ecatSubModulViewComparerFactory)
        {
            UIThreadId = -1;
            _wrapperRasClientFactory = wrapperRasClientFactory;
            _connectParam = connectParam;
            _ecatSubDeviceViewFactory = ecatSubDeviceViewFactory;
            _ecatSubModuleViewFactory = ecatSubModuleViewFactory;
            _ecatSubModulViewComparerFactory = ecatSubModulViewComparerFactory;
        }

        /// <summary>
        /// Only acts while a wrapper exists, since the error text comes from it. Handlers receive
        /// the args with the wrapper's text; the message is then filled with the enum name if empty
        /// and prefixed with the event id for the trace and event log. subDevice is -1 for
        /// main-device errors and the loop index or station address otherwise.
        /// </summary>
        private void FireErrorNotification(ECError error, int eventId, int subDevice = -1)
        {
            if (_wrapRasClient != null)
            {
                var args = new EcRasNotificationArgs(error, _wrapRasClient.GetErrorText(error), subDevice);
                ErrorNotification?.Invoke(this, args);
                if (string.IsNullOrEmpty(args.Message))
                {
                    args.Message = error.ToString();
                }
                args.Message = "FireErrorNotification(eventId: " + eventId + ") => " + args.Message;
                TraceError(args.Message);
                
                // When the event source does not exist yet it is created and this entry is not
                // written; later errors are written as Error entries.
                if (Solnolia.Common.SpecialOptions.Eval.RASClientLogEnabled)
                {
                    if (!System.Diagnostics.EventLog.SourceExists(EventLogSource))
                    {
                        System.Diagnostics.EventLog.CreateEventSource(EventLogSource, EventLogName);
                    }
                    else
                    {
                        System.Diagnostics.EventLog.WriteEntry(EventLogSource, args.Message, System.Diagnostics.EventLogEntryType.Error, EventLogBaseEventId + eventId);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the native wrapper and clears the reference, so IsBusy and the null checks
        /// treat the client as having no wrapper.
        /// </summary>
        private void ReleaseRasClient()
        {
            if (_wrapRasClient != null)
            {
                TraceInfo("ReleaseRasClient() => _wrapRasClient.Release()");
                _wrapRasClient.Release();
                _wrapRasClient = null;
            }
        }

        /// <summary>
        /// Subscribed in Connect; maps the wrapper's connection notifications onto IsConnected and
        /// ignores all other codes.
        /// </summary>
        private void OnRasNotification(object sender, EcRasNotificationArgs e)
        {
            switch (e.Code)
            {
                case NotificationCode.RasClientDisconnected:
                {
                    IsConnected = false;
                    TraceInfo("OnRasNotification() => disconnected");
                    break;
                }
                case NotificationCode.RasClientConnected:
                {
                    IsConnected = true;
                    TraceInfo("OnRasNotification() => connected");
                    break;
                }
                case NotificationCode.ConnectionTimeout:
                {
                    IsConnected = false;
                    TraceInfo("OnRasNotification() => timeout");
                    break;
                }
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on the task started by GetSubDevicesItems. It reports an empty list with false when
        /// not connected or when the factory or wrapper is missing; otherwise it gets the
        /// found-device count and calls resAction with true once the walk ends.
        /// </summary>
        private void GetSubDevicesItemsHelper(Action<IList<IECatSubDeviceView>, bool> resAction)
        {
            var items = new List<IECatSubDeviceView>();

            if (!IsConnected || _ecatSubDeviceViewFactory == null || _wrapRasClient == null)
            {
                TraceWarning("GetSubDevicesItemsHelper() => Not IsConnected");
                resAction(items, false);
                return;
            }

            GetNumberOfFoundSlaves(delegate (int count)
            {
                // Position starts at 0 and is decremented after each handled device, so as a
                // ushort it runs 0, 65535, 65534, and so on.
                ushort position = 0;

                if (_wrapRasClient != null)
                {
                    IECatSubDeviceView currentFoundJunction = null;
                    // The wrapper is checked again on every read because it can be released while
                    // this callback runs; a released wrapper gives empty names, zero values and
                    // Unknown state.
                    for (int _ = 0; _ < count; _++)
                    {
                        uint slaveId = _wrapRasClient != null ? _wrapRasClient.GetSlaveIdAtPosition(position) : 0;

                        if (slaveId == INVALID_SLAVE_ID)
                        {
                            FireErrorNotification(ECError.ATEMRAS_GEN_LICENCE_ERROR, 15, _);
                            continue;
                        }


                        IECatSubDeviceView item = _ecatSubDeviceViewFactory.Create(new List<IECatSubModuleView>(), _ecatSubModulViewComparerFactory);
                        item.Name = _wrapRasClient != null ? _wrapRasClient.GetSlaveName(position) : "";

                        item.VendorId = _wrapRasClient != null ? _wrapRasClient.GetSlaveVendorId(position) : 0;
                        item.ProductCode = _wrapRasClient != null ? _wrapRasClient.GetSlaveProductCode(position) : 0;
                        item.RevisionNo = _wrapRasClient != null ? _wrapRasClient.GetSlaveRevisionNo(position) : 0;
                        item.StationAddress = _wrapRasClient != null ? _wrapRasClient.GetSlaveAddress(position) : 0;
                        // State is read by slave ID, while the other values are read by position.
                        item.State = _wrapRasClient == null ? StateOfEtherCat.Unknown : (StateOfEtherCat)_wrapRasClient.GetSlaveState(slaveId);
                        item.WKC = _wrapRasClient != null ? _wrapRasClient.GetSlaveWKC(position) : 0;
                        item.CRC = -1; // RAS supports not CRC flag of ESC(FPRD)

                        // A device taken in as a junction child is attached to its junction and
                        // not added to the top-level list, and its submodules are not loaded.
                        if (TryHandleJunctionChildDevice(item, ref currentFoundJunction))
                        {
                            --position;
                            continue;
                        }

                        // The slave ID is narrowed to ushort for the submodule queries.
                        LoadSubModules(item, (ushort)slaveId);
                        items.Add(item);
                        --position;
                    }
                }

                resAction(items, true);
            });
        }

        /// <summary>
        /// Adds one submodule view per submodule index reported for the device, starting at index
        /// 1.
        /// </summary>
        private void LoadSubModules(IECatSubDeviceView item, ushort slaveId)
        {
            if (_wrapRasClient is null)
            {
                return;
            }

            uint countSub = _wrapRasClient.GetSubModuleCount(slaveId);

            // Counts of 255 or more leave the device without submodules; this also keeps the byte
            // counter j from wrapping, since with 255 j would go from 255 back to 0 and the loop
            // would not end.
            if (countSub >= 255)
            {
                return;
            }
            for (byte j = 1; j <= countSub; j++)
            {
                var moduleIdent = (int)_wrapRasClient.GetModuleIdent(slaveId, j);

                try
                {
                    // Matches the module ident against the hardware service's module data; an
                    // ident with no match becomes a third-party submodule with an empty ID.
                    var moduleData = ServiceProvider.Get<IHardwareService>()
                        .HardwareData
                        .ModuleData
                        .FirstOrDefault(m => m.ModuleCode == moduleIdent);

                    IECatSubModuleView subModule;
                    if (moduleData != null)
                    {
                        subModule = _ecatSubModuleViewFactory.Create(moduleData.ID, moduleData.Name, moduleIdent, "");
                    }
                    else
                    {
                        subModule = _ecatSubModuleViewFactory.Create("", "Third party SubModule", moduleIdent, "");
                    }
                    item.SubModules.Add(subModule);
                }
                catch (Exception ex)
                {
                    // A failure for one submodule is traced and that submodule is skipped; the
                    // loop goes on with the next index.
                    System.Diagnostics.Trace.TraceError("EtherCatDiagnosisDataService.UpdateSubDevicesHelper(): Exception occured => " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns true only when newItem was attached as a child of the current junction. A first
        /// junction device becomes the current junction and returns false, so it is listed as a
        /// top-level device. Non-junction devices, and junction devices that are not children of
        /// the current one, return false and leave the current junction unchanged.
        /// </summary>
        private bool TryHandleJunctionChildDevice(IECatSubDeviceView newItem, ref IECatSubDeviceView currentFoundJunction)
        {
            bool isJunction = XmlHardwareData.IsJunctionDevice(newItem.VendorId, newItem.ProductCode);

            if (!isJunction)
            {
                return false;
            }

            if (currentFoundJunction is null)
            {
                currentFoundJunction = newItem;
                return false;
            }
            bool isChild = XmlHardwareData.IsJunctionChildDevice(currentFoundJunction.VendorId
                , currentFoundJunction.ProductCode
                , currentFoundJunction.StationAddress
                , currentFoundJunction.RevisionNo
                , newItem.StationAddress
                , newItem.RevisionNo);
            if (isChild)
            {
                currentFoundJunction.ChildDevices.Add(newItem);
                // Once the junction holds its maximum number of children it stops being current,
                // so the next junction device starts a new group; with a maximum of 2, the third
                // junction device becomes a new junction.
                int max = XmlHardwareData.GetJunctionMaxChildDevices(currentFoundJunction.VendorId, currentFoundJunction.ProductCode);
                if (currentFoundJunction.ChildDevices.Count == max)
                {
                    currentFoundJunction = null;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same walk as GetSubDevicesItemsHelper but reads only each device's state, with no
        /// junction grouping, so the list has one entry per device with a valid slave ID.
        /// </summary>
        private void GetSubDevicesItemsStatesHelper(Action<IList<StateOfEtherCat>> resAction)
        {
            var items = new List<StateOfEtherCat>();

            if (!IsConnected || _ecatSubDeviceViewFactory == null || _wrapRasClient == null)
            {
                TraceWarning("GetSubDevicesItemsHelper() => Not IsConnected");
                resAction(items);
                return;
            }

            GetNumberOfFoundSlaves(delegate (int count)
            {
                ushort position = 0;
                if (_wrapRasClient != null)
                {
                    for (int i = 0; i < count; i++)
                    {
                        uint slaveId = _wrapRasClient.GetSlaveIdAtPosition(position);

                        if (slaveId == INVALID_SLAVE_ID)
                        {
                            FireErrorNotification(ECError.ATEMRAS_GEN_LICENCE_ERROR, 15, i);
                            continue;
                        }

                        var item = (StateOfEtherCat)_wrapRasClient.GetSlaveState(slaveId);

                        items.Add(item);
                        --position;
                    }
                }

                resAction(items);
            });
        }

        /// <summary>
        /// Casts the requested state to the wrapper's state enum and reports only success or
        /// failure; failures raise an error notification with event id 5.
        /// </summary>
        public void SetMainDeviceState(StateOfEtherCat state, Action<bool> resAction)
        {
            if (!IsConnected)
            {
                TraceWarning("SetMainDeviceState() => Not IsConnected");
                resAction(false);
                return;
            }

            // Uses the connection timeout from the connect parameters for the state change.
            _wrapRasClient?.SetMasterStateAsync(_connectParam.Timeout, (DN_EC_T_STATE)state, delegate (ECError result)
            {
                if (result != ECError.ATEMRAS_NOERROR)
                {
                    TraceError("SetMainDeviceState() => _wrapRasClient.SetMasterStateAsync() => failed");
                    FireErrorNotification(result, 5);
                    resAction(false);
                    return;
                }

                TraceInfo("SetMainDeviceState() => _wrapRasClient.SetMasterStateAsync() => succeeded");
                resAction(true);
            });
        }

        public void GetNumberOfConfigSlaves(Action<int> resAction)
        {
            if (!IsConnected)
            {
                TraceWarning("GetNumberOfConfigSlaves() => Not IsConnected");
                resAction(0);
                return;
            }

            _wrapRasClient?.GetNumConfiguredSlavesAsync(delegate (uint count)
            {
                resAction((int)count);
            });
        }

        /// <summary>
        /// Reports 0 when not connected; the device walks use this count as their loop bound.
        /// </summary>
        public void GetNumberOfFoundSlaves(Action<int> resAction)
        {
            if (!IsConnected)
            {
                TraceWarning("GetNumberOfFoundSlaves() => Not IsConnected");
                resAction(0);
                return;
            }

            _wrapRasClient?.GetNumConnectedSlavesAsync(delegate (uint count)
            {
                resAction((int)count);
            });
        }

        /// <summary>
        /// False when there is no wrapper.
        /// </summary>
        public bool IsBusy => _wrapRasClient?.IsBusy ?? false;

        public void GetMainDeviceState(Action<StateOfEtherCat> resAction)
        {
            if (!IsConnected)
            {
                TraceWarning("GetMainDeviceState() => Not IsConnected");
                resAction(StateOfEtherCat.Unknown);
                return;
            }

            _wrapRasClient?.GetMasterStateAsync(delegate (DN_EC_T_STATE state)
            {
                resAction((StateOfEtherCat)state);
            });
        }

        /// <summary>
        /// Variant that passes the wrapper state through and reports the raw error code; failures
        /// also raise an error notification with event id 8.
        /// </summary>
        public void SetMainDeviceState(DN_EC_T_STATE state, Action<ECError> resAction)
        {
            if (!IsConnected)
            {
                TraceWarning("SetMainDeviceState() => Not IsConnected");
                resAction(ECError.ATEMRASERR_NOT_CONNECTED);
                return;
            }

            _wrapRasClient?.SetMasterStateAsync(_connectParam.Timeout, state, delegate (ECError result)
            {
                if (result != ECError.ATEMRAS_NOERROR)
                {
                    FireErrorNotification(result, 8);
                }
                resAction(result);
            });
        }

        /// <summary>
        /// Each failed check raises an initialisation error with its own event id (1 missing
        /// parameters, 2 missing factory, 14 wrapper already present, 3 creation or Init failure)
        /// and throws, so the catch clears _isConnecting and reports false. After the checks pass,
        /// the notification handler is attached, the init parameters are built from ConnectParam
        /// with verbose logging, and the open runs asynchronously.
        /// </summary>
        public void Connect(Action<bool> actionOnConnect)
        {
            if (_isConnecting)
            {
                actionOnConnect(false);
                return;
            }
            _isConnecting = true;

            try
            {
                if (IsConnected)
                {
                    actionOnConnect(true);
                    throw new Exception("Connect() => already connected");
                }

                if (_connectParam == null)
                {
                    FireErrorNotification(ECError.ATEMRASERR_INIT, 1);
                    ReleaseRasClient();
                    actionOnConnect(false);
                    throw new Exception("Connect() => invalid connection param");
                }

                if (_wrapperRasClientFactory == null)
                {
                    FireErrorNotification(ECError.ATEMRASERR_INIT, 2);
                    ReleaseRasClient();
                    actionOnConnect(false);
                    throw new Exception("Connect() => wrapperRasClientFactory is null");
                }

                if (_wrapRasClient != null)
                {
                    FireErrorNotification(ECError.ATEMRASERR_INIT, 14);
                    throw new Exception("Connect() => wrapRasClient was created already");
                }

                _wrapRasClient = _wrapperRasClientFactory.Create();
                if (_wrapRasClient == null)
                {
                    FireErrorNotification(ECError.ATEMRASERR_INIT, 3);
                    ReleaseRasClient();
                    throw new Exception("Connect() => wrapRasClient cannot be created");
                }

                if (!_wrapRasClient.Init())
                {
                    FireErrorNotification(ECError.ATEMRASERR_INIT, 3);
                    throw new Exception("Connect() => wrapRasClient cannot be init");
                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    TraceError(ex.Message);
                }

                _isConnecting = false;
                actionOnConnect(false);
                return;
            }

            // Attached before the open so connect, disconnect and timeout notifications reach
            // OnRasNotification from the start.
            _wrapRasClient.Notification += OnRasNotification;
            _wrapRasClient.UIThreadId = UIThreadId;

            var parms = new DN_EC_T_INIT_PARMS_RAS_CLIENT
            {
                oRas =
                {
                    abyIpAddr = _connectParam.IpAddress.GetAddressBytes(),
                    wPort = _connectParam.Port,
                    dwCommunicationTimeout = _connectParam.Timeout,
                    dwLogLevel = DN_EC_LOG_LEVEL.ATEMLL_VERBOSE
                }
            };

            TraceInfo("Connect()");
            // The callback sets IsConnected from the open result, reports it and clears
            // _isConnecting; a failed open raises an error notification with event id 4.
            _wrapRasClient.DoOpenAsync(parms, delegate (ECError errorCode)
            {
                if (errorCode == ECError.ATEMRAS_NOERROR)
                {
                    IsConnected = true;
                    actionOnConnect?.Invoke(true);
                    TraceInfo("Connect() => succeeded");
                }
                else
                {
                    IsConnected = false;
                    FireErrorNotification(errorCode, 4);
                    actionOnConnect?.Invoke(false);
                    TraceError("Connect() => failed");
                }
                _isConnecting = false;
            });
        }

        /// <summary>
        /// Runs the listing on a worker task; the flag is cleared in finally, so it is reset even
        /// if the helper throws.
        /// </summary>
        public void GetSubDevicesItems(Action<IList<IECatSubDeviceView>, bool> resAction)
        {
            if (_GetSubDevicesItemsIsRunning)
            {
                var emptyList = new List<IECatSubDeviceView>();
                resAction?.Invoke(emptyList, false);
                return;
            }

            _GetSubDevicesItemsIsRunning = true;

            Task.Run(() =>
            {
                try
                {
                    GetSubDevicesItemsHelper(resAction);
                }
                finally
                {
                    _GetSubDevicesItemsIsRunning = false;
                }
            });
        }

        /// <summary>
        /// Returns a device view with only the station address and state filled and no submodule
        /// list; null is reported when not connected.
        /// </summary>
        public void GetSubDeviceItem(ushort stationAddress, Action<IECatSubDeviceView> resAction)
        {
            if (!IsConnected || _ecatSubDeviceViewFactory == null)
            {
                TraceInfo("GetSubDeviceItem() => Not IsConnected");
                resAction?.Invoke(null);
                return;
            }

            IECatSubDeviceView item = _ecatSubDeviceViewFactory.Create((IList<IECatSubModuleView>)null, _ecatSubModulViewComparerFactory);
            item.StationAddress = stationAddress;

            // The station address is resolved to a slave ID first, because the state is read by
            // slave ID.
            _wrapRasClient.GetSlaveIdAsync(stationAddress, delegate (uint slaveId)
            {
                item.State = (StateOfEtherCat)_wrapRasClient.GetSlaveState(slaveId);
                resAction?.Invoke(item);
            });
        }

        /// <summary>
        /// Same guard and worker-task pattern as GetSubDevicesItems, for states only.
        /// </summary>
        public void GetSubDevicesItemStates(Action<IList<StateOfEtherCat>> resAction)
        {
            if (_GetSubDevicesItemStatesRunning)
            {
                var emptyList = new List<StateOfEtherCat>();
                resAction?.Invoke(emptyList);
                return;
            }

            _GetSubDevicesItemStatesRunning = true;

            Task.Run(() =>
            {
                try
                {
                    GetSubDevicesItemsStatesHelper(resAction);
                }
                finally
                {
                    _GetSubDevicesItemStatesRunning = false;
                }
            });
        }

        public void Init(Action<bool> resAction)
        {
            Connect(resAction);
        }

        /// <summary>
        /// Reports success whether or not a connection existed; when connected it releases the
        /// wrapper and clears the reference before clearing IsConnected.
        /// </summary>
        public void Exit(Action<ECError> resAction)
        {
            if (!IsConnected)
            {
                TraceInfo("Exit() => Not IsConnected");
                resAction(ECError.ATEMRAS_NOERROR);
                return;
            }

            ReleaseRasClient();

            IsConnected = false;
            resAction(ECError.ATEMRAS_NOERROR);
        }

        /// <summary>
        /// Blocking form of Connect: it polls every 100 ms for at most 5 seconds. The connect
        /// callback moves the deadline a year into the past so the loop ends at the next poll, and
        /// the result then comes from IsConnected rather than from the callback's value.
        /// </summary>
        public ECError Open()
        {
            if (IsConnected)
            {
                TraceInfo("Open() => Opened already");
                return ECError.ATEMRAS_NOERROR;
            }

            DateTime timeout = DateTime.Now.AddSeconds(5);
            Connect((bool succeed) => { timeout = DateTime.Now.AddYears(-1); });

            while (timeout > DateTime.Now)
            {
                System.Threading.Thread.Sleep(100);
            }

            if (!IsConnected)
            {
                return ECError.ATEMRASERR_NOT_CONNECTED;
            }

            return ECError.ATEMRAS_NOERROR;
        }

        /// <summary>
        /// Marks the client disconnected and releases the wrapper; unlike Exit, the wrapper
        /// reference is kept.
        /// </summary>
        public void Close()
        {
            if (!IsConnected)
            {
                TraceInfo("Close() => Not IsConnected");
                return;
            }

            IsConnected = false;
            _wrapRasClient?.Release();
        }

        public void GetAllSubDevicesInStatOperational(Action<bool> resAction)
        {
            if (!IsConnected || _wrapRasClient is null)
            {
                TraceInfo("GetAllSubDevicesInStatOperational() => Not IsConnected");
                resAction(false);
                return;
            }

            // The wrapper's callback is passed straight through.
            _wrapRasClient.GetAllSubDevicesInStatOperationalAsync(resAction);
        }

        /// <summary>
        /// Refuses states outside the Init to Bootstrap range, resolves the station address to a
        /// slave ID, fails on the invalid ID, then sets the state with the connection timeout. A
        /// failed set raises an error notification with event id 12 and the station address as
        /// sub-device.
        /// </summary>
        public void SetSubDeviceState(IECatSubDeviceView item, StateOfEtherCat newState, Action<bool> resAction)
        {
            if (!IsConnected || _wrapRasClient is null || newState < StateOfEtherCat.Init || newState > StateOfEtherCat.Bootstrap)
            {
                TraceInfo("SetSubDeviceState() => Not IsConnected");
                resAction(false);
                return;                
            }
            _wrapRasClient.GetSlaveIdAsync((ushort)item.StationAddress, delegate (uint slaveId)
            {
                if(slaveId == INVALID_SLAVE_ID)
                {
                    resAction(false);
                    return;
                }

                _wrapRasClient.SetSlaveStateAsync(slaveId, (ushort)newState, _connectParam.Timeout, delegate (ECError result)
                {
                    if (result != ECError.ATEMRAS_NOERROR)
                    {
                        FireErrorNotification(result, 12, item.StationAddress);
                        resAction(false);
                        return;
                    }
                    resAction(true);
                });
            });
        }

        /// <summary>
        /// No device is queried; the result is whatever valueProvider returns, or -1 without one,
        /// and it is passed to resAction if given.
        /// </summary>
        public void GetNumberOfTopologyChanges(Action<int> resAction, Func<int> valueProvider = null)
        {
            int result = -1;
            if (valueProvider != null)
            {
                result = valueProvider();
            }
            if (resAction != null)
            {
                resAction(result);
            }
        }

        /// <summary>
        /// Same as GetNumberOfTopologyChanges: -1 unless valueProvider supplies a value.
        /// </summary>
        public void GetNumberOfTopologyChangesWithError(Action<int> resAction, Func<int> valueProvider = null)
        {
            int result = -1;
            if (valueProvider != null)
            {
                result = valueProvider();
            }
            if (resAction != null)
            {
                resAction(result);
            }
        }

        /// <summary>
        /// True when the wrapper reports at least one submodule for the given value; false when
        /// there is no wrapper.
        /// </summary>
        public bool IsMdp(ushort autoincrement) =>
            _wrapRasClient != null && _wrapRasClient.GetSubModuleCount(autoincrement) != 0;

        private void TraceInfo(string msg)
        {
            if (activateTrace)
            {
            }
        }

        /// <summary>
        /// Warnings and errors go to System.Diagnostics.Trace with TracePrefix in front.
        /// </summary>
        private void TraceWarning(string msg)
        {
            if (activateTrace)
            {
                System.Diagnostics.Trace.TraceWarning(TracePrefix + msg);
            }
        }

        private void TraceError(string msg)
        {
            if (activateTrace)
            {
                System.Diagnostics.Trace.TraceError(TracePrefix + msg);
            }
        }
        /// <summary>
        /// Built on each call as long time, managed thread id and class name separated by bars, for
        /// example 14:02:07|9|EthercatRasClient. followed by the message.
        /// </summary>
        private string TracePrefix
        {
            get
            {
                var currentThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

                return DateTime.Now.ToLongTimeString() + "|" + currentThreadId + "|" + "EthercatRasClient.";
            }
        }       
    }
}
