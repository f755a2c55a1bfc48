/*
 * Keeps a Jet32 adapter connection and the EtherCAT sub-device state in step with the requested
 * setup mode. SetSetupMode pushes each request onto a stack, starts a DispatcherTimer that ticks
 * every two seconds, and runs OnUpdate at once. OnUpdate does nothing until SetEnabled(true) has
 * been called. When it runs, it applies only the newest pending request, restarts the adapter when
 * it is offline or stuck connecting, and asks the RAS client for the state of the sub-device at
 * the station address. Cyclic update groups are kept in a list so they can be attached to an
 * adapter that is created later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;
using DevExpress.Utils.Extensions;
using DevExpress.Xpf.Core;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.JX4.Common.Services;
using Solnolia.Common.Jet32;
using FenvoDor.EtherCatJX4.Common.Model;
using FenvoDor.EtherCatJX4.Common.ViewModel;
using RASClient.Contracts;
using RASClient.Contracts.Enums;
using RASClient.Contracts.EthercatRasClient;

namespace FenvoDor.EtherCatJX4.Common.Services
{
    public class JX4DataService : IJX4DataService, INotifyPropertyChanged
    {
        /// <summary>
        /// Back-off in seconds before OnUpdate re-initialises an adapter that is still Connecting.
        /// The connection-state handler sets this deadline after each Offline or Connecting change,
        /// and OnUpdate sets it after each Init.
        /// </summary>
        const ushort RAS_RECONNECT_INTERVAL = 30; // in seconds
        /// <summary>
        /// Tick period in seconds of the timer created by SetSetupMode.
        /// </summary>
        const int UPDATE_LOOP_INTERVAL = 2; // in seconds

        /// <summary>
        /// Setup-mode requests that have not been applied yet. OnSetupModeChangeHelper applies only
        /// the top entry, which is the latest push, and throws the rest away.
        /// </summary>
        private readonly Stack<(bool setupMode, DateTime LastChanged)> m_SetupModeChanges = new();
        private readonly IHardwareConfiguration _hwConfig;
        private readonly IJet32AdapterFactory _jet32AdapterFactory;
        /// <summary>
        /// Registered groups are kept here so CreateJet32Adapter can attach them to an adapter
        /// created later and so ResetModel can clear their values.
        /// </summary>
        private readonly IList<IJetUpdateGroup> _jet32UpdateGroups = new List<IJetUpdateGroup>();
        private IJet32Adapter _jet32Adapter;
        /// <summary>
        /// Time after which a Connecting adapter may be re-initialised. A value one year in the
        /// past means this is allowed at once.
        /// </summary>
        private DateTime _nextJet32Reconnection;
        private bool _isSetUpMode;

        public event EventHandler<bool>? SetupModeChanged;
        public event EventHandler<EcRasNotificationArgs>? ErrorNotification;
        /// <summary>
        /// Gate for OnUpdate. It starts false, so pending requests wait on the stack until
        /// SetEnabled(true) is called.
        /// </summary>
        private bool _isEnabled = false;

        public JX4DataService(ushort stationAddress, IHardwareConfiguration hwConfig, IJet32AdapterFactory jet32AdapterFactory, ISdoPdoDataService sdoPdoDataService)
        {
            SdoPdoDataService = sdoPdoDataService;
            _stationAddress = stationAddress;
            _hwConfig = hwConfig;
            _jet32AdapterFactory = jet32AdapterFactory;
            // Starting one year in the past lets the first Connecting check in OnUpdate
            // re-initialise the adapter at once.
            _nextJet32Reconnection = DateTime.Now.AddYears(-1);
        }

        public ISdoPdoDataService SdoPdoDataService { get; }

        /// <summary>
        /// Called on every timer tick and also directly from SetSetupMode and SetSetupModeHelper.
        /// The nested call from SetSetupModeHelper does not apply a request again, because the
        /// stack has already been cleared.
        /// </summary>
        private void OnUpdate(object? sender, EventArgs e)
        {
            if (!_isEnabled)
            {
                return;
            }

            // Applies any pending request first, so the checks below see the newest mode.
            OnSetupModeChangeHelper();
            if (_isSetUpMode)
            {
                if (_jet32Adapter != null)
                {
                    switch (_jet32Adapter.ConnectionState)
                    {
                        case JetConnectionState.Online:
                            break;
                        case JetConnectionState.Offline:
                            _jet32Adapter.ConnectAsync(null);
                            break;
                        case JetConnectionState.Connecting:
                            // Example: the state turns Connecting at t=0, so the deadline is t=30.
                            // Ticks at t=2 to t=28 do nothing, and the first tick after t=30 calls
                            // Init and moves the deadline 30 s ahead. The return skips the
                            // sub-device poll for that pass.
                            if (_nextJet32Reconnection < DateTime.Now)
                            {
                                Init();
                                _nextJet32Reconnection = DateTime.Now.AddSeconds(RAS_RECONNECT_INTERVAL);
                                return;
                            }

                            break;
                    }
                }
            }

            // slave uses ethercat state

            if (_isSetUpMode)
            {
                // The sub-device state is set inside the callback. A null sub-device maps to
                // NoSubdevice.
                if (_hwConfig?.EtherCATRasClient?.IsConnected == true)
                {
                    _hwConfig?.EtherCATRasClient?.GetSubDeviceItem(_stationAddress,
                        subDevice =>
                        {
                            Jx4EtherCatSubDeviceState =
                                subDevice?.State ?? StateOfEtherCat.NoSubdevice;
                        });
                }
                else
                {
                    Jx4EtherCatSubDeviceState = StateOfEtherCat.NoSubdevice;
                }
            }
            else
            {
                Jx4EtherCatSubDeviceState = StateOfEtherCat.NoSubdevice;
            }
        }

        /// <summary>
        /// Clears the online value of every item in every registered group to null, so the views
        /// show no stale data.
        /// </summary>
        private void ResetModel()
        {
            _jet32UpdateGroups.ForEach(group =>
            {
                group.Items.ForEach(item => item.UpdateOnlineValue<object>(null));
            });
            Jx4EtherCatSubDeviceState = StateOfEtherCat.NoSubdevice;
        }

        /// <summary>
        /// Has no effect outside setup mode. In setup mode it verifies the RAS client for the
        /// calling thread. It then disconnects an adapter stuck in Connecting and reconnects it, or
        /// creates the adapter if there is none yet.
        /// </summary>
        public void Init()
        {
            if (_isSetUpMode)
            {
                _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
                if (_jet32Adapter != null)
                {
                    if (_jet32Adapter.ConnectionState == JetConnectionState.Connecting)
                    {
                        _jet32Adapter.Disconnect();
                    }

                    _jet32Adapter.ConnectAsync(null);
                    return;
                }

                CreateJet32Adapter();
            }
        }

        /// <summary>
        /// Clearing the stack stops a later tick from applying an old request again. Setting the
        /// timer to null makes the next SetSetupMode create a new timer.
        /// </summary>
        public void Exit()
        {
            _isSetUpMode = false;
            m_SetupModeChanges.Clear();
            _jet32Adapter?.Disconnect();

            _loopTimer?.Stop();
            _loopTimer = null;
        }

        /// <summary>
        /// Does nothing if the main controller's connection parameter is not Ethernet, if an
        /// adapter already exists, if the factory is missing, or if the factory returns null.
        /// Otherwise it attaches every registered group, hands the adapter to SdoPdoDataService,
        /// and subscribes to connection-state changes.
        /// </summary>
        private void CreateJet32Adapter()
        {
            if (_hwConfig?.MainController?.ConnectionParam is not JetConnectionParam.Ethernet jet32ConnectionParam)
            {
                return;
            }

            if (_jet32Adapter != null || _jet32AdapterFactory == null)
            {
                return;
            }

            _jet32Adapter = _jet32AdapterFactory.Create(jet32ConnectionParam);
            if (_jet32Adapter == null)
            {
                return;
            }

            _jet32UpdateGroups
                .ForEach(group => _jet32Adapter.CyclicUpdate.AddGroup(@group));

            SdoPdoDataService.Init(_jet32Adapter);

            // Each state change raises PropertyChanged for Online. Going Online clears the
            // back-off; going Offline or Connecting restarts the 30-second wait used by OnUpdate.
            _jet32Adapter.ConnectionStateChanged += (_, _) =>
                                                    {
                                                        OnPropertyChanged(nameof(Online));
                                                        switch (_jet32Adapter.ConnectionState)
                                                        {
                                                            case JetConnectionState.Online:
                                                                _nextJet32Reconnection = DateTime.Now.AddYears(-1);
                                                                break;
                                                            case JetConnectionState.Offline:
                                                                _nextJet32Reconnection =
                                                                    DateTime.Now.AddSeconds(RAS_RECONNECT_INTERVAL);
                                                                break;
                                                            case JetConnectionState.Connecting:
                                                                _nextJet32Reconnection =
                                                                    DateTime.Now.AddSeconds(RAS_RECONNECT_INTERVAL);
                                                                break;
                                                        }
                                                    };
        }

        /// <summary>
        /// Each group is remembered even when there is no adapter yet. It is attached immediately
        /// only if an adapter exists. The list does not check for duplicates.
        /// </summary>
        public void AddCyclicUpdateGroups(params IJetUpdateGroup[] groups)
        {
            foreach (var jetUpdateGroup in groups)
            {
                _jet32UpdateGroups.Add(jetUpdateGroup);
                if (_jet32Adapter != null)
                {
                    _jet32Adapter.CyclicUpdate.AddGroup(jetUpdateGroup);
                }
            }
        }

        public void RemoveCyclicUpdateGroups(params IJetUpdateGroup[] groups)
        {
            foreach (var jetUpdateGroup in groups)
            {
                // Values are cleared before the group is detached, so the group no longer updates
                // and its items are left null rather than stale.
                jetUpdateGroup.Items.ForEach(item => item.UpdateOnlineValue<object>(null));
                _jet32UpdateGroups.Remove(jetUpdateGroup);
                _jet32Adapter?.CyclicUpdate.RemoveGroup(jetUpdateGroup);
            }
        }

        public bool Online => _jet32Adapter?.ConnectionState == JetConnectionState.Online;

        /// <summary>
        /// Entering setup mode disconnects the adapter unless it is Online, creates one if missing,
        /// and verifies the RAS client. Leaving setup mode marks the sub-device absent,
        /// disconnects, and clears all group values. Both paths then run OnUpdate once.
        /// </summary>
        public void SetSetupModeHelper(bool setupMode)
        {
            if (setupMode)
            {
                if (_jet32Adapter?.ConnectionState != JetConnectionState.Online)
                {
                    _jet32Adapter?.Disconnect();
                }

                if (_jet32Adapter == null)
                {
                    CreateJet32Adapter();
                }

                _hwConfig?.VerifyEtherCATRasClient(Thread.CurrentThread.ManagedThreadId);
            }
            else
            {
                Jx4EtherCatSubDeviceState = StateOfEtherCat.NoSubdevice;
                _jet32Adapter?.Disconnect();
                ResetModel();
            }

            OnUpdate(this, EventArgs.Empty);
        }

        /// <summary>
        /// Example: SetSetupMode(true) and then SetSetupMode(false) before the service is enabled
        /// leave two entries on the stack. The first enabled OnUpdate applies only false.
        /// </summary>
        public void SetSetupMode(bool setupMode)
        {
            m_SetupModeChanges.Push((setupMode, DateTime.Now));
            if (_loopTimer == null)
            {
                _loopTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(UPDATE_LOOP_INTERVAL), IsEnabled = true };
                _loopTimer.Tick += OnUpdate;
                _loopTimer.Start();
            }

            OnUpdate(this, EventArgs.Empty);
        }

        /// <summary>
        /// SetupModeChanged fires for every applied request, even when the mode is the same as
        /// before.
        /// </summary>
        private void OnSetupModeChangeHelper()
        {
            if (m_SetupModeChanges.Count > 0)
            {
                var (setupMode, lastChanged) = m_SetupModeChanges.Pop();
                m_SetupModeChanges.Clear();
                _isSetUpMode = setupMode;
                SetSetupModeHelper(_isSetUpMode);
                SetupModeChanged?.Invoke(this, _isSetUpMode);
            }
        }

        private StateOfEtherCat _jx4EtherCatSubDeviceState;
        private readonly ushort _stationAddress;
        /// <summary>
        /// Null until the first SetSetupMode call and again after Exit.
        /// </summary>
        private DispatcherTimer _loopTimer;

        public StateOfEtherCat Jx4EtherCatSubDeviceState
        {
            get => _jx4EtherCatSubDeviceState;
            set => SetField(ref _jx4EtherCatSubDeviceState, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, using the default equality
        /// comparer, and returns whether it changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;

            OnPropertyChanged(propertyName);

            return true;
        }

        /// <summary>
        /// Only sets the gate. It neither starts the timer nor runs an update.
        /// </summary>
        public void SetEnabled(bool isEnabled)
        {
            _isEnabled = isEnabled;
        }
    }
}
